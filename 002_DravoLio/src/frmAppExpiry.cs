/*
 * Shows the expiry notice; closing it in any way, the Close button included, ends the whole
 * process with exit code 0.
 */
using System;
using System.Windows.Forms;

namespace DravoLio
{
    public partial class frmAppExpiry : Form
    {
        public frmAppExpiry()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAppExpiry_FormClosed(object sender, FormClosedEventArgs e)
        {
            Environment.Exit(0);
        }
    }
}
