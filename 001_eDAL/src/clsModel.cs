/*
 * Plain data holders for discount campaigns, complaint tickets and ticket-detail query results,
 * with no methods and no logic beyond storing values. Every property is either a get/set pair over
 * a private field or an auto-property, so reads return exactly what was last assigned, with no
 * checks, trimming or conversion. Unassigned members keep their type defaults: 0 for numbers,
 * false for bools, null for strings, lists and objects. ComplaintTicketDetailResponse wraps a list
 * of its nested Datum rows together with status counters. No state is shared between instances and
 * no call order is needed.
 */
using System.Collections.Generic;
using System;

namespace eDAL
{
    /// <summary>
    /// Campaign record combining the campaign's own fields with product, stock, location and
    /// timestamp values; the two naming styles are separate properties, each with its own storage.
    /// </summary>
    public class CompaignModel
    {
        /// <summary>
        /// Identifier of the campaign; 0 when never assigned, since int fields start at zero.
        /// </summary>
        private int _compainId;
        private int _courId;
        private string _compainCode;
        private string _title;
        /// <summary>
        /// Expiry is kept as text, so nothing here parses it or compares it with the current time;
        /// any format a caller assigns is stored as is.
        /// </summary>
        private string _expiryDate;
        /// <summary>
        /// Backs DISCOUNT only; DiscountAmount below is an independent auto-property, so setting
        /// one leaves the other unchanged.
        /// </summary>
        private double _discount;
        /// <summary>
        /// Backs PRODUCT_ID; ProductID further down is a separate auto-property, so the two can
        /// hold different numbers if only one is assigned.
        /// </summary>
        private int _productId;
        private bool _isActive;
        /// <summary>
        /// Creation time held as a string, like the expiry date, with no parsing or validation.
        /// </summary>
        private string _createdDate;
        private int _createdBy;

        /// <summary>
        /// Consignment-style and station identifiers are both strings, so leading zeros or letters
        /// are preserved as given.
        /// </summary>
        private string _cn;
        private string _stationId;
        public int COMPAIN_ID
        {
            get { return _compainId; }
            set { _compainId = value; }
        }

        public int COUR_ID
        {
            get { return _courId; }
            set { _courId = value; }
        }

        public string COMPAIN_CODE
        {
            get { return _compainCode; }
            set { _compainCode = value; }
        }

        public string TITLE
        {
            get { return _title; }
            set { _title = value; }
        }

        public string EXPIRY_DATE
        {
            get { return _expiryDate; }
            set { _expiryDate = value; }
        }

        /// <summary>
        /// Returns the raw double stored in _discount; nothing here limits it to a range or rounds
        /// it, so 12.5 stays 12.5 and negative values are accepted.
        /// </summary>
        public double DISCOUNT
        {
            get { return _discount; }
            set { _discount = value; }
        }

        public int PRODUCT_ID
        {
            get { return _productId; }
            set { _productId = value; }
        }

