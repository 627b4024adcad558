using System;
using System.Windows.Forms;

namespace DravoLio
{
    /// <summary>
    /// A message with OK and Cancel; callers hide or rename the buttons they do not need.
    /// </summary>
    public partial class FrmConfirmationMessage : Form
    {
        public FrmConfirmationMessage(string message, int type, Form parent)
        {
            InitializeComponent();
            lblMessage.Text = message;
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
