/*
 * Lists the bill-to relationship values; XmlSerializer writes member names, so renaming one
 * changes the wire text.
 */
using System.Xml.Serialization;

namespace GarbeVelServices
{

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public enum BillToRelationshipEnum {
        Unknown,
        Self,
        Lessor,
        Insurance,
        Warranty,
        ThirdParty,
        Other,
    }
}
