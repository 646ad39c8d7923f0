/*
 * Bin record whose only data, Name, is serialized as an XML attribute rather than a child element.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class Bin {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
    }
}
