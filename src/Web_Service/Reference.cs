using System.Web.Services;
using System.Web.Services.Protocols;
using System;
using System.Xml.Serialization;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public enum ParameterDirection {
    
    /// <remarks/>
    Input,
    
    /// <remarks/>
    Output,
    
    /// <remarks/>
    InputOutput,
    
    /// <remarks/>
    ReturnValue,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public enum DbType {
    
    /// <remarks/>
    AnsiString,
    
    /// <remarks/>
    Binary,
    
    /// <remarks/>
    Byte,
    
    /// <remarks/>
    Boolean,
    
    /// <remarks/>
    Currency,
    
    /// <remarks/>
    Date,
    
    /// <remarks/>
    DateTime,
    
    /// <remarks/>
    Decimal,
    
    /// <remarks/>
    Double,
    
    /// <remarks/>
    Guid,
    
    /// <remarks/>
    Int16,
    
    /// <remarks/>
    Int32,
    
    /// <remarks/>
    Int64,
    
    /// <remarks/>
    Object,
    
    /// <remarks/>
    SByte,
    
    /// <remarks/>
    Single,
    
    /// <remarks/>
    String,
    
    /// <remarks/>
    Time,
    
    /// <remarks/>
    UInt16,
    
    /// <remarks/>
    UInt32,
    
    /// <remarks/>
    UInt64,
    
    /// <remarks/>
    VarNumeric,
    
    /// <remarks/>
    AnsiStringFixedLength,
    
    /// <remarks/>
    StringFixedLength,
    
    /// <remarks/>
    Xml,
    
    /// <remarks/>
    DateTime2,
    
    /// <remarks/>
    DateTimeOffset,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public enum DataRowVersion {
    
    /// <remarks/>
    Original,
    
    /// <remarks/>
    Current,
    
    /// <remarks/>
    Proposed,
    
    /// <remarks/>
    Default,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetDataInDatasetCompletedEventHandler(object sender, GetDataInDatasetCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetDataInXMLCompletedEventHandler(object sender, GetDataInXMLCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetSysDBDataInDatasetCompletedEventHandler(object sender, GetSysDBDataInDatasetCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetSysDBDataInXMLCompletedEventHandler(object sender, GetSysDBDataInXMLCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SaveSysDBDatafromXMLCompletedEventHandler(object sender, SaveSysDBDatafromXMLCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SaveSysDBDatafromXMLFilterCompletedEventHandler(object sender, SaveSysDBDatafromXMLFilterCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void UploadDataInSPCompletedEventHandler(object sender, UploadDataInSPCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void UploadSysDBDataInSPCompletedEventHandler(object sender, UploadSysDBDataInSPCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void UpdateDownloadStatusCompletedEventHandler(object sender, UpdateDownloadStatusCompletedEventArgs e);
