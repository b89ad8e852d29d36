/*
 * Shreds the free space of one drive through ShredderVolumeAPI. The constructor turns the
 * algorithm into a method value once. executeOperation starts the shredder with the drive, the
 * callback and that value. AbortOperation acts only after a start was attempted: it stops the
 * shredder and then queues the UI-side abort on the view's thread.
 */
using System.Windows.Forms;

namespace FileWing
{
    class ShredFreeSpaceOperation : Operation
    {
        private string drive;
        internal ShredderVolumeAPI.UpdateProgressCallback callbackMethod { get; set; }
        private ShredderVolumeAPI.ShredderAlgo algorithm;
        private long llMethod;
        private bool running;
        public ShredFreeSpaceOperation(string driveletter, ShredderVolumeAPI.ShredderAlgo algo)
        {
            drive = driveletter;
            algorithm = algo;
            // Only the algorithm varies here; the other three MakeMethod arguments are fixed at
            // zero.
            llMethod = ShredderVolumeAPI.MakeMethod(algo, 0, 0, 0);
        }

        public bool executeOperation()
        {
            // running is set before the start call, so it is true even when StartShredder returns
            // false, and a later abort will still call StopShredder.
            running = true;
            return ShredderVolumeAPI.StartShredder(drive, callbackMethod, llMethod);
        }

        public void AbortOperation()
        {
            if(running)
                try{
                    ShredderVolumeAPI.StopShredder(drive);
                    MethodInvoker mi;
                    mi = () =>
                             {
                                 Model.log("Aborting...");
                                 // running is cleared inside the queued delegate, so it stays true
                                 // until the UI thread runs it.
                                 running = false;
                                 Controller.AbortShredding();
                             };
                    // BeginInvoke queues the UI-side abort without waiting.
                    View.Instance.BeginInvoke(mi);
                }
                catch (System.InvalidOperationException e)
                {
                    Model.log("InvalidOperationException soaked: " + e.Message);
                    return;
                }
                catch (System.NullReferenceException e)
                {
                    Model.log("NullException soaked: " + e.Message);
                    return;
                }
        }

        public void SetCallBackMethod(ShredderVolumeAPI.UpdateProgressCallback Callback)
        {
            callbackMethod = Callback;
        }

        public string getDrive()
        {
            return drive;
        }
    }
}
