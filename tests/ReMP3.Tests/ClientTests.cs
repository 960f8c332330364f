using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using SYVILIA.ClientTrackList;
using syviLia.ClientApp;

namespace ReMP3.Tests
{
	/// <summary>
	/// The client's start, its About box, and its remote control of the server stand-in
	/// </summary>
	[TestFixture]
	public class ClientTests
	{
		private const string TEST_CONTEXT = "NUnit.Framework.TestExecutionContext";
		private Process oServer;
		/// <summary>
		/// Synchronized because output lines are added on a Process thread while the test reads
		/// them.
		/// </summary>
		private ArrayList serverLines = ArrayList.Synchronized(new ArrayList());
		private FrmClient oForm;
		private uctClientTrackList oList;

		/// <summary>
		/// setupRemoting with no server, in a domain of its own so that its channel stays there
		/// </summary>
		public class NoServerStart : MarshalByRefObject
		{
			public string Run()
			{
				ModalAnswerer oAnswerer = new ModalAnswerer("OK");
				bool started = ClientRemoting.setupRemoting();
				return started + " " + string.Join(",", oAnswerer.Stop());
			}
		}

		[OneTimeSetUp]
		public void StartWithoutAndThenWithTheServer()
		{
			// Sharing the current setup information lets the new domain load this test assembly;
			// unloading it removes the channel registered there.
			AppDomain domain = AppDomain.CreateDomain("no server", null, AppDomain.CurrentDomain.SetupInformation);
			NoServerStart start = (NoServerStart)domain.CreateInstanceAndUnwrap(
				typeof(NoServerStart).Assembly.FullName, typeof(NoServerStart).FullName);
			// With no server, setupRemoting returns false after one message box, Remoting Services
			// ERROR, which the answerer closes with OK.
			Assert.AreEqual("False Remoting Services ERROR", start.Run());
			AppDomain.Unload(domain);

			oServer = new Process();
			oServer.StartInfo.FileName = "mono";
			oServer.StartInfo.Arguments = "\"" + typeof(syviLia.ReMP3Server.ReMP3Server).Assembly.Location + "\"";
			oServer.StartInfo.UseShellExecute = false;
			oServer.StartInfo.RedirectStandardOutput = true;
			oServer.OutputDataReceived += new DataReceivedEventHandler(this.oServer_OutputDataReceived);
			oServer.Start();
			// waitFor then polls for the listening line, so the client connects only once the port
			// is open.
			oServer.BeginOutputReadLine();
			waitFor("Re-MP3 Server stand-in listening on tcp port 8000");
			// Called through reflection only so the NUnit context can be taken out around it.
			Assert.AreEqual(true, withoutTestContext(typeof(ClientRemoting).GetMethod("setupRemoting"), null));

			oForm = new FrmClient();
			oForm.Show();
			oList = (uctClientTrackList)ModalAnswerer.Field(oForm, "oTrackList");
		}

		[OneTimeTearDown]
		public void StopTheServer()
		{
			oForm.Dispose();
			oServer.Kill();
		}

		private void oServer_OutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			serverLines.Add(e.Data);
		}

		private void waitFor(string line)
		{
			// Up to 100 polls of 100 ms, about 10 seconds, before the assertion fails.
			for(int i=0; i<100 && !serverLines.Contains(line); i++)
				Thread.Sleep(100);
			Assert.Contains(line, serverLines);
		}

		/// <summary>
		/// Call a method that calls the server. NUnit keeps its test context in the call context,
		/// which remoting would carry to the server (and the server refuses): it is left out of the call
		/// </summary>
		private static object withoutTestContext(MethodInfo method, object target, params object[] args)
		{
			object context = CallContext.GetData(TEST_CONTEXT);
			CallContext.FreeNamedDataSlot(TEST_CONTEXT);
			try
			{
				return method.Invoke(target, args);
			}
			finally
			{
				// Restored even when the call throws, so NUnit still finds its context afterwards.
				CallContext.SetData(TEST_CONTEXT, context);
			}
		}

		/// <summary>
		/// Click a menu item or picture of the track list, through its Click event
		/// </summary>
		private void click(string control)
		{
			object o = ModalAnswerer.Field(oList, control);
			// OnClick is protected; calling it raises Click without the control needing the mouse
			// or focus.
			withoutTestContext(o.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance), o, EventArgs.Empty);
		}

		[Test]
		public void AboutShowsAndOkClosesIt()
		{
			MenuItem oMnuAbout = (MenuItem)ModalAnswerer.Field(oForm, "oMnuAbout");
			ModalAnswerer oAnswerer = new ModalAnswerer("Ok");
			oMnuAbout.PerformClick();
			Assert.AreEqual(new string[] {"About Re-MP3 Client"}, oAnswerer.Stop());
		}

		[Test]
		public void SentTracksPlayOnTheServerWithItsTrackInBold()
		{
			string first = Path.GetTempFileName() + ".mp3";
			string second = Path.GetTempFileName() + ".mp3";
			File.WriteAllText(first, "audio");
			File.WriteAllText(second, "audio");
			int sent = serverLines.Count;
			oList.addFiles(new string[] {second});
			// The clear menu sends the list as it stands, here just second, to replace the
			// server's list; clearList then changes only the client's list.
			click("oMenuItemClear");
			oList.clearList();
			oList.addFiles(new string[] {first});
			click("oMenuItemAdd");
			oList.addFiles(new string[] {second});	//the list: first, second; the server's: second, first

			click("oPicPlay");
			// The server answers with its current track, second, which is index 1 of the client's
			// list.
			Assert.AreEqual(1, ModalAnswerer.Field(oList, "CurrentTrackIndex"));
			click("oPicFF");
			Assert.AreEqual(0, ModalAnswerer.Field(oList, "CurrentTrackIndex"));
			click("oPicStop");
			// Stopped first, so the REW that follows prints no Playing line.
			click("oPicREW");
			Assert.AreEqual(1, ModalAnswerer.Field(oList, "CurrentTrackIndex"));
			Assert.AreEqual(second, oList.currentTrackName);

			// Server lines arrive asynchronously; wait for the eight expected below, up to about
			// 10 seconds.
			for(int i=0; i<100 && serverLines.Count < sent + 8; i++)
				Thread.Sleep(100);
			Assert.AreEqual(new string[] {"CLEAR_ADD_FILES", "ADD_FILES", "PLAY", "Playing " + second,
				"FF", "Playing " + first, "STOP", "REW"}, serverLines.GetRange(sent, serverLines.Count - sent).ToArray());
		}
	}
}
