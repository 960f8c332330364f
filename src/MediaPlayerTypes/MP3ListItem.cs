namespace SYVILIA.TrackObjects
{
	/// <summary>
	/// A track in the track list, known by its full path
	/// </summary>
	public class MP3ListItem
	{
		private string url;

		public MP3ListItem(string fullFilePath)
		{
			url = fullFilePath;
		}

		/// <summary>
		/// The track's full path
		/// </summary>
		public string URL
		{
			get{return url;}
		}

		/// <summary>
		/// What the track list shows for the track
		/// </summary>
		public override string ToString()
		{
			// The list box shows this text, so each track appears there as its full path.
			return url;
		}
	}//End Class MP3ListItem
}//End Namespace SYVILIA.TrackObjects
