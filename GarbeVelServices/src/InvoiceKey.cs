/*
 * Identifies an invoice by its id plus an InvoiceType, which is always serialized.
 */
using System.Xml.Serialization;

namespace GarbeVelServices
{

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class InvoiceKey {
        public string InvoiceId;
        public InvoiceTypeEnum InvoiceType;
    }
}