        /// <summary>
        /// Backed by _isActive and independent of IsEnabled; an instance can report ISACTIVE true
        /// and IsEnabled false at the same time.
        /// </summary>
        public bool ISACTIVE
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public string CREATED_DATE
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        public int CREATED_BY
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
        public string CN
        {
            get { return _cn; }
            set { _cn = value; }
        }
        public string StationId
        {
            get { return _stationId; }
            set { _stationId = value; }
        }
        /// <summary>
        /// Auto-property flag separate from ISACTIVE; it defaults to false until set.
        /// </summary>
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Stored separately from DISCOUNT; the class does not derive either value from the other
        /// or from a price.
        /// </summary>
        public double DiscountAmount { get; set; }
        public string ProductDescription { get; set; }
        /// <summary>
        /// The three stock counts are plain stored integers and are not linked: with TotalStocks 10
        /// and BookedStocks 3, RemainingStocks still reads 0 until a caller assigns 7 to it.
        /// </summary>
        public int TotalStocks { get; set; }
        public int BookedStocks { get; set; }
        public int RemainingStocks { get; set; }
        /// <summary>
        /// Free-text string; nothing links it to SNO beyond both being stored on the same instance.
        /// </summary>
        public string RemarksSNO { get; set; }
        public string SNO { get; set; }
        /// <summary>
        /// Independent of PRODUCT_ID; code that fills one and reads the other gets 0 back.
        /// </summary>
        public int ProductID { get; set; }
        /// <summary>
        /// Defaults to false; nothing in this class ensures that only one campaign has it set.
        /// </summary>
        public bool IsDefault { get; set; }
        /// <summary>
        /// Held as a 64-bit integer and never interpreted by this class.
        /// </summary>
        public long LUT { get; set; }
        /// <summary>
        /// Latitude and Longitude both default to 0, so a point that was never set reads the same
        /// as the coordinate 0,0.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
    /// <summary>
    /// Mutable ticket payload covering the shipment, shipper, consignee, complainant,
    /// classification, routing, account and attachment details; each property maps to exactly one
    /// backing field.
    /// </summary>
    public class ComplaintTicketBooking
    {
        private string _cn;
        private int _lastStatus;
        private int _lastUpdatedBy;
        private int _createdBy;
        private int _userId;
        private string _username;
        private string _assignedUser;
        private string _lastRemarks;
        private int _issueType;
        private string _issueTypeName;
        private bool _isActive;
        private bool _isClosed;
        private string _serviceType;
        private int _ticketId;
        private int _cityId;
        private string _ticketCode;
        private int _currentStatus;
        private string _currentStatusName;
        private string _currentRemarks;
        private string _docPath;
        private string _docFile;
        /// <summary>
        /// Has no initializer, so DocType is null until assigned and callers must check it before
        /// enumerating or adding to it.
        /// </summary>
        private List<string> _docType;
        private string _origin;
        private string _destination;
        /// <summary>
        /// Booking date, weight and pieces are all strings, so numeric or date handling is left to
        /// whoever reads them.
        /// </summary>
        private string _bookingDate;
        private string _weight;
        private string _pieces;
        private string _shipper;
        private string _shipperContact;
        private string _shipperAddress;
        private string _consignee;
        private string _consigneeContact;
        private string _consigneeAddress;
        private string _content;
        private int _priority;
        private string _complaintName;
        private string _complaintContact;
        private int _productType;
        private int _service;
        private int _nature;
        private string _claimType;
        private string _informationType;
        private string _requestType;
        private string _comments;
        /// <summary>
        /// SMS and invalid-ticket flags are independent booleans that both start out false.
        /// </summary>
        private bool _isSendSms;
        private bool _isInvalidTicket;
        private int _assignedToId;
        private bool _isCreditCn;
        /// <summary>
        /// Not derived from _isInvalidTicket; both flags can be true, or both false, at the same
        /// moment.
        /// </summary>
        private bool _isValid;
        private int _backOffBy;
        private string _color;
        private string _fColor;
        /// <summary>
        /// Starts as null like _docType; an attachment list with no entries and one that was never
        /// assigned are different states.
        /// </summary>
        private List<string> _base64Attachment;
        private bool _isApi;
        private bool _isNotifyToCustomer;
        private int _pickupReasonId;
        private int _via;
        /// <summary>
        /// Origin and destination identifiers are strings kept apart from the Origin and
        /// Destination names, and nothing keeps the two pairs consistent.
        /// </summary>
        private string _originId;
        private string _destinationId;
        /// <summary>
        /// Cash-on-delivery amount held as text, so "1500" and "1,500.00" are both stored
        /// unchanged.
        /// </summary>
        private string _codAmount;
        private bool _isVisible;
        private string _accountCity;
        private string _accountCityId;
        private string _accountCode;
        private string _accountName;
        private string _apiResp;
        private string _ticketSource;
        private string _remarksBy;
        /// <summary>
        /// Attachment_str and ReqBody_str are standalone strings; nothing here builds them from
        /// Base64Attachment or from the other properties.
        /// </summary>
        private string _attachmentStr;
        private string _reqBodyStr;
        private int _expressId;
        private int _shipmentTypeId;

