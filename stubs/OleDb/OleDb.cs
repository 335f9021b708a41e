// Stand-in for Jet/OLE DB (System.Data.OleDb), which Mono does not implement: compiled into the
// library off Windows, it hands each call on to SQLite through Mono.Data.Sqlite. The file named by
// "Data Source=" is an SQLite database; the Jet SQL the library sends is put in SQLite's words.
// Only the members the library calls are here.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal SqliteConnection Sqlite = new SqliteConnection();

		public string ConnectionString { get; set; }

		public ConnectionState State
		{
			get { return Sqlite.State; }
		}

		public void Open()
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = ConnectionString;
			string file = builder.ContainsKey("Data Source") ? (string)builder["Data Source"] : "";
			if (!File.Exists(file))
			{
				throw new FileNotFoundException("Could not find file '" + file + "'.", file);
			}
			Sqlite.ConnectionString = "Data Source=" + file;
			Sqlite.Open();
		}

		public void Close()
		{
			Sqlite.Close();
		}

		public DataTable GetSchema(string collectionName, string[] restrictionValues)
		{
			return Sqlite.GetSchema(collectionName, restrictionValues);
		}
	}

	public class OleDbCommand
	{
		private string commandText;

		public OleDbCommand()
		{
		}

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			commandText = cmdText;
			Connection = connection;
		}

		public OleDbConnection Connection { get; set; }

		public CommandType CommandType { get; set; }

		public int ExecuteNonQuery()
		{
			using (SqliteCommand command = ToSqlite())
			{
				return command.ExecuteNonQuery();
			}
		}

		// Jet's "SELECT TOP n ..." and "SELECT ... INTO t FROM ..." in SQLite's words
		internal SqliteCommand ToSqlite()
		{
			string sql = Regex.Replace(commandText, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", "SELECT $2 LIMIT $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			sql = Regex.Replace(sql, @"^\s*SELECT\s+(.*?)\s+INTO\s+(\S+)\s+FROM\s+(.*)$", "CREATE TABLE $2 AS SELECT $1 FROM $3", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			return new SqliteCommand(sql, Connection.Sqlite);
		}
	}

	public class OleDbDataAdapter
	{
		private OleDbCommand selectCommand;

		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			this.selectCommand = selectCommand;
		}

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
			: this(new OleDbCommand(selectCommandText, selectConnection))
		{
		}

		public int Fill(DataSet dataSet, string srcTable)
		{
			using (SqliteDataAdapter adapter = new SqliteDataAdapter(selectCommand.ToSqlite()))
			{
				return adapter.Fill(dataSet, srcTable);
			}
		}
	}

	public class OleDbCommandBuilder
	{
	}
}
