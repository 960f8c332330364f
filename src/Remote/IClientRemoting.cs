using SYVILIA.ClientTrackList;

namespace syviLia.remoteInterfaces {
    /// <summary>
    /// What the Re-MP3 Client asks of the Re-MP3 Server over remoting
    /// </summary>
    public interface IClientRemoting {
        /// <summary>
        /// Get the server's player ready, the client's first call
        /// </summary>
        void RemoteLoaderCall();

        /// <summary>
        /// Carry out an operation of the client's track list at the server
        /// </summary>
        /// <returns>the path of the server's current track, null when there is none</returns>
        string RemoteOperation(RemoteOperationType opType, string[] files);
    }
}
