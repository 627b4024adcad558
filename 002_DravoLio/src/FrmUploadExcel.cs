/*
 * Loads a city list from a comma-separated file named intlcities.csv, shows it in the grid and
 * inserts every row into the country table. The single button handler does each step in turn: it
 * picks the file and checks the header against nine fixed column names. It then copies each data
 * line into a DataTable bound to dataGridView1, opens a SQL connection and runs one parameterised
 * INSERT per row. Errors raised inside the try are shown in message boxes together with the last
 * SQL text that was built.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Data.SqlClient;
using eDAL;
using System.Data.Common;

namespace DravoLio
{
    public partial class FrmUploadExcel : System.Windows.Forms.Form
    {
        public FrmUploadExcel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the UI thread, so the form does not respond while the file is read and the rows
        /// are inserted.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Created before the dialog opens but only opened once every line has been parsed, so
            // a file that fails parsing never reaches the database.
            SqlConnection sqlConnect = new SqlConnection(eDAL.GlobalVariables.connString);
            SqlCommand cmd;
            // Declared outside the try so the catch can show the SQL text last built; it stays
            // empty when the failure happens before the insert loop.
            string insertQuery = "";

            openFileDialog1.Filter = "csv files(*.csv)|*.csv|All files(*.*)|*.*";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var filePath = openFileDialog1.FileName;

                // Only the file name is compared, exactly and case-sensitively, so intlcities.csv
                // from any folder is accepted while IntlCities.csv is refused.
                if (openFileDialog1.SafeFileName.Equals("intlcities.csv"))
                    try
                    {
                        bool isColumnValid = true;
                        string[] x = File.ReadAllLines(filePath);
                        // The first line is the header; fields are split on every comma, with no
                        // handling of quotes.
                        string[] fileColumns = x[0].Split(',');
                        string[] cols = { "country_code", "country_name", "state_code",
                                          "state","city_name","city_code","short_zip","zip_long","osa_type"};

                        // cnt is the number of header fields and is reused as the number of fields
                        // copied from every data line, so each line must have at least that many.
                        int cnt = fileColumns.GetLength(0);
                        DataTable dt = new DataTable();
                        for (int i = 0; i < cnt; i++)
                        {
                            // Header names are lowercased before the positional check, so
                            // Country_Code in the first field passes, but the right names in a
                            // different order fail.
                            if (fileColumns[i].ToLower().Equals(cols[i]))
                                dt.Columns.Add(fileColumns[i].ToLower(), typeof(string));
                            else
                            {
                                isColumnValid = false;
                                // Shown once for every mismatching column while the loop keeps
                                // going, so a header with three wrong names shows three boxes.
                                System.Windows.Forms.MessageBox.Show("Invalid columns found in file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        if (isColumnValid)
                        {
                            // Starts at 1 to skip the header. Every line becomes a row before
                            // anything is inserted, so a short line throws here and nothing is
                            // written.
                            for (int i = 1; i < x.GetLength(0); i++)
                            {
                                string[] y = x[i].Split(',');
                                DataRow dr = dt.NewRow();
                                int j;
                                for (j = 0; j < cnt; j++)
                                    dr[j] = y[j];
                                dt.Rows.Add(dr);

                            }
                            // Binding the grid first lets the user see the parsed data even if the
                            // inserts later fail.
                            dataGridView1.DataSource = dt;

                            sqlConnect.Open();
                            insertQuery = "";
                            // Set while the insert loop blocks the UI thread, so it may not be
                            // repainted before Upload Completed replaces it.
                            labelCount.Text = "Uploading Data....";
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                  if (dr != null)
                                  {
                                      // Each row is inserted with its own command and no
                                      // surrounding transaction, so a failure part way leaves the
                                      // earlier rows in the table.
                                      insertQuery = "INSERT INTO [country]([country_code],[country_name],[state_code],[state],[city_name],[city_code],[short_zip],[zip_long],[osa_type]) " +
                                      "values(@country_code,@country_name,@state_code,@state,@city_name,@city_code,@short_zip,@zip_long,@osa_type);";
                                        cmd = new SqlCommand(insertQuery, sqlConnect);
                                        // Values are read by position, which lines up with the
                                        // column names only because the header check fixed their
                                        // order.
                                        cmd.Parameters.AddWithValue("@country_code", dr[0].ToString());
                                        cmd.Parameters.AddWithValue("@country_name", dr[1].ToString());
                                        cmd.Parameters.AddWithValue("@state_code", dr[2].ToString());
                                        cmd.Parameters.AddWithValue("@state", dr[3].ToString());
                                        // Only city_name and city_code are trimmed; the other
                                        // fields are stored exactly as split from the line.
                                        cmd.Parameters.AddWithValue("@city_name", dr[4].ToString().Trim());
                                        cmd.Parameters.AddWithValue("@city_code", dr[5].ToString().Trim());
                                        cmd.Parameters.AddWithValue("@short_zip", dr[6].ToString());
                                        cmd.Parameters.AddWithValue("@zip_long", dr[7].ToString());
                                        cmd.Parameters.AddWithValue("@osa_type", dr[8].ToString());
                                        cmd.ExecuteNonQuery();

                                  }
                            }
                            sqlConnect.Close();

                            labelCount.Text = "Upload Completed";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Two boxes follow: the SQL text, then the full exception with its stack
                        // trace.
                        System.Windows.Forms.MessageBox.Show("Error in: " + insertQuery);
                        System.Windows.Forms.MessageBox.Show("Error in: " + ex.ToString());

                    }
                else
                    System.Windows.Forms.MessageBox.Show("Select intlcities.csv file only", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