        public string CN
        {
            get { return _cn; }
            set { _cn = value; }
        }

        /// <summary>
        /// Separate from CurrentStatus; updating one leaves the other at its previous value.
        /// </summary>
        public int LastStatus
        {
            get { return _lastStatus; }
            set { _lastStatus = value; }
        }

        public int LastUpdatedBy
        {
            get { return _lastUpdatedBy; }
            set { _lastUpdatedBy = value; }
        }

        public int CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }

        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        public string AssignedUser
        {
            get { return _assignedUser; }
            set { _assignedUser = value; }
        }


        public string LastRemarks
        {
            get { return _lastRemarks; }
            set { _lastRemarks = value; }
        }

        public int IssueType
        {
            get { return _issueType; }
            set { _issueType = value; }
        }

        public string IssueTypeName
        {
            get { return _issueTypeName; }
            set { _issueTypeName = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public bool IsClosed
        {
            get { return _isClosed; }
            set { _isClosed = value; }
        }

        public string ServiceType
        {
            get { return _serviceType; }
            set { _serviceType = value; }
        }

        public int TicketId
        {
            get { return _ticketId; }
            set { _ticketId = value; }
        }

        /// <summary>
        /// Lower-case property over _cityId; it is the only accessor for that field.
        /// </summary>
        public int cityid
        {
            get { return _cityId; }
            set { _cityId = value; }
        }

        public string TicketCode
        {
            get { return _ticketCode; }
            set { _ticketCode = value; }
        }

        public int CurrentStatus
        {
            get { return _currentStatus; }
            set { _currentStatus = value; }
        }

        public string CurrentStatusName
        {
            get { return _currentStatusName; }
            set { _currentStatusName = value; }
        }

        public string CurrentRemarks
        {
            get { return _currentRemarks; }
            set { _currentRemarks = value; }
        }

        public string DocPath
        {
            get { return _docPath; }
            set { _docPath = value; }
        }

        public string DocFile
        {
            get { return _docFile; }
            set { _docFile = value; }
        }

        /// <summary>
        /// Returns the stored list reference itself, because List is a reference type, so a caller
        /// that adds items changes the list this ticket holds.
        /// </summary>
        public List<string> DocType
        {
            get { return _docType; }
            set { _docType = value; }
        }

        public string Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        public string Destination
        {
            get { return _destination; }
            set { _destination = value; }
        }

        public string BookingDate
        {
            get { return _bookingDate; }
            set { _bookingDate = value; }
        }

        public string Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        public string Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }

        public string Shipper
        {
            get { return _shipper; }
            set { _shipper = value; }
        }

        public string ShipperContact
        {
            get { return _shipperContact; }
            set { _shipperContact = value; }
        }

        public string ShipperAddress
        {
            get { return _shipperAddress; }
            set { _shipperAddress = value; }
        }

        public string Consignee
        {
            get { return _consignee; }
            set { _consignee = value; }
        }

        public string ConsigneeContact
        {
            get { return _consigneeContact; }
            set { _consigneeContact = value; }
        }

        public string ConsigneeAddress
        {
            get { return _consigneeAddress; }
            set { _consigneeAddress = value; }
        }

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public string ComplaintName
        {
            get { return _complaintName; }
            set { _complaintName = value; }
        }

        public string ComplaintContact
        {
            get { return _complaintContact; }
            set { _complaintContact = value; }
        }

        public int ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }

        public int Service
        {
            get { return _service; }
            set { _service = value; }
        }

        public int Nature
        {
            get { return _nature; }
            set { _nature = value; }
        }

        public string ClaimType
        {
            get { return _claimType; }
            set { _claimType = value; }
        }

        public string InformationType
        {
            get { return _informationType; }
            set { _informationType = value; }
        }

