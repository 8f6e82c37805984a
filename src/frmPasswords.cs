/*
 * Shows a caller-supplied password as its first half, its second half and the whole, each in its
 * own box, when the form loads; strPassword must be set before the form is shown.
 */
using System;
using System.Windows.Forms;

namespace RandomString
{
    public partial class frmPasswords : Form
    {
        public frmPasswords()
        {
            InitializeComponent();
        }

        public string strPassword { get; set; }

        private void frmPasswords_Load(object sender, EventArgs e)
        {
            // Get the length of the password
            int _iLength = strPassword.Length;

            try
            {
                // Display the results using Substring
                txtHomePassword.Text = strPassword.Substring(0, _iLength / 2);

                // Integer division puts the odd extra character in the second half: a length of 7
                // gives three characters, then four.
                txtAwayPassword.Text = strPassword.Substring(_iLength / 2);

                txtFullPassword.Text = strPassword;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }
    }
}
