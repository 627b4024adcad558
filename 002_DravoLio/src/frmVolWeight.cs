/*
 * Shows a shipment's pieces in a grid bound to a private DataTable; OK rebuilds the caller's list
 * from that table, while Cancel or view-only mode leave the list untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Pieces of a shipment with their dimensions (cm) and actual weight; OK writes them back into
    /// the caller's list. With viewOnly the pieces are only shown.
    /// </summary>
    public partial class frmVolWeight : Form
    {
        private readonly List<VolumetricWeight> pieces;
        private readonly DataTable table = new DataTable();

        public frmVolWeight(List<VolumetricWeight> pieces, bool viewOnly, string source)
        {
            InitializeComponent();
            // The caller's list object itself is kept, not a copy, so the refill done by OK is
            // what the caller sees afterwards.
            this.pieces = pieces;
            this.Text = "Pieces (" + source + ")";
            dgPieces.ReadOnly = viewOnly;
            dgPieces.AllowUserToAddRows = !viewOnly;
        }

        private void frmVolWeight_Load(object sender, EventArgs e)
        {
            // Column order matters: OK reads the cells back by index 0 to 3 in this order.
            foreach (string c in new[] { "Length", "Width", "Height", "Actual Weight" })
                table.Columns.Add(c, typeof(double));
            foreach (VolumetricWeight p in pieces)
                table.Rows.Add(p.Length, p.Width, p.Height, p.ActWeight);
            dgPieces.DataSource = table;
            lblTotal.Text = "Total volumetric weight: " + pieces.Sum(p => p.VolWeight).ToString("N2");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!dgPieces.ReadOnly)
            {
                // Commits a cell that is still being edited, so its value is in the table before
                // the rows are read.
                dgPieces.EndEdit();
                pieces.Clear();
                foreach (DataRow r in table.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    // An empty cell counts as 0, so a row with only length and width typed gives
                    // height 0 and actual weight 0.
                    double d(int i) => r.IsNull(i) ? 0 : (double)r[i];
                    pieces.Add(new VolumetricWeight(d(0), d(1), d(2)) { ActWeight = d(3) });
                }
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
