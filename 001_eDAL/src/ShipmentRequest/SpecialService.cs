/*
 * Maps one special-service element of a shipment request, in no namespace, onto a single text
 * property for XmlSerializer.
 */
using System.Xml;
using System.Xml.Serialization;

namespace eDAL.ShipmentRequest
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class SpecialService
    {
        public string SpecialServiceType
        {
            get; set;
        }
    }

}
