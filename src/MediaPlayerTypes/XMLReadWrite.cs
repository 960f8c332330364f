using System.Collections;
using System.Text;
using System.Xml;

namespace SYVILIA.TrackObjects
{
	/// <summary>
	/// Writes a track list to an XML file and reads it back
	/// </summary>
	public class XMLReadWrite
	{
		private ArrayList readFiles = new ArrayList();

		/// <summary>
		/// The tracks' paths, in order, that ReadXMLTrackList read
		/// </summary>
		public string[] getXMLReadFiles
		{
			// A new array on each get; it is empty before any read.
			get{return readFiles.ToArray(typeof(string)) as string[];}
		}

		/// <summary>
		/// Write the URL of each MP3ListItem, in order, to an XML track list
		/// </summary>
		public void WriteXMLTrackList(string fileName, IEnumerator tracks)
		{
			XmlTextWriter xw = new XmlTextWriter(fileName, Encoding.UTF8);
			xw.Formatting = Formatting.Indented;
			xw.WriteStartElement("TrackList");
			while(tracks.MoveNext())
				xw.WriteElementString("Track", ((MP3ListItem)tracks.Current).URL);
			xw.WriteEndElement();
			xw.Close();
		}//End Method

		/// <summary>
		/// Read the tracks' paths of an XML track list
		/// </summary>
		public void ReadXMLTrackList(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			// Cleared only after Load succeeds, so a file that fails to parse keeps the previous
			// read's paths.
			readFiles.Clear();
			// Only Track children of a TrackList root are read; other elements are ignored.
			foreach(XmlNode track in doc.SelectNodes("/TrackList/Track"))
				readFiles.Add(track.InnerText);
		}//End Method
	}//End Class XMLReadWrite
}//End Namespace SYVILIA.TrackObjects
