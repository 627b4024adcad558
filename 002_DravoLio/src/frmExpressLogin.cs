/*
 * Checks the typed user name and password through Login.getLogin and, on a match, copies the first
 * row's user, express and zone columns into comFunction's static session fields. Other forms read
 * those fields later. The form closes only after a successful login; failures leave it open with a
 * message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Logs a user in against the local users table and fills comFunction's session fields.
    /// </summary>
    public partial class frmExpressLogin : Form
    {
        public frmExpressLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The user name is trimmed but the password is not, so a password of spaces passes
            // this check.
            if (txtUserName.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                MessageBox.Show("Please enter user name and password.");
                return;
            }
            try
            {
                DataTable dt = new Login().getLogin(txtUserName.Text.Trim(), txtPassword.Text);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Invalid user name or password.");
                    txtPassword.Clear();
                    txtPassword.Focus();
                    return;
                }
                DataRow r = dt.Rows[0];
                comFunction.U_Id = r["user_id"].ToString();
                // The name is taken from the text typed, not from the returned row.
                comFunction.U_Name = txtUserName.Text.Trim();
                // A null employee number or express type becomes 0.
                comFunction.user_employee_no = r["user_employee_no"] == DBNull.Value ? 0 : Convert.ToInt32(r["user_employee_no"]);
                comFunction.ExpressName = r["Express_Name"].ToString();
                comFunction.Express_Type_Id = r["Express_Type_Id"] == DBNull.Value ? 0 : Convert.ToInt32(r["Express_Type_Id"]);
                comFunction.zone_id = r["zone"].ToString();
                comFunction.lzone_id = r["lzone_id"].ToString();
                // An empty color_zone leaves comFunction.zone at its earlier value.
                if (r["color_zone"].ToString().Length > 0)
                    comFunction.zone = r["color_zone"].ToString();
                // Fields are assigned in order, so an exception here leaves the earlier session
                // fields set and the form open.
                comFunction.Express_Id = Convert.ToInt32(r["express_id"]);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
