/*
 * Shows a form that only builds its designer-defined controls.
 */
using System.Windows.Forms;

namespace DravoLio
{
    public partial class frmCNsEndedDialogueBox : Form
    {
        public frmCNsEndedDialogueBox()
        {
            InitializeComponent();
        }
    }
}
