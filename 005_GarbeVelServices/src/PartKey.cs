namespace GarbeVelServices {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Key for a part lookup.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://partsvc.example/GarbeVelObjects.xsd")]
    public class PartKey {
        
        public string PartNum;
        
        public string PartMfg;
        
        public string Source;
    }
}
