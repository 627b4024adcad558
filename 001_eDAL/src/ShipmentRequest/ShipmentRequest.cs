/*
 * Maps the courier's shipment request XML onto classes for XmlSerializer: ShipmentRequest is the
 * root, and each nested class is one child element, with properties written as elements named
 * after them in the order declared. Null strings, arrays and objects are left out of the output,
 * while value-typed members such as Weight, PieceID and Date are always written, as zero or
 * DateTime.MinValue when unset. Values are sent as given, because no member checks or converts
 * them.
 */
using System;
using System.Xml.Serialization;

namespace eDAL.ShipmentRequest
{
    // The shipment request posted to the courier (CommonHelpers.GetAwbNo); the same layout as
    // ShipmentResponse: root in the courier namespace, children in none.
    [XmlType(AnonymousType = true, Namespace = "http://www.dravario.com")]
    [XmlRoot(Namespace = "http://www.dravario.com", IsNullable = false)]
    public partial class ShipmentRequest
    {
        /// <summary>
        /// Namespace "" overrides the namespace that the XmlType attribute would otherwise give
        /// these child elements.
        /// </summary>
        [XmlElement(Namespace = "")] public Request Request { get; set; }
        [XmlElement(Namespace = "")] public string RegionCode { get; set; }
        [XmlElement(Namespace = "")] public string LanguageCode { get; set; }
        [XmlElement(Namespace = "")] public string PiecesEnabled { get; set; }
        [XmlElement(Namespace = "")] public Billing Billing { get; set; }
        [XmlElement(Namespace = "")] public Consignee Consignee { get; set; }
        [XmlElement(Namespace = "")] public Commodity Commodity { get; set; }
        [XmlElement(Namespace = "")] public Dutiable Dutiable { get; set; }
        [XmlElement(Namespace = "")] public Reference Reference { get; set; }
        [XmlElement(Namespace = "")] public ShipmentDetails ShipmentDetails { get; set; }
        [XmlElement(Namespace = "")] public Shipper Shipper { get; set; }
        [XmlElement(Namespace = "")] public string LabelImageFormat { get; set; }
    }

    public partial class Request
    {
        public ServiceHeader ServiceHeader { get; set; }
    }

    public partial class ServiceHeader
    {
        /// <summary>
        /// Serialized as a full xs:dateTime with both date and time, unlike ShipmentDetails.Date.
        /// </summary>
        public DateTime MessageTime { get; set; }
        public string MessageReference { get; set; }
        public string SiteID { get; set; }
        public string Password { get; set; }
    }

    public partial class Billing
    {
        public string ShipperAccountNumber { get; set; }
        public string ShippingPaymentType { get; set; }
        public string DutyPaymentType { get; set; }
    }

    public partial class Consignee
    {
        public string CompanyName { get; set; }
        /// <summary>
        /// Each string becomes its own AddressLine element directly under Consignee, with no
        /// wrapper, so two lines give two sibling AddressLine elements.
        /// </summary>
        [XmlElement("AddressLine")] public string[] AddressLine { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public ConsigneeContact Contact { get; set; }
    }

    public partial class ConsigneeContact
    {
        public string PersonName { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneExtension { get; set; }
        public string FaxNumber { get; set; }
        public string Telex { get; set; }
        public string Email { get; set; }
    }

    public partial class Commodity
    {
        public string CommodityCode { get; set; }
        public string CommodityName { get; set; }
    }

    public partial class Dutiable
    {
        /// <summary>
        /// Stored as text, not a number, so the amount's format reaches the courier exactly as the
        /// caller wrote it.
        /// </summary>
        public string DeclaredValue { get; set; }
        public string DeclaredCurrency { get; set; }
        public string ShipperEIN { get; set; }
    }

    public partial class Reference
    {
        public string ReferenceID { get; set; }
        public string ReferenceType { get; set; }
    }

    public partial class ShipmentDetails
    {
        /// <summary>
        /// A byte, so the range is 0 to 255; nothing here ties it to the length of Pieces.
        /// </summary>
        public byte NumberOfPieces { get; set; }
        /// <summary>
        /// Unlike AddressLine, this is written as a Pieces wrapper holding one Piece element per
        /// entry.
        /// </summary>
        [XmlArrayItem("Piece", IsNullable = false)] public ShipmentDetailsPiece[] Pieces { get; set; }
        /// <summary>
        /// Decimal values are written culture-independently: for example, 2.5 is written as 2.5,
        /// never with a comma.
        /// </summary>
        public decimal Weight { get; set; }
        public string WeightUnit { get; set; }
        public string GlobalProductCode { get; set; }
        public string LocalProductCode { get; set; }
        /// <summary>
        /// DataType date writes only the calendar day and drops the time of day.
        /// </summary>
        [XmlElement(DataType = "date")] public DateTime Date { get; set; }
        public string Contents { get; set; }
        public string DimensionUnit { get; set; }
        public string InsuredAmount { get; set; }
        public string PackageType { get; set; }
        public string IsDutiable { get; set; }
        public string CurrencyCode { get; set; }
    }

    public partial class ShipmentDetailsPiece
    {
        /// <summary>
        /// Also a byte, so piece ids above 255 cannot be expressed.
        /// </summary>
        public byte PieceID { get; set; }
        public string PackageType { get; set; }
        public decimal Weight { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Depth { get; set; }
    }

    public partial class Shipper
    {
        public string ShipperID { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// Written as repeated AddressLine elements directly under Shipper, one per array entry.
        /// </summary>
        [XmlElement("AddressLine")] public string[] AddressLine { get; set; }
        public string City { get; set; }
        public string DivisionCode { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public ShipperContact Contact { get; set; }
    }

    public partial class ShipperContact
    {
        public string PersonName { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneExtension { get; set; }
        public string FaxNumber { get; set; }
        public string Telex { get; set; }
        public string Email { get; set; }
    }
}
