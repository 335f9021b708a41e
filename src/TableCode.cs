/*
 * Downloads update packages over HTTP, unpacks them, and applies them. Table data is written into
 * the local database; component files are moved into an application folder. The download methods
 * (the XML branch of CheckCodeUpdate, BeginUpdateProcess, BeginSystemUpdateProcess,
 * BeginRAUpdateProcess and Tariff_UpdateProcess) clear DownloadState and start an HttpDownAsyn
 * transfer through StartXMLHttpDownload. They then poll once a second until OnHttpDone or
 * OnHttpError sets the flag, and transfer errors come back through _errormsg. Files land in the
 * XML folder under downDir, are unzipped to one named file, and are removed when the step
 * finishes. CheckCodeUpdate and CompareUpdate mark which update-list rows are newer than the copy
 * saved in CODEUPDATE.xml, and UpdateLocalXML rewrites that copy.
 */
namespace SolvoRio.UpdateManager.Update_Controller
{
    using SolvoRio.UpdateManager.Update_Controller.Code_Update_WebService;
    using ICSharpCode.SharpZipLib.Zip;
    using SolvoRio.Library.DBComponents;
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Web.Services;

    /// <summary>
    /// Code, Description and Type are static, so one set of values is shared by all code in the
    /// process rather than held per instance.
    /// </summary>
    public class SMKResCode
    {
        public static string Code;
        public static string Description;
        public static string Type;
    }

    /// <summary>
    /// Every field is static, so Country holds one shared record at a time, not one per object.
    /// </summary>
    public class Country
    {
        public static string Code;
        public static string Description;
        public static string Currency;
        public static string Beenused;
        public static string IsAsean;
    }

    /// <summary>
    /// Static fields only, shared process-wide in the same way as Country.
    /// </summary>
    public class ISOPORT
    {
        public static string Code;
        public static string Description;
        public static string CountryCode;
        public static string Beenused;
    }

    /// <summary>
    /// Static fields only; one shared record, like Country and ISOPORT.
    /// </summary>
    public class CURRENCY
    {
        public static string Code;
        public static string Description;
        public static string CountryCode;
        public static string Beenused;
    }

    public class TableName
    {
        public class StdTable
        {
            /// <summary>
            /// The same value names the update-list table in SQL, the DataSet table, and the
            /// downloaded file, so CheckCodeUpdate fetches UPDATELIST.xml.
            /// </summary>
            public static string UpdateList = "UPDATELIST";
        }
    }

    public class FieldName
    {
        public class UpdateTable
        {
            public static string Tablename = "TABLENAME";
            public static string Filename = "File_Name";
        }
    }

    /// <summary>
    /// Instance state (lpass, DownloadState, http, the byte counters and _errormsg) is shared
    /// between the blocking update methods and the download callbacks. The database objects in
    /// static fields are shared by every instance.
    /// </summary>
    public class TableCode
    {
        /// <summary>
        /// Set false before each download and set true by OnHttpDone or OnHttpError; the wait loops
        /// spin until it is true, so a transfer that raises neither callback keeps the caller
        /// waiting.
        /// </summary>
        public bool DownloadState;
        public RADBMethods RADBConnect = new RADBMethods();
        public Field_Mapping FieldMapping = new Field_Mapping();
        /// <summary>
        /// Result of the current call: methods reset it to true on entry and each later step
        /// overwrites it, so the returned value is that of the last step run unless an exception
        /// set it false.
        /// </summary>
        public bool lpass = true;
        internal HttpDownAsyn http;
        /// <summary>
        /// Bytes received in the current transfer; StartXMLHttpDownload zeroes it and
        /// OnReceiveHttpData adds to it.
        /// </summary>
        internal long nTotal;
        /// <summary>
        /// Content length from OnReceiveHttpResponse, used as the divisor for the progress
        /// percentage.
        /// </summary>
        internal long nContentLen;
        /// <summary>
        /// Counts completed downloads; only OnHttpDone changes it and nothing in this class resets
        /// it.
        /// </summary>
        internal int nFileCount;
        /// <summary>
        /// Handler lists behind the public events; the Fire methods call a list only when it is
        /// non-null.
        /// </summary>
        private HttpReceiveFilePercentDelegate onHttpReceiveFile;
        private HttpDownloadFileDoneDelegate onHttpFileDownloaded;
        private HttpDownloadFileDoneDelegate onHttpFileStartDownload;
        private HttpErroMessageDelegate onHttpErroMessage;
        private CheckLocalFilesDelegate onCheckLocalFile;
        private CheckingFilesDelegate onCheckingLocalFile;
        private WsProceesStatusDelegate onWsProceesStatus;
        private UpdateFile onUpdate;
        public ServiceSP websvr = new ServiceSP();
        /// <summary>
        /// Static, so every TableCode instance works through one DBMethods connection holder;
        /// SaveToDatabase assigns new command and adapter objects to these fields on each call.
        /// </summary>
        public static DBMethods DBConnect = new DBMethods();
        public static DataSet TableDataset = new DataSet();
        public static SqlDataAdapter MSSQLDBAdapter = new SqlDataAdapter();
        public static SqlCommandBuilder SqlComBuilder = new SqlCommandBuilder();
        public static SqlCommand cmd = new SqlCommand();
        public static OleDbDataAdapter AccessDBAdapter = new OleDbDataAdapter();
        public static OleDbCommandBuilder AccessComBuilder = new OleDbCommandBuilder();
        public static OleDbCommand Accesscmd = new OleDbCommand();
        private string SQLStatement = "";
        /// <summary>
        /// Default base URL for code downloads; Replace_URL overwrites it from the application
        /// settings before each download and keeps this value if reading the setting throws.
        /// </summary>
        private string URLXML = "http://updates.example/CodeUpdate/TableCode";
        /// <summary>
        /// Error text for the last transfer: cleared when a download starts, and set by OnHttpError
        /// or by a failed rename in OnHttpDone.
        /// </summary>
        internal string _errormsg = "";
        /// <summary>
        /// Prefix of the download folder; files go to its XML subfolder, and an empty value makes
        /// that folder relative to the current directory.
        /// </summary>
        internal string downDir = "";
        internal string downCodeDir = "";
        internal string getDir = "";