        public string RequestType
        {
            get { return _requestType; }
            set { _requestType = value; }
        }

        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        public bool IsSendSMS
        {
            get { return _isSendSms; }
            set { _isSendSms = value; }
        }

        public bool IsInvalidTicket
        {
            get { return _isInvalidTicket; }
            set { _isInvalidTicket = value; }
        }

        public int AssignedToId
        {
            get { return _assignedToId; }
            set { _assignedToId = value; }
        }

        public bool IsCreditCN
        {
            get { return _isCreditCn; }
            set { _isCreditCn = value; }
        }

        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }

        public int BackOffBy
        {
            get { return _backOffBy; }
            set { _backOffBy = value; }
        }

        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public string FColor
        {
            get { return _fColor; }
            set { _fColor = value; }
        }

        /// <summary>
        /// Getter and setter pass the list reference through, so a list assigned here and later
        /// changed by its owner shows those changes on the ticket.
        /// </summary>
        public List<string> Base64Attachment
        {
            get { return _base64Attachment; }
            set { _base64Attachment = value; }
        }

        public bool IsApi
        {
            get { return _isApi; }
            set { _isApi = value; }
        }

        public bool IsNotifyToCustomer
        {
            get { return _isNotifyToCustomer; }
            set { _isNotifyToCustomer = value; }
        }

        public int PickupReasonId
        {
            get { return _pickupReasonId; }
            set { _pickupReasonId = value; }
        }


        public int Via
        {
            get { return _via; }
            set { _via = value; }
        }
        /// <summary>
        /// Exposes _originId under a lower-case name; it does not replace or update Origin.
        /// </summary>
        public string originId
        {
            get { return _originId; }
            set { _originId = value; }
        }
        public string destinationId
        {
            get { return _destinationId; }
            set { _destinationId = value; }
        }
        /// <summary>
        /// Returns the string exactly as stored, with no conversion to a number.
        /// </summary>
        public string CODAmount
        {
            get { return _codAmount; }
            set { _codAmount = value; }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }
        public string AccountCity
        {
            get { return _accountCity; }
            set { _accountCity = value; }
        }
        public string AccountCityID
        {
            get { return _accountCityId; }
            set { _accountCityId = value; }
        }
        public string AccountCode
        {
            get { return _accountCode; }
            set { _accountCode = value; }
        }
        public string AccountName
        {
            get { return _accountName; }
            set { _accountName = value; }
        }
        public string API_Resp
        {
            get { return _apiResp; }
            set { _apiResp = value; }
        }

        public string Ticket_Source
        {
            get { return _ticketSource; }
            set { _ticketSource = value; }
        }
        public string RemarksBy
        {
            get { return _remarksBy; }
            set { _remarksBy = value; }
        }
        /// <summary>
        /// Unrelated to Base64Attachment in this class; setting either one does not change the
        /// other.
        /// </summary>
        public string Attachment_str
        {
            get { return _attachmentStr; }
            set { _attachmentStr = value; }
        }
        public string ReqBody_str
        {
            get { return _reqBodyStr; }
            set { _reqBodyStr = value; }
        }
        public int Express_Id
        {
            get { return _expressId; }
            set { _expressId = value; }
        }

