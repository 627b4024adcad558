using System.Windows.Forms;

namespace DravoLio
{
    /// <summary>
    /// Asks whether the customer slip is printed; answers DialogResult.Yes or No.
    /// </summary>
    public partial class frmDialogueBox : Form
    {
        public frmDialogueBox()
        {
            InitializeComponent();
        }
    }
}
