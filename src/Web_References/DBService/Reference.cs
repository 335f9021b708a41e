[System.Serializable]
[System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlInclude(typeof(DbParameter))]
[System.Xml.Serialization.XmlInclude(typeof(SqlParameter))]
public abstract class MarshalByRefObject
{
	protected MarshalByRefObject()
	{
	}
}

[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Xml.Serialization.XmlInclude(typeof(SqlParameter))]
public abstract class DbParameter : MarshalByRefObject
{
	private System.Data.DbType dbTypeField;
	private System.Data.ParameterDirection directionField;
	private bool isNullableField;
	private string parameterNameField;
	private int sizeField;
	private string sourceColumnField;
	private bool sourceColumnNullMappingField;
	private System.Data.DataRowVersion sourceVersionField;
	private object valueField;

	public DbParameter()
	{
		directionField = System.Data.ParameterDirection.Input;
		parameterNameField = "";
		sourceColumnField = "";
		sourceColumnNullMappingField = false;
		sourceVersionField = System.Data.DataRowVersion.Current;
	}

	public System.Data.DbType DbType
	{
		get { return dbTypeField; }
		set { dbTypeField = value; }
	}

	[System.ComponentModel.DefaultValue(System.Data.ParameterDirection.Input)]
	public System.Data.ParameterDirection Direction
	{
		get { return directionField; }
		set { directionField = value; }
	}

	public bool IsNullable
	{
		get { return isNullableField; }
		set { isNullableField = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string ParameterName
	{
		get { return parameterNameField; }
		set { parameterNameField = value; }
	}

	public int Size
	{
		get { return sizeField; }
		set { sizeField = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string SourceColumn
	{
		get { return sourceColumnField; }
		set { sourceColumnField = value; }
	}

	[System.ComponentModel.DefaultValue(false)]
	public bool SourceColumnNullMapping
	{
		get { return sourceColumnNullMappingField; }
		set { sourceColumnNullMappingField = value; }
	}

	[System.ComponentModel.DefaultValue(System.Data.DataRowVersion.Current)]
	public System.Data.DataRowVersion SourceVersion
	{
		get { return sourceVersionField; }
		set { sourceVersionField = value; }
	}

	public object Value
	{
		get { return valueField; }
		set { valueField = value; }
	}
}

[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
[System.Diagnostics.DebuggerStepThrough]
public class SqlParameter : DbParameter
{
	private System.Data.SqlTypes.SqlCompareOptions compareInfoField;
	private string xmlSchemaCollectionDatabaseField;
	private string xmlSchemaCollectionOwningSchemaField;
	private string xmlSchemaCollectionNameField;
	private int localeIdField;
	private byte precisionField;
	private byte scaleField;
	private System.Data.SqlDbType sqlDbTypeField;
	private object sqlValueField;
	private string udtTypeNameField;
	private string typeNameField;
	private int offsetField;

	public SqlParameter()
	{
		precisionField = 0;
		scaleField = 0;
	}

	public System.Data.SqlTypes.SqlCompareOptions CompareInfo
	{
		get { return compareInfoField; }
		set { compareInfoField = value; }
	}

	public string XmlSchemaCollectionDatabase
	{
		get { return xmlSchemaCollectionDatabaseField; }
		set { xmlSchemaCollectionDatabaseField = value; }
	}

	public string XmlSchemaCollectionOwningSchema
	{
		get { return xmlSchemaCollectionOwningSchemaField; }
		set { xmlSchemaCollectionOwningSchemaField = value; }
	}

	public string XmlSchemaCollectionName
	{
		get { return xmlSchemaCollectionNameField; }
		set { xmlSchemaCollectionNameField = value; }
	}

	public int LocaleId
	{
		get { return localeIdField; }
		set { localeIdField = value; }
	}

	[System.ComponentModel.DefaultValue(typeof(byte), "0")]
	public byte Precision
	{
		get { return precisionField; }
		set { precisionField = value; }
	}

	[System.ComponentModel.DefaultValue(typeof(byte), "0")]
	public byte Scale
	{
		get { return scaleField; }
		set { scaleField = value; }
	}

	public System.Data.SqlDbType SqlDbType
	{
		get { return sqlDbTypeField; }
		set { sqlDbTypeField = value; }
	}

	public object SqlValue
	{
		get { return sqlValueField; }
		set { sqlValueField = value; }
	}

	public string UdtTypeName
	{
		get { return udtTypeNameField; }
		set { udtTypeNameField = value; }
	}

	public string TypeName
	{
		get { return typeNameField; }
		set { typeNameField = value; }
	}

	public int Offset
	{
		get { return offsetField; }
		set { offsetField = value; }
	}
}

[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.ComponentModel.DesignerCategory("code")]
public class GetDataInDatasetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
	private object[] results;

	internal GetDataInDatasetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public bool Result
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (bool)this.results[0];
		}
	}

	public System.Data.DataSet dsRecord
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (System.Data.DataSet)this.results[1];
		}
	}

	public string errmsg
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (string)this.results[2];
		}
	}
}

[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class GetSysDBDataInDatasetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
	private object[] results;

	internal GetSysDBDataInDatasetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public bool Result
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (bool)this.results[0];
		}
	}

	public System.Data.DataSet dsRecord
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (System.Data.DataSet)this.results[1];
		}
	}

	public string errmsg
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (string)this.results[2];
		}
	}
}


[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class HelloWorldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
	private object[] results;

	internal HelloWorldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public string Result
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (string)this.results[0];
		}
	}
}

[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class GetDataInXMLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
	private object[] results;

	internal GetDataInXMLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public bool Result
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (bool)this.results[0];
		}
	}

	public string errmsg
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (string)this.results[1];
		}
	}
}

[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class UploadDataInSPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
	private object[] results;

	internal UploadDataInSPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public bool Result
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (bool)this.results[0];
		}
	}

	public string errmsg
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (string)this.results[1];
		}
	}
}

[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class GetSysDBDataInXMLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
	private object[] results;

	internal GetSysDBDataInXMLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public bool Result
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (bool)this.results[0];
		}
	}

	public string errmsg
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (string)this.results[1];
		}
	}
}

[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class UploadSysDBDataInSPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
	private object[] results;

	internal UploadSysDBDataInSPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public bool Result
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (bool)this.results[0];
		}
	}

	public string errmsg
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (string)this.results[1];
		}
	}
}

[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class SaveSysDBDatafromXMLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
	private object[] results;

	internal SaveSysDBDatafromXMLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public bool Result
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (bool)this.results[0];
		}
	}

	public string errmsg
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (string)this.results[1];
		}
	}
}

[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class SaveSysDBDatafromXMLFilterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
	private object[] results;

	internal SaveSysDBDatafromXMLFilterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public bool Result
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (bool)this.results[0];
		}
	}

	public string errmsg
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (string)this.results[1];
		}
	}
}

[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class UpdateDownloadStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
	private object[] results;

	internal UpdateDownloadStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public bool Result
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (bool)this.results[0];
		}
	}

	public string errmsg
	{
		get
		{
			this.RaiseExceptionIfNecessary();
			return (string)this.results[1];
		}
	}
}