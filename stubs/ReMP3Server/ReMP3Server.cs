// STAND-IN for the Re-MP3 Server, a separate program of this product that is not here.
// The real server plays audio on its machine; this one keeps the server's track list
// and prints each operation and the track it would play.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using SYVILIA.ClientTrackList;

//Common To Server and Client
using syviLia.remoteInterfaces;

namespace syviLia.ReMP3Server
{
	/// <summary>
	/// The stand-in server's player
	/// </summary>
	public class ReMP3Server : IClientRemoting
	{
		#region Private Fields
		private ArrayList oTracks = new ArrayList();
		private int currentTrackIndex = -1;
		private bool playing = false;
		#endregion

		/// <summary>
		/// Publish RemotingObject as "TcpService" on tcp port 8000 and run until stopped
		/// </summary>
		static void Main()
		{
			RemotingObject.player = new ReMP3Server();
			ChannelServices.RegisterChannel(new TcpChannel(8000), false);
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemotingObject),
				"TcpService", WellKnownObjectMode.Singleton);
			Console.WriteLine("Re-MP3 Server stand-in listening on tcp port 8000");
			Thread.Sleep(Timeout.Infinite);
		}//End Method Main

		public void RemoteLoaderCall()
		{
			Console.WriteLine("Player ready");
		}//End Method

		public string RemoteOperation(RemoteOperationType opType, string[] files)
		{
			lock(this)
			{
				Console.WriteLine(opType);
				switch(opType)
				{
					case RemoteOperationType.CLEAR_ADD_FILES:
						oTracks.Clear();
						currentTrackIndex = -1;
						oTracks.AddRange(files);
						break;
					case RemoteOperationType.ADD_FILES:
						oTracks.AddRange(files);
						break;
					case RemoteOperationType.PLAY:
						if(currentTrackIndex == -1 && oTracks.Count > 0)
							currentTrackIndex = 0;
						playing = true;
						break;
					case RemoteOperationType.STOP:
						playing = false;
						break;
					case RemoteOperationType.FF:
						if(currentTrackIndex < oTracks.Count - 1)
							currentTrackIndex++;
						break;
					case RemoteOperationType.REW:
						if(currentTrackIndex > 0)
							currentTrackIndex--;
						break;
				}
				if(currentTrackIndex == -1)
					return null;
				if(playing)
					Console.WriteLine("Playing " + oTracks[currentTrackIndex]);
				return (string)oTracks[currentTrackIndex];
			}
		}//End Method
	}//End Class ReMP3Server
}//End Namespace syviLia.ReMP3Server
