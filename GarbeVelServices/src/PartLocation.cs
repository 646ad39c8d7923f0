/*
 * Serializable result of a part location search: the part, a quantity and any number of
 * LocationDetail elements written directly under PartLocation without a wrapper.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class PartLocation {
        
        public string PartNum;
        
        public string PartMfg;
        
        public int Qty;
        
        public string CustomProperty;
        
        [System.Xml.Serialization.XmlElementAttribute("LocationDetail")]
        public LocationDetail[] LocationDetail;
    }
}
