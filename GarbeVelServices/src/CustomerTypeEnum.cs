/*
 * Customer categories used on Customer and Invoice records and passed as an argument to the
 * customer queries and part pricing calls.
 */
using System.Xml.Serialization;

namespace GarbeVelServices
{

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public enum CustomerTypeEnum {
        Unknown,
        Retail,
        IMT,
        Dealer,
        Fleet,
        Wholesale,
        Bodyshop,
        Other,
        Cash,
        Undefined,
        all,
    }
}
