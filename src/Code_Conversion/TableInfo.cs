namespace SolvoRio.Code_Conversion
{
	// Each field: [0] the column, [1] its value ("?x" inserts the literal x, else the row's value), [2] "Y" on the key column.

	public class SMK_RESCode_TableInfo
	{
		/// <summary>
		/// Field_Mapping builds SQL from every public string[] field here by reflection, so a new
		/// field adds a column.
		/// </summary>
		public string[] Field1 = new string[] { "CODE", "CODE", "Y" };
		public string[] Field2 = new string[] { "DESCRIPTION", "DESCRIPTION", "N" };
		public string[] Field3 = new string[] { "TYPE", "TYPE", "N" };
	}

	public class Country_TableInfo
	{
		public string[] Field1 = new string[] { "CODE", "CODE", "Y" };
		public string[] Field2 = new string[] { "DESCRIPTION", "DESCRIPTION", "N" };
	}
}