        /// <summary>
        /// Explicit accessors forward subscriptions to the private delegate fields, so the Fire
        /// methods can test those fields for null before calling them.
        /// </summary>
        public event HttpReceiveFilePercentDelegate OnHttpReceiveFileEvent
        {
            add
            {
                this.onHttpReceiveFile += value;
            }
            remove
            {
                this.onHttpReceiveFile -= value;
            }
        }

        public event HttpDownloadFileDoneDelegate OnHttpFileDownloadedEvent
        {
            add
            {
                this.onHttpFileDownloaded += value;
            }
            remove
            {
                this.onHttpFileDownloaded -= value;
            }
        }

        public event HttpDownloadFileDoneDelegate OnHttpFileStartDownloadEvent
        {
            add
            {
                this.onHttpFileStartDownload += value;
            }
            remove
            {
                this.onHttpFileStartDownload -= value;
            }
        }

        public event HttpErroMessageDelegate OnHttpErroMessageEvent
        {
            add
            {
                this.onHttpErroMessage += value;
            }
            remove
            {
                this.onHttpErroMessage -= value;
            }
        }

        public event CheckLocalFilesDelegate OnCheckLocalFileEvent
        {
            add
            {
                this.onCheckLocalFile += value;
            }
            remove
            {
                this.onCheckLocalFile -= value;
            }
        }

        public event CheckingFilesDelegate OnCheckingLocalFileEvent
        {
            add
            {
                this.onCheckingLocalFile += value;
            }
            remove
            {
                this.onCheckingLocalFile -= value;
            }
        }

        public event WsProceesStatusDelegate OnWsProceesStatusEvent
        {
            add
            {
                this.onWsProceesStatus += value;
            }
            remove
            {
                this.onWsProceesStatus -= value;
            }
        }

        public event UpdateFile OnUpdateEvent
        {
            add
            {
                this.onUpdate += value;
            }
            remove
            {
                this.onUpdate -= value;
            }
        }

