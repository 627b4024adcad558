/*
 * Asks for administrator credentials before clearing pending books. It loads every user through
 * UserHelper and looks for an active user of type AdminUserType whose name and password match the
 * input. After a match and a Yes confirmation, it deletes all pending books through BookingHelper
 * and closes. Any exception is shown, and the form stays open for another try.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Asks for an administrator's credentials (users table) before the pending books are cleared.
    /// </summary>
    public partial class frmAdminVerification : Form
    {
        private const int AdminUserType = 1;

        public frmAdminVerification()
        {
            InitializeComponent();
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                MessageBox.Show("Please enter admin user name and password.");
                return;
            }
            try
            {
                // The name is trimmed and compared case-insensitively; the password is compared
                // exactly and is not trimmed, so a trailing space makes it fail.
                bool isAdmin = new UserHelper().getUsers().Any(u => !u.Inactive && u.User_Type == AdminUserType
                    && string.Equals(u.User_Name, txtUserName.Text.Trim(), StringComparison.OrdinalIgnoreCase) && u.User_Password == txtPassword.Text);
                if (!isAdmin)
                {
                    MessageBox.Show("Invalid admin credentials.");
                    return;
                }
                if (MessageBox.Show("All pending books will be deleted. Continue?", "Clear Books", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                new BookingHelper().DeleteAllPendingBooks();
                MessageBox.Show("Pending books cleared successfully");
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
