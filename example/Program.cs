// The Update Controller at work against the code-update server stand-in: it checks which code tables
// changed, applies each flagged one to the local TableDB and records what was applied, then downloads
// the tariff and installs two program components into App.
// Usage, in the folder that holds TableDB.mdb: mono Example.exe <server URL> [Dataset|XML]
using System;
using System.Data;
using SolvoRio.Library.DBComponents;
using SolvoRio.Library_Resources;
using SolvoRio.UpdateManager.Application_Setting.Web_Service;
using SolvoRio.UpdateManager.Update_Controller;

namespace Example
{
	class Program
	{
		static int Main(string[] args)
		{
			Para.Code_Update_WebService = args[0] + "/CodeUpdate.asmx";
			Para.CODE_UPDATE_DOWNLOAD = args[0];
			Para.DOWNLOAD_URL = args[0] + "/System";
			DBPara.DBType = "ACCESS";
			GlobalParameter.ApplID = "CDS";

			TableCode tableCode = new TableCode();
			DataSet updates = new DataSet();
			string err = "";
			if (!tableCode.CheckCodeUpdate(ref updates, args.Length > 1 ? args[1] : "Dataset", false, "", ref err))
			{
				Console.WriteLine("Check for updates failed: " + err);
				return 1;
			}

			string report = "";
			foreach (DataRow row in updates.Tables["UPDATELIST"].Rows)
			{
				string result = "up to date";
				if (Convert.ToBoolean(row["UPDATE_FLAG"]))
				{
					bool applied = tableCode.BeginUpdateProcess(row["TABLENAME"].ToString(), row["File_Name"].ToString(), ref err, true, false);
					row["LAST_UPDATE_LOCAL"] = applied ? (object)DateTime.Now : DBNull.Value;
					result = applied ? "applied" : "failed: " + err;
				}
				report += row["TABLENAME"] + "  UPDATE_FLAG=" + row["UPDATE_FLAG"] + "  " + result + Environment.NewLine;
			}
			if (!tableCode.UpdateLocalXML(updates, ref err))
			{
				report += "Recording CODEUPDATE.xml failed: " + err + Environment.NewLine;
			}

			DataSet tariff = new DataSet();
			report += "Tariff HS2022: " + (tableCode.Tariff_UpdateProcess("HS2022", ref tariff, ref err)
				? tariff.Tables["HSCODE"].Rows.Count + " HS codes" : "failed: " + err) + Environment.NewLine;

			foreach (string component in new string[] { "Report.DLL", "Help.txt" })
			{
				bool installed = tableCode.BeginSystemUpdateProcess(component, component.Split('.')[0] + ".zip", "CDS", ref err)
					&& tableCode.BeginUpdateLocalProcess(component, "App", true, ref err);
				report += "Component " + component + ": " + (installed ? "installed in App" : "failed: " + err) + Environment.NewLine;
			}

			Console.WriteLine("=== Update Controller example ===");
			Console.Write(report);
			return 0;
		}
	}
}
