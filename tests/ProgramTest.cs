using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AbLiteRegistration;
using AbSettingsKeeper;
using NUnit.Framework;

namespace FileWing.Tests
{
    /// <summary>
    /// Gives the run its own home, trash and two stand-in drives in a temporary folder.
    /// </summary>
    [SetUpFixture]
    public class TestEnvironment
    {
        public static string Root;

        [SetUp]
        public void Prepare()
        {
            Root = Path.Combine(Path.GetTempPath(), "filewing-tests-" + Environment.TickCount);
            Environment.SetEnvironmentVariable("HOME", Path.Combine(Root, "home"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "home/.config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "home/.local/share"));
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(Root, "home"));
            Environment.SetEnvironmentVariable("SHREDDER_DRIVES", Path.Combine(Root, "d1") + ":" + Path.Combine(Root, "d2"));
            Directory.CreateDirectory(Path.Combine(Root, "home/.config"));
        }

        [TearDown]
        public void Clean()
        {
            Directory.Delete(Root, true);
        }
    }

    /// <summary>
    /// Sets the program up as Program.Main does and opens the main window for each test.
    /// </summary>
    public abstract class ProgramTest
    {
        protected View view;

        [DllImport("libc")]
        private static extern uint getuid();

        public static string Drive1 { get { return Path.Combine(TestEnvironment.Root, "d1"); } }
        public static string Drive2 { get { return Path.Combine(TestEnvironment.Root, "d2"); } }

        [SetUp]
        public void OpenMainWindow()
        {
            foreach (string drive in new[] { Drive1, Drive2, Path.Combine(TestEnvironment.Root, "home/.local/share/Trash") })
            {
                if (Directory.Exists(drive))
                    Directory.Delete(drive, true);
                Directory.CreateDirectory(drive);
            }
            typeof(Model).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Model.settingsKeeper = new SettingsKeeper(AbSettingsKeeper.Managers.ManagerType.File, "FileWing");
            Model.settingsKeeper.SetEntry("WizardOnStartup", false);
            Model.Aft = new AbFlexTrans.AbFlexTrans();
            Model.Language = Model.Aft.GetStandardLanguage();
            Model.Instance.refreshDrives();
            Controller.registrationManager = new LiteRegistrationManager(Model.Language, Model.settingsKeeper, "FileWing");
            view = new View();
            view.Show();
            Application.DoEvents();
        }

        [TearDown]
        public void CloseMainWindow()
        {
            view.Close();
            view.Dispose();
        }

        /// <summary>
        /// Keeps the message loop going until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                if (DateTime.Now > end)
                    Assert.Fail("timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static void Click(object target, string button)
        {
            Get<Button>(target, button).PerformClick();
        }

        public static void Press(Form form, string wizardButton)
        {
            ((Button)form.Controls.Find(wizardButton, true)[0]).PerformClick();
        }

        /// <summary>
        /// Opens a modal dialog and, while it runs, does each step on the top-most open form in
        /// turn; a step returns false while it has to wait.
        /// </summary>
        public static void Modal(Action open, params Func<Form, bool>[] steps)
        {
            int next = 0;
            List<Exception> errors = new List<Exception>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
                {
                    if (next == steps.Length)
                        return;
                    Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                    try
                    {
                        if (steps[next](top))
                            next++;
                    }
                    catch (Exception e)
                    {
                        errors.Add(e);
                        next = steps.Length;
                        top.Close();
                    }
                };
            timer.Start();
            open();
            timer.Dispose();
            if (errors.Count > 0)
                throw errors[0];
            Assert.AreEqual(steps.Length, next, "steps done");
        }

        /// <summary>
        /// Step that closes the registration dialog the wizard shows before its last page.
        /// </summary>
        public static bool CloseRegistration(Form top)
        {
            if (top.Name != "LiteRegistrationDialog")
                return false;
            ((Button)top.Controls.Find("closeButton", true)[0]).PerformClick();
            return true;
        }

        /// <summary>
        /// Step that picks the files in the open-file dialog.
        /// </summary>
        public static Func<Form, bool> PickFiles(params string[] files)
        {
            return top =>
                {
                    if (top.Text != "Open")
                        return false;
                    foreach (ComboBox box in Find<ComboBox>(top))
                        if (box.DropDownStyle == ComboBoxStyle.DropDown)
                            box.Text = "\"" + String.Join("\" \"", files) + "\"";
                    foreach (Button button in Find<Button>(top))
                        if (button.Text == "Open")
                            button.PerformClick();
                    return true;
                };
        }

        /// <summary>
        /// Step that chooses the folder in the folder dialog the form below it opened through
        /// the named field.
        /// </summary>
        public static Func<Form, bool> PickFolder(string dialog, string folder)
        {
            return top =>
                {
                    if (top.Text != "Browse For Folder")
                        return false;
                    Get<FolderBrowserDialog>(Application.OpenForms[Application.OpenForms.Count - 2], dialog).SelectedPath = folder;
                    top.Close();
                    return true;
                };
        }

        /// <summary>
        /// Step that presses the message box's button.
        /// </summary>
        public static Func<Form, bool> Answer(string button)
        {
            return top =>
                {
                    if (!top.GetType().Name.Contains("MessageBox"))
                        return false;
                    Find<Button>(top).Find(b => b.Text == button).PerformClick();
                    return true;
                };
        }

        /// <summary>
        /// Runs the action from the message loop, so that a step may open a dialog.
        /// </summary>
        public static bool Post(Control control, Action action)
        {
            control.BeginInvoke((MethodInvoker)delegate { action(); });
            return true;
        }

        public static string TooltipText()
        {
            Form tooltip = (Form)typeof(DorleLix.DorleLixManager).GetProperty("WindowInstance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);
            if (tooltip == null || tooltip.IsDisposed)
                return null;
            return ((ToolTipControl)tooltip.Controls[0]).labelControl1.Text;
        }

        public static List<T> Find<T>(Control parent) where T : Control
        {
            List<T> found = new List<T>();
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    found.Add((T)child);
                found.AddRange(Find<T>(child));
            }
            return found;
        }

        /// <summary>
        /// Puts a file into the drive's own trash, as the stand-in scanner reads it; without data
        /// when content is null.
        /// </summary>
        public static void TrashOnDrive(string drive, string name, string content)
        {
            string trash = Path.Combine(drive, ".Trash-" + getuid());
            Trash(trash, name, Path.Combine(drive, name), content);
        }

        /// <summary>
        /// Puts a file from the drive into the home trash, the shell's recycle bin.
        /// </summary>
        public static void TrashInRecycleBin(string drive, string name, string content)
        {
            Trash(Path.Combine(TestEnvironment.Root, "home/.local/share/Trash"), name, Path.Combine(drive, name), content);
        }

        private static void Trash(string trash, string name, string original, string content)
        {
            Directory.CreateDirectory(Path.Combine(trash, "info"));
            Directory.CreateDirectory(Path.Combine(trash, "files"));
            File.WriteAllText(Path.Combine(trash, "info/" + name + ".trashinfo"), "[Trash Info]\nPath=" + original + "\nDeletionDate=2026-12-01T10:00:00\n");
            if (content != null)
                File.WriteAllText(Path.Combine(trash, "files/" + name), content);
        }

        /// <summary>
        /// The path in the Windows form in which the program lists it.
        /// </summary>
        public static string Listed(string path)
        {
            return path.Replace('/', '\\');
        }
    }
}
