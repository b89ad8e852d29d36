/*
 * Wraps an Operation together with its progress callback and tracks whether it is running.
 * executeOperation hands the callback to the operation and then starts it. If the start fails, it
 * builds an error text from a drive check and the last Win32 error code, shows it in the view's
 * tooltip on the UI thread, presses stop and clears Working. AbortAction stops the operation and
 * clears Working.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FileWing
{
    internal class ProActionConfiguration
    {
        internal ShredderVolumeAPI.UpdateProgressCallback Callback { get; set; }
        internal bool Working { get; set; }
        private Operation operation;
        internal bool Empty { get; set; }

        public Operation Operation
        {
            get { return operation; }
        }

        public ProActionConfiguration()
        {
            // Empty marks an instance with no Operation. executeOperation and AbortAction both use
            // Operation, so they need an instance built with one.
            Empty = true;
            Working = false;
        }

        public ProActionConfiguration(Operation op)
        {
            Empty = false;
            operation = op;
        }

        public ProActionConfiguration(Operation op, ShredderVolumeAPI.UpdateProgressCallback callBackmethod)
        {
            Empty = false;
            Callback = callBackmethod;
            operation = op;
        }

        public void executeOperation()
        {
            Working = true;
            // The callback has to be set before the start. ShredFreeSpaceOperation, for example,
            // passes its stored callback into StartShredder.
            Operation.SetCallBackMethod(Callback);
            if (!Operation.executeOperation())
            {
                Model.log("Wont work");
                var label = new LabelControl();
                Controller.checkForProblems(Operation.getDrive(), label);
                StringBuilder sb = new StringBuilder(label.Text);
                // A report that the drive is fine would not explain the failure, so that text is
                // replaced by the message about being unable to lock the drive.
                if (label.Text == Model.Language.GetEntry("driveOkayForCleaning"))
                {
                    sb = new StringBuilder(Model.Language.GetEntry("unknownProblemCantLockDrive"));
                }
                sb.AppendLine();
                sb.AppendLine(String.Format("Errorcode {0}: " +
                              Model.Language.GetEntry("DidntRestartProgrammAfterInstall"), Marshal.GetLastWin32Error()));

                // When called from a worker thread, the view updates are marshalled onto the UI
                // thread. That path calls pressStopButtonError, while the direct path calls
                // pressStopButton(true).
                if(View.Instance.InvokeRequired)
                {
                    var mi = new Constants.updateTextDelegate(View.Instance.tooltip);
                    View.Instance.Invoke(mi, new object[] {sb.ToString()});
                    View.Instance.Invoke(new Constants.simpleDelegate(View.Instance.pressStopButtonError));
                }
                else
                {
                    View.Instance.tooltip(sb.ToString());
                    View.Instance.pressStopButton(true);
                }
                Working = false;
                return;
            }
            // On success Working stays true. Only AbortAction or a failed start sets it back to
            // false.
            Model.log("Seems to work");
        }

        public void AbortAction()
        {
            Operation.AbortOperation();
            Working = false;
        }
    }
}
