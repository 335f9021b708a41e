/*
 * Reads and writes the local database through one of two connection objects, picked by the static
 * DBPara.DBType string ("MSSQL" or "ACCESS"). OpenDBConnection looks up a named connection string,
 * opens it to prove it works and closes it again. The connection string it sets stays on the
 * object, so GetTableRecords and DBExecuteNonQuery can reopen through CheckConnection, do their
 * work and close in their finally blocks. Each public method returns false on failure and leaves a
 * message in errMsg, which nothing ever resets, so a success leaves an older message in place.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace SolvoRio.Library.DBComponents
{
	/// <summary>
	/// The local database's kind: "MSSQL" or "ACCESS"; the calling application sets it.
	/// </summary>
	public class DBPara
	{
		public static string DBType;
	}

	/// <summary>
	/// The local database named in the application's config file (connectionStrings), on SQL Server or Access.
	/// </summary>
	public class DBMethods
	{
		public string errMsg = "";
		public SqlConnection MSSQLConnection = new SqlConnection();
		public OleDbConnection AccessConnection = new OleDbConnection();

		public bool OpenDBConnection(string sDBName)
		{
			bool breturn = false;
			try
			{
				// A name missing from the config file's connectionStrings gives null here, so
				// reading ConnectionString throws and that message ends up in errMsg.
				string sConnStr = ConfigurationManager.ConnectionStrings[sDBName].ConnectionString;
				switch (DBPara.DBType)
				{
					case "MSSQL":
						MSSQLConnection.ConnectionString = sConnStr;
						MSSQLConnection.Open();
						breturn = true;
						break;
					case "ACCESS":
						AccessConnection.ConnectionString = sConnStr;
						AccessConnection.Open();
						breturn = true;
						break;
					// Any other DBType, null included, opens nothing and returns false.
					default:
						errMsg = "Unknown DBType : " + DBPara.DBType;
						break;
				}
			}
			catch (Exception e)
			{
				errMsg = e.Message;
			}
			finally
			{
				// This runs after the catch, so an exception while closing replaces the message
				// the catch set.
				CloseConnection();
			}
			return breturn;
		}

		private void CloseConnection()
		{
			try
			{
				if (MSSQLConnection.State == ConnectionState.Open)
				{
					MSSQLConnection.Close();
				}
				if (AccessConnection.State == ConnectionState.Open)
				{
					AccessConnection.Close();
				}
			}
			catch (Exception e)
			{
				errMsg = e.Message;
			}
		}

		/// <summary>
		/// Reopens only when the connection is Closed. An unknown DBType matches neither case and
		/// returns false without setting errMsg, so callers report whatever errMsg already held.
		/// </summary>
		private bool CheckConnection()
		{
			bool breturn = false;
			try
			{
				switch (DBPara.DBType)
				{
					case "MSSQL":
						if (MSSQLConnection.State == ConnectionState.Closed)
						{
							MSSQLConnection.Open();
						}
						breturn = true;
						break;
					case "ACCESS":
						if (AccessConnection.State == ConnectionState.Closed)
						{
							AccessConnection.Open();
						}
						breturn = true;
						break;
				}
			}
			catch (Exception e)
			{
				errMsg = e.Message;
			}
			return breturn;
		}

		public bool GetTableRecords(string TableName, string sqlString, ref DataSet DBDataset)
		{
			bool breturn = false;
			try
			{
				if (!CheckConnection())
				{
					return false;
				}

				// Fill appends to an existing table, so clearing its rows first makes a refill
				// replace the earlier result; the columns are kept.
				if (DBDataset.Tables.Contains(TableName))
				{
					DBDataset.Tables[TableName].Clear();
				}

				// Only "ACCESS" reaches the else branch, because CheckConnection has already
				// returned false for unknown types.
				if (DBPara.DBType == "MSSQL")
				{
					new SqlDataAdapter(sqlString, MSSQLConnection).Fill(DBDataset, TableName);
				}
				else
				{
					new OleDbDataAdapter(sqlString, AccessConnection).Fill(DBDataset, TableName);
				}
				breturn = true;
			}
			catch (Exception e)
			{
				errMsg = e.Message;
			}
			finally
			{
				CloseConnection();
			}
			return breturn;
		}

		public bool DBExecuteNonQuery(string sqlString)
		{
			bool breturn = false;
			try
			{
				if (!CheckConnection())
				{
					return false;
				}

				if (DBPara.DBType == "MSSQL")
				{
					new SqlCommand(sqlString, MSSQLConnection).ExecuteNonQuery();
				}
				else
				{
					new OleDbCommand(sqlString, AccessConnection).ExecuteNonQuery();
				}
				breturn = true;
			}
			catch (Exception e)
			{
				errMsg = e.Message;
			}
			finally
			{
				CloseConnection();
			}
			return breturn;
		}
	}
}
