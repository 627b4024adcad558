/*
 * Maps a shipment reply XML document onto plain objects for XmlSerializer. The root element sits
 * in a fixed namespace, while every child element is mapped with an empty namespace, so children
 * are read and written unqualified. Nested classes mirror the nested elements: service header,
 * service areas, barcodes, parties, billing and duty. Repeated elements become arrays. No member
 * validates or converts beyond what the serializer does. After deserializing, reference-typed
 * members are null wherever their element was absent, while numeric and date members keep their
 * default value.
 */
using System;
using System.Xml.Serialization;

namespace eDAL.ShipmentResponse
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.dravario.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.dravario.com", IsNullable = false)]
    public partial class ShipmentResponse
    {

        /// <summary>
        /// Each child element sets an empty namespace because the root declares one. Without it,
        /// the serializer would expect children qualified in the root's namespace and would leave
        /// unqualified children unread.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public Response Response {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string RegionCode {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public Note Note {
            get; set;
        }

        /// <summary>
        /// Kept as the text the courier sends, so an airway bill number of any length or value
        /// reads as it is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string AirwayBillNumber {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string BillingCode {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string CurrencyCode {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string CourierMessage {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public DestinationServiceArea DestinationServiceArea {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public OriginServiceArea OriginServiceArea {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string Rated {
            get; set;
        }

        /// <summary>
        /// Decimals are parsed in the invariant XML form. For example, "1250.50" reads as 1250.50,
        /// while "1.250,50" makes deserialization fail. A missing element leaves 0, which looks the
        /// same as a zero that was actually sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public decimal InsuredAmount {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string WeightUnit {
            get; set;
        }

        /// <summary>
        /// Uses the same decimal rules as the insured amount. Because there is no presence flag, an
        /// absent weight reads as 0 and is written back out as 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public decimal ChargeableWeight {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public decimal DimensionalWeight {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string CountryCode {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public Barcodes Barcodes {
            get; set;
        }

        /// <summary>
        /// Held as a byte, so only 0 to 255 fits. A value such as "300" or "-1" makes the whole
        /// reply fail to deserialize rather than just this field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public byte Piece {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string Contents {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public Reference Reference {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public Consignee Consignee {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public Shipper Shipper {
            get; set;
        }

        /// <summary>
        /// Held as an unsigned integer, so leading zeros are not kept. "00123" reads as 123 and is
        /// written back as 123. A negative or non-numeric value fails deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public uint CustomerID {
            get; set;
        }

        /// <summary>
        /// Uses the date-only XML type, so reading expects just a calendar date, and any time of
        /// day set on the value is dropped when written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "", DataType = "date")]
        public System.DateTime ShipmentDate {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string GlobalProductCode {
            get; set;
        }

        /// <summary>
        /// Uses no wrapper element: each SpecialService element directly under the root becomes one
        /// array entry, in document order. The array stays null when none is present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SpecialService", Namespace = "")]
        public SpecialService[] SpecialService {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public Billing Billing {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public Dutiable Dutiable {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string DRAVARIORoutingCode {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string DRAVARIORoutingDataId {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string ProductContentCode {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string ProductShortName {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public string InternalServiceCode {
            get; set;
        }

        /// <summary>
        /// Typed as object, so whatever content arrives is kept in untyped form without conversion.
        /// Readers must check the runtime type before using it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public object DeliveryDateCode {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public object DeliveryTimeCode {
            get; set;
        }

        /// <summary>
        /// Unlike SpecialService, these items sit inside a Pieces wrapper element with one Piece
        /// element each. A missing wrapper leaves the array null, while an empty wrapper gives an
        /// empty array. Null items are not allowed.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace = "")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Piece", IsNullable = false)]
        public PiecesPiece[] Pieces {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "")]
        public LabelImage LabelImage {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Response
    {

        public ResponseServiceHeader ServiceHeader {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class ResponseServiceHeader
    {

        /// <summary>
        /// Read as a full XML date and time, unlike ShipmentDate, so the time of day is kept.
        /// </summary>
        public System.DateTime MessageTime {
            get; set;
        }

        /// <summary>
        /// Declared as the XML integer type but held as a string, so the digits are not limited by
        /// the range of any .NET numeric type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string MessageReference {
            get; set;
        }

        public string SiteID {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Note
    {

        public string ActionNote {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class DestinationServiceArea
    {

        public string ServiceAreaCode {
            get; set;
        }

        public string FacilityCode {
            get; set;
        }

        public string InboundSortCode {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class OriginServiceArea
    {

        public string ServiceAreaCode {
            get; set;
        }

        public string OutboundSortCode {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Barcodes
    {

        public string AWBBarCode {
            get; set;
        }

        public string OriginDestnBarcode {
            get; set;
        }

        public string DRAVARIORoutingBarCode {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Reference
    {

        public string ReferenceID {
            get; set;
        }

        public string ReferenceType {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Consignee
    {

        public string CompanyName {
            get; set;
        }

        /// <summary>
        /// Each AddressLine element becomes one entry, in document order. The array is null when
        /// the consignee has no address lines.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddressLine")]
        public string[] AddressLine {
            get; set;
        }

        public string City {
            get; set;
        }

        /// <summary>
        /// Kept as text, so postal codes with letters or leading zeros round-trip as sent.
        /// </summary>
        public string PostalCode {
            get; set;
        }

        public string CountryCode {
            get; set;
        }

        public string CountryName {
            get; set;
        }

        public ConsigneeContact Contact {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class ConsigneeContact
    {

        public string PersonName {
            get; set;
        }

        /// <summary>
        /// Phone fields are kept as text, so leading zeros, plus signs, spaces and empty elements
        /// read as sent.
        /// </summary>
        public string PhoneNumber {
            get; set;
        }

        public string PhoneExtension {
            get; set;
        }

        public string FaxNumber {
            get; set;
        }

        public string Telex {
            get; set;
        }

        public string Email {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Shipper
    {

        /// <summary>
        /// Same unsigned-integer rules as CustomerID: leading zeros are lost and negative values
        /// fail deserialization.
        /// </summary>
        public uint ShipperID {
            get; set;
        }

        public string CompanyName {
            get; set;
        }

        /// <summary>
        /// Uses the same repeated-element mapping as the consignee's address lines.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddressLine")]
        public string[] AddressLine {
            get; set;
        }

        public string City {
            get; set;
        }

        public string DivisionCode {
            get; set;
        }

        public string CountryCode {
            get; set;
        }

        public string CountryName {
            get; set;
        }

        public ShipperContact Contact {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class ShipperContact
    {

        public string PersonName {
            get; set;
        }

        /// <summary>
        /// Like the consignee contact fields, these are kept as text, so leading zeros and plus
        /// signs survive.
        /// </summary>
        public string PhoneNumber {
            get; set;
        }

        public string PhoneExtension {
            get; set;
        }

        public string FaxNumber {
            get; set;
        }

        public string Telex {
            get; set;
        }

        public string Email {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class SpecialService
    {

        /// <summary>
        /// This class shares its element name with the request-side class in eDAL.ShipmentRequest,
        /// but it is a separate type. Only this one adds a description.
        /// </summary>
        public string SpecialServiceType {
            get; set;
        }

        /// <summary>
        /// Typed as object, so the description content is kept in untyped form and must be
        /// inspected by type before use.
        /// </summary>
        public object SpecialServiceDesc {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Billing
    {

        /// <summary>
        /// Held as an unsigned integer, so an account number written with leading zeros, such as
        /// "0042", comes back as 42. A value above 4294967295 fails deserialization.
        /// </summary>
        public uint ShipperAccountNumber {
            get; set;
        }

        public string ShippingPaymentType {
            get; set;
        }

        public string DutyPaymentType {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Dutiable
    {

        /// <summary>
        /// Uses the same invariant decimal parsing as the insured amount. An absent element reads
        /// as 0 rather than null.
        /// </summary>
        public decimal DeclaredValue {
            get; set;
        }

        /// <summary>
        /// Kept as free text: nothing here checks that it is a valid currency code or that it
        /// matches CurrencyCode on the root.
        /// </summary>
        public string DeclaredCurrency {
            get; set;
        }
        public string ShipperEIN {
            get; set;
        }
    }
}
