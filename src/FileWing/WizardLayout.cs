/*
 * Lists the wizard layouts; None is the zero value, so it is the default.
 */
using System.Windows.Forms;


using AbCommons;
using AbSettingsKeeper;
using DorleLix;
using AbLiteRegistration;


namespace FileWing
{ 
    public enum WizardLayout
    {
        None,
        Recover,
        DeleteFiles,
        ShredFreeSpace,
        Format
    };   
}
