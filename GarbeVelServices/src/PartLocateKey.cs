/*
 * Request key for locating a part; Qty is a plain int, so it is always serialized, as 0 when
 * unset.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class PartLocateKey {
        
        public string PartNum;
        
        public string PartMfg;
        
        public int Qty;
    }
}
