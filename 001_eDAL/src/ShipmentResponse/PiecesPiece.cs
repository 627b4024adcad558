/*
 * Classes for parts of the courier's shipment response: one piece's number, weight and plate, and
 * the label image, which can also be read as a root element without a namespace.
 */
using System.Xml.Serialization;

namespace eDAL.ShipmentResponse
{
    [XmlType(AnonymousType = true)]
    public partial class PiecesPiece
    {
        public string PieceNumber { get; set; }
        public decimal Weight { get; set; }
        public string LicensePlate { get; set; }
    }

    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public partial class LabelImage
    {
        public string OutputFormat { get; set; }
        public string OutputImage { get; set; }
    }
}
