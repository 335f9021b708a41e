/*
 * Checks the component path of TableCode and the tariff download. BeginSystemUpdateProcess fetches
 * a zip from the server's System/CDS folder and unpacks it into XML. BeginRAUpdateProcess clears
 * the XML folder before unpacking. BeginUpdateLocalProcess backs up the installed copy, moves the
 * new one into the application folder and registers a DLL. Tariff_UpdateProcess reads the HSCODE
 * table out of a downloaded tariff database. Each server zip holds one file with known text, so
 * the tests compare contents, not just presence.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using SolvoRio.UpdateManager.Update_Controller;
using Xunit;

namespace Update_Controller.Tests
{
	// Program components downloaded, unpacked and installed
	public class ComponentTests : UpdateTestBase
	{
		public ComponentTests()
		{
			ServerZip("System/CDS/Report.zip", "Report.DLL", Encoding.ASCII.GetBytes("Report v2"));
			ServerZip("System/CDS/Help.zip", "Help.txt", Encoding.ASCII.GetBytes("Help v2"));
		}

		[Fact]
		public void SystemUpdateUnpacksEachComponentIntoTheXmlFolder()
		{
			TableCode tableCode = new TableCode();
			string err = "";
			Assert.True(tableCode.BeginSystemUpdateProcess("Report.DLL", "Report.zip", "CDS", ref err), err);
			Assert.True(tableCode.BeginSystemUpdateProcess("Help.txt", "Help.zip", "CDS", ref err), err);
			Assert.Equal("Report v2", File.ReadAllText("XML\\Report.DLL"));
			Assert.Equal("Help v2", File.ReadAllText("XML\\Help.txt"));
			// The zip is deleted once unpacked, while the unpacked component stays in XML until it
			// is installed.
			Assert.False(File.Exists("XML\\Report.zip"));
		}

		[Fact]
		public void RAUpdateEmptiesTheXmlFolderThenUnpacks()
		{
			// A leftover file placed in XML\ beforehand must not survive the RA update.
			Directory.CreateDirectory("XML\\");
			File.WriteAllText(Path.Combine("XML\\", "stale.txt"), "old");
			string err = "";
			Assert.True(new TableCode().BeginRAUpdateProcess("Report.DLL", "Report.zip", "CDS", ref err), err);
			Assert.Empty(Directory.GetFiles("XML\\"));
			Assert.Equal("Report v2", File.ReadAllText("XML\\Report.DLL"));
		}

		[Fact]
		public void InstallingBacksUpTheOldCopyMovesTheNewOneInAndRegistersADll()
		{
			File.WriteAllText("App\\Report.DLL", "Report v1");
			TableCode tableCode = new TableCode();
			string err = "";
			Assert.True(tableCode.BeginSystemUpdateProcess("Report.DLL", "Report.zip", "CDS", ref err), err);
			Assert.True(tableCode.BeginUpdateLocalProcess("Report.DLL", "App", true, ref err), err);

			Assert.Equal("Report v2", File.ReadAllText("App\\Report.DLL"));
			Assert.False(File.Exists("XML\\Report.DLL"));
			// The old copy is expected as exactly one file in the working folder whose name begins
			// App\Backup\, then today's date as yyyyMMdd, then \Report.DLL.
			string backup = Directory.GetFiles(".").Single(file => Path.GetFileName(file).StartsWith("App\\Backup\\" + DateTime.Today.ToString("yyyyMMdd") + "\\Report.DLL"));
			Assert.Equal("Report v1", File.ReadAllText(backup));

			// The log may still be growing after the call returns, so this polls up to 50 × 100 ms
			// = 5 s for two lines. Sorting ordinally makes the check independent of which line was
			// written first.
			for (int wait = 0; wait < 50 && (!File.Exists("regsvr32.log") || File.ReadAllLines("regsvr32.log").Length < 2); wait++)
			{
				Thread.Sleep(100);
			}
			Assert.Equal(new string[] { "regsvr32 stand-in: App\\Report.DLL /s", "regsvr32 stand-in: App\\Report.DLL /u /s" }, File.ReadAllLines("regsvr32.log").OrderBy(line => line, StringComparer.Ordinal));
		}

		[Fact]
		public void AComponentThatWasNotDownloadedIsNotInstalled()
		{
			string err = "";
			// A component absent from XML still returns true, but nothing is installed; the 500 ms
			// pause gives any registration time to appear in the log.
			Assert.True(new TableCode().BeginUpdateLocalProcess("Missing.DLL", "App", true, ref err), err);
			Assert.False(File.Exists("App\\Missing.DLL"));
			Thread.Sleep(500);
			Assert.False(File.Exists("regsvr32.log"));
		}
	}

	// The tariff of an HS type downloaded and read
	public class TariffTests : UpdateTestBase
	{
		[Fact]
		public void DownloadsTheHsTypesTariffTable()
		{
			// The zip is named after the HS type but holds HSCODE.mdb, whose HSCODE table lands in
			// the DataSet in inserted order.
			ServerZipDatabase("HS2022.zip", "HSCODE.mdb", "CREATE TABLE HSCODE (CODE TEXT, DESCRIPTION TEXT);"
				+ "INSERT INTO HSCODE VALUES ('0101.21', 'Horses'), ('0901.11', 'Coffee'), ('8471.30', 'Portable computers');");
			DataSet ds = new DataSet();
			string err = "";
			Assert.True(new TableCode().Tariff_UpdateProcess("HS2022", ref ds, ref err), err);
			Assert.Equal(new object[] { "0101.21", "0901.11", "8471.30" }, ds.Tables["HSCODE"].Rows.Cast<DataRow>().Select(row => row["CODE"]).ToArray());
			Assert.False(File.Exists("XML\\HS2022.zip"));
			Assert.False(File.Exists("XML\\HSCODE.mdb"));

			// A tariff database without an HSCODE table fails with exactly "Error Getting Record :
			// HSCODE".
			ServerZipDatabase("HS2017.zip", "HSCODE.mdb", "CREATE TABLE OTHER (CODE TEXT);");
			Assert.False(new TableCode().Tariff_UpdateProcess("HS2017", ref ds, ref err));
			Assert.Equal("Error Getting Record : HSCODE", err);
		}
	}
}
