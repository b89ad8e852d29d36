/*
 * Holds one scanned file's path, numeric id, recoverability flag and size, which ScanManager
 * copies into a DataTable.
 */
using System;

namespace FileWing {
    public class FileToRestore {
        public string FilePath;
        public UInt64 FileId;
        public bool IsRecoverable;
        public int Size;
        public FileToRestore(string path, UInt64 id, bool canRecover, int size) {
            FilePath = path;
            FileId = id;
            IsRecoverable = canRecover;
            Size = size;
        }
    }
}
