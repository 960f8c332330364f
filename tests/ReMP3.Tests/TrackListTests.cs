/*
 * Drives the client's track list through a real, shown FrmClient: each test gets a fresh temp
 * folder of sample files, reaches the private uctClientTrackList and its controls by reflection,
 * and reads the list back from its private ListBox. Clicks go through PerformClick, and any modal
 * window a click opens is answered by a ModalAnswerer made before the click and stopped after it.
 * The captions it returns show which windows appeared, in order. TearDown disposes the form and
 * deletes the folder with everything tests wrote there.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using SYVILIA.ClientTrackList;
using SYVILIA.TrackObjects;
using syviLia.ClientApp;

namespace ReMP3.Tests
{
	/// <summary>
	/// The track list's jobs, in the client's window
	/// </summary>
	[TestFixture]
	public class TrackListTests
	{
		private FrmClient oForm;
		private uctClientTrackList oList;
		private string dir;

		[SetUp]
		public void SetUp()
		{
			// A new Guid per test keeps each test's files apart from any other run's.
			dir = Path.Combine(Path.GetTempPath(), "remp3-" + Guid.NewGuid().ToString());
			Directory.CreateDirectory(Path.Combine(dir, "sub"));
			// Mixed extension case and a .txt file let the add test show which files are taken:
			// two.WAV is expected, notes.txt is not.
			foreach(string name in new string[] {"one.mp3", "two.WAV", "notes.txt", "sub/three.wma"})
				File.WriteAllText(Path.Combine(dir, name), "audio");
			oForm = new FrmClient();
			oForm.Show();
			oList = (uctClientTrackList)ModalAnswerer.Field(oForm, "oTrackList");
		}

		[TearDown]
		public void TearDown()
		{
			oForm.Dispose();
			Directory.Delete(dir, true);
		}

		private string track(string name)
		{
			return Path.Combine(dir, name);
		}

		/// <summary>
		/// The list's tracks, in order
		/// </summary>
		private string[] tracks()
		{
			ListBox oLstFiles = (ListBox)ModalAnswerer.Field(oList, "oLstFiles");
			string[] urls = new string[oLstFiles.Items.Count];
			for(int i=0; i<urls.Length; i++)
				urls[i] = ((MP3ListItem)oLstFiles.Items[i]).URL;
			return urls;
		}

		private void click(string control)
		{
			object o = ModalAnswerer.Field(oList, control);
			// MenuItem and Button share no type with PerformClick, hence the branch.
			if(o is MenuItem)
				((MenuItem)o).PerformClick();
			else
				((Button)o).PerformClick();
		}

		[Test]
		public void AddFilesTakesExistingSupportedFilesAndFoldersWithTheirSubFolders()
		{
			DirectoryInfo oSub = new DirectoryInfo(track("sub"));
			oSub.Attributes |= FileAttributes.ReadOnly; //a read-only folder is recursed too
			oList.addFiles(new string[] {track("notes.txt"), track("gone.mp3"), dir});
			// Clearing ReadOnly again lets TearDown delete the folder.
			oSub.Attributes = FileAttributes.Directory;
			// AreEquivalent, as the test fixes no order for a folder's files; gone.mp3 does not
			// exist and is left out.
			CollectionAssert.AreEquivalent(new string[] {track("one.mp3"), track("two.WAV"), track("sub/three.wma")}, tracks());
		}

		[Test]
		public void AddMenusAddTheChosenFilesAndFolder()
		{
			ModalAnswerer oAnswerer = new ModalAnswerer("Open|" + track("one.mp3"));
			click("oMnuAddFiles");
			Assert.AreEqual(new string[] {"Please select which tracks to load"}, oAnswerer.Stop());

			((FolderBrowserDialog)ModalAnswerer.Field(oList, "oFldrBrowser1")).SelectedPath = track("sub");
			oAnswerer = new ModalAnswerer("OK");
			click("oMnuAddFolder");
			oAnswerer.Stop();
			Assert.AreEqual(new string[] {track("one.mp3"), track("sub/three.wma")}, tracks());
		}

		[Test]
		public void UpDownDeleteAndClearChangeTheList()
		{
			oList.addFiles(new string[] {track("one.mp3"), track("two.WAV"), track("sub/three.wma")});
			ListBox oLstFiles = (ListBox)ModalAnswerer.Field(oList, "oLstFiles");
			oLstFiles.SelectedIndex = 2;
			// With index 2 selected: up gives one, three, two at index 1; two more ups reach the
			// top and stop at index 0; down returns to index 1.
			click("oBtnUp");
			Assert.AreEqual(new string[] {track("one.mp3"), track("sub/three.wma"), track("two.WAV")}, tracks());
			click("oBtnUp");
			click("oBtnUp");
			click("oBtnDown");
			Assert.AreEqual(new string[] {track("one.mp3"), track("sub/three.wma"), track("two.WAV")}, tracks());
			Assert.AreEqual(1, oLstFiles.SelectedIndex);

			// The Delete key handler is invoked directly and removes the selected three.wma.
			oList.GetType().GetMethod("oLstFiles_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(oList, new object[] {oLstFiles, new KeyEventArgs(Keys.Delete)});
			Assert.AreEqual(new string[] {track("one.mp3"), track("two.WAV")}, tracks());

			click("oBtnClear");
			Assert.AreEqual(0, tracks().Length);
			oList.addFiles(new string[] {track("one.mp3")});
			oList.clearList();
			Assert.AreEqual(0, tracks().Length);
		}

		[Test]
		public void SavedListLoadsBackWithTheTracksThatStillExist()
		{
			oList.addFiles(new string[] {track("two.WAV"), track("one.mp3")});
			ModalAnswerer oAnswerer = new ModalAnswerer("Save|" + track("list.xml"));
			click("oBtnSaveTracklist");
			oAnswerer.Stop();

			// Deleting two.WAV and adding three.wma after saving shows that loading replaces the
			// list and drops tracks whose files are gone.
			File.Delete(track("two.WAV"));
			oList.addFiles(new string[] {track("sub/three.wma")});
			oAnswerer = new ModalAnswerer("Open|" + track("list.xml"), "Yes", "OK");
			click("oBtnLoadTracklist");
			Assert.AreEqual(new string[] {"Please select where to load the track list from", "XML Tracklist Load", "XML Tracklist Load"}, oAnswerer.Stop());
			Assert.AreEqual(new string[] {track("one.mp3")}, tracks());
		}

		[Test]
		public void SaveRefusesAnEmptyListAndANameThatIsNotXml()
		{
			ModalAnswerer oAnswerer = new ModalAnswerer("OK");
			click("oBtnSaveTracklist");
			// An empty list gets an error box without any save dialog.
			Assert.AreEqual(new string[] {"XML Tracklist Save ERROR"}, oAnswerer.Stop());

			oList.addFiles(new string[] {track("one.mp3")});
			oAnswerer = new ModalAnswerer("Save|" + track("list.txt"), "OK");
			click("oBtnSaveTracklist");
			Assert.AreEqual(new string[] {"Please select where to save your track list to", "XML Tracklist Save ERROR"}, oAnswerer.Stop());
			Assert.IsFalse(File.Exists(track("list.txt")));
		}
	}
}
