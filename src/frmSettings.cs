/*
 * Fills the dialog from the stored user settings when it opens and writes both values back, saving
 * them, only when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace RandomString
{
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            txtAllowedCharacters.Text = Properties.Settings.Default.AllowedCharacters;
            // Setting a Value outside the control's 1 to 256 range throws
            // ArgumentOutOfRangeException, so the stored length must lie within it.
            nudPasswordLength.Value = Properties.Settings.Default.PasswordLength;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cancel closes without coming here, so only OK stores the values
            Properties.Settings.Default.AllowedCharacters = txtAllowedCharacters.Text;
            Properties.Settings.Default.PasswordLength = (int)nudPasswordLength.Value;
            Properties.Settings.Default.Save();
        }
    }
}
