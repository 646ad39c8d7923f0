/*
 * Declares five enums that classify invoices, match modes, price contexts, part replacements and
 * reference ids. Each member carries an EnumConstName string equal to its own name. The
 * EnumConverter type converter lets TypeDescriptor-based code turn each value into its name text
 * and back.
 */
using System;
using System.ComponentModel;
namespace GarbeVel.ClientInterfaces
{
  [Serializable()]
  [TypeConverter(typeof(EnumConverter))]
  public enum InvoiceTypeEnum
  {
    /// <summary>
    /// Unknown is 0 in all five enums here, so a field left at its default reads as Unknown.
    /// </summary>
    [EnumConstName("Unknown")]
    Unknown = 0,
    [EnumConstName("Invoice")]
	Invoice = 1,
    [EnumConstName("Quote")]
	Quote = 2,
    [EnumConstName("PrePaid")]
	PrePaid = 3,
    [EnumConstName("CreditMemo")]
	CreditMemo = 4,
    [EnumConstName("Other")]
	Other = 5
  }


  [Serializable()]
  [TypeConverter(typeof(EnumConverter))]
  public enum MatchTypeEnum
  {
    [EnumConstName("Unknown")]
    Unknown = 0,
    [EnumConstName("Exact")]
	Exact = 1,
    [EnumConstName("Like")]
	Like = 2
  }

  [Serializable()]
  [TypeConverter(typeof(EnumConverter))]
  public enum PriceContextEnum
  {
    [EnumConstName("Unknown")]
    Unknown = 0,
    [EnumConstName("Invoice")]
	Invoice = 1,
    [EnumConstName("RepairOrder")]
	RepairOrder = 2,
    [EnumConstName("Other")]
	Other = 3
  }

  [Serializable()]
  [TypeConverter(typeof(EnumConverter))]
  public enum ReplacementTypeEnum
  {
    [EnumConstName("Unknown")]
    Unknown = 0,
    [EnumConstName("ReplacedBy")]
	ReplacedBy = 1,
    [EnumConstName("Was")]
	Was = 2,
    [EnumConstName("Delay")]
	Delay = 3,
    [EnumConstName("Delete")]
	Delete = 4,
    [EnumConstName("Other")]
	Other = 5
  }

  /// <summary>
  /// Shares member names with InvoiceTypeEnum but not their numbers. Here PrePaid is 4 and
  /// CreditMemo is 3, the reverse of InvoiceTypeEnum, so mapping one enum to the other must go by
  /// name and not by integer cast.
  /// </summary>
  [Serializable()]
  [TypeConverter(typeof(EnumConverter))]
  public enum RefIdTypeEnum
  {
    [EnumConstName("Unknown")]
    Unknown = 0,
    [EnumConstName("Invoice")]
	Invoice = 1,
    [EnumConstName("Quote")]
	Quote = 2,
    [EnumConstName("CreditMemo")]
	CreditMemo = 3,
    [EnumConstName("PrePaid")]
	PrePaid = 4,
    [EnumConstName("RepairOrder")]
	RepairOrder = 5,
    [EnumConstName("SpecialOrder")]
	SpecialOrder = 6,
    [EnumConstName("Other")]
	Other = 7
  }

}
