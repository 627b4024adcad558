/*
 * Runs the text in txtQuery on the database named by GlobalVariables.connString when Execute is
 * clicked. Any result set is loaded into a DataTable bound to the grid, and lblResult shows a row
 * count; errors clear the label and appear in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Runs a query typed by the developer on the local database and shows its result.
    /// </summary>
    public partial class frmDevelooperQueryExecuter : Form
    {
        public frmDevelooperQueryExecuter()
        {
            InitializeComponent();
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                using (SqlCommand cmd = new SqlCommand(txtQuery.Text, con))
                {
                    con.Open();
                    DataTable dt = new DataTable();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                        // A statement with no result set leaves dt with zero columns, so the
                        // reader's affected-row count is shown instead; an UPDATE touching 4 rows
                        // gives "4 row(s) affected".
                        lblResult.Text = dt.Columns.Count > 0 ? dt.Rows.Count + " row(s)" : reader.RecordsAffected + " row(s) affected";
                    }
                    // For a non-query this binds the empty table, which clears the previous result
                    // from the grid.
                    gridResult.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
                // The grid is not reset here, so the last successful result stays visible after a
                // failure.
                lblResult.Text = "";
                MessageBox.Show(ex.Message);
            }
        }
    }
}
