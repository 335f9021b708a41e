// Stand-in for SolvoRio's code-update web service and its download site, which are not part of this
// code and can't be had here. Bound to 127.0.0.1, it answers the two SOAP calls the library makes
// (GetDataInDataset, GetDataInXML; document/literal, http://tempuri.org/) by running their SQL
// statement on its own SQLite database, and serves the files of its folder to GET requests.
// Usage: mono CodeUpdateServer.exe <port> <folder> <database>
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;
using Mono.Data.Sqlite;

namespace CodeUpdateServer
{
	public class Program
	{
		const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
		const string ServiceNs = "http://tempuri.org/";

		public static void Main(string[] args)
		{
			Start(int.Parse(args[0]), args[1], args[2]);
			Console.WriteLine("Code update server on http://127.0.0.1:" + args[0] + "/, folder " + args[1]);
			Thread.Sleep(Timeout.Infinite);
		}

		public static HttpListener Start(int port, string folder, string database)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Thread thread = new Thread(() =>
			{
				while (true)
				{
					HttpListenerContext context;
					try
					{
						context = listener.GetContext();
					}
					catch (Exception)
					{
						return; // closed
					}
					Handle(context, folder, database);
				}
			});
			thread.IsBackground = true;
			thread.Start();
			return listener;
		}

		static void Handle(HttpListenerContext context, string folder, string database)
		{
			HttpListenerResponse response = context.Response;
			try
			{
				if (context.Request.HttpMethod == "POST")
				{
					Answer(context, folder, database);
				}
				else
				{
					string file = Path.Combine(folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/'));
					if (File.Exists(file))
					{
						byte[] body = File.ReadAllBytes(file);
						response.ContentLength64 = body.Length;
						response.OutputStream.Write(body, 0, body.Length);
					}
					else
					{
						response.StatusCode = 404;
					}
				}
			}
			catch (Exception e)
			{
				response.StatusCode = 500;
				Console.WriteLine(e.Message);
			}
			response.Close();
		}

		// GetDataInDataset(dsRecord, SQLStatement, ds_Table_Name, errmsg) and GetDataInXML(SQLStatement, ds_Table_Name, errmsg, XMLFile)
		static void Answer(HttpListenerContext context, string folder, string database)
		{
			XmlDocument request = new XmlDocument();
			request.Load(context.Request.InputStream);
			XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
			names.AddNamespace("soap", SoapNs);
			names.AddNamespace("s", ServiceNs);
			XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/s:*", names);
			string method = call.LocalName;
			if (method != "GetDataInDataset" && method != "GetDataInXML")
			{
				throw new NotSupportedException(method);
			}

			DataSet ds = new DataSet();
			bool result = true;
			string errmsg = "";
			try
			{
				using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
				using (SqliteDataAdapter adapter = new SqliteDataAdapter(call["SQLStatement", ServiceNs].InnerText, connection))
				{
					adapter.Fill(ds, call["ds_Table_Name", ServiceNs].InnerText);
				}
				if (method == "GetDataInXML")
				{
					ds.WriteXml(Path.Combine(folder, call["XMLFile", ServiceNs].InnerText), XmlWriteMode.WriteSchema);
				}
			}
			catch (Exception e)
			{
				result = false;
				errmsg = e.Message;
			}

			context.Response.ContentType = "text/xml; charset=utf-8";
			using (XmlWriter writer = XmlWriter.Create(context.Response.OutputStream))
			{
				writer.WriteStartElement("soap", "Envelope", SoapNs);
				writer.WriteStartElement("soap", "Body", SoapNs);
				writer.WriteStartElement(method + "Response", ServiceNs);
				writer.WriteElementString(method + "Result", ServiceNs, result ? "true" : "false");
				if (method == "GetDataInDataset")
				{
					writer.WriteStartElement("dsRecord", ServiceNs);
					ds.WriteXmlSchema(writer);
					ds.WriteXml(writer, XmlWriteMode.DiffGram);
					writer.WriteEndElement();
				}
				writer.WriteElementString("errmsg", ServiceNs, errmsg);
				writer.WriteEndDocument();
			}
		}
	}
}
