/*
 * Drives frmMain's admin features by reflection on its members. One test sends the
 * Ctrl+Shift+Alt+L key combination straight to ProcessCmdKey and runs a query in the form it
 * opens. The other starts Clear Books and answers the admin check with wrong credentials. Both
 * tests use the shared database collection fixture.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DravoLio.Tests
{
    /// <summary>Clear books behind an admin's credentials; Ctrl+Shift+Alt+L opens the query executer.</summary>
    [Collection("db")]
    public class AdminTests
    {
        /// <summary>
        /// The reflection lookups find instance members whether they are private or public, so form
        /// fields and event handlers can be reached directly.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);

        [Fact]
        public void Ctrl_Shift_Alt_L_opens_the_query_executer_and_it_runs_a_query_on_the_local_database()
        {
            var main = SyncTests.Main();
            var args = new object[] { new Message(), Keys.Control | Keys.Shift | Keys.Alt | Keys.L };
            // A true result from ProcessCmdKey means the form handled the key. Single throws
            // unless exactly one query form is open after the call.
            Assert.True((bool)typeof(frmMain).GetMethod("ProcessCmdKey", All).Invoke(main, args));
            var q = Application.OpenForms.OfType<frmDevelooperQueryExecuter>().Single();
            F<TextBox>(q, "txtQuery").Text = "select 7 as n";
            F<Button>(q, "btnExecute").PerformClick();
            Assert.Equal("1 row(s)", F<Label>(q, "lblResult").Text);
            Assert.Equal("7", F<DataGridView>(q, "gridResult").Rows[0].Cells[0].Value.ToString());
            q.Dispose(); main.Dispose();
        }

        [Fact]
        public void Clear_books_refuses_credentials_that_are_not_an_admins()
        {
            var main = SyncTests.Main();
            var driver = new Timer { Interval = 200 };
            // This Windows Forms timer ticks on the UI thread while the modal verification dialog
            // pumps messages. That lets it fill in the dialog the menu handler is waiting on.
            driver.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<frmAdminVerification>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                driver.Stop();
                F<TextBox>(f, "txtUserName").Text = "nobody";
                F<TextBox>(f, "txtPassword").Text = "wrong";
                F<Button>(f, "btnVerify").PerformClick();
                // Setting DialogResult closes the modal dialog, so the menu handler returns and
                // the collected messages can be checked.
                f.DialogResult = DialogResult.Cancel;
            };
            var msgs = SyncTests.Answering(() =>
            {
                driver.Start();
                typeof(frmMain).GetMethod("clearBooksToolStripMenuItem_Click", All).Invoke(main, new object[] { null, EventArgs.Empty });
            });
            driver.Dispose(); main.Dispose();
            Assert.Contains(msgs, m => m.Contains("Invalid admin credentials."));
        }
    }
}
