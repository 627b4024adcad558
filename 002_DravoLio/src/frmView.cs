using System.Windows.Forms;

namespace DravoLio
{
    /// <summary>Report preview: the caller sets CrystalReportViewer1.ReportSource and shows the form.</summary>
    public partial class frmView : Form
    {
        public frmView()
        {
            InitializeComponent();
        }
    }
}
