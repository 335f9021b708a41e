/*
 * Checks Field_Mapping.MapTableField, which adds one row to the target table from a source row,
 * chosen by system ID and code table. For CDW a country's DESCRIPTION goes to DESC1 and BEENUSED
 * gets "0"; for CDS the columns keep their names. Values are trimmed and placed by column name
 * whatever the target's column order. A target lacking a column the mapping needs gives an error
 * naming that column and adds no row.
 */
using System.Data;
using SolvoRio.UpdateManager.Update_Controller;
using Xunit;

namespace Update_Controller.Tests
{
	// A source row mapped to the columns of the calling system
	public class FieldMappingTests
	{
		/// <summary>
		/// Columns added by name alone are strings, so the mapped values compare as strings.
		/// </summary>
		static DataTable Table(params string[] columns)
		{
			DataTable table = new DataTable();
			foreach (string column in columns)
			{
				table.Columns.Add(column);
			}
			return table;
		}

		[Fact]
		public void MapsACountryRowToTheColumnsOfEachSystem()
		{
			DataTable source = Table("CODE", "DESCRIPTION");
			source.Rows.Add("MY", " Malaysia ");
			string err = "";

			DataTable cdw = Table("CODE", "DESC1", "BEENUSED");
			Assert.True(new Field_Mapping().MapTableField("CDW", "COUNTRY", source.Rows[0], ref cdw, ref err));
			// " Malaysia " comes out trimmed, and BEENUSED is "0" though the source has no such
			// column.
			Assert.Equal(new object[] { "MY", "Malaysia", "0" }, cdw.Rows[0].ItemArray);

			DataTable other = Table("CODE", "DESCRIPTION");
			Assert.True(new Field_Mapping().MapTableField("CDS", "COUNTRY", source.Rows[0], ref other, ref err));
			Assert.Equal(new object[] { "MY", "Malaysia" }, other.Rows[0].ItemArray);
		}

		[Fact]
		public void MapsASmkResponseCodeRow()
		{
			DataTable source = Table("CODE", "DESCRIPTION", "TYPE");
			source.Rows.Add("A1", "Accepted ", "R");
			DataTable target = Table("TYPE", "CODE", "DESCRIPTION");
			string err = "";
			Assert.True(new Field_Mapping().MapTableField("CDS", "SMKRESPCODE", source.Rows[0], ref target, ref err));
			// The target's column order differs from the source's, yet each value lands under its
			// own name.
			Assert.Equal(new object[] { "R", "A1", "Accepted" }, target.Rows[0].ItemArray);
		}

		[Fact]
		public void MapsACurrencyRowForCds()
		{
			DataTable source = Table("CODE", "DESCRIPTION", "COUNTRY_CODE");
			source.Rows.Add("MYR", "Ringgit ", "MY");
			DataTable target = Table("COUNTRY_CODE", "CODE", "DESCRIPTION");
			string err = "";
			Assert.True(new Field_Mapping().MapTableField("CDS", "Currency", source.Rows[0], ref target, ref err), err);
			Assert.Equal(new object[] { "MY", "MYR", "Ringgit" }, target.Rows[0].ItemArray);
		}

		[Fact]
		public void ATargetWithoutTheSystemsColumnsGivesAnError()
		{
			DataTable source = Table("CODE", "DESCRIPTION");
			source.Rows.Add("MY", "Malaysia");
			DataTable target = Table("CODE", "DESCRIPTION");
			string err = "";
			Assert.False(new Field_Mapping().MapTableField("CDW", "COUNTRY", source.Rows[0], ref target, ref err));
			Assert.Contains("DESC1", err);
			// A failed mapping leaves no partial row in the target.
			Assert.Empty(target.Rows);
		}
	}
}
