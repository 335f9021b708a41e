using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Mono.Data.Sqlite;
using SolvoRio.Library.DBComponents;
using SolvoRio.Library_Resources;
using SolvoRio.UpdateManager.Application_Setting.Web_Service;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Update_Controller.Tests
{
	// Each test works in a new temporary directory (the library's paths are relative to it), with the
	// code-update server stand-in on a free loopback port and the settings pointed at it.
	public abstract class UpdateTestBase : IDisposable
	{
		/// <summary>
		/// Read when the instance is made, before the constructor moves into the temporary
		/// directory.
		/// </summary>
		readonly string previousDirectory = Environment.CurrentDirectory;
		readonly string directory = Path.Combine(Path.GetTempPath(), "update-controller-" + Guid.NewGuid().ToString("N"));
		readonly HttpListener server;
		protected readonly string ServerFolder;
		protected readonly string ServerDatabase;

		protected UpdateTestBase()
		{
			ServerFolder = Path.Combine(directory, "server");
			ServerDatabase = Path.Combine(directory, "server.db");
			Directory.CreateDirectory(ServerFolder);
			// The working directory and the Para settings are process-wide, which is why test
			// parallelization is turned off.
			Environment.CurrentDirectory = directory;

			// Port 0 lets the system choose a free port, and the probe is stopped so the server
			// can bind it.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			server = CodeUpdateServer.Program.Start(port, ServerFolder, ServerDatabase);

			Para.Code_Update_WebService = "http://127.0.0.1:" + port + "/CodeUpdate.asmx";
			Para.CODE_UPDATE_DOWNLOAD = "http://127.0.0.1:" + port;
			Para.DOWNLOAD_URL = "http://127.0.0.1:" + port + "/System";
			DBPara.DBType = "ACCESS";
			GlobalParameter.ApplID = "CDS";
		}

		protected static void Sql(string database, string sql)
		{
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
			{
				connection.Open();
				new SqliteCommand(sql, connection).ExecuteNonQuery();
			}
		}

		protected static object Scalar(string database, string sql)
		{
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
			{
				connection.Open();
				return new SqliteCommand(sql, connection).ExecuteScalar();
			}
		}

		// A zip on the server holding one entry with the given bytes
		protected void ServerZip(string zipName, string entryName, byte[] content)
		{
			string path = Path.Combine(ServerFolder, zipName);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
			{
				zip.PutNextEntry(new ZipEntry(entryName));
				zip.Write(content, 0, content.Length);
			}
		}

		// A zip on the server holding an Access database (an SQLite file here) made by the given SQL
		protected void ServerZipDatabase(string zipName, string entryName, string sql)
		{
			// The temporary file is created empty, and SQLite opens an empty file as a new
			// database.
			string database = Path.GetTempFileName();
			Sql(database, sql);
			ServerZip(zipName, entryName, File.ReadAllBytes(database));
			File.Delete(database);
		}

		// A loopback server for one request: it keeps the request's head in Request and sends the given
		// answer, or holds the connection a while and sends nothing when the answer is null; gives its URL
		protected string OneRequestServer(string answer)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Thread thread = new Thread(() =>
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
					string head = "";
					// Only the head is read, up to the blank line, and any body is left unread.
					for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
					{
						head += line + "\n";
					}
					// Set once the head is complete; the field is volatile so the test's thread
					// sees it.
					Request = head;
					if (answer == null)
					{
						Thread.Sleep(5000);
					}
					else
					{
						byte[] bytes = Encoding.ASCII.GetBytes(answer);
						client.GetStream().Write(bytes, 0, bytes.Length);
					}
				}
				listener.Stop();
			});
			// Background, so a thread still sleeping never keeps the test process alive.
			thread.IsBackground = true;
			thread.Start();
			return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		protected volatile string Request;

		public void Dispose()
		{
			server.Close();
			// The working directory is restored before the temporary one is deleted with
			// everything in it.
			Environment.CurrentDirectory = previousDirectory;
			Directory.Delete(directory, true);
		}
	}
}
