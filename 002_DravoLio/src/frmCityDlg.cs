/*
 * This is a city picker dialog that shows a DataTable's default view in a read-only,
 * single-row-select grid. Keys typed into the grid build a search string that filters the view by
 * prefix across five columns and is echoed in the title. Enter copies the selected row's city,
 * state, short zip and city code into the owning FrmIntl, as shipper or receiver fields depending
 * on IsShipper. Escape closes without choosing. The owner must be a FrmIntl for Enter to work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DravoLio
{
    public partial class frmCityDlg : Form
    {
        /// <summary>
        /// This holds the search text built from keystrokes; an empty value means no filter.
        /// </summary>
        private string querySTring = "";
        /// <summary>
        /// This is the caption captured at Load, so the search suffix can be added to it or removed
        /// without repeating.
        /// </summary>
        private string formName = "";
        private bool IsShipper = false;
        /// <summary>
        /// The constructors replace this with dt.DefaultView, which is the table's own view object,
        /// so filters set here remain on the caller's table.
        /// </summary>
        private System.Data.DataView dv = new System.Data.DataView();
        private List<Tuple<Control, List<string>, List<string>>> _controls;

        /// <summary>
        /// AutoGenerateColumns is false, so only the designer columns appear, bound through their
        /// DataPropertyName values.
        /// </summary>
        public frmCityDlg(System.Data.DataTable dt, bool isShipper)
        {
            InitializeComponent();
            IsShipper = isShipper;
            gridCity.AutoGenerateColumns = false;
            this.dv = dt.DefaultView;
            gridCity.DataSource = this.dv;
        }

        public frmCityDlg(List<Tuple<Control, List<string>, List<string>>> _controls, 
            System.Data.DataTable dt, bool isShipper)
        {
            InitializeComponent();
            this._controls = _controls;
            IsShipper = isShipper;
            gridCity.AutoGenerateColumns = false;
            this.dv = dt.DefaultView;
            gridCity.DataSource = this.dv;
        }

        private void frimCityDlg_Load(object sender, EventArgs e)
        {
            formName = this.Text;
        }

        /// <summary>
        /// KeyDown calls this before it updates querySTring, so the title lags one key. For
        /// character keys, KeyPress calls it again afterwards so the title catches up.
        /// </summary>
        private void ChangeFormText()
        {
            if (!string.IsNullOrEmpty(querySTring))
            {
                this.Text = string.Format("{0} , Searching=\"{1}\"", formName, querySTring);
            }
            else
            {
                this.Text = formName;
            }
        }

        /// <summary>
        /// Escape is handled here before the grid sees it. Closing a modal dialog this way leaves
        /// DialogResult as Cancel rather than OK.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void gridCity_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void gridCity_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ChangeFormText();
                if (e.KeyCode == Keys.Enter)
                {
                    var frm = (FrmIntl)this.Owner;
                    // Suppressing the key stops the grid's default Enter move to the next row and
                    // prevents the KeyPress event.
                    e.SuppressKeyPress = true;
                    if (!IsShipper)
                    {
                        // If the filter leaves no rows, SelectedRows[0] throws
                        // ArgumentOutOfRangeException, which the ArgumentException handler below
                        // reports.
                        frm.ReceiverCity = gridCity.SelectedRows[0].Cells["city_name"].Value.ToString();
                        frm.ReceiverState = gridCity.SelectedRows[0].Cells["Stat"].Value.ToString();
                        frm.ReceiverCityZipCode = gridCity.SelectedRows[0].Cells["Short_zip"].Value.ToString();
                        frm.ReceiverCityCode = gridCity.SelectedRows[0].Cells["city_code"].Value.ToString();
                    }
                    else
                    {
                        frm.ShipperCity = gridCity.SelectedRows[0].Cells["city_name"].Value.ToString();
                        frm.ShipperState = gridCity.SelectedRows[0].Cells["Stat"].Value.ToString();
                        frm.ShipperCityZipCode = gridCity.SelectedRows[0].Cells["Short_zip"].Value.ToString();
                        frm.ShipperCityCode = gridCity.SelectedRows[0].Cells["city_code"].Value.ToString();
                    }

                    // OK lets the caller tell a chosen city apart from an Escape close.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();

                }
                else
                {
                    // Backspace removes the last character and does nothing when the search is
                    // already empty.
                    if (e.KeyCode == Keys.Back)
                    {
                        if (!string.IsNullOrEmpty(querySTring.Trim()))
                        {
                            querySTring = querySTring.Remove(querySTring.Length - 1);
                        }
                    }
                    else if (Char.IsLetterOrDigit((char)e.KeyCode) || e.KeyCode == Keys.NumPad0)
                    {
                        // Casting Keys to char maps letters and top-row digits directly. Numpad
                        // keys instead map to non-digit characters, '`' for NumPad0 and letters
                        // for NumPad1 to NumPad9. NumPad0 therefore needs its own test above, and
                        // each numpad key is translated to its digit here.
                        if (e.KeyCode == Keys.NumPad0)
                        {
                            querySTring = querySTring + "0";
                        }
                        else if (e.KeyCode == Keys.NumPad1)
                        {
                            querySTring = querySTring + "1";
                        }
                        else if (e.KeyCode == Keys.NumPad2)
                        {
                            querySTring = querySTring + "2";
                        }
                        else if (e.KeyCode == Keys.NumPad3)
                        {
                            querySTring = querySTring + "3";
                        }
                        else if (e.KeyCode == Keys.NumPad4)
                        {
                            querySTring = querySTring + "4";
                        }
                        else if (e.KeyCode == Keys.NumPad5)
                        {
                            querySTring = querySTring + "5";
                        }
                        else if (e.KeyCode == Keys.NumPad6)
                        {
                            querySTring = querySTring + "6";
                        }
                        else if (e.KeyCode == Keys.NumPad7)
                        {
                            querySTring = querySTring + "7";
                        }
                        else if (e.KeyCode == Keys.NumPad8)
                        {
                            querySTring = querySTring + "8";
                        }
                        else if (e.KeyCode == Keys.NumPad9)
                        {
                            querySTring = querySTring + "9";
                        }
                        else
                        {
                            querySTring = querySTring + (char)e.KeyCode;
                        }
                    }

                    if (!string.IsNullOrEmpty(querySTring))
                    {
                        // Each column is matched with a trailing '*' wildcard. For example, "KA"
                        // keeps rows whose city name, state, zips or code start with KA.
                        dv.RowFilter = string.Format("city_name like '{0}*' or state like '{0}*' or short_zip like '{0}*' or zip_long like '{0}*' or city_code like '{0}*'", querySTring);
                        gridCity.DataSource = dv;
                    }
                    else
                    {
                        // An empty RowFilter removes filtering and shows every row again.
                        dv.RowFilter = "";
                        gridCity.DataSource = dv;
                    }
                }
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception)
            {
                // All other errors are reduced to a generic message, so a failed keystroke never
                // ends the dialog.
                MessageBox.Show("Unknown error");
            }
        }

        /// <summary>
        /// This runs after KeyDown has changed querySTring and refreshes the title; any error here
        /// is ignored.
        /// </summary>
        private void gridCity_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                ChangeFormText();
            }
            catch
            { }
        }

        private void frmCityDlg_KeyDown(object sender, KeyEventArgs e)
        {
        }


    }
}
