/*
 * A bare wait form. Callers drive its public progressBar1 directly.
 */
using System.Windows.Forms;

namespace DravoLio
{
    public partial class frmProgress : Form
    {
        public frmProgress()
        {
            InitializeComponent();
        }
    }
}
