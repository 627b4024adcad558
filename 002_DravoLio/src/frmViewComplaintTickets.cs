/*
 * Lists the complaint tickets between two picked dates in a single-select grid and writes every
 * column of the selected ticket into the read-only box below.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// View tickets: the complaint tickets raised here between two dates; the selected one is shown
    /// in full below the list.
    /// </summary>
    public partial class frmViewComplaintTickets : Form
    {
        public frmViewComplaintTickets()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (!ReportGrid.DatesValid(dtFrom, dtTo)) return;
            try
            {
                // Cleared first so the box never shows a ticket from the previous list, even when
                // the fetch fails or returns nothing.
                txtDetail.Text = "";
                DataTable dt = new ComplaintTicketsHelper().GetTickets(new ComplaintTicketsStatus { dateFrom = ReportGrid.Day(dtFrom), dateTo = ReportGrid.Day(dtTo) });
                lblTotal.Text = ReportGrid.Show(dgvTickets, dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvTickets_SelectionChanged(object sender, EventArgs e)
        {
            // With no bound row the text stays as it is; otherwise each column gives one line,
            // e.g. columns Id and Status give "Id: 7" then "Status: Open".
            if (dgvTickets.CurrentRow?.DataBoundItem is DataRowView row)
                txtDetail.Text = string.Join(Environment.NewLine, row.Row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + ": " + row[c.ColumnName]));
        }
    }
}
