using System.Windows.Forms;

namespace SYVILIA.TrackObjects
{
	/// <summary>
	/// The track form that the track list holds
	/// </summary>
	public class frmTrack : Form
	{
	}//End Class frmTrack
}//End Namespace SYVILIA.TrackObjects
