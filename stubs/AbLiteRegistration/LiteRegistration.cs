// Stand-in for AbLiteRegistration, the sign-in service: nobody is ever registered; the dialog
// asks for name and e-mail but refuses to submit.
using System.Drawing;
using System.Windows.Forms;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbLiteRegistration
{
    public class LiteRegistrationManager
    {
        public LiteRegistrationManager(LanguageInfo language, SettingsKeeper keeper, string productName)
        {
        }

        public bool IsRegistered()
        {
            return false;
        }
    }

    public static class LiteRegistrationDefaultGUI
    {
        public static void ShowRegistrationDialogIfNecessary(LanguageInfo language, SettingsKeeper keeper, string productName)
        {
            if (new LiteRegistrationManager(language, keeper, productName).IsRegistered())
            {
                return;
            }
            using (Form form = new Form())
            {
                form.Name = "LiteRegistrationDialog";
                form.Text = "Register " + productName;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ClientSize = new Size(320, 130);
                TextBox name = new TextBox { Location = new Point(90, 15), Width = 215 };
                TextBox email = new TextBox { Location = new Point(90, 45), Width = 215 };
                Button submit = new Button { Name = "submitButton", Text = "Submit", Location = new Point(140, 90) };
                Button close = new Button { Name = "closeButton", Text = "Close", Location = new Point(230, 90), DialogResult = DialogResult.Cancel };
                submit.Click += delegate
                {
                    MessageBox.Show(form, "Registration is not available in this build.", form.Text);
                };
                form.Controls.AddRange(new Control[]
                {
                    new Label { Text = "Name:", Location = new Point(10, 18), AutoSize = true }, name,
                    new Label { Text = "E-mail:", Location = new Point(10, 48), AutoSize = true }, email,
                    submit, close
                });
                form.CancelButton = close;
                form.ShowDialog();
            }
        }
    }
}
