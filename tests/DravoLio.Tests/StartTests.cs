/*
 * Checks startup: with no licence file the program counts as expired. frmMain has 82 menu items,
 * and every item without a drop-down has a Click handler, found by reading each item's private
 * event list. Login through frmExpressLogin refuses an empty or wrong password without setting the
 * session, and a correct one fills the session globals from the users table.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DravoLio.Tests
{
    /// <summary>The licence check, frmMain's menu wiring and the login behind them.</summary>
    [Collection("db")]
    public class StartTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        [Fact]
        public void Without_a_licence_the_program_is_expired()
        {
            // The test relies on no licence file being present.
            Assert.False(File.Exists(AppLic.LicenceFile));
            Assert.True(AppLic.AppExpired());
        }

        [Fact]
        public void Every_leaf_menu_item_of_frmMain_has_a_click_handler()
        {
            using (var main = SyncTests.Main())
            {
                // The Click event key sits in a private static field whose name differs between
                // runtimes, so both names are tried.
                object key = (typeof(ToolStripItem).GetField("ClickEvent", All) ?? typeof(ToolStripItem).GetField("EventClick", All)).GetValue(null);
                // Events is a protected property of Component, so it too is read by reflection.
                var events = typeof(Component).GetProperty("Events", All);
                var items = typeof(frmMain).GetFields(All).Where(f => f.FieldType == typeof(ToolStripMenuItem))
                    .Select(f => (f.Name, Item: (ToolStripMenuItem)f.GetValue(main))).ToList();
                Assert.Equal(82, items.Count);
                // A leaf item has no drop-down items; the names of any leaves whose event list has
                // no Click entry are listed, and the list must be empty.
                Assert.Empty(items.Where(i => i.Item.DropDownItems.Count == 0 && ((EventHandlerList)events.GetValue(i.Item))[key] == null).Select(i => i.Name));
            }
        }

        /// <summary>Logs in on frmExpressLogin as frmMain's start does; returns the messages shown.</summary>
        static string Login(string user, string password)
        {
            using (var form = new frmExpressLogin())
            {
                ((TextBox)typeof(frmExpressLogin).GetField("txtUserName", All).GetValue(form)).Text = user;
                ((TextBox)typeof(frmExpressLogin).GetField("txtPassword", All).GetValue(form)).Text = password;
                // The login handler is invoked directly with a null sender, and the messages it
                // raises are joined into one string.
                return string.Join(" ", SyncTests.Answering(() => typeof(frmExpressLogin).GetMethod("btnLogin_Click", All).Invoke(form, new object[] { null, EventArgs.Empty })));
            }
        }

        [Fact]
        public void Login_refuses_a_wrong_password_and_logs_a_user_of_the_users_table_in()
        {
            // RefreshUsers fills the local users table that the login checks.
            using (var main = SyncTests.Main())
                main.RefreshUsers();
            // The session is cleared so the test can show that failed logins leave it untouched.
            comFunction.Express_Id = -1; comFunction.U_Id = comFunction.U_Name = null;
            Assert.Contains("Please enter user name and password.", Login("tester", ""));
            Assert.Contains("Invalid user name or password.", Login("tester", "wrong"));
            Assert.Equal((-1, null), (comFunction.Express_Id, comFunction.U_Id));
            // A successful login shows no message at all.
            Assert.Equal("", Login("tester", "test123"));
            Assert.Equal((101, "1", "tester", 9001, "KHI Express Centre"),
                (comFunction.Express_Id, comFunction.U_Id, comFunction.U_Name, comFunction.user_employee_no, comFunction.ExpressName));
        }
    }
}
