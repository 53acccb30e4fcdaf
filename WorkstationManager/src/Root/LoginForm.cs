/*
 * Asks for a password for one folder and checks it through RootLogicLayer.CheckPassword. A match
 * closes the dialog with DialogResult.Yes; otherwise a message box shows and the dialog stays open
 * for another try.
 */
using System;
using System.Windows.Forms;
using WorkstationManager.Properties;

namespace WorkstationManager.Root
{
    /// <summary>
    /// Closes with DialogResult.Yes only when the password equals the one in the folder's
    /// database.
    /// </summary>
    public partial class LoginForm : Form
    {
        private readonly RootLogicLayer _rootLogicLayer;
        private readonly string _path;

        public LoginForm(
            RootLogicLayer root_logic_layer,
            string path)
        {
            InitializeComponent();
            _rootLogicLayer = root_logic_layer;
            _path = path;
        }

        private void ok_Click(
            object sender,
            EventArgs e)
        {
            string error_message;
            if (_rootLogicLayer.CheckPassword(_path, password.Text, out error_message))
            {
                DialogResult = DialogResult.Yes;
                return;
            }

            // An empty message means the read raised no error and the password simply differed, so
            // the generic wrong-password text is shown instead.
            MessageBox.Show(string.IsNullOrEmpty(error_message) ? Resources.WrongPassword : error_message);
        }
    }
}
