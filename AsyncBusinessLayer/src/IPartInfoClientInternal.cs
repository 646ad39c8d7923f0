/*
 * Declares internal part lookups and an add call, all exchanging rows of the typed Parts dataset.
 */
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Description of IPartInfoClientInternal.
	/// </summary>
	internal interface IPartInfoClientInternal
	{
		/// <summary>
		/// Takes a PartCustomerPriceRow as CustomerKey and a bIncludeTax flag besides the part key
		/// rows.
		/// </summary>
		Parts getPartByKey(object RequestContext, Parts.PartRow[] LookupKeys, Parts.PartCustomerPriceRow CustomerKey, bool bIncludeTax, TransactionStateWritable tsw);
		Parts getCustomerPriceByKey(object RequestContext, Parts.PartCustomerPriceRow[] LookupKeys, bool bIncludeTax, TransactionStateWritable tsw);
		Parts addParts(object RequestContext, Parts.PartRow[] Parts, TransactionStateWritable tsw);
	}
}
