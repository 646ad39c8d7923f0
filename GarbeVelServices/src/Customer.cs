/*
 * Holds one customer record as XmlSerializer maps it: each public field becomes a child element in
 * the objects namespace, and string fields left null are not written. The customer lookups in the
 * customer service return arrays of this type.
 */
using System.Xml.Serialization;

namespace GarbeVelServices
{

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class Customer {
        public string CustomerId;
        /// <summary>
        /// This enum field has no DefaultValue attribute, so it is always serialized, even when it
        /// holds Unknown, unlike CustomerType on Invoice.
        /// </summary>
        public CustomerTypeEnum CustomerType;
        public string CustomerName;
        public string FirstName;
        public string MiddleName;
        public string LastName;
        public string Title;
        public string Suffix;
        public string AccountType;
        public string TaxCode;
        public string TaxNum;
        public string Taxability;
        public string AddressLine1;
        public string AddressLine2;
        public string Village;
        public string City;
        public string State;
        public string County;
        public string Region;
        public string PostalCode;
        public string PostalCode2;
        public string Country;
        public string Phone;
        public string AlternatePhone;
        public string Fax;
        public string MobilePhone;
        public string EMail;
        public string URL;
        public string Pager;
        public string PagerAccessCode;
        public string CustomProperty;
        public string ErrorCode;
        public string ErrorMessage;
    }
}
