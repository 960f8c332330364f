using System;
using SYVILIA.ClientTrackList;

namespace syviLia.remoteInterfaces {
    /// <summary>
    /// The object the Re-MP3 Server publishes as "TcpService";
    /// each call is handed on to the server's player
    /// </summary>
    public class RemotingObject : MarshalByRefObject, IClientRemoting {
        /// <summary>
        /// The server's player, set by the server at its start
        /// </summary>
        public static IClientRemoting player = null;

        public void RemoteLoaderCall() {
            // Every client's call goes to this one static player, which must be set before the
            // first call arrives.
            player.RemoteLoaderCall();
        }

        public string RemoteOperation(RemoteOperationType opType, string[] files) {
            return player.RemoteOperation(opType, files);
        }
    }
}
