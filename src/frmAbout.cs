using System;
using System.Reflection;
using System.Windows.Forms;

namespace RandomString
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            // The name and version come from the assembly, so they follow the build
            AssemblyName oName = Assembly.GetExecutingAssembly().GetName();

            lblProduct.Text = oName.Name;
            lblVersion.Text = "Version " + oName.Version;
        }
    }
}
