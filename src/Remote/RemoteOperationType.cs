/*
 * Names the operations a remote request can ask for; RemoteEventArgs carries one of them.
 */
namespace SYVILIA.ClientTrackList {
    public enum RemoteOperationType {
        REW, // Rewind
        FF, // Fast Forward
        PLAY, 
        STOP,
        ADD_FILES,
        CLEAR_ADD_FILES
    }
}