        /// <summary>
        /// Integer with default 0, like Express_Id above, so an unset value cannot be told apart
        /// from an explicit 0.
        /// </summary>
        public int shipment_type_id
        {
            get { return _shipmentTypeId; }
            set { _shipmentTypeId = value; }
        }
    }
    /// <summary>
    /// Envelope for a ticket lookup: status, error and totalrecords are plain integers, and data
    /// holds the rows as Datum instances.
    /// </summary>
    public class ComplaintTicketDetailResponse
    {
        private int _status;
        private int _error;
        private int _totalRecords;
        /// <summary>
        /// Null until assigned, so an envelope that was never filled differs from one holding an
        /// empty list.
        /// </summary>
        private List<ComplaintTicketDetailResponse.Datum> _data;
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Stored integer with no meaning enforced here; it defaults to 0.
        /// </summary>
        public int error
        {
            get { return _error; }
            set { _error = value; }
        }
        /// <summary>
        /// Kept apart from data; nothing checks that it equals data.Count, so with 3 rows in data
        /// it may still read 0 or any other assigned value.
        /// </summary>
        public int totalrecords
        {
            get { return _totalRecords; }
            set { _totalRecords = value; }
        }
        public List<ComplaintTicketDetailResponse.Datum> data
        {
            get { return _data; }
            set { _data = value; }
        }
        /// <summary>
        /// One row of ticket detail, with shipment and ticket fields mostly as strings rather than
        /// typed values.
        /// </summary>
        public class Datum
        {
            private int _ticketId;
            private string _cn;
            private string _shipper;
            private string _shipperContact;
            private string _shipperAddress;
            private string _consignee;
            private string _consigneeContact;
            private string _consigneeAddress;
            private string _origin;
            private string _destination;
            private string _bookingDate;
            private string _weight;
            private string _pieces;
            /// <summary>
            /// Creation time is a string while _lastUpdatedOn is a DateTime, so the two timestamps
            /// need different handling when compared or formatted.
            /// </summary>
            private string _createdOn;
            private string _requestNature;
            private string _issueType;
            private string _serviceType;
            private string _currentStatus;
            /// <summary>
            /// Typed as object, so it can hold any value and readers must cast or inspect it before
            /// use.
            /// </summary>
            private object _ticketDetails;
            /// <summary>
            /// DateTime is a value type, so this field reads default(DateTime), i.e.
            /// DateTime.MinValue, when never assigned rather than null.
            /// </summary>
            private DateTime _lastUpdatedOn;




            public int TicketID
            {
                get { return _ticketId; }
                set { _ticketId = value; }
            }
            public string CN
            {
                get { return _cn; }
                set { _cn = value; }
            }
            public string Shipper
            {
                get { return _shipper; }
                set { _shipper = value; }
            }
            public string ShipperContact
            {
                get { return _shipperContact; }
                set { _shipperContact = value; }
            }
            public string ShipperAddress
            {
                get { return _shipperAddress; }
                set { _shipperAddress = value; }
            }
            public string Consignee
            {
                get { return _consignee; }
                set { _consignee = value; }
            }
            public string ConsigneeContact
            {
                get { return _consigneeContact; }
                set { _consigneeContact = value; }
            }
            public string ConsigneeAddress
            {
                get { return _consigneeAddress; }
                set { _consigneeAddress = value; }
            }
            public string Origin
            {
                get { return _origin; }
                set { _origin = value; }
            }
            public string Destination
            {
                get { return _destination; }
                set { _destination = value; }
            }
            public string BookingDate
            {
                get { return _bookingDate; }
                set { _bookingDate = value; }
            }
            public string Weight
            {
                get { return _weight; }
                set { _weight = value; }
            }
            public string Pieces
            {
                get { return _pieces; }
                set { _pieces = value; }
            }
            public string CreatedOn
            {
                get { return _createdOn; }
                set { _createdOn = value; }
            }
            public string RequestNature
            {
                get { return _requestNature; }
                set { _requestNature = value; }
            }
            public string IssueType
            {
                get { return _issueType; }
                set { _issueType = value; }
            }
            public string ServiceType
            {
                get { return _serviceType; }
                set { _serviceType = value; }
            }
            public string CurrentStatus
            {
                get { return _currentStatus; }
                set { _currentStatus = value; }
            }
            /// <summary>
            /// Hands back whatever object was stored, with no copy or conversion.
            /// </summary>
            public object TicketDetails
            {
                get { return _ticketDetails; }
                set { _ticketDetails = value; }
            }
            /// <summary>
            /// Cannot be null; an unset row shows DateTime.MinValue, which callers can test for to
            /// detect a missing update time.
            /// </summary>
            public DateTime LastUpdatedOn
            {
                get { return _lastUpdatedOn; }
                set { _lastUpdatedOn = value; }
            }
        }
    }
}
