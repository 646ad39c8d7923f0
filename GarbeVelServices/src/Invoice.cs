/*
 * Carries one invoice, its header fields plus its InvoiceDetail lines, as XmlSerializer maps it in
 * the objects namespace. Enum and decimal fields marked with DefaultValue are left out of the XML
 * when they hold that default. When absent they read back as that same value, because each default
 * equals the C# zero value. UpdateAction and ModifiedFields are written as attributes on the
 * Invoice element rather than as children.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace GarbeVelServices
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class Invoice {
        public string InvoiceId;
        public InvoiceTypeEnum InvoiceType;
        public string InvoiceRefId;
        public string CustomerId;
        [DefaultValue(CustomerTypeEnum.Unknown)]
        public CustomerTypeEnum CustomerType;
        public string CustomerName;
        public string CustomerName2;
        public string CustomerAddress;
        public string CustomerCity;
        public string CustomerState;
        public string CustomerZip;
        public string ContactPhone;
        public string BillToCustomerId;
        [DefaultValue(BillToRelationshipEnum.Unknown)]
        public BillToRelationshipEnum BillToRelationship;
        public string BillToCustomerName;
        public string PaymentMethod;
        public string ShipToName;
        public string ShipToLine1;
        public string ShipToLine2;
        public string Village;
        public string City;
        public string State;
        public string County;
        public string Region;
        public string PostalCode;
        public string PostalCode2;
        public string Country;
        public string ShipVia;
        /// <summary>
        /// Worked case: a FreightCharge of 0 writes no FreightCharge element, and a message without
        /// one leaves the field at 0, so zero and absent look the same.
        /// </summary>
        [DefaultValue(typeof(decimal), "0")]
        public decimal FreightCharge;
        [DefaultValue(typeof(decimal), "0")]
        public decimal FreightIn;
        [DefaultValue(typeof(decimal), "0")]
        public decimal FreightOut;
        [DefaultValue(typeof(decimal), "0")]
        public decimal AirFreightCharge;
        [DefaultValue(typeof(decimal), "0")]
        public decimal AirFreightIn;
        [DefaultValue(typeof(decimal), "0")]
        public decimal AirFreightOut;
        /// <summary>
        /// Dates are plain strings; this type applies no parsing or format to them.
        /// </summary>
        public string OpenDate;
        public string VoidDate;
        public string CloseDate;
        public string ShipDate;
        public string PO;
        public string BOL;
        public string TaxCode;
        public string TaxNum;
        public string Taxability;
        [DefaultValue(CurrencyIdEnum.Unknown)]
        public CurrencyIdEnum CurrencyId;
        public string SaleType;
        public string Comments;
        [DefaultValue(typeof(decimal), "0")]
        public decimal TotalInvoice;
        [DefaultValue(typeof(decimal), "0")]
        public decimal TotalTax;
        public string DebitControlNum;
        public string EmployeeId;
        public string CustomProperty;
        public string ErrorCode;
        public string ErrorMessage;
        /// <summary>
        /// No array wrapper is used: each detail line is a repeated InvoiceDetail element directly
        /// under Invoice, and a null array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceDetail")]
        public InvoiceDetail[] InvoiceDetail;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UpdateActionTypeEnum UpdateAction;
        /// <summary>
        /// This follows XmlSerializer's Specified pattern. UpdateAction is written only when this
        /// is true, and this is set true on read when the attribute is present; it never appears in
        /// the XML itself.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateActionSpecified;
        /// <summary>
        /// NMTOKENS means one attribute holding whitespace-separated tokens, so no token may
        /// contain a space.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKENS")]
        public string ModifiedFields;
    }
}
