/*
 * Shows an about box whose version line joins this assembly's version with the runtime version; OK
 * closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DravoLio
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version + "   (Framework v" + Environment.Version + ")";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
