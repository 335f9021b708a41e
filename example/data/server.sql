-- The code-update server's database: which code tables it offers, in which zip, and when each changed
CREATE TABLE UPDATELIST (TABLENAME TEXT, File_Name TEXT, Last_Updated DATETIME);
INSERT INTO UPDATELIST VALUES ('COUNTRY', 'COUNTRY.zip', '2026-11-02 09:30:00');
INSERT INTO UPDATELIST VALUES ('SMKRESPCODE', 'SMKRESPCODE.zip', '2026-11-20 14:00:00');
