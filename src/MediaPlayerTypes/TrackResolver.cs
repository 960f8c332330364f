using System.IO;

namespace SYVILIA.TrackObjects
{
	/// <summary>
	/// Resolves where a track's file is and whether it can be reached
	/// </summary>
	public class TrackResolver
	{
		/// <summary>
		/// true when the track's file exists and can be reached
		/// </summary>
		public bool checkFileIsOnline(string filePath)
		{
			// File.Exists gives false rather than throwing for a folder, a null or invalid path,
			// or an unreadable file.
			return File.Exists(filePath);
		}

		/// <summary>
		/// The full path of the track's file
		/// </summary>
		public string getFullFilePath(string filePath)
		{
			// A relative path resolves against the current directory.
			return Path.GetFullPath(filePath);
		}
	}//End Class TrackResolver
}//End Namespace SYVILIA.TrackObjects
