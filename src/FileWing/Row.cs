using System.Drawing;
using System;
namespace FileWing  {
    /// <summary>
    /// Row of the Filelisting in the Mainview GUI
    /// </summary>
    public class Row {
        public UInt64 Fileid { get; set; }
        public string File { get; set; }
        public string State { get; set; }
        public bool Recoverable { get; set; }
        /// <summary>
        /// Result rows queued by restoreFinishedCallback carry -1 here.
        /// </summary>
        public int Size { get; set; }
        public bool recycleBin { get; set; }
        public Row infoRow { get; set; }
        public Row dataRow { get; set; }
        public Image Picture { get; set; }
        /// <summary>
        /// True marks an entry that is restored through the shell recycle bin verb rather than by
        /// file id.
        /// </summary>
        public bool shellRecycleBinEntry;
        
        /// <summary>
        /// Creates a new file listing row with the passed parameters
        /// </summary>
        /// <param name="fileid">File id of the file that can be recovered</param>
        /// <param name="filename">filename of the file to restore</param>
        /// <param name="recoverable">if recoverable data remains for the file or not</param>
        /// <param name="size">Original size of the file</param>
        public Row(UInt64 fileid, string filename,bool recoverable, int size) {
            this.Fileid = fileid;
            this.File = filename;
            this.Recoverable = recoverable;
            this.Size = size;
        }
    }
}
