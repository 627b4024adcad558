using System.ComponentModel;
using eDAL;

namespace DravoLio
{
    public partial class frmCodElroliaCn
    {
        /// <summary>
        /// bookCodPacket's worker: the booking the COD service accepted is saved on the form's thread
        /// when the worker completes.
        /// </summary>
        private void crsr_CodBooking_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = e.Argument;
        }

        private void crsr_CodBooking_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btn_Disc_Add.Enabled = true;
            SaveBooking((ApiCODBooking)e.Result);
        }
    }
}
