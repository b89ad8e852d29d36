using System;
using System.Runtime.InteropServices;

namespace FileWing {
    /// <summary>
    /// Wrapper for Shredder.dll
    /// </summary>
    public class ShredderUtil  {

        /// <summary>
        /// A relative path, resolved by the loader at call time.
        /// </summary>
        public const string DllName = "dll/Shredder.dll";

        /// <summary>
        /// The file name arrives as a UTF-16 string. Both callbacks return a bool that the native
        /// side reads as continue or abort.
        /// </summary>
        public delegate bool DeletedFileCallback([MarshalAs(UnmanagedType.LPWStr)] string fileName);
        public delegate bool UpdateProgressCallback(int progress);

        private static UpdateProgressCallback _UpdateProgressCallback;
        private static DeletedFileCallback _DeletedFileCallback;

        /// <summary>
        /// Signatures without a CharSet pass no strings. By default, bool returns are marshalled as
        /// a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(DllName)]
        public static extern void Test();

        /// <summary>
        /// Adds a file to the shredding list
        /// </summary>
        /// <param name="fileName">File that should be shredded</param>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        public static extern void AddFile(string fileName);

        /// <summary>
        /// Deletes all elements from shredding list
        /// </summary>
        [DllImport(DllName)]
        public static extern void ClearList();

        /// <summary>
        /// Set shredding method
        /// </summary>
        /// <param name="algorithm">shredding algorithm</param>
        /// <param name="data">random data</param>
        /// <param name="finalData">Data for finalization</param>
        /// <param name="rewrite">rewrite if shredding fails X times</param>
        [DllImport(DllName)]
        public static extern void SetMethod(int algorithm, byte data, byte finalData, UInt16 rewrite);

        /// <summary>
        /// Start shredding the files in the shredding list. This function is blocking and should be started in its own thread.
        /// </summary>
        /// <param name="deleted">Callback that is called when a file is shredded (return false to abort)</param>
        /// <param name="progress">Callback that is called to update the progress "occasionally" (return false to abort)</param>
        /// <returns>Value indicating whether shredding succeeded</returns>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        public static extern bool StartShredder(            
            DeletedFileCallback deleted, 
            UpdateProgressCallback progress);

        /// <summary>
        /// Aborts the running shredding process
        /// </summary>
        /// <returns>Value indicating whether it was possible to abort the shredding progress (there isn't any operation running at the moment)</returns>
        [DllImport(DllName)]
        public static extern bool StopShredder();

        /// <summary>
        /// These always return true, so they never request an abort.
        /// </summary>
        public static UpdateProgressCallback UpdateProgressCallbackTest = delegate(int progress) {
            return true;
        };

        public static DeletedFileCallback DeletedFileCallbackTest = delegate(string fileName) {
            return true;
        };

    }
}
