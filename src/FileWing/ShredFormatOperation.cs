/*
 * Runs a combined shred-and-format of one drive through ShredderVolumeAPI and lets the UI stop it.
 * The constructor stores the drive, label, format settings and a method value built from the
 * algorithm. The progress callback must be assigned before executeOperation, which starts the
 * work. AbortOperation stops the drive, then resets state on the UI thread.
 */
using System;
using System.Windows.Forms;

namespace FileWing {
    class ShredFormatOperation : Operation {
        private string drive;
        private string newName;
        private ShredderVolumeAPI.ShredderAlgo algorithm;
        /// <summary>
        /// Built by MakeMethod from the algorithm alone, with its other three arguments zero.
        /// </summary>
        private long llMethod;
        private ShredderVolumeAPI.FormatType formatType;
        private ShredderVolumeAPI.ClusterSize clusterSize;
        /// <summary>
        /// Cleared only inside the delegate that AbortOperation queues, so abort requests are
        /// ignored while this is false.
        /// </summary>
        private bool running = false;

        internal ShredderVolumeAPI.UpdateProgressCallback callbackMethod { get; set; }

        public ShredFormatOperation(string driveletter, string newdrivelabel, ShredderVolumeAPI.ShredderAlgo algo, ShredderVolumeAPI.ClusterSize cs, ShredderVolumeAPI.FormatType ft) {
            this.drive = driveletter;
            this.newName = newdrivelabel;
            this.algorithm = algo;
            this.formatType = ft;
            this.clusterSize = cs;
            this.llMethod = ShredderVolumeAPI.MakeMethod(algo, 0, 0, 0);
        }

        public bool executeOperation() {
            running = true;
            // The callback is read here, so progress reaches only a callback assigned before this
            // call.
            return ShredderVolumeAPI.StartShredderFormat(drive, formatType, newName, clusterSize, callbackMethod, llMethod);
        }

        public void AbortOperation() {
            if (running) {
                try {
                    ShredderVolumeAPI.StopShredderFormat(drive);
                    // BeginInvoke only queues the log entry, flag reset and controller abort on
                    // the UI thread and returns at once.
                    View.Instance.BeginInvoke((MethodInvoker)(delegate() {
                        Model.log("Aborting...");
                        running = false;
                        Controller.AbortShredding();
                    }));
                } catch (System.InvalidOperationException e) {
                    Model.log("InvalidOperationException soaked: " + e.Message);
                } catch (System.NullReferenceException e) {
                    Model.log("NullException soaked: " + e.Message);
                }
            }
        }

        public void SetCallBackMethod(ShredderVolumeAPI.UpdateProgressCallback Callback) {
            this.callbackMethod = Callback;
        }

        public string getDrive() {
            return drive;
        }
    }
}
