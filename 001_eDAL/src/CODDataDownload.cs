/*
 * Holds one downloaded CN record with no logic of its own. Its property names match the
 * cod_booking_detail columns queried in CODBookingHelper: cn_number, Trans_Id, express_id,
 * Shipment_Type, status and origin_Id.
 */
using System.Data.SqlClient;

namespace eDAL
{
    public class CodDataDownload
    {
        private string cn_number;
        private int trans_id;
        private int express_id;
        private string express_name;
        private string shipment_type;
        /// <summary>
        /// Free text. GetMaxCodCN filters cod_booking_detail rows on the status value CB.
        /// </summary>
        private string status;
        private int origin_id;
        /// <summary>
        /// elrolia_cn and is_pushed are ints rather than bools, so any integer is accepted and
        /// callers decide which values count as set.
        /// </summary>
        private int elroliaCn;
        /// <summary>
        /// A long, unlike the int fields, so it holds values beyond 2147483647.
        /// </summary>
        private long lut;

        private int isPushed;
        public string CN_Number
        {
            get { return cn_number; }
            set { cn_number = value; }
        }
        public int Trans_Id
        {
            get { return trans_id; }
            set { trans_id = value; }
        }
        public int Express_Id
        {
            get { return express_id; }
            set { express_id = value; }
        }
        public string Express_Name
        {
            get { return express_name; }
            set { express_name = value; }
        }
        public string Shipment_Type
        {
            get { return shipment_type; }
            set { shipment_type = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public int Origin_Id
        {
            get { return origin_id; }
            set { origin_id = value; }
        }
        public int elrolia_cn
        {
            get { return elroliaCn; }
            set { elroliaCn = value; }
        }

        public long Lut
        {
            get { return lut; }
            set { lut = value; }
        }

        public int is_pushed
        {
            get { return isPushed; }
            set { isPushed = value; }
        }
    }

}