        /// <summary>
        /// Opens the connection named TableDB on the shared static DBConnect. It returns false both
        /// when OpenDBConnection reports failure and when it throws; only the throw case writes
        /// errmsg, so a plain false leaves errmsg as it was.
        /// </summary>
        public bool OpenTableDBConnection(ref string errmsg)
        {
            bool flag = false;
            try
            {
                if (!DBConnect.OpenDBConnection("TableDB"))
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            catch (Exception exception)
            {
                errmsg = "OpenTableDBConnection() : " + exception.Message;
            }
            return flag;
        }

        /// <summary>
        /// Gets the update list from the web service, either straight into a DataSet or as an XML
        /// file that is then downloaded and read, and marks each row through CompareUpdate. Filter
        /// is appended as written after WHERE; an empty string returns the whole list. Any Method
        /// other than Dataset or XML does nothing and returns true.
        /// </summary>
        public bool CheckCodeUpdate(ref DataSet DBDataset, string Method, bool ForceUpdate, string Filter, ref string errmsg)
        {
            try
            {
                this.lpass = true;
                switch (Method)
                {
                    case "Dataset":
                        this.SQLStatement = "SELECT * FROM " + TableName.StdTable.UpdateList;
                        if (Filter != "")
                        {
                            this.SQLStatement = this.SQLStatement + " WHERE " + Filter;
                        }
                        if (!this.websvr.GetDataInDataset(ref DBDataset, this.SQLStatement, TableName.StdTable.UpdateList, ref errmsg))
                        {
                            this.lpass = false;
                        }

                        // The comparison runs only when the table exists and has rows, so an empty
                        // list returns without the extra columns or UPDATE_FLAG being added.
                        if (DBDataset.Tables.Contains(TableName.StdTable.UpdateList))
                        {
                            if (DBDataset.Tables[TableName.StdTable.UpdateList].Rows.Count > 0)
                            {
                                this.lpass = this.CompareUpdate(ref DBDataset, ForceUpdate, ref errmsg);
                            }
                        }
                        break;

                    case "XML":
                        this.SQLStatement = "SELECT * FROM " + TableName.StdTable.UpdateList;
                        if (Filter != "")
                        {
                            this.SQLStatement = this.SQLStatement + " WHERE " + Filter;
                        }

                        // GetDataInXML is asked to produce UPDATELIST.xml, and that file is then
                        // fetched over HTTP from the base URL set by Replace_URL.
                        if (!this.websvr.GetDataInXML(this.SQLStatement, TableName.StdTable.UpdateList, ref errmsg, TableName.StdTable.UpdateList + ".xml"))
                        {
                            this.lpass = false;
                            break;
                        }

                        this.Replace_URL();
                        // The flag must be cleared before starting, or a true left from an earlier
                        // transfer would end the wait loop at once.
                        this.DownloadState = false;
                        this.StartXMLHttpDownload(TableName.StdTable.UpdateList + ".xml", this.URLXML);

                        ////=========( Wait until downloader finish )=========////
                        do
                        {
                            // The loop sleeps before checking, so each call waits at least one
                            // second even when the transfer has already finished.
                            Thread.Sleep(1000);
                        }
                        while (!(this.DownloadState));

                        // _errormsg carries failures from OnHttpError and from the rename in
                        // OnHttpDone; either one ends this branch before the file is read.
                        if (this._errormsg != "")
                        {
                            errmsg = this._errormsg;
                            this.lpass = false;
                            break;
                        }

                        // Reads from the XML folder relative to the current directory, which is
                        // where StartXMLHttpDownload writes when downDir is empty;
                        // FileShare.ReadWrite lets other handles open the file at the same time.
                        FileStream fileStream = new FileStream("XML\\" + TableName.StdTable.UpdateList + ".xml", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                        // ReadXml adds the file's tables to DBDataset; if no UPDATELIST table
                        // results, the table lookup in CompareUpdate yields null, and the
                        // exception is caught there and returned as false.
                        DBDataset.ReadXml(fileStream);
                        fileStream.Close();

                        this.lpass = this.CompareUpdate(ref DBDataset, ForceUpdate, ref errmsg);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                errmsg = exception.Message;
                this.lpass = false;
            }

            return this.lpass;
        }

        /// <summary>
        /// Adds the working columns SELECT, STATUS, LAST_UPDATE_LOCAL and UPDATE_FLAG when absent,
        /// then sets UPDATE_FLAG on each server row by matching TABLENAME against the list saved in
        /// CODEUPDATE.xml. A row gets 0 only when a local match exists, that match has
        /// LAST_UPDATE_LOCAL, the server Last_Updated is not later than the local one, and
        /// ForceUpdate is false; every other case gets 1. Example: server time equal to or earlier
        /// than local gives 0; later gives 1; ForceUpdate gives 1 either way.
        /// </summary>
        public bool CompareUpdate(ref DataSet DBDataset, bool ForceUpdate, ref string errmsg)
        {
            bool flag = true;
            DataSet dataSet = new DataSet();
            try
            {
                // Columns are added only when missing, so a second call on the same DataSet does
                // not throw for duplicate column names.
                if (!(DBDataset.Tables[TableName.StdTable.UpdateList].Columns.Contains("SELECT")))
                {
                    DBDataset.Tables[TableName.StdTable.UpdateList].Columns.Add("SELECT", typeof(bool));
                }
                if (!(DBDataset.Tables[TableName.StdTable.UpdateList].Columns.Contains("STATUS")))
                {
                    DBDataset.Tables[TableName.StdTable.UpdateList].Columns.Add("STATUS", typeof(string));
                }
                if (!(DBDataset.Tables[TableName.StdTable.UpdateList].Columns.Contains("LAST_UPDATE_LOCAL")))
                {
                    DBDataset.Tables[TableName.StdTable.UpdateList].Columns.Add("LAST_UPDATE_LOCAL", typeof(DateTime));
                }
                if (!(DBDataset.Tables[TableName.StdTable.UpdateList].Columns.Contains("UPDATE_FLAG")))
                {
                    DBDataset.Tables[TableName.StdTable.UpdateList].Columns.Add("UPDATE_FLAG", typeof(bool));
                }

                FileStream fileStream;
                // Without CODEUPDATE.xml the local DataSet stays empty, so every row takes the
                // last branch and is flagged 1.
                if (File.Exists("CODEUPDATE.xml"))
                {
                    fileStream = new FileStream("CODEUPDATE.xml", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    dataSet.ReadXml(fileStream);
                    fileStream.Close();
                }

                foreach (DataRow row in DBDataset.Tables[TableName.StdTable.UpdateList].Rows)
                {
                    if (dataSet.Tables.Contains(TableName.StdTable.UpdateList))
                    {
                        // The filter quotes the trimmed TABLENAME, and only the first matching
                        // local row is used when several share it.
                        DataRow[] localRows = dataSet.Tables[TableName.StdTable.UpdateList].Select("TABLENAME='" + row["TABLENAME"].ToString().Trim() + "'");
                        if (localRows.Length > 0)
                        {
                            if (!(localRows[0].IsNull("LAST_UPDATE_LOCAL")))
                            {
                                // The local apply time is copied onto the server row, while the
                                // decision itself compares the Last_Updated columns of the two
                                // rows.
                                row["LAST_UPDATE_LOCAL"] = Convert.ToDateTime(localRows[0]["LAST_UPDATE_LOCAL"]);
                                if ((Convert.ToDateTime(row["Last_Updated"]) <= Convert.ToDateTime(localRows[0]["Last_Updated"])) && !(ForceUpdate))
                                {
                                    row["UPDATE_FLAG"] = 0;
                                }
                                else
                                {
                                    row["UPDATE_FLAG"] = 1;
                                }
                            }
                            else
                            {
                                row["UPDATE_FLAG"] = 1;
                            }
                        }
                        else
                        {
                            row["UPDATE_FLAG"] = 1;
                        }
                    }
                    else
                    {
                        row["UPDATE_FLAG"] = 1;
                    }
                }
            }
            catch (Exception exception)
            {
                errmsg = exception.Message;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Downloads a zipped Access database for one table and unpacks it to sTable.mdb in the XML
        /// folder. It reads that table into a DataSet, writes it to the local database through
        /// SaveToDatabase, and then deletes both files. Each step's result overwrites lpass, so the
        /// return value is that of SaveToDatabase unless something throws, and later steps still
        /// run after an earlier one returns false.
        /// </summary>
        public bool BeginUpdateProcess(string sTable, string sFilename, ref string errmsg, bool bOverwrite, bool bForceUpdate)
        {
            this.lpass = true;
            DataSet dsRecord = new DataSet();

            this.Replace_URL();

            try
            {
                this.DownloadState = false;
                this.StartXMLHttpDownload(sFilename, this.URLXML);

                ////=========( Wait until downloader finish )=========////
                do
                {
                    Thread.Sleep(1000);
                }
                while (!(this.DownloadState));

                // UncompressZip writes every entry of the archive to this one path, so with
                // several entries only the last one remains.
                this.lpass = this.UncompressZip(this.downDir + "XML\\" + sFilename, this.downDir + "XML\\" + sTable + ".mdb", ref errmsg);
                this.lpass = this.ReadAccessDB(ref dsRecord, sTable, this.downDir + "XML\\" + sTable + ".mdb", ref errmsg);
                this.lpass = this.SaveToDatabase(ref dsRecord, sTable, "", ref errmsg, bOverwrite, bForceUpdate);

                // Cleanup runs whether the steps returned true or false, but is skipped when a
                // step throws, leaving the files in the XML folder.
                if (File.Exists(this.downDir + "XML\\" + sFilename))
                {
                    File.Delete(this.downDir + "XML\\" + sFilename);
                }
                if (File.Exists(this.downDir + "XML\\" + sTable + ".mdb"))
                {
                    File.Delete(this.downDir + "XML\\" + sTable + ".mdb");
                }

            }
            catch (Exception exception)
            {
                errmsg = exception.Message;
                this.lpass = false;
            }
            return this.lpass;
        }

        // Update Local xml file for future comparison
        public bool UpdateLocalXML(DataSet DBDataset, ref string errmsg)
        {
            // Replaces CODEUPDATE.xml with the UPDATELIST table alone, which is the file
            // CompareUpdate reads on the next check. If the write throws after the delete, no
            // local list remains and the next comparison flags every row 1.
            bool flag = true;
            try
            {
                if (File.Exists("CODEUPDATE.xml"))
                {
                    File.Delete("CODEUPDATE.xml");
                }
                DBDataset.Tables[TableName.StdTable.UpdateList].WriteXml("CODEUPDATE.xml");
            }
            catch (Exception exception)
            {
                errmsg = exception.Message;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Opens TableDB, loads only the schema of the mapped destination table, then copies each
        /// downloaded row. An existing record is skipped when bOverwrite is false, or deleted and
        /// inserted again when true; a new record is inserted. The first failed delete or insert
        /// throws with DBConnect.errMsg, stops the loop at that row, and returns false with the
        /// message prefixed.
        /// </summary>
        public bool SaveToDatabase(ref DataSet dsRecords, string Table, string Filter, ref string errmsg, bool bOverwrite, bool bForceUpdate)
        {
            bool flag = false;
            string str = "";
            DataSet Dataset = new DataSet();

            //===========( It just open the table structure )===========//
            try
            {
                if (!this.OpenTableDBConnection(ref errmsg))
                {
                    return false;
                }

                // Table is the name used in the downloaded data; TranslateTableName gives the
                // destination name for the schema query, while the Field_Mapping record calls are
                // passed the source name.
                string xTable = FieldMapping.TranslateTableName(Table);

                // WHERE 1<>1 matches no rows, so Fill only builds the column schema of the
                // destination table.
                str = "SELECT TOP 1 * FROM " + xTable + " WHERE 1<>1";

                // DBPara.DBType selects the provider; any other value leaves Dataset empty, so
                // DestTable is null.
                switch (DBPara.DBType)
                {
                    case "MSSQL":
                        cmd.Connection = DBConnect.MSSQLConnection;
                        cmd = new SqlCommand(str, DBConnect.MSSQLConnection);
                        cmd.CommandType = CommandType.Text;
                        MSSQLDBAdapter = new SqlDataAdapter(cmd);
                        MSSQLDBAdapter.Fill(Dataset, xTable);
                        break;

                    case "ACCESS":
                        Accesscmd.Connection = DBConnect.AccessConnection;
                        Accesscmd = new OleDbCommand(str, DBConnect.AccessConnection);
                        Accesscmd.CommandType = CommandType.Text;
                        AccessDBAdapter = new OleDbDataAdapter(Accesscmd);
                        AccessDBAdapter.Fill(Dataset, xTable);
                        break;
                    default:
                        break;
                }

                DataTable DestTable = Dataset.Tables[xTable];

                ////Update source table from downloaded data 
                foreach (DataRow SourceRow in dsRecords.Tables[Table].Rows)
                {
                    // Field_Mapping decides from the source row, through the shared DBConnect,
                    // whether the record is already present.
                    if (FieldMapping.isRecordExist(Table, SourceRow, DBConnect))
                    {
                        if (!bOverwrite)
                        {
                            continue;
                        }

                        if (!FieldMapping.Delete_Record(Table, SourceRow, DBConnect))
                        {
                            throw new Exception(DBConnect.errMsg);
                        }

                    }

                    // Copy downloaded row to destination DB using insert statement
                    if (!FieldMapping.Insert_Record(Table, SourceRow, DBConnect))
                    {
                        throw new Exception(DBConnect.errMsg);
                    }
                }

                flag = true;
            }
            catch (Exception exception)
            {
                errmsg = "SaveTable() : " + exception.Message;
            }


            return flag;
        }


        /// <summary>
        /// Copies the rows matching Filter into a new table TBTEMP, then deletes rows from Table
        /// using the same WHERE clause. If TBTEMP already exists, SELECT INTO fails, nothing is
        /// deleted, and false is returned, so RemoveTempDB has to drop it before the next backup.
        /// An empty Filter backs up and clears the whole table.
        /// </summary>
        public bool Backup_ClearDB(string Table, string Filter)
        {
            string str = "";
            try
            {
                //=========================( Create backup into Temptable )=========================//
                str = "SELECT * INTO TBTEMP FROM " + Table;
                if (Filter != "")
                {
                    str = str + " WHERE " + Filter;
                }

                if (!DBConnect.DBExecuteNonQuery(str))
                {
                    return false;
                }
                //=========================( Clear Superceded data from Table )=========================//
                str = "DELETE FROM " + Table;

                if (Filter != "")
                {
                    str = str + " WHERE " + Filter;
                }
                if (!DBConnect.DBExecuteNonQuery(str))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Drops the TBTEMP table made by Backup_ClearDB; returns false when the statement reports
        /// failure or throws, for example when the table does not exist.
        /// </summary>
        public bool RemoveTempDB()
        {
            string str = "";
            try
            {
                //=========================( Drop the backup Temptable )=========================//
                str = "DROP TABLE [TBTEMP]";
                if (!DBConnect.DBExecuteNonQuery(str))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Downloads sFilename from the DOWNLOAD_URL setting plus SystemID, unpacks it as
        /// Component_Name in the XML folder, and deletes the archive. The unpacked file stays there
        /// for BeginUpdateLocalProcess to move into place. Example: base B, SystemID S1 and file
        /// a.zip request B/S1/a.zip, because StartXMLHttpDownload appends "/" and the file name.
        /// Replace_URL refreshes URLXML, but this download does not use it.
        /// </summary>
        public bool BeginSystemUpdateProcess(string Component_Name, string sFilename, string SystemID, ref string errmsg)
        {
            this.lpass = true;

            this.Replace_URL();

            try
            {

                //  --- create xml folder IF not exist
                if (!Directory.Exists(downDir + "XML\\"))
                {
                    // The folder is also created inside StartXMLHttpDownload; creating it here
                    // first has no effect when it already exists.
                    Directory.CreateDirectory(downDir + "XML\\");
                }

                this.DownloadState = false;
                this.StartXMLHttpDownload(sFilename, SolvoRio.UpdateManager.Application_Setting.Web_Service.Para.DOWNLOAD_URL + "/" + SystemID);

                ////=========( Wait until downloader finish )=========////
                do
                {
                    Thread.Sleep(1000);
                }
                while (!(this.DownloadState));

                Thread.Sleep(1000);

                this.lpass = this.UncompressZip(this.downDir + "XML\\" + sFilename, this.downDir + "XML\\" + Component_Name, ref errmsg);

                Thread.Sleep(1000);

                if (File.Exists(this.downDir + "XML\\" + sFilename))
                {
                    File.Delete(this.downDir + "XML\\" + sFilename);
                }

            }
            catch (Exception exception)
            {
                errmsg = "Transfer Error : " + exception.Message;
                this.lpass = false;
            }
            return this.lpass;
        }

        /// <summary>
        /// Replaces Component_Name in sAppl_Path with the copy unpacked in the XML download folder.
        /// The current file is moved into a Backup subfolder named by today's yyyyMMdd, with a
        /// timestamp added to its name. When bRegister is set and the upper-cased name contains
        /// .DLL, it is unregistered with regsvr32 before the move and the new file is registered
        /// after. If no downloaded copy exists, the old file is still moved to backup, leaving none
        /// in place.
        /// </summary>
        public bool BeginUpdateLocalProcess(string Component_Name, string sAppl_Path, bool bRegister, ref string errmsg)
        {
            this.lpass = true;
            string strCurDate;

            try
            {
                if (!Directory.Exists(sAppl_Path + "\\Backup"))
                {
                    Directory.CreateDirectory(sAppl_Path + "\\Backup");
                }

                DateTime xDate = System.DateTime.Today;
                strCurDate = xDate.Date.ToString("yyyyMMdd");

                //-------  create backup folder for current date
                if (!Directory.Exists(sAppl_Path + "\\Backup\\" + strCurDate))
                {
                    Directory.CreateDirectory(sAppl_Path + "\\Backup\\" + strCurDate);
                }

                if (File.Exists(sAppl_Path + "\\" + Component_Name))
                {
                    if (bRegister && Component_Name.ToUpper().Contains(".DLL"))
                    {
                        // regsvr32 /u unregisters the component and /s suppresses its message
                        // boxes; the quotes keep paths with spaces as one argument.
                        Process.Start("regsvr32", "\"" + sAppl_Path + "\\" + Component_Name + "\" /u /s");
                    }

                    // The yyyyMMddhhmm suffix keeps backups of the same component taken in
                    // different minutes apart; for example a.dll gets twelve digits appended after
                    // its extension.
                    File.Move(sAppl_Path + "\\" + Component_Name, sAppl_Path + "\\Backup\\" + strCurDate + "\\" + Component_Name + System.DateTime.Now.ToString("yyyyMMddhhmm"));
                }

                if (File.Exists(this.downDir + "XML\\" + Component_Name))
                {
                    File.Move(this.downDir + "XML\\" + Component_Name, sAppl_Path + "\\" + Component_Name);

                    if (bRegister && Component_Name.ToUpper().Contains(".DLL"))
                    {
                        Process.Start("regsvr32", "\"" + sAppl_Path + "\\" + Component_Name + "\" /s");
                    }
                }
            }
            catch (Exception exception)
            {
                errmsg = exception.Message;
                this.lpass = false;
            }
            return this.lpass;
        }

        /// <summary>
        /// Same download and unzip as BeginSystemUpdateProcess, but it first deletes every file in
        /// the XML folder, including any unpacked component not yet moved by
        /// BeginUpdateLocalProcess.
        /// </summary>
        public bool BeginRAUpdateProcess(string Component_Name, string sFilename, string SystemID, ref string errmsg)
        {
            this.lpass = true;

            this.Replace_URL();

            try
            {

                //  --- create xml folder IF not exist
                if (!Directory.Exists(this.downDir + "XML\\"))
                {
                    Directory.CreateDirectory(this.downDir + "XML\\");
                }

                //  --- remove all files in XML folder
                string[] arrFilenames = Directory.GetFiles(this.downDir + "XML\\");
                foreach (string sItem in arrFilenames)
                {
                    File.Delete(sItem);
                }

                Thread.Sleep(1000);

                this.DownloadState = false;
                this.StartXMLHttpDownload(sFilename, SolvoRio.UpdateManager.Application_Setting.Web_Service.Para.DOWNLOAD_URL + "/" + SystemID);

                ////=========( Wait until downloader finish )=========////
                do
                {
                    Thread.Sleep(1000);
                }
                while (!(this.DownloadState));

                this.lpass = this.UncompressZip(this.downDir + "XML\\" + sFilename, this.downDir + "XML\\" + Component_Name, ref errmsg);

                if (File.Exists(this.downDir + "XML\\" + sFilename))
                {
                    File.Delete(this.downDir + "XML\\" + sFilename);
                }

            }
            catch (Exception exception)
            {
                errmsg = exception.Message;
                this.lpass = false;
            }
            return this.lpass;
        }

        /// <summary>
        /// Downloads sHSType.zip from URLXML, unpacks it to an Access file named by
        /// Table_Name.Server_Tariff, and reads the table of that name into DBAccess for the caller.
        /// Unlike BeginUpdateProcess, nothing is written to the local database. Both files are then
        /// deleted, and as elsewhere the return value is that of the last step run.
        /// </summary>
        public bool Tariff_UpdateProcess(string sHSType, ref DataSet DBAccess, ref string errmsg)
        {
            string Component_Name = Table_Name.Server_Tariff;
            string sFilename = sHSType + ".zip";
            this.lpass = true;

            this.Replace_URL();

            try
            {
                this.DownloadState = false;
                this.StartXMLHttpDownload(sFilename, this.URLXML);

                ////=========( Wait until downloader finish )=========////
                do
                {
                    Thread.Sleep(1000);
                }
                while (!(this.DownloadState));

                this.lpass = this.UncompressZip(this.downDir + "XML\\" + sFilename, this.downDir + "XML\\" + Component_Name + ".mdb", ref errmsg);
                this.lpass = this.ReadAccessDB(ref DBAccess, Component_Name, this.downDir + "XML\\" + Component_Name + ".mdb", ref errmsg);

                if (File.Exists(this.downDir + "XML\\" + sFilename))
                {
                    File.Delete(this.downDir + "XML\\" + sFilename);
                }
                if (File.Exists(this.downDir + "XML\\" + Component_Name + ".mdb"))
                {
                    File.Delete(this.downDir + "XML\\" + Component_Name + ".mdb");
                }

            }
            catch (Exception exception)
            {
                errmsg = exception.Message;
                this.lpass = false;
            }
            return this.lpass;
        }

        /// <summary>
        /// Streams each entry of the zip at sFile into sDestination, recreating the file for every
        /// entry, so the bytes of the last entry remain. Read is looped until it returns 0, and any
        /// exception returns false with its message.
        /// </summary>
        private bool UncompressZip(string sFile, string sDestination, ref string errmsg)
        {
            bool flag = true;
            try
            {
                ZipInputStream zipStream = new ZipInputStream(File.OpenRead(sFile));
                ZipEntry entry;
                while ((entry = zipStream.GetNextEntry()) != null)
                {
                    FileStream fileStream = File.Create(sDestination);
                    long size = entry.Size;
                    // The buffer matches the entry's declared size, or 4096 bytes when the size is
                    // zero or unknown (SharpZipLib reports -1); for example a 10-byte entry gets a
                    // 10-byte buffer.
                    byte[] buffer = new byte[size > 0L ? size : 4096L];
                    while (true)
                    {
                        size = zipStream.Read(buffer, 0, buffer.Length);
                        if (size <= 0L)
                        {
                            break;
                        }
                        fileStream.Write(buffer, 0, (int)size);
                    }
                    fileStream.Close();
                }
                zipStream.Close();
            }
            catch (Exception exception)
            {
                errmsg = exception.Message;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Opens the Access file at sDBPath through RADBConnect and loads every row of sTable into
        /// dsRecord with GetTableRecords; a failed open and a failed read give different messages.
        /// </summary>
        public bool ReadAccessDB(ref DataSet dsRecord, string sTable, string sDBPath, ref string errmsg)
        {
            bool flag = true;
            string str = "";
            try
            {
                if (!this.RADBConnect.OpenDBConnection(sDBPath))
                {
                    errmsg = "Fail To Open Connection!";
                    return false;
                }
                str = "SELECT * FROM " + sTable;
                if (!this.RADBConnect.GetTableRecords(sTable, str, ref dsRecord))
                {
                    errmsg = "Error Getting Record : " + sTable;
                    flag = false;
                }
            }
            catch (Exception exception)
            {
                errmsg = exception.Message;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Copies the CODE_UPDATE_DOWNLOAD setting into URLXML; if reading it throws, the error is
        /// discarded and the previous URLXML stays.
        /// </summary>
        private void Replace_URL()
        {
            try
            {
                this.URLXML = SolvoRio.UpdateManager.Application_Setting.Web_Service.Para.CODE_UPDATE_DOWNLOAD;
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Creates a new HttpDownAsyn for downloadUrl/filename, attaches the four callbacks, makes
        /// sure the XML folder exists, clears the counters and _errormsg, raises the start event
        /// and starts the transfer. Each call replaces http, so a transfer already running on this
        /// instance loses its reference. Example: base U and file UPDATELIST.xml give
        /// U/UPDATELIST.xml.
        /// </summary>
        private void StartXMLHttpDownload(string filename, string downloadUrl)
        {
            this.http = new HttpDownAsyn();
            this.http.URL = downloadUrl + "/" + filename;
            this.http.OnHttpError += new CommonDelegate(this.OnHttpError);
            this.http.OnHttpDone += new CommonDelegate(this.OnHttpDone);
            this.http.OnReceiveData += new CommonDelegate(this.OnReceiveHttpData);
            this.http.OnReceiveHttpResponse += new CommonDelegate(this.OnReceiveHttpResponse);
            if (!Directory.Exists(this.downDir + "XML"))
            {
                Directory.CreateDirectory(this.downDir + "XML");
            }
            this.http.DownloadPath = this.downDir + "XML\\";
            // Resetting here means each download starts its progress from zero and an error left
            // from a previous transfer does not end the next wait loop as a failure.
            this.nTotal = 0L;
            this.nContentLen = 0L;
            this._errormsg = "";
            this.FireOnHttpFileStartDownloadEvent(filename);
            this.http.StartDownload();
        }

        /// <summary>
        /// Adds the bytes just received and reports them as a percentage of nContentLen. Example:
        /// 512 of 2048 bytes gives 25.0, which Convert.ToInt32 rounds to 25.
        /// </summary>
        internal void OnReceiveHttpData(object sender, HttpEventArgs e)
        {
            this.nTotal += (long)e.ByteRecv;
            double percent = ((double)this.nTotal / this.nContentLen) * 100.0;
            int nPercent = Convert.ToInt32(percent);
            if (nPercent > 100)
            {
                nPercent = 100 - nPercent;
            }
            this.FireOnHttpReceiveFileEvent(nPercent);
        }

        /// <summary>
        /// Completion renames FileName.jdw in the XML folder to FileName, first deleting any file
        /// already holding the final name; a failed rename is stored in _errormsg for the waiting
        /// loop. DownloadState is set only after the rename, so a waiting caller finds the final
        /// file.
        /// </summary>
        public virtual void OnHttpDone(object sender, HttpEventArgs e)
        {
            try
            {
                if (File.Exists(this.downDir + "XML\\" + this.http.FileName))
                {
                    File.Delete(this.downDir + "XML\\" + this.http.FileName);
                }
                File.Move(this.downDir + "XML\\" + this.http.FileName + ".jdw", this.downDir + "XML\\" + this.http.FileName);
            }
            catch (Exception exception)
            {
                this._errormsg = exception.Message;
            }
            this.DownloadState = true;
            // The downloaded event reads http.FileName, so it has to run before CloseHttp sets
            // http to null.
            this.FireOnHttpFileDownloadedEvent(this.http.FileName);
            this.CloseHttp();
            this.nFileCount++;
        }

        /// <summary>
        /// Stores the socket message before setting DownloadState, so the waiting loop sees the
        /// error as soon as it ends.
        /// </summary>
        internal void OnHttpError(object sender, HttpEventArgs e)
        {
            this.FireOnHttpErrorEvent(e.SockMsg);
            this._errormsg = e.SockMsg;
            this.CloseHttp();
            this.DownloadState = true;
        }

        /// <summary>
        /// Keeps the length reported with the response; OnReceiveHttpData divides by it.
        /// </summary>
        internal void OnReceiveHttpResponse(object sender, HttpEventArgs e)
        {
            this.nContentLen = e.CurrentContentLen;
        }

        /// <summary>
        /// Stops the transfer, detaches the error and done handlers, and drops the reference; a
        /// second call does nothing because http is then null.
        /// </summary>
        internal void CloseHttp()
        {
            if (this.http != null)
            {
                this.http.StopDownload();
                this.http.OnHttpError -= new CommonDelegate(this.OnHttpError);
                this.http.OnHttpDone -= new CommonDelegate(this.OnHttpDone);
                this.http = null;
            }
        }

        /// <summary>
        /// Each Fire method calls its handler when one is subscribed and also writes the value to
        /// the console.
        /// </summary>
        internal void FireOnHttpErrorEvent(string Message)
        {
            if (this.onHttpErroMessage != null)
            {
                this.onHttpErroMessage(Message);
            }
            Console.WriteLine(Message);
        }

        internal void FireOnHttpFileDownloadedEvent(string FileName)
        {
            if (this.onHttpFileDownloaded != null)
            {
                this.onHttpFileDownloaded(FileName);
            }
            Console.WriteLine(FileName);
        }

        internal void FireOnHttpFileStartDownloadEvent(string FileName)
        {
            if (this.onHttpFileStartDownload != null)
            {
                this.onHttpFileStartDownload(FileName);
            }
            Console.WriteLine(FileName);
        }

        /// <summary>
        /// The value passed here is the percentage computed in OnReceiveHttpData.
        /// </summary>
        internal void FireOnHttpReceiveFileEvent(int bytesReceive)
        {
            if (this.onHttpReceiveFile != null)
            {
                this.onHttpReceiveFile(bytesReceive);
            }
            Console.WriteLine(Convert.ToString(bytesReceive));
        }

        /// <summary>
        /// Signatures for the public events: the download start and done events carry a file name,
        /// and the progress event carries a percentage.
        /// </summary>
        public delegate void CheckLocalFilesDelegate(bool Start, int totalFiles, string Message);

        public delegate void CheckingFilesDelegate(int numFiles);

        internal delegate void deleTask();

        public delegate void HttpDownloadFileDoneDelegate(string Filename);

        public delegate void HttpErroMessageDelegate(string Message);

        public delegate void HttpFileDownloadedDelegate(string Filename);

        public delegate void HttpReceiveFilePercentDelegate(int bytesReceive);

        public delegate void UpdateFile();

        public delegate void WaitProcessDelegate();

        public delegate void WsProceesStatusDelegate(bool Sucess, string Message);
    }
}
