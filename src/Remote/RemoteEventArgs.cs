/*
 * Packages a remote playback request as event data: an operation kind and an optional file list,
 * set once by a constructor and exposed read-only.
 */
using System;

namespace SYVILIA.ClientTrackList {
    public class RemoteEventArgs : EventArgs {
        private string[] files;
        private RemoteOperationType opType = RemoteOperationType.PLAY;

        public RemoteEventArgs(string[] files, RemoteOperationType opType) {
            this.files = files;
            this.opType = opType;
        }
        /// <summary>
        /// Files stays null here, so PlayableFiles returns null.
        /// </summary>
        public RemoteEventArgs(RemoteOperationType opType) {
            this.opType = opType;
        }

        public string[] PlayableFiles {
            get { return files; }
        }
        public RemoteOperationType OperationType {
            get { return opType; }
        }
    }
}
