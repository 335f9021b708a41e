/*
 * Copies rows from a source table into a target DataTable under column names that depend on a
 * system ID, and builds INSERT, DELETE and existence-check SELECT statements for the SMKRESPCODE
 * and COUNTRY tables. MapTableField first calls UpdateFieldName_TableCode, which writes the target
 * column names into static fields of SMKResCode, Country, ISOPORT and CURRENCY. It then reads
 * those fields to fill a new row, so that call must come first. The SQL builders reflect over a
 * table-info object's public string[] fields, which hold a column name, a value source and a key
 * flag, and run the statement through the DBMethods passed in, with the table chosen by
 * GlobalParameter.ApplID.
 */
using System;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using SolvoRio.Library.DBComponents;
using SolvoRio.Library_Resources;
using SolvoRio.Code_Conversion;

namespace SolvoRio.UpdateManager.Update_Controller
{
	/// <summary>
	/// Summary description for Field_Mapping.
	/// </summary>
	public class Field_Mapping
	{
		/// <summary>
		/// Sets the static column-name fields that MapTableField reads, so this shared state holds
		/// the names for whichever system ID was mapped last. For COUNTRY, CDW gives DESC1 and CURR
		/// where other IDs give DESCRIPTION and CURRENCY. ISOPORT only handles CDW and CDS, and
		/// Currency only CDS. Any other ID or table leaves the previous names in place.
		/// </summary>
		public void UpdateFieldName_TableCode(string sTable, string sSysID)
		{
			switch (sTable)
			{
				case "SMKRESPCODE":
					switch (sSysID)
					{
						case "CDW":
							SMKResCode.Code = "CODE";
							SMKResCode.Description = "DESCRIPTION";
							SMKResCode.Type = "TYPE";
							break;
						default:
							SMKResCode.Code = "CODE";
							SMKResCode.Description = "DESCRIPTION";
							SMKResCode.Type = "TYPE";
							break;

					}
					break;
				case "COUNTRY":
					switch (sSysID)
					{
						case "CDW":
							Country.Code = "CODE";
							Country.Description = "DESC1";
							Country.Currency = "CURR";
							Country.Beenused = "BEENUSED";
							Country.IsAsean = "ISASEAN";
							break;
						default:
							Country.Code = "CODE";
							Country.Description = "DESCRIPTION";
							Country.Currency = "CURRENCY";
							Country.IsAsean = "IS_ASEAN";
							break;
					}
					break;
				case "ISOPORT":
					switch (sSysID)
					{
						case "CDW":
							ISOPORT.Code = "CODE";
							ISOPORT.Description = "DESC1";
							ISOPORT.Beenused = "BEENUSED";
							break;
						case "CDS":
							ISOPORT.Code = "CODE";
							ISOPORT.Description = "DESCRIPTION";
							ISOPORT.CountryCode = "COUNTRY_CODE";
							break;
					}
					break;
				case "Currency":
					switch (sSysID)
					{
						case "CDS":
							CURRENCY.Code = "CODE";
							CURRENCY.Description = "DESCRIPTION";
							CURRENCY.CountryCode = "COUNTRY_CODE";
							break;
					}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Builds one row in TargetTable's schema from SourceRow and appends it. Source columns
		/// come from index 0 of the table-info Field arrays or from fixed names, and target columns
		/// from the static names just set. Any exception, such as a column missing from either
		/// table, is caught: errmsg gets its message, the row is not added, and false is returned.
		/// For a table or ID with no case, the new row is added with no values copied.
		/// </summary>
		public bool MapTableField(string sSysID, string sTable, DataRow SourceRow, ref DataTable TargetTable, ref string errmsg)
		{
			bool bnext = true;
			DataRow DR = null;
			try
			{
				DR = TargetTable.NewRow();
				// Must run before the assignments below, which index DR by the static names it
				// sets.
				UpdateFieldName_TableCode(sTable, sSysID);

				switch (sTable)
				{
					
					case "SMKRESPCODE":
						
						SMK_RESCode_TableInfo SMKRESCode = new SMK_RESCode_TableInfo();
						switch(sSysID)
						{
							case "CDW":
					
								DR[SMKResCode.Code] = SourceRow[SMKRESCode.Field1[0].ToString()].ToString().Trim();
								DR[SMKResCode.Description] = SourceRow[SMKRESCode.Field2[0].ToString()].ToString().Trim();
								DR[SMKResCode.Type] = SourceRow[SMKRESCode.Field3[0].ToString()].ToString().Trim();
								
								break;
							default:
								DR[SMKResCode.Code] = SourceRow[SMKRESCode.Field1[0].ToString()].ToString().Trim();
								DR[SMKResCode.Description] = SourceRow[SMKRESCode.Field2[0].ToString()].ToString().Trim();
								DR[SMKResCode.Type] = SourceRow[SMKRESCode.Field3[0].ToString()].ToString().Trim();
								break;
						}
						break;
					case "COUNTRY":
						
						Country_TableInfo Country = new Country_TableInfo();
						switch (sSysID)
						{
							case "CDW":
								DR[SolvoRio.UpdateManager.Update_Controller.Country.Code] = SourceRow[Country.Field1[0].ToString()];
								DR[SolvoRio.UpdateManager.Update_Controller.Country.Description] = SourceRow[Country.Field2[0].ToString()].ToString().Trim();
								// For CDW countries the BEENUSED column is set to 0 on every
								// mapped row rather than copied.
								DR[SolvoRio.UpdateManager.Update_Controller.Country.Beenused] = 0;
								break;
							default:
								DR[SolvoRio.UpdateManager.Update_Controller.Country.Code] = SourceRow[Country.Field1[0].ToString()];
								DR[SolvoRio.UpdateManager.Update_Controller.Country.Description] = SourceRow[Country.Field2[0].ToString()].ToString().Trim();
								break;
						}
						break;

					case "ISOPORT":
						switch (sSysID)
						{
							case "CDW":
								DR[SolvoRio.UpdateManager.Update_Controller.ISOPORT.Code] = SourceRow["CODE"];
								DR[SolvoRio.UpdateManager.Update_Controller.ISOPORT.Description] = SourceRow["DESCRIPTION"].ToString().Trim();
								DR[SolvoRio.UpdateManager.Update_Controller.ISOPORT.Beenused] = 0;
								break;
							case "CDS":
								DR[SolvoRio.UpdateManager.Update_Controller.ISOPORT.Code] = SourceRow["CODE"];
								DR[SolvoRio.UpdateManager.Update_Controller.ISOPORT.Description] = SourceRow["DESCRIPTION"].ToString().Trim();
								DR[SolvoRio.UpdateManager.Update_Controller.ISOPORT.CountryCode] = SourceRow["COUNTRY_CODE"];
								break;
						}
						break;

					case "Currency":
						switch (sSysID)
						{
							case "CDW":
								//do nothing
								break;
							case "CDS":
								DR[SolvoRio.UpdateManager.Update_Controller.CURRENCY.Code] = SourceRow["CODE"];
								DR[SolvoRio.UpdateManager.Update_Controller.CURRENCY.Description] = SourceRow["DESCRIPTION"].ToString().Trim();
								DR[SolvoRio.UpdateManager.Update_Controller.CURRENCY.CountryCode] = SourceRow["COUNTRY_CODE"];
								break;
						}
						break;
					default:
						break;
				}

				TargetTable.Rows.Add(DR);


			}
			catch (Exception e)
			{
				
				errmsg = e.Message;
				bnext = false;
			}
		

			return bnext;
		}


		/// <summary>
		/// Maps a logical table name to the physical one for the current GlobalParameter.ApplID.
		/// Under CDW, SMKRESPCODE becomes RESCODE and ISOPORT becomes PORT. COUNTRY, and any name
		/// without a case, come back unchanged.
		/// </summary>
		public  string TranslateTableName(string Table)
		{
			switch (Table)
			{
				case "SMKRESPCODE":
					if (SolvoRio.Library_Resources.GlobalParameter.ApplID == "CDW")
					{
						Table = "RESCODE";
					}
					else
					{
						Table = "SMKRESPCODE";
					}
					break;
				case "COUNTRY":
					if (SolvoRio.Library_Resources.GlobalParameter.ApplID == "CDW")
					{
						Table = "COUNTRY";
					}
					else
					{
						Table = "COUNTRY";
					}
					break;

				case "ISOPORT":
					if (SolvoRio.Library_Resources.GlobalParameter.ApplID == "CDW")
					{
						Table = "PORT";
					}
					else
					{
						Table = "ISOPORT";
					}
					break;

				
				default:

					break;
			}
			return Table;
		}


		/// <summary>
		/// Returns true only when the SELECT built from dr's key columns returns at least one row
		/// into the CHECK_EXIST table. Any exception, or a result set without that table, yields
		/// false.
		/// </summary>
		public bool isRecordExist(string Table, DataRow dr, DBMethods DBConnection)
		{
			bool breturn = false;
			DataSet htblResult = new DataSet();
			string SQL = "SELECT * FROM ";

			try
			{
				switch(Table)
				{
						
					case "SMKRESPCODE":
						if (SolvoRio.Library_Resources.GlobalParameter.ApplID != "CDW")
						{
							SQL += "SMKRESPCODE ";

							SMK_RESCode_TableInfo SMKResCode = new SMK_RESCode_TableInfo();
							Get_SQL_Select_Details(SMKResCode, dr, ref SQL);
							
						}
						break;
					case "COUNTRY":
						if (SolvoRio.Library_Resources.GlobalParameter.ApplID != "CDW")
						{
							SQL += "COUNTRY ";
							Country_TableInfo Country = new Country_TableInfo();
							Get_SQL_Select_Details(Country, dr, ref SQL);
						}
						break;
					default:
						break;
				}

				DBConnection.GetTableRecords("CHECK_EXIST",SQL,ref htblResult);


				if (htblResult.Tables.Contains("CHECK_EXIST"))
				{
					
					if (htblResult.Tables["CHECK_EXIST"].Rows.Count>0)
					{
						breturn = true;
					}
					else
					{
						breturn = false;
					}

				}
			}
			catch(Exception)
			{
				breturn = false;
			}

			return breturn;
		}

		/// <summary>
		/// Deletes the rows matching dr's key columns and returns DBExecuteNonQuery's result;
		/// exceptions are swallowed and reported as false.
		/// </summary>
		public bool Delete_Record(string Table, DataRow dr, DBMethods DBConnection)
		{
			bool breturn = false;
			string SQL = "DELETE FROM ";

			try
			{
				switch(Table)
				{
						
					case "SMKRESPCODE":
						if (SolvoRio.Library_Resources.GlobalParameter.ApplID != "CDW")
						{
							SQL += "SMKRESPCODE ";

							SMK_RESCode_TableInfo SMKResCode = new SMK_RESCode_TableInfo();
							Get_SQL_Delete_Details(SMKResCode, dr, ref SQL);
							
						}
						break;
					case "COUNTRY":
						if (SolvoRio.Library_Resources.GlobalParameter.ApplID != "CDW")
						{
							SQL += "COUNTRY ";
							Country_TableInfo Country = new Country_TableInfo();
							Get_SQL_Delete_Details(Country, dr, ref SQL);
						}
						break;
					default:
						break;
				}

				breturn = DBConnection.DBExecuteNonQuery(SQL);

				
			}
			catch(Exception)
			{
				
			}
			return breturn;
		}

		/// <summary>
		/// Inserts dr as one row, with each column value taken from dr or from a literal in the
		/// table-info definition; exceptions are swallowed and reported as false.
		/// </summary>
		public bool Insert_Record(string Table, DataRow dr, DBMethods DBConnection)
		{
			bool breturn = false;
			string SQL = "INSERT INTO ";

			try
			{
				switch(Table)
				{
						
					case "SMKRESPCODE":
						if (SolvoRio.Library_Resources.GlobalParameter.ApplID != "CDW")
						{
							SQL += "SMKRESPCODE ";

							SMK_RESCode_TableInfo SMKResCode = new SMK_RESCode_TableInfo();
							Get_SQL_Insert_Details(SMKResCode, dr, ref SQL);
							
						}
						break;
					case "COUNTRY":
						if (SolvoRio.Library_Resources.GlobalParameter.ApplID != "CDW")
						{
							SQL += "COUNTRY ";
							Country_TableInfo Country = new Country_TableInfo();
							Get_SQL_Insert_Details(Country, dr, ref SQL);
						}
						break;
					default:
						break;
				}

				breturn = DBConnection.DBExecuteNonQuery(SQL);

				
			}
			catch(Exception)
			{
				
			}
			return breturn;
		}

		/// <summary>
		/// Appends a column list and a VALUES list to SQL_Stat. Each public string[] field of
		/// sClass supplies the column name at index 0. If index 1 starts with '?', the rest of it
		/// is used as a literal; otherwise the value comes from drRecord's column of that name.
		/// Every value is single-quoted, with embedded single quotes doubled. Example:
		/// {"CODE","V","Y"} and {"TYPE","?R","N"}, with CODE = O'K, give
		/// (CODE,TYPE)VALUES('O''K','R').
		/// </summary>
		private void Get_SQL_Insert_Details(object sClass, DataRow drRecord, ref string SQL_Stat)
		{
			string[] hatable = new string[]{"","",""};
			string strsql1 = "";
			string strsql2 = "";

			// GetFields returns public fields only, and fields of any type other than string[] are
			// ignored.
			foreach (FieldInfo f in sClass.GetType().GetFields())
			{
				// Determine whether is attribute or structure, has different extraction method


				if (f.FieldType.FullName == "System.String[]")
				{							
					// Structure
					hatable = (string[])f.GetValue(sClass);
					strsql1 =strsql1 + hatable[0].ToString() + ",";
					if (hatable[1].ToString().Substring(0,1) == "?")
					{
						strsql2 =  strsql2 + "'" + hatable[1].ToString().Substring(1) + "',";
					}
					else
					{
						strsql2 =  strsql2 + "'" + drRecord[hatable[0].ToString()].ToString().Replace("'", "''") + "',";
					}
					
				}
				
			}
			// Drops the trailing comma from each list before wrapping it in parentheses.
			strsql1 = "(" + strsql1.Substring(0,strsql1.Length-1) + ")VALUES";
			strsql2 = "(" + strsql2.Substring(0,strsql2.Length-1) + ")";
			SQL_Stat =  SQL_Stat + strsql1 + strsql2;
		}

		/// <summary>
		/// Appends a WHERE clause that matches drRecord on every string[] field whose index 2 is
		/// "Y". The conditions are joined by AND, and values are quoted with single quotes doubled.
		/// </summary>
		private void Get_SQL_Delete_Details(object sClass, DataRow drRecord, ref string SQL_Stat)
		{
			string[] hatable = new string[]{"","",""};
			SQL_Stat = SQL_Stat + " WHERE ";
			foreach (FieldInfo f in sClass.GetType().GetFields())
			{
				// Determine whether is attribute or structure, has different extraction method


				if (f.FieldType.FullName == "System.String[]")
				{							
					// Structure
					hatable = (string[])f.GetValue(sClass);
					if (hatable[2].ToString() == "Y")
					{
						SQL_Stat = SQL_Stat + hatable[0].ToString() + "='" + drRecord[hatable[0].ToString()].ToString().Replace("'", "''") + "' AND ";
					}
				}
				
			}
			// Removes the last five characters, the trailing " AND ". With CODE='A1' as the only
			// key, " WHERE CODE='A1' AND " becomes " WHERE CODE='A1'".
			SQL_Stat = SQL_Stat.Substring(0,SQL_Stat.Length-5);

		}

		/// <summary>
		/// Builds the same key-column WHERE clause as Get_SQL_Delete_Details, here for the
		/// existence check.
		/// </summary>
		private void Get_SQL_Select_Details(object sClass, DataRow drRecord, ref string SQL_Stat)
		{
			string[] hatable = new string[]{"","",""};
			SQL_Stat = SQL_Stat + " WHERE ";
			foreach (FieldInfo f in sClass.GetType().GetFields())
			{
				// Determine whether is attribute or structure, has different extraction method


				if (f.FieldType.FullName == "System.String[]")
				{							
					// Structure
					hatable = (string[])f.GetValue(sClass);
					if (hatable[2].ToString() == "Y")
					{
						SQL_Stat = SQL_Stat + hatable[0].ToString() + "='" + drRecord[hatable[0].ToString()].ToString().Replace("'", "''") + "' AND ";
					}
				}
				
			}
			// Same trailing " AND " removal as in the delete builder.
			SQL_Stat = SQL_Stat.Substring(0,SQL_Stat.Length-5);

		}
	}
}
