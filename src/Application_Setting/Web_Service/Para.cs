namespace SolvoRio.UpdateManager.Application_Setting.Web_Service
{
	/// <summary>
	/// Web service and download addresses; the calling application sets them before it creates TableCode.
	/// </summary>
	public class Para
	{
		public static string Code_Update_WebService;
		public static string CODE_UPDATE_DOWNLOAD;
		/// <summary>
		/// Downloads append "/" + SystemID and then "/" + the file name.
		/// </summary>
		public static string DOWNLOAD_URL;
	}
}
