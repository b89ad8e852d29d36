/*
 * Contract for an operation that can be run, aborted, given a ShredderVolumeAPI progress callback,
 * and asked for its drive.
 */
using System.Security.Cryptography;

namespace FileWing
{
    /// <summary>
    ///  Interface for main opetarions
    /// </summary>
    interface Operation
    {
        bool  executeOperation();
        void AbortOperation();
        void  SetCallBackMethod(ShredderVolumeAPI.UpdateProgressCallback Callback);
        string getDrive();
    }
}
