/*
 * Named extra price, serialized entirely as two attributes; because Price is a value type it is
 * always written, even when zero.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class MfgAddlPrice {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Price;
    }
}
