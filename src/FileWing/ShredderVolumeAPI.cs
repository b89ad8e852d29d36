using System;
using System.Runtime.InteropServices;

namespace FileWing
{
    /// <summary>
    /// Class contain ShredderVolume API functions and types
    /// </summary>
    public static class ShredderVolumeAPI
    {
        #region Constants
        /// <summary>
        /// Shredder library name
        /// </summary>
        public const string ShredderVolumeDllName = "ShredderVolume.dll";
        #endregion

        #region Functions
        /// <summary>
        /// Pointer to method for processed callback notification
        /// </summary>
        /// <param name="llCurrentItem"></param>
        /// <param name="llTotalItems"></param>
        /// <param name="bCompleted"></param>
        /// <returns></returns>
        public delegate bool UpdateProgressCallback(long llCurrentItem, long llTotalItems, bool bCompleted);
        //=========================================================================================================

        [DllImport(ShredderVolumeDllName, EntryPoint = "GetDrivesList", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool GetDrivesList([MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, int dwLength, out int dwReturn);
        /// <summary>
        /// Get logical drives list
        /// </summary>
        /// <returns>List of drivers</returns>
        public static string[] GetDrivesList()
        {
            // The first call passes no buffer and zero length, so the library can report in dw how
            // many chars the list needs. A false result here returns null.
            char[] buffer = null;
            var dw = -1;
            if (!GetDrivesList(buffer, 0, out dw))
                return null;

            // The buffer is sized from the first call. The second call receives that same length
            // and overwrites dw with its own result.
            buffer = new char[dw];
            if (!GetDrivesList(buffer, dw, out dw))
                return null;

            // The whole buffer becomes one string, so drive names are separated, and possibly
            // followed, by null chars.
            var sBuffer = new string(buffer);

            // RemoveEmptyEntries drops the blanks left by repeated or trailing nulls: "C:\", NUL,
            // "D:\", NUL, NUL splits into just "C:\" and "D:\". A buffer holding only nulls gives
            // an empty array, not null.
            return sBuffer.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
        }
        //=========================================================================================================

        /// <summary>
        /// Method for make shred cicle
        /// </summary>
        /// <param name="iAlgorithm">Predefine methods or User</param>
        /// <param name="Data">byte for shredding all passes exclude Last</param>
        /// <param name="FinalData">byte for shredding last portion</param>
        /// <param name="Rewrite">Rewrite count</param>
        /// <returns></returns>
        [DllImport(ShredderVolumeDllName, EntryPoint = "MakeMethod", SetLastError = true)]
        public static extern Int64 MakeMethod([MarshalAs(UnmanagedType.I4)] ShredderAlgo iAlgorithm, byte Data, byte FinalData, ushort Rewrite);
        //=========================================================================================================

        /// <summary>
        /// Method for start Shredding freespace
        /// </summary>
        /// <param name="lpszVolumeName">Disk name</param>
        /// <param name="pProgressCallback">callback function pointer</param>
        ///  <param name="llMethod">Method or Custom method cicle</param>
        /// <returns></returns>
        [DllImport(ShredderVolumeDllName, EntryPoint = "StartShredderVolume", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool StartShredder([MarshalAs(UnmanagedType.LPWStr)] string lpszVolumeName, UpdateProgressCallback pProgressCallback, Int64 llMethod);
        //=========================================================================================================

        /// <summary>
        /// Method for stop  shredding disk
        /// </summary>
        /// <param name="lpszVolumeName"></param>
        /// <returns></returns>
        [DllImport(ShredderVolumeDllName, EntryPoint = "StopShredderVolume", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool StopShredder([MarshalAs(UnmanagedType.LPWStr)] string lpszVolumeName);
        //=========================================================================================================

        /// <summary>
        /// Method for start disk format
        /// </summary>
        /// <param name="lpszVolumeName">Disk name</param>
        /// <param name="ulFormatType">Fat formi, Fat32, NTFS</param>
        ///  <param name="pszLabel">Disk label</param>
        ///  <param name="ulClusterSize">Cluster size</param>
        /// <param name="pProgressCallback">callback function pointer</param>
        ///  <param name="llMethod">Method or Custom method cicle</param>
        /// <returns></returns>
        [DllImport(ShredderVolumeDllName, EntryPoint = "StartShredderFormat", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool StartShredderFormat([MarshalAs(UnmanagedType.LPWStr)] string lpszVolumeName, [MarshalAs(UnmanagedType.I4)] FormatType ulFormatType, [MarshalAs(UnmanagedType.LPWStr)] string pszLabel, [MarshalAs(UnmanagedType.I4)] ClusterSize ulClusterSize, UpdateProgressCallback pProgressCallback, Int64 llMethod);
        //=========================================================================================================

        /// <summary>
        /// Method for stop format running
        /// </summary>
        /// <param name="lpszVolumeName"></param>
        /// <returns></returns>
        [DllImport(ShredderVolumeDllName, EntryPoint = "StopShredderFormat", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool StopShredderFormat([MarshalAs(UnmanagedType.LPWStr)] string lpszVolumeName);

        /// <summary>
        /// Method for Shredder driver install, need restart Operation system
        /// </summary>
        /// <param name="lpszDriverPath"></param>
        /// <param name="pNeedReboot"></param>
        /// <returns>boolean: install result</returns>
        [DllImport(ShredderVolumeDllName, EntryPoint = "InstallShredderDriver", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool InstallShredderDriver([MarshalAs(UnmanagedType.LPWStr)] string lpszDriverPath, [MarshalAs(UnmanagedType.Bool)] out bool pNeedReboot);
        //=========================================================================================================

        /// <summary>
        /// Method for Shredder driver removing
        /// </summary>
        /// <param name="lpszDriverPath"></param>
        /// <param name="pNeedReboot"></param>
        /// <returns>boolean: remove result</returns>
        [DllImport(ShredderVolumeDllName, EntryPoint = "RemoveShredderDriver", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool RemoveShredderDriver([MarshalAs(UnmanagedType.LPWStr)] string lpszDriverPath, [MarshalAs(UnmanagedType.Bool)] out bool pNeedReboot);
        //=========================================================================================================

        /// <summary>
        /// Method for Shredder driver  present on system
        /// </summary>
        /// <returns>boolean: driver installed</returns>
        [DllImport(ShredderVolumeDllName, EntryPoint = "IsShredderDriverInstalled", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool IsShredderDriverInstalled();

        #endregion

        #region Types
        /// <summary>
        /// Predefine shradders algorithm
        /// </summary>
        public enum ShredderAlgo
        {
            /// <summary>
            /// MakeMethod receives this as a 4-byte integer. Later members count on from 1, so
            /// Gutman is 7 and User is 8. Inserting or reordering members changes the number the
            /// library receives.
            /// </summary>
            Fast = 1,
            GOST,
            DOD_E,
            Sneider,
            VSITR,
            DOD_ECE,
            Gutman,
            User
        };
        //=========================================================================================================

        /// <summary>
        /// Format disk types   
        /// </summary>
        public enum FormatType
        {
            /// <summary>
            /// StartShredderFormat receives this as a 4-byte integer: Ntfs 1, Fat16 2, Fat32 3.
            /// Keep the explicit start and the member order.
            /// </summary>
            Ntfs = 1,
            Fat16,
            Fat32
        };
        //=========================================================================================================

        /// <summary>
        /// Cluster Size      
        /// </summary>
        public enum ClusterSize
        {
            /// <summary>
            /// StartShredderFormat receives these values unchanged as 4-byte integers. Each is a
            /// byte count, so Size_64K is 65536, except Size_Default, which is 0.
            /// </summary>
            Size_Default = 0,
            Size_512b = 512,
            Size_1K = 1024,
            Size_2K = 2 * 1024,
            Size_4K = 4 * 1024,
            Size_8K = 8 * 1024,
            Size_16K = 16 * 1024,
            Size_32K = 32 * 1024,
            Size_64K = 64 * 1024,
            Size_128K = 128 * 1024,
            Size_256K = 256 * 1024
        }
        #endregion
    };
}
