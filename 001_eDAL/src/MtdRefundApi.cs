/*
 * Defines the shapes for a refund voucher exchange: MtdRefundApi carries the consignment number,
 * user, company, location, voucher and amount fields plus a list of VoucherDetail items, each
 * naming one invoice number. MtdClaimResponse carries a result flag, a voucher number and a
 * message. All three are plain property holders with no methods.
 */
using System.Net.Http;
using Newtonsoft.Json;
using System.Collections.Generic;
namespace eDAL
{
    public class MtdRefundApi
    {
        private string _CNNO;
        private int _UserTypeID;
        private string _VoucherDate;
        private int _CompanyID;
        private int _LocationID;
        private int _CountryID;
        private int _CityID;
        private int _VoucherTypeId;
        private string _Narration;
        private int _PayeeID;
        /// <summary>
        /// RouteCode is an int, so a code with leading zeros loses them when converted from text,
        /// for example "007" becomes 7.
        /// </summary>
        private int _RouteCode;
        /// <summary>
        /// Amount is an int, so only whole units can be sent; a fractional amount must be rounded
        /// or truncated before it is assigned.
        /// </summary>
        private int _Amount;
        private int _UserID;
        /// <summary>
        /// Starts as null; callers must assign a list before adding VoucherDetail items, or the Add
        /// call throws a NullReferenceException.
        /// </summary>
        private List<VoucherDetail> _VoucherDetailList;

        public string CNNO
        {
            get { return _CNNO; }
            set { _CNNO = value; }
        }

        public int UserTypeID
        {
            get { return _UserTypeID; }
            set { _UserTypeID = value; }
        }

        public string VoucherDate
        {
            get { return _VoucherDate; }
            set { _VoucherDate = value; }
        }

        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; }
        }

        public int LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        public int CountryID
        {
            get { return _CountryID; }
            set { _CountryID = value; }
        }

        public int CityID
        {
            get { return _CityID; }
            set { _CityID = value; }
        }

        public int VoucherTypeId
        {
            get { return _VoucherTypeId; }
            set { _VoucherTypeId = value; }
        }

        public string Narration
        {
            get { return _Narration; }
            set { _Narration = value; }
        }

        public int PayeeID
        {
            get { return _PayeeID; }
            set { _PayeeID = value; }
        }

        public int RouteCode
        {
            get { return _RouteCode; }
            set { _RouteCode = value; }
        }

        public int Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        public int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        public List<VoucherDetail> VoucherDetailList
        {
            get { return _VoucherDetailList; }
            set { _VoucherDetailList = value; }
        }
    }
    /// <summary>
    /// One entry of VoucherDetailList, holding just an invoice number as a string.
    /// </summary>
    public class VoucherDetail
    {
        private string _InvoiceNumber;

        public string InvoiceNumber
        {
            get { return _InvoiceNumber; }
            set { _InvoiceNumber = value; }
        }
    }
    public class MtdClaimResponse
    {
        /// <summary>
        /// Defaults to false until set, so a response that was never filled reports false.
        /// </summary>
        private bool _Result;
        private string _VoucherNumber;
        private string _Message;

        public bool Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        /// <summary>
        /// VoucherNumber and Message stay null unless assigned.
        /// </summary>
        public string VoucherNumber
        {
            get { return _VoucherNumber; }
            set { _VoucherNumber = value; }
        }

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
    }
}
