using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;

//Common To Server and Client
using syviLia.remoteInterfaces;

namespace syviLia.ClientApp
{
	public class ClientRemoting
	{

        #region Private Static Fields

        /// <summary>
        /// Stays null until setupRemoting reaches the proxy creation below; getClientInterface
        /// hands it out as is.
        /// </summary>
        private static IClientRemoting oRemServive = null;	//The Remote Object
		#endregion
		
        /// <summary>
        /// sets up the remoting in the client process
        /// </summary>
        public static Boolean setupRemoting()
		{

		// Order matters: the channel and the well-known client type must be registered before "new
		// RemotingObject()", or new builds a local object instead of a proxy to port 8000.
		// RemoteLoaderCall is the first call that reaches the server, so an unreachable server
		// fails there.
		try{
				//register a tcp channel
				ChannelServices.RegisterChannel( new TcpChannel());
				//insert this string into Remoting arch below
				string objectURI = "tcp://" + CliConfigInfo.svrAdress + ":8000/TcpService";
				
				//Setup remoting (server is the published singelton)
				WellKnownClientTypeEntry svr = new 
					WellKnownClientTypeEntry(typeof(RemotingObject),objectURI);

				//register with well know type using above TYPE
				RemotingConfiguration.RegisterWellKnownClientType(svr);

				//Setup a reference to the interface
				oRemServive = new RemotingObject();

				//Get the loader dll ready for the asking
				oRemServive.RemoteLoaderCall();

				return true;

			}
			catch(Exception err)
			{
			MessageBox.Show("Problem with Remoting in ClientRemoting : \r\n\r\n\r\n"
					+ err.Message +
			"\r\n\r\n\r\n" +
			"The Re-MP3 Server application must be running in order to use\n" + 
			"the Re-MP3 Client, please retry when the Re-MP3 Server application\n" +
			"has been started"
				,"Remoting Services ERROR",MessageBoxButtons.OK
				,MessageBoxIcon.Error);

			// Every failure lands here; oRemServive may already hold a proxy if only
			// RemoteLoaderCall failed.
			return false;

			}
		}//End Method setupRemoting

		public static IClientRemoting getClientInterface()
		{
			return oRemServive;
		}

	}//End class ClientRemoting



}//End Namespace syviLia.ClientApp
