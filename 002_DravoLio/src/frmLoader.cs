using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace DravoLio
{
    /// <summary>
    /// Runs an action behind a "please wait" window and closes when it ends; an exception of the
    /// action reaches the caller of ShowDialog.
    /// </summary>
    public partial class frmLoader : Form
    {
        private readonly Action action;
        private ExceptionDispatchInfo error;

        public frmLoader(Action action)
        {
            InitializeComponent();
            this.action = action;
        }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            DialogResult result = base.ShowDialog(owner);
            error?.Throw();
            return result;
        }

        private void frmLoader_Shown(object sender, EventArgs e)
        {
            BeginInvoke(new Action(Run));
        }

        private void Run()
        {
            Application.DoEvents();
            try
            {
                action();
            }
            catch (Exception ex)
            {
                error = ExceptionDispatchInfo.Capture(ex);
            }
            Close();
        }
    }
}
