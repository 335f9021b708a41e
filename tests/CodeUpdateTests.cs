/*
 * Drives TableCode against a local update server and scratch databases: the check for updates in
 * both modes, applying a code table's zip to TableDB, and the download events, including
 * HttpDownAsyn used on its own. Each constructor seeds server or local data, and xUnit builds a
 * new instance for each test. The flag tests pin down the check's rule. A table is flagged when it
 * has no local record, when its recorded LAST_UPDATE_LOCAL is empty, or when its server
 * Last_Updated changed after recording. With force, every table is flagged.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using SolvoRio.UpdateManager.Update_Controller;
using Xunit;

namespace Update_Controller.Tests
{
	// Check for updates in Dataset and XML mode, record what was applied
	public class CheckCodeUpdateTests : UpdateTestBase
	{
		public CheckCodeUpdateTests()
		{
			// Two tables on the server's list. No local record exists yet, so a first check flags
			// both.
			Sql(ServerDatabase, "CREATE TABLE UPDATELIST (TABLENAME TEXT, File_Name TEXT, Last_Updated DATETIME);"
				+ "INSERT INTO UPDATELIST VALUES ('COUNTRY', 'COUNTRY.zip', '2026-11-02 09:30:00'), ('SMKRESPCODE', 'SMKRESPCODE.zip', '2026-11-20 14:00:00');");
		}

		/// <summary>
		/// Renders the list as NAME=flag pairs in row order, so one string comparison checks every
		/// flag and the order the rows came back in, e.g. "COUNTRY=True,SMKRESPCODE=True".
		/// </summary>
		static string Flags(DataSet ds)
		{
			return string.Join(",", ds.Tables["UPDATELIST"].Rows.Cast<DataRow>().Select(row => row["TABLENAME"] + "=" + row["UPDATE_FLAG"]));
		}

		/// <summary>
		/// Asserts that the check succeeded, with err as the failure message, so the tests built on
		/// it only look at the flags.
		/// </summary>
		DataSet Check(TableCode tableCode, string method, bool force)
		{
			DataSet ds = new DataSet();
			string err = "";
			Assert.True(tableCode.CheckCodeUpdate(ref ds, method, force, "", ref err), err);
			return ds;
		}

		[Fact]
		public void DatasetModeFlagsEveryTableNotAppliedBefore()
		{
			Assert.Equal("COUNTRY=True,SMKRESPCODE=True", Flags(Check(new TableCode(), "Dataset", false)));
		}

		[Fact]
		public void DatasetModeTakesTheFilterOrGivesTheServicesError()
		{
			TableCode tableCode = new TableCode();
			DataSet ds = new DataSet();
			string err = "";
			// The filter narrows the server's list, so only the SMKRESPCODE row comes back.
			Assert.True(tableCode.CheckCodeUpdate(ref ds, "Dataset", false, "TABLENAME='SMKRESPCODE'", ref err));
			Assert.Equal("SMKRESPCODE=True", Flags(ds));

			ds = new DataSet();
			// A filter on an unknown column fails in the server's database query. The check
			// returns false, and the database's own message reaches err.
			Assert.False(tableCode.CheckCodeUpdate(ref ds, "Dataset", false, "NOSUCHCOLUMN=1", ref err));
			Assert.Contains("no such column: NOSUCHCOLUMN", err);
		}

		[Fact]
		public void XmlModeDownloadsTheListAndComparesIt()
		{
			Assert.Equal("COUNTRY=True,SMKRESPCODE=True", Flags(Check(new TableCode(), "XML", false)));
			// XML mode leaves the downloaded list in the XML folder as UPDATELIST.xml.
			Assert.True(File.Exists("XML\\UPDATELIST.xml"));
		}

		[Fact]
		public void XmlModeGivesTheServicesErrorForABadFilter()
		{
			DataSet ds = new DataSet();
			string err = "";
			Assert.False(new TableCode().CheckCodeUpdate(ref ds, "XML", false, "NOSUCHCOLUMN=1", ref err));
			Assert.Contains("no such column: NOSUCHCOLUMN", err);
			// A failed query produces no list file, so the check cannot have read one.
			Assert.False(File.Exists("XML\\UPDATELIST.xml"));
		}

		[Fact]
		public void XmlModeGivesTheErrorOfAFailedDownloadNotAnOldList()
		{
			// The first check leaves UPDATELIST.xml behind. Moving the download root to a path
			// holding no files then makes the second download answer 404, and the check must
			// report that rather than read the old list.
			Check(new TableCode(), "XML", false);
			SolvoRio.UpdateManager.Application_Setting.Web_Service.Para.CODE_UPDATE_DOWNLOAD += "/Missing";
			DataSet ds = new DataSet();
			string err = "";
			Assert.False(new TableCode().CheckCodeUpdate(ref ds, "XML", false, "", ref err));
			Assert.Contains("404", err);
		}

		[Fact]
		public void AfterRecordingOnlyTablesChangedSinceAreFlaggedUnlessForced()
		{
			TableCode tableCode = new TableCode();
			DataSet ds = Check(tableCode, "Dataset", false);
			foreach (DataRow row in ds.Tables["UPDATELIST"].Rows)
			{
				// Marks each table as applied now, as Program does after BeginUpdateProcess
				// succeeds. UpdateLocalXML then records the list locally.
				row["LAST_UPDATE_LOCAL"] = DateTime.Now;
			}
			string err = "";
			Assert.True(tableCode.UpdateLocalXML(ds, ref err));

			// Right after recording, no table is flagged in either case.
			Assert.Equal("COUNTRY=False,SMKRESPCODE=False", Flags(Check(tableCode, "Dataset", false)));
			// Changing only COUNTRY's Last_Updated on the server flags only COUNTRY, here in XML
			// mode. Passing force=true then flags both tables regardless of the record.
			Sql(ServerDatabase, "UPDATE UPDATELIST SET Last_Updated = '2026-12-01 08:00:00' WHERE TABLENAME = 'COUNTRY'");
			Assert.Equal("COUNTRY=True,SMKRESPCODE=False", Flags(Check(tableCode, "XML", false)));
			Assert.Equal("COUNTRY=True,SMKRESPCODE=True", Flags(Check(tableCode, "Dataset", true)));
		}

		[Fact]
		public void ARecordedTableWithoutLastUpdateLocalIsFlaggedAgain()
		{
			TableCode tableCode = new TableCode();
			DataSet ds = Check(tableCode, "Dataset", false);
			// Rows[1] is SMKRESPCODE, in the server's row order. COUNTRY is recorded with a DBNull
			// LAST_UPDATE_LOCAL, and that alone flags it again.
			ds.Tables["UPDATELIST"].Rows[1]["LAST_UPDATE_LOCAL"] = DateTime.Now;
			string err = "";
			Assert.True(tableCode.UpdateLocalXML(ds, ref err));
			Assert.Equal("COUNTRY=True,SMKRESPCODE=False", Flags(Check(tableCode, "Dataset", false)));
		}
	}

	// A code table's zip downloaded and its rows saved into the local TableDB
	public class BeginUpdateProcessTests : UpdateTestBase
	{
		public BeginUpdateProcessTests()
		{
			// The server zip holds COUNTRY.mdb with MY and SG. The local table already has MY with
			// another description and CODE as its key, so MY's description after the update shows
			// which mode ran.
			ServerZipDatabase("COUNTRY.zip", "COUNTRY.mdb", "CREATE TABLE COUNTRY (CODE TEXT, DESCRIPTION TEXT); INSERT INTO COUNTRY VALUES ('MY', 'Malaysia'), ('SG', 'Singapore');");
			Sql("TableDB.mdb", "CREATE TABLE COUNTRY (CODE TEXT PRIMARY KEY, DESCRIPTION TEXT); INSERT INTO COUNTRY VALUES ('MY', 'Malaya');");
		}

		static object Countries()
		{
			// Lists the local rows sorted by CODE as CODE=DESCRIPTION, comma-joined; before any
			// update this gives "MY=Malaya".
			return Scalar("TableDB.mdb", "SELECT group_concat(CODE || '=' || DESCRIPTION) FROM (SELECT * FROM COUNTRY ORDER BY CODE)");
		}

		[Fact]
		public void OverwriteReplacesRowsWhoseKeyExistsAndTheDownloadIsRemoved()
		{
			string err = "";
			// With the fourth argument true, the downloaded MY replaces the local one and SG is
			// added. Both the zip and the unpacked COUNTRY.mdb are then gone from the XML folder.
			Assert.True(new TableCode().BeginUpdateProcess("COUNTRY", "COUNTRY.zip", ref err, true, false), err);
			Assert.Equal("MY=Malaysia,SG=Singapore", Countries());
			Assert.False(File.Exists("XML\\COUNTRY.zip"));
			Assert.False(File.Exists("XML\\COUNTRY.mdb"));
		}

		[Fact]
		public void WithoutOverwriteRowsWhoseKeyExistsAreKept()
		{
			string err = "";
			Assert.True(new TableCode().BeginUpdateProcess("COUNTRY", "COUNTRY.zip", ref err, false, false), err);
			// With it false, the existing MY keeps its local description and only SG is added.
			Assert.Equal("MY=Malaya,SG=Singapore", Countries());
		}

		[Fact]
		public void ALocalDatabaseWithoutTheTableGivesAnError()
		{
			Sql("TableDB.mdb", "DROP TABLE COUNTRY");
			string err = "";
			Assert.False(new TableCode().BeginUpdateProcess("COUNTRY", "COUNTRY.zip", ref err, true, false));
			// The error carries a "SaveTable() : " prefix and the table's name.
			Assert.Contains("SaveTable() : ", err);
			Assert.Contains("COUNTRY", err);
		}

		[Fact]
		public void ARowTheLocalDatabaseRefusesGivesAnError()
		{
			// A trigger aborting every delete from COUNTRY makes the overwrite fail, so that path
			// deletes from COUNTRY, and the trigger's message reaches err.
			Sql("TableDB.mdb", "CREATE TRIGGER KEEP BEFORE DELETE ON COUNTRY BEGIN SELECT RAISE(ABORT, 'rows are kept'); END;");
			string err = "";
			Assert.False(new TableCode().BeginUpdateProcess("COUNTRY", "COUNTRY.zip", ref err, true, false));
			Assert.Contains("rows are kept", err);

			// A NOT NULL column the downloaded rows leave empty makes the insert fail, and the
			// database's NOT NULL message reaches err.
			Sql("TableDB.mdb", "DROP TABLE COUNTRY; CREATE TABLE COUNTRY (CODE TEXT PRIMARY KEY, DESCRIPTION TEXT, CURRENCY TEXT NOT NULL);");
			Assert.False(new TableCode().BeginUpdateProcess("COUNTRY", "COUNTRY.zip", ref err, true, false));
			Assert.Contains("NOT NULL", err);
		}
	}

	// A download followed through TableCode's events
	public class DownloadEventTests : UpdateTestBase
	{
		[Fact]
		public void ADownloadReportsItsStartProgressAndEnd()
		{
			ServerZip("System/CDS/Report.zip", "Report.DLL", new byte[3000]);
			TableCode tableCode = new TableCode();
			string events = "";
			int percent = -1;
			tableCode.OnHttpFileStartDownloadEvent += file => events += "start " + file + ";";
			// Progress must never go backwards and must end at 100; the start and done events each
			// fire once, naming the zip rather than the component.
			tableCode.OnHttpReceiveFileEvent += received => { Assert.True(received >= percent); percent = received; };
			tableCode.OnHttpFileDownloadedEvent += file => events += "done " + file + ";";
			string err = "";
			Assert.True(tableCode.BeginSystemUpdateProcess("Report.DLL", "Report.zip", "CDS", ref err), err);
			Assert.Equal("start Report.zip;done Report.zip;", events);
			Assert.Equal(100, percent);
		}

		[Fact]
		public void AFileTheServerLacksReportsAnError()
		{
			TableCode tableCode = new TableCode();
			string error = null;
			tableCode.OnHttpErroMessageEvent += message => error = message;
			string err = "";
			Assert.False(tableCode.BeginSystemUpdateProcess("Missing.DLL", "Missing.zip", "CDS", ref err));
			Assert.Contains("404", error);
		}

		[Fact]
		public void ADownloadThatCannotBeMovedIntoPlaceGivesAnError()
		{
			ServerZip("System/CDS/Report.zip", "Report.DLL", new byte[300]);
			// A directory already sitting at XML\Report.zip blocks the place the download would be
			// moved to, so the call returns false.
			Directory.CreateDirectory("XML\\Report.zip");
			string err = "";
			Assert.False(new TableCode().BeginSystemUpdateProcess("Report.DLL", "Report.zip", "CDS", ref err));
		}

		[Fact]
		public void APartialReplyWithoutContentRangeGivesAnError()
		{
			// The one request gets a 206 reply with no Content-Range header; the error event's
			// message names RespCallback.
			SolvoRio.UpdateManager.Application_Setting.Web_Service.Para.DOWNLOAD_URL = OneRequestServer("HTTP/1.1 206 Partial Content\r\nContent-Length: 3\r\nConnection: close\r\n\r\nabc");
			TableCode tableCode = new TableCode();
			string error = null;
			tableCode.OnHttpErroMessageEvent += message => error = message;
			string err = "";
			Assert.False(tableCode.BeginSystemUpdateProcess("Report.DLL", "Report.zip", "CDS", ref err));
			Assert.Contains("RespCallback", error);
		}

		[Fact]
		public void ARequestAsksForItsRangeAndTimesOutWithoutAnAnswer()
		{
			HttpDownAsyn http = new HttpDownAsyn();
			http.URL = OneRequestServer(null) + "/Report.zip";
			http.DownloadPath = ".";
			http.RequestTimeout = 1000;
			// SetRange(2, 5) must appear in the request as "Range: bytes=2-5".
			http.SetRange(2, 5);
			string errors = "";
			http.OnHttpError += (sender, e) => errors += e.SockMsg + ";";
			http.StartDownload();
			// With no answer and RequestTimeout at 1000 ms, the timeout error should arrive well
			// within the 40 × 100 ms = 4 s this loop allows.
			for (int wait = 0; wait < 40 && !errors.Contains("Time out"); wait++)
			{
				Thread.Sleep(100);
			}
			Assert.Contains("Time out waiting for response.;", errors);
			Assert.Contains("Range: bytes=2-5", Request);
			http.StopDownload();
		}
	}
}
