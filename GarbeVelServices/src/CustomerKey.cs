/*
 * Customer key made of an identifier and a type.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class CustomerKey {
        
        public string CustomerId;
        
        public CustomerTypeEnum CustomerType;
        
        /// <summary>
        /// CustomerType is written only while this flag is true, and the serializer sets it when
        /// reading a message that contains the element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerTypeSpecified;
    }
}
