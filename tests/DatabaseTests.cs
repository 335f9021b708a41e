/*
 * Exercises RADBMethods on a database file and TableCode's Backup_ClearDB and RemoveTempDB on
 * TableDB.mdb, with the files seeded through Sql before each test. RADBMethods.OpenDBConnection
 * takes the file name itself. On failure its errMsg names the file or table involved. FetchRecord
 * is true for a count of 1 and false for 0 or for the NULL that SUM gives over no rows.
 * Backup_ClearDB copies the rows its filter selects into TBTEMP and deletes them from the table.
 * It is refused while TBTEMP exists, until RemoveTempDB drops it.
 */
using System.Data;
using SolvoRio.UpdateManager.Update_Controller;
using Xunit;

namespace Update_Controller.Tests
{
	// RADBMethods on an Access database file
	public class RADBMethodsTests : UpdateTestBase
	{
		public RADBMethodsTests()
		{
			Sql("codes.mdb", "CREATE TABLE COUNTRY(CODE TEXT, DESCRIPTION TEXT); INSERT INTO COUNTRY VALUES('MY','Malaysia'),('SG','Singapore');");
		}

		[Fact]
		public void ReadsCountsAndRunsStatementsOnAnAccessFile()
		{
			RADBMethods db = new RADBMethods();
			Assert.True(db.OpenDBConnection("codes.mdb"));
			Assert.True(db.CheckDBTable(new string[] { "COUNTRY" }));
			Assert.True(db.DBExecuteNonQuery("DELETE FROM COUNTRY WHERE CODE='SG'"));

			DataSet ds = new DataSet();
			Assert.True(db.GetTableRecords("COUNTRY", "SELECT * FROM COUNTRY", ref ds));
			// Filling the same table twice still gives one row, so the second fill replaces rather
			// than appends.
			Assert.True(db.GetTableRecords("COUNTRY", "SELECT * FROM COUNTRY", ref ds));
			Assert.Single(ds.Tables["COUNTRY"].Rows);
			Assert.Equal("Malaysia", ds.Tables["COUNTRY"].Rows[0]["DESCRIPTION"]);

			Assert.True(db.FetchRecord("SELECT COUNT(*) FROM COUNTRY WHERE CODE='MY'"));
			Assert.False(db.FetchRecord("SELECT COUNT(*) FROM COUNTRY WHERE CODE='SG'"));
			Assert.False(db.FetchRecord("SELECT SUM(1) FROM COUNTRY WHERE CODE='SG'"));
		}

		[Fact]
		public void ReportsAMissingFileOrTable()
		{
			RADBMethods db = new RADBMethods();
			// A missing file does not open, and errMsg names it.
			Assert.False(db.OpenDBConnection("missing.mdb"));
			Assert.Contains("missing.mdb", db.errMsg);

			Assert.True(db.OpenDBConnection("codes.mdb"));
			DataSet ds = new DataSet();
			// After a successful open, each failure names the missing table in errMsg.
			Assert.False(db.GetTableRecords("NOSUCH", "SELECT * FROM NOSUCH", ref ds));
			Assert.Contains("NOSUCH", db.errMsg);
			Assert.False(db.DBExecuteNonQuery("DELETE FROM NOSUCHEITHER"));
			Assert.Contains("NOSUCHEITHER", db.errMsg);
		}
	}

	// Back up and clear a table of the local TableDB, then drop the backup
	public class BackupClearTests : UpdateTestBase
	{
		public BackupClearTests()
		{
			Sql("TableDB.mdb", "CREATE TABLE COUNTRY(CODE TEXT PRIMARY KEY, DESCRIPTION TEXT); INSERT INTO COUNTRY VALUES('MY','Malaysia'),('SG','Singapore'),('TH','Thailand');");
		}

		[Fact]
		public void BacksUpAndClearsTheRowsTheFilterNamesOrAllThenDropsTheBackup()
		{
			TableCode tableCode = new TableCode();
			string err = "";
			Assert.True(tableCode.OpenTableDBConnection(ref err));

			// The filter CODE<>'MY' moves SG and TH into TBTEMP and leaves only MY.
			Assert.True(tableCode.Backup_ClearDB("COUNTRY", "CODE<>'MY'"));
			Assert.Equal("SG,TH", Scalar("TableDB.mdb", "SELECT group_concat(CODE) FROM (SELECT CODE FROM TBTEMP ORDER BY CODE)"));
			Assert.Equal("MY", Scalar("TableDB.mdb", "SELECT group_concat(CODE) FROM COUNTRY"));
			// While TBTEMP exists a second backup is refused, and COUNTRY still holds MY.
			Assert.False(tableCode.Backup_ClearDB("COUNTRY", ""));
			Assert.Equal("MY", Scalar("TableDB.mdb", "SELECT group_concat(CODE) FROM COUNTRY"));
			// RemoveTempDB drops TBTEMP, so sqlite_master no longer lists it.
			Assert.True(tableCode.RemoveTempDB());
			Assert.Equal(0L, Scalar("TableDB.mdb", "SELECT COUNT(*) FROM sqlite_master WHERE name='TBTEMP'"));

			// An empty filter backs up and clears every row.
			Assert.True(tableCode.Backup_ClearDB("COUNTRY", ""));
			Assert.Equal("MY", Scalar("TableDB.mdb", "SELECT group_concat(CODE) FROM TBTEMP"));
			Assert.Equal(0L, Scalar("TableDB.mdb", "SELECT COUNT(*) FROM COUNTRY"));
		}

		[Fact]
		public void AWrongTableIsReportedAndChangesNothing()
		{
			TableCode tableCode = new TableCode();
			string err = "";
			Assert.True(tableCode.OpenTableDBConnection(ref err));
			// An unknown table fails before anything changes. COUNTRY keeps its three rows and no
			// TBTEMP is created, so RemoveTempDB has nothing to drop and returns false. The
			// message is on the static TableCode.DBConnect.
			Assert.False(tableCode.Backup_ClearDB("NOSUCH", ""));
			Assert.Contains("NOSUCH", TableCode.DBConnect.errMsg);
			Assert.Equal(3L, Scalar("TableDB.mdb", "SELECT COUNT(*) FROM COUNTRY"));
			Assert.Equal(0L, Scalar("TableDB.mdb", "SELECT COUNT(*) FROM sqlite_master WHERE name='TBTEMP'"));
			Assert.False(tableCode.RemoveTempDB());
		}

		[Fact]
		public void AMissingLocalDatabaseDoesNotOpen()
		{
			System.IO.File.Delete("TableDB.mdb");
			string err = "";
			// Without TableDB.mdb the connection cannot open, and DBConnect's errMsg names the
			// file.
			Assert.False(new TableCode().OpenTableDBConnection(ref err));
			Assert.Contains("TableDB.mdb", TableCode.DBConnect.errMsg);
		}
	}
}
