using System;
using System.Data.SqlClient;

namespace eDAL.IntExport
{
    /// <summary>
    /// One carrier response row keyed by cn and AWB number. UpdateSyncDRAVARIO uses that pair to flag
    /// the row.
    /// </summary>
    public class DRAVARIO_Response
    {
        int _sno;
        string _cn;
        string _response;
        string _awb;
        string _outfile;
        Byte[] _performa;

        public int Sno
        {
            get { return _sno; }
            set { _sno = value; }
        }

        public string CN_Number
        {
            get { return _cn; }
            set { _cn = value; }
        }

        public string Dravario_Response
        {
            get { return _response; }
            set { _response = value; }
        }

        public string AWB_No
        {
            get { return _awb; }
            set { _awb = value; }
        }
        public string OutPut_File
        {
            get { return _outfile; }
            set { _outfile = value; }
        }

        /// <summary>
        /// Filled from the text column as ASCII bytes. It is never null when loaded by
        /// getDRAVARIORespones.
        /// </summary>
        public Byte[] Performa_Invoice
        {
            get { return _performa; }
            set { _performa = value; }
        }
    }
}
