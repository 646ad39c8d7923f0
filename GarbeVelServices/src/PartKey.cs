/*
 * Lookup key naming a part by number, manufacturer and source; each null member is left out of the
 * XML.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class PartKey {
        
        public string PartNum;
        
        public string PartMfg;
        
        public string Source;
    }
}
