namespace SolvoRio.UpdateManager.Update_Controller.Code_Update_WebService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSPSoap", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(System.Data.SqlClient.SqlParameter[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarshalByRefObject))]
    public class ServiceSP : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback HelloWorldOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataInDatasetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataInXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadDataInSPOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSysDBDataInDatasetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSysDBDataInXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSysDBDataInSPOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveSysDBDatafromXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveSysDBDatafromXMLFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDownloadStatusOperationCompleted;
        
        /// <remarks/>
        public ServiceSP() {
            this.Url = global::SolvoRio.UpdateManager.Application_Setting.Web_Service.Para.Code_Update_WebService;
        }
        
        /// <remarks/>
        public event HelloWorldCompletedEventHandler HelloWorldCompleted;
        
        /// <remarks/>
        public event GetDataInDatasetCompletedEventHandler GetDataInDatasetCompleted;
        
        /// <remarks/>
        public event GetDataInXMLCompletedEventHandler GetDataInXMLCompleted;
        
        /// <remarks/>
        public event UploadDataInSPCompletedEventHandler UploadDataInSPCompleted;
        
        /// <remarks/>
        public event GetSysDBDataInDatasetCompletedEventHandler GetSysDBDataInDatasetCompleted;
        
        /// <remarks/>
        public event GetSysDBDataInXMLCompletedEventHandler GetSysDBDataInXMLCompleted;
        
        /// <remarks/>
        public event UploadSysDBDataInSPCompletedEventHandler UploadSysDBDataInSPCompleted;
        
        /// <remarks/>
        public event SaveSysDBDatafromXMLCompletedEventHandler SaveSysDBDatafromXMLCompleted;
        
        /// <remarks/>
        public event SaveSysDBDatafromXMLFilterCompletedEventHandler SaveSysDBDatafromXMLFilterCompleted;
        
        /// <remarks/>
        public event UpdateDownloadStatusCompletedEventHandler UpdateDownloadStatusCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HelloWorld", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HelloWorld() {
            object[] results = this.Invoke("HelloWorld", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginHelloWorld(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("HelloWorld", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndHelloWorld(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void HelloWorldAsync() {
            this.HelloWorldAsync(null);
        }
        
        /// <remarks/>
        public void HelloWorldAsync(object userState) {
            if ((this.HelloWorldOperationCompleted == null)) {
                this.HelloWorldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHelloWorldOperationCompleted);
            }
            this.InvokeAsync("HelloWorld", new object[0], this.HelloWorldOperationCompleted, userState);
        }
        
        private void OnHelloWorldOperationCompleted(object arg) {
            if ((this.HelloWorldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HelloWorldCompleted(this, new HelloWorldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataInDataset", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDataInDataset(ref System.Data.DataSet dsRecord, string SQLStatement, string ds_Table_Name, ref string errmsg) {
            object[] results = this.Invoke("GetDataInDataset", new object[] {
                        dsRecord,
                        SQLStatement,
                        ds_Table_Name,
                        errmsg});
            dsRecord = ((System.Data.DataSet)(results[1]));
            errmsg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDataInDataset(System.Data.DataSet dsRecord, string SQLStatement, string ds_Table_Name, string errmsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDataInDataset", new object[] {
                        dsRecord,
                        SQLStatement,
                        ds_Table_Name,
                        errmsg}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetDataInDataset(System.IAsyncResult asyncResult, out System.Data.DataSet dsRecord, out string errmsg) {
            object[] results = this.EndInvoke(asyncResult);
            dsRecord = ((System.Data.DataSet)(results[1]));
            errmsg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetDataInDatasetAsync(System.Data.DataSet dsRecord, string SQLStatement, string ds_Table_Name, string errmsg) {
            this.GetDataInDatasetAsync(dsRecord, SQLStatement, ds_Table_Name, errmsg, null);
        }
        
        /// <remarks/>
        public void GetDataInDatasetAsync(System.Data.DataSet dsRecord, string SQLStatement, string ds_Table_Name, string errmsg, object userState) {
            if ((this.GetDataInDatasetOperationCompleted == null)) {
                this.GetDataInDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataInDatasetOperationCompleted);
            }
            this.InvokeAsync("GetDataInDataset", new object[] {
                        dsRecord,
                        SQLStatement,
                        ds_Table_Name,
                        errmsg}, this.GetDataInDatasetOperationCompleted, userState);
        }
        
        private void OnGetDataInDatasetOperationCompleted(object arg) {
            if ((this.GetDataInDatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataInDatasetCompleted(this, new GetDataInDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataInXML", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDataInXML(string SQLStatement, string ds_Table_Name, ref string errmsg, string XMLFile) {
            object[] results = this.Invoke("GetDataInXML", new object[] {
                        SQLStatement,
                        ds_Table_Name,
                        errmsg,
                        XMLFile});
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDataInXML(string SQLStatement, string ds_Table_Name, string errmsg, string XMLFile, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDataInXML", new object[] {
                        SQLStatement,
                        ds_Table_Name,
                        errmsg,
                        XMLFile}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetDataInXML(System.IAsyncResult asyncResult, out string errmsg) {
            object[] results = this.EndInvoke(asyncResult);
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetDataInXMLAsync(string SQLStatement, string ds_Table_Name, string errmsg, string XMLFile) {
            this.GetDataInXMLAsync(SQLStatement, ds_Table_Name, errmsg, XMLFile, null);
        }
        
        /// <remarks/>
        public void GetDataInXMLAsync(string SQLStatement, string ds_Table_Name, string errmsg, string XMLFile, object userState) {
            if ((this.GetDataInXMLOperationCompleted == null)) {
                this.GetDataInXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataInXMLOperationCompleted);
            }
            this.InvokeAsync("GetDataInXML", new object[] {
                        SQLStatement,
                        ds_Table_Name,
                        errmsg,
                        XMLFile}, this.GetDataInXMLOperationCompleted, userState);
        }
        
        private void OnGetDataInXMLOperationCompleted(object arg) {
            if ((this.GetDataInXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataInXMLCompleted(this, new GetDataInXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadDataInSP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadDataInSP(System.Data.SqlClient.SqlParameter[] parameters, System.Data.DataSet dsEntry, string SP_Name, string TBL_Name, ref string errmsg) {
            object[] results = this.Invoke("UploadDataInSP", new object[] {
                        parameters,
                        dsEntry,
                        SP_Name,
                        TBL_Name,
                        errmsg});
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadDataInSP(System.Data.SqlClient.SqlParameter[] parameters, System.Data.DataSet dsEntry, string SP_Name, string TBL_Name, string errmsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadDataInSP", new object[] {
                        parameters,
                        dsEntry,
                        SP_Name,
                        TBL_Name,
                        errmsg}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndUploadDataInSP(System.IAsyncResult asyncResult, out string errmsg) {
            object[] results = this.EndInvoke(asyncResult);
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadDataInSPAsync(System.Data.SqlClient.SqlParameter[] parameters, System.Data.DataSet dsEntry, string SP_Name, string TBL_Name, string errmsg) {
            this.UploadDataInSPAsync(parameters, dsEntry, SP_Name, TBL_Name, errmsg, null);
        }
        
        /// <remarks/>
        public void UploadDataInSPAsync(System.Data.SqlClient.SqlParameter[] parameters, System.Data.DataSet dsEntry, string SP_Name, string TBL_Name, string errmsg, object userState) {
            if ((this.UploadDataInSPOperationCompleted == null)) {
                this.UploadDataInSPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadDataInSPOperationCompleted);
            }
            this.InvokeAsync("UploadDataInSP", new object[] {
                        parameters,
                        dsEntry,
                        SP_Name,
                        TBL_Name,
                        errmsg}, this.UploadDataInSPOperationCompleted, userState);
        }
        
        private void OnUploadDataInSPOperationCompleted(object arg) {
            if ((this.UploadDataInSPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadDataInSPCompleted(this, new UploadDataInSPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSysDBDataInDataset", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetSysDBDataInDataset(ref System.Data.DataSet dsRecord, string SQLStatement, string ds_Table_Name, ref string errmsg) {
            object[] results = this.Invoke("GetSysDBDataInDataset", new object[] {
                        dsRecord,
                        SQLStatement,
                        ds_Table_Name,
                        errmsg});
            dsRecord = ((System.Data.DataSet)(results[1]));
            errmsg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSysDBDataInDataset(System.Data.DataSet dsRecord, string SQLStatement, string ds_Table_Name, string errmsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSysDBDataInDataset", new object[] {
                        dsRecord,
                        SQLStatement,
                        ds_Table_Name,
                        errmsg}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetSysDBDataInDataset(System.IAsyncResult asyncResult, out System.Data.DataSet dsRecord, out string errmsg) {
            object[] results = this.EndInvoke(asyncResult);
            dsRecord = ((System.Data.DataSet)(results[1]));
            errmsg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetSysDBDataInDatasetAsync(System.Data.DataSet dsRecord, string SQLStatement, string ds_Table_Name, string errmsg) {
            this.GetSysDBDataInDatasetAsync(dsRecord, SQLStatement, ds_Table_Name, errmsg, null);
        }
        
        /// <remarks/>
        public void GetSysDBDataInDatasetAsync(System.Data.DataSet dsRecord, string SQLStatement, string ds_Table_Name, string errmsg, object userState) {
            if ((this.GetSysDBDataInDatasetOperationCompleted == null)) {
                this.GetSysDBDataInDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSysDBDataInDatasetOperationCompleted);
            }
            this.InvokeAsync("GetSysDBDataInDataset", new object[] {
                        dsRecord,
                        SQLStatement,
                        ds_Table_Name,
                        errmsg}, this.GetSysDBDataInDatasetOperationCompleted, userState);
        }
        
        private void OnGetSysDBDataInDatasetOperationCompleted(object arg) {
            if ((this.GetSysDBDataInDatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSysDBDataInDatasetCompleted(this, new GetSysDBDataInDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSysDBDataInXML", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetSysDBDataInXML(string SQLStatement, string ds_Table_Name, ref string errmsg, string XMLFile) {
            object[] results = this.Invoke("GetSysDBDataInXML", new object[] {
                        SQLStatement,
                        ds_Table_Name,
                        errmsg,
                        XMLFile});
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSysDBDataInXML(string SQLStatement, string ds_Table_Name, string errmsg, string XMLFile, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSysDBDataInXML", new object[] {
                        SQLStatement,
                        ds_Table_Name,
                        errmsg,
                        XMLFile}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetSysDBDataInXML(System.IAsyncResult asyncResult, out string errmsg) {
            object[] results = this.EndInvoke(asyncResult);
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetSysDBDataInXMLAsync(string SQLStatement, string ds_Table_Name, string errmsg, string XMLFile) {
            this.GetSysDBDataInXMLAsync(SQLStatement, ds_Table_Name, errmsg, XMLFile, null);
        }
        
        /// <remarks/>
        public void GetSysDBDataInXMLAsync(string SQLStatement, string ds_Table_Name, string errmsg, string XMLFile, object userState) {
            if ((this.GetSysDBDataInXMLOperationCompleted == null)) {
                this.GetSysDBDataInXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSysDBDataInXMLOperationCompleted);
            }
            this.InvokeAsync("GetSysDBDataInXML", new object[] {
                        SQLStatement,
                        ds_Table_Name,
                        errmsg,
                        XMLFile}, this.GetSysDBDataInXMLOperationCompleted, userState);
        }
        
        private void OnGetSysDBDataInXMLOperationCompleted(object arg) {
            if ((this.GetSysDBDataInXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSysDBDataInXMLCompleted(this, new GetSysDBDataInXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadSysDBDataInSP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSysDBDataInSP(System.Data.SqlClient.SqlParameter[] parameters, System.Data.DataSet dsEntry, string SP_Name, string TBL_Name, ref string errmsg) {
            object[] results = this.Invoke("UploadSysDBDataInSP", new object[] {
                        parameters,
                        dsEntry,
                        SP_Name,
                        TBL_Name,
                        errmsg});
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadSysDBDataInSP(System.Data.SqlClient.SqlParameter[] parameters, System.Data.DataSet dsEntry, string SP_Name, string TBL_Name, string errmsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadSysDBDataInSP", new object[] {
                        parameters,
                        dsEntry,
                        SP_Name,
                        TBL_Name,
                        errmsg}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndUploadSysDBDataInSP(System.IAsyncResult asyncResult, out string errmsg) {
            object[] results = this.EndInvoke(asyncResult);
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadSysDBDataInSPAsync(System.Data.SqlClient.SqlParameter[] parameters, System.Data.DataSet dsEntry, string SP_Name, string TBL_Name, string errmsg) {
            this.UploadSysDBDataInSPAsync(parameters, dsEntry, SP_Name, TBL_Name, errmsg, null);
        }
        
        /// <remarks/>
        public void UploadSysDBDataInSPAsync(System.Data.SqlClient.SqlParameter[] parameters, System.Data.DataSet dsEntry, string SP_Name, string TBL_Name, string errmsg, object userState) {
            if ((this.UploadSysDBDataInSPOperationCompleted == null)) {
                this.UploadSysDBDataInSPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSysDBDataInSPOperationCompleted);
            }
            this.InvokeAsync("UploadSysDBDataInSP", new object[] {
                        parameters,
                        dsEntry,
                        SP_Name,
                        TBL_Name,
                        errmsg}, this.UploadSysDBDataInSPOperationCompleted, userState);
        }
        
        private void OnUploadSysDBDataInSPOperationCompleted(object arg) {
            if ((this.UploadSysDBDataInSPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSysDBDataInSPCompleted(this, new UploadSysDBDataInSPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveSysDBDatafromXML", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveSysDBDatafromXML(string sXMLName, ref string errmsg) {
            object[] results = this.Invoke("SaveSysDBDatafromXML", new object[] {
                        sXMLName,
                        errmsg});
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveSysDBDatafromXML(string sXMLName, string errmsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveSysDBDatafromXML", new object[] {
                        sXMLName,
                        errmsg}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSaveSysDBDatafromXML(System.IAsyncResult asyncResult, out string errmsg) {
            object[] results = this.EndInvoke(asyncResult);
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveSysDBDatafromXMLAsync(string sXMLName, string errmsg) {
            this.SaveSysDBDatafromXMLAsync(sXMLName, errmsg, null);
        }
        
        /// <remarks/>
        public void SaveSysDBDatafromXMLAsync(string sXMLName, string errmsg, object userState) {
            if ((this.SaveSysDBDatafromXMLOperationCompleted == null)) {
                this.SaveSysDBDatafromXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveSysDBDatafromXMLOperationCompleted);
            }
            this.InvokeAsync("SaveSysDBDatafromXML", new object[] {
                        sXMLName,
                        errmsg}, this.SaveSysDBDatafromXMLOperationCompleted, userState);
        }
        
        private void OnSaveSysDBDatafromXMLOperationCompleted(object arg) {
            if ((this.SaveSysDBDatafromXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveSysDBDatafromXMLCompleted(this, new SaveSysDBDatafromXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveSysDBDatafromXMLFilter", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveSysDBDatafromXMLFilter(string sXMLName, ref string errmsg, string Filter, bool sync) {
            object[] results = this.Invoke("SaveSysDBDatafromXMLFilter", new object[] {
                        sXMLName,
                        errmsg,
                        Filter,
                        sync});
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveSysDBDatafromXMLFilter(string sXMLName, string errmsg, string Filter, bool sync, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveSysDBDatafromXMLFilter", new object[] {
                        sXMLName,
                        errmsg,
                        Filter,
                        sync}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSaveSysDBDatafromXMLFilter(System.IAsyncResult asyncResult, out string errmsg) {
            object[] results = this.EndInvoke(asyncResult);
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveSysDBDatafromXMLFilterAsync(string sXMLName, string errmsg, string Filter, bool sync) {
            this.SaveSysDBDatafromXMLFilterAsync(sXMLName, errmsg, Filter, sync, null);
        }
        
        /// <remarks/>
        public void SaveSysDBDatafromXMLFilterAsync(string sXMLName, string errmsg, string Filter, bool sync, object userState) {
            if ((this.SaveSysDBDatafromXMLFilterOperationCompleted == null)) {
                this.SaveSysDBDatafromXMLFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveSysDBDatafromXMLFilterOperationCompleted);
            }
            this.InvokeAsync("SaveSysDBDatafromXMLFilter", new object[] {
                        sXMLName,
                        errmsg,
                        Filter,
                        sync}, this.SaveSysDBDatafromXMLFilterOperationCompleted, userState);
        }
        
        private void OnSaveSysDBDatafromXMLFilterOperationCompleted(object arg) {
            if ((this.SaveSysDBDatafromXMLFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveSysDBDatafromXMLFilterCompleted(this, new SaveSysDBDatafromXMLFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateDownloadStatus(System.Data.DataTable DBTable, ref string errmsg, string Filter) {
            object[] results = this.Invoke("UpdateDownloadStatus", new object[] {
                        DBTable,
                        errmsg,
                        Filter});
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateDownloadStatus(System.Data.DataTable DBTable, string errmsg, string Filter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateDownloadStatus", new object[] {
                        DBTable,
                        errmsg,
                        Filter}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndUpdateDownloadStatus(System.IAsyncResult asyncResult, out string errmsg) {
            object[] results = this.EndInvoke(asyncResult);
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateDownloadStatusAsync(System.Data.DataTable DBTable, string errmsg, string Filter) {
            this.UpdateDownloadStatusAsync(DBTable, errmsg, Filter, null);
        }
        
        /// <remarks/>
        public void UpdateDownloadStatusAsync(System.Data.DataTable DBTable, string errmsg, string Filter, object userState) {
            if ((this.UpdateDownloadStatusOperationCompleted == null)) {
                this.UpdateDownloadStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDownloadStatusOperationCompleted);
            }
            this.InvokeAsync("UpdateDownloadStatus", new object[] {
                        DBTable,
                        errmsg,
                        Filter}, this.UpdateDownloadStatusOperationCompleted, userState);
        }
        
        private void OnUpdateDownloadStatusOperationCompleted(object arg) {
            if ((this.UpdateDownloadStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDownloadStatusCompleted(this, new UpdateDownloadStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
