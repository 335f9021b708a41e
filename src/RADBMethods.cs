/*
 * Wraps one OLE DB connection to a Jet database file for queries, commands and table checks.
 * OpenDBConnection sets the connection string and test-opens the file. Every later call opens the
 * connection through CheckConnection and closes it in a finally block, so it stays open only for
 * the length of one call. Failures are caught and their message is kept in errMsg rather than
 * thrown, and each method reports success as a bool.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SolvoRio.UpdateManager.Update_Controller
{
	public class RADBMethods
	{
		/// <summary>
		/// Message of the most recent caught exception; it is not cleared on success.
		/// </summary>
		public string errMsg = "";
		public OleDbConnection AccessConnection = new OleDbConnection();

		/// <summary>
		/// Returns true if the file could be opened. The finally block closes it again, leaving
		/// only the connection string set for later calls.
		/// </summary>
		public bool OpenDBConnection(string sDBName)
		{
			bool breturn = false;
			try
			{
				string sConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sDBName + ";Persist Security Info=False;";
				AccessConnection.ConnectionString = sConnStr;
				AccessConnection.Open();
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

		private void CloseConnection()
		{
			try
			{
				if (AccessConnection != null && AccessConnection.State == ConnectionState.Open)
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
		/// Opens the connection only from the Closed state. It returns false in any other state or
		/// on failure, and callers then return false without doing their work.
		/// </summary>
		private bool CheckConnection()
		{
			bool breturn = false;
			try
			{
				if (AccessConnection != null && AccessConnection.State == ConnectionState.Closed)
				{
					AccessConnection.Open();
					breturn = true;
				}
			}
			catch (Exception e)
			{
				errMsg = e.Message;
			}
			return breturn;
		}

		/// <summary>
		/// Looks up each name in DBTable in the schema's table list. Missing names are joined with
		/// commas, the last comma is removed, and all of them are shown in one message box, e.g.
		/// "A,B" after the heading when A and B are missing.
		/// </summary>
		public bool CheckDBTable(string[] DBTable)
		{
			bool breturn = false;
			try
			{
				if (!CheckConnection())
				{
					return false;
				}

				bool bMissing = false;
				string sMsg = "The Following Table Not Found :- \n";
				DataTable SchemaTable;

				foreach (string sTable in DBTable)
				{
					string[] restrictions = new string[3];
					// Index 2 of the TABLES restrictions is the table name; the other entries stay
					// null and do not filter.
					restrictions[2] = sTable;
					SchemaTable = AccessConnection.GetSchema("TABLES", restrictions);
					if (SchemaTable.Rows.Count == 0)
					{
						sMsg = sMsg + sTable + ",";
						bMissing = true;
					}
				}

				if (bMissing)
				{
					sMsg = sMsg.Remove(sMsg.Length - 1, 1);
					MessageBox.Show(sMsg, "DBComponent", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					breturn = false;
				}
				else
				{
					breturn = true;
				}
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

		public bool GetTableRecords(string TableName, string sqlString, ref DataSet DBDataset)
		{
			bool breturn = false;
			try
			{
				if (!CheckConnection())
				{
					return false;
				}

				// Clearing an existing table of the same name keeps Fill from adding the new rows
				// to the old ones.
				if (DBDataset.Tables.Contains(TableName))
				{
					DBDataset.Tables[TableName].Clear();
				}

				OleDbDataAdapter adapter = new OleDbDataAdapter(sqlString, AccessConnection);
				adapter.Fill(DBDataset, TableName);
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

				OleDbCommand cmd = new OleDbCommand(sqlString, AccessConnection);
				cmd.ExecuteNonQuery();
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

		public bool FetchRecord(string sqlString)
		{
			bool breturn = false;
			string sTable = "TEMP";
			DataSet ds = new DataSet();

			// True only when the query succeeds and the first column of the first row is non-null
			// and greater than 0 as a double. A count of 3 gives true; 0 or an empty result gives
			// false.
			if (GetTableRecords(sTable, sqlString, ref ds)
				&& ds.Tables[sTable].Rows.Count > 0
				&& !ds.Tables[sTable].Rows[0].IsNull(0)
				&& Convert.ToDouble(ds.Tables[sTable].Rows[0][0]) > 0d)
			{
				breturn = true;
			}
			return breturn;
		}
	}
}
