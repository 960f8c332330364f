/*
 * Stores client-wide settings in static fields: the server host, defaulting to localhost, and the
 * version text, defaulting to 1.0.0.0. The properties read and replace these values without any
 * checks.
 */
using System.Configuration;
using System.Windows.Forms;


namespace syviLia.ClientApp
{
	/// <summary>
	/// Class to hold all Client Configuration info
	/// </summary>
	public class CliConfigInfo
	{		
		#region Private Fields

		private static string defaultLocation = "localhost";
		/// <summary>
		/// Static initializers run in text order, so each default must stay declared above the
		/// field copied from it.
		/// </summary>
		private static string svrLocation = CliConfigInfo.defaultLocation;
		private static string defaultVersion = "1.0.0.0";
		private static string assVersion = CliConfigInfo.defaultVersion;

		#endregion

		#region Public Properties

		public static string svrAdress
		{
			get{return CliConfigInfo.svrLocation;}
			set{CliConfigInfo.svrLocation = value;}
		}

		public static string appVersion
		{
			get{return CliConfigInfo.assVersion;}
			set{CliConfigInfo.assVersion = value;}
		}

		#endregion

	}//End Class CliConfigInfo
}//End Namespace syviLia.ClientApp
