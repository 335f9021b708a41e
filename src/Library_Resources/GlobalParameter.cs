namespace SolvoRio.Library_Resources
{
	/// <summary>
	/// Application wide values; ApplID is the calling application's system ID ("CDW" or another).
	/// </summary>
	public class GlobalParameter
	{
		/// <summary>
		/// Compared case-sensitively with "CDW"; null takes the non-CDW branches.
		/// </summary>
		public static string ApplID;
	}
}
