namespace eDAL
{
    using System;
    using System.Windows.Forms;

    public static class ThreadHelper
    {
        // Delegate for SetText()
        private delegate void SetTextCallback(Form f, Control ctrl, string text);

        /// <summary>
        /// Sets a control's text from any thread. Off the creating thread it calls itself again
        /// through form.Invoke, which blocks until the UI thread has applied the text.
        /// </summary>
        public static void SetText(Form form, Control ctrl, string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (ctrl.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                form.Invoke(d, new object[] { form, ctrl, text });
            }
            else
            {
                ctrl.Text = text;
            }
        }
    }
}
