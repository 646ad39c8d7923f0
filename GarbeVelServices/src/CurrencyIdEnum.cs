/*
 * Currency codes sent as element text by member name; Unknown is member zero, so an unset field
 * reads Unknown.
 */
using System.Xml.Serialization;

namespace GarbeVelServices
{

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public enum CurrencyIdEnum {
        Unknown,
        AUD,
        CAD,
        DKK,
        EUR,
        GBP,
        RUR,
        SEK,
        USD,
        Other,
    }
}
