/*
 * Declares internal SOR operations over the typed SpecialOrders dataset: key and reference-id
 * lookups, value-based create and update, and bool-returning close, void and print calls.
 */
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Description of ISORClientInternal.
	/// </summary>
	internal interface ISORClientInternal
	{
		SpecialOrders getSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, TransactionStateWritable tsw);

		/// <summary>
		/// Takes the lookup key as a single string, with results capped by MaxRecords.
		/// </summary>
		SpecialOrders querySORByRefId(object RequestContext, string LookupKey, int MaxRecords, TransactionStateWritable tsw);

		SpecialOrders updateSORByValue(object RequestContext, SpecialOrders.SORRow[] Changes, TransactionStateWritable tsw);

		SpecialOrders createSORByValue(object RequestContext, SpecialOrders.SORRow[] NewSOR, TransactionStateWritable tsw);

		bool closeSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, string PrinterId, TransactionStateWritable tsw);

		/// <summary>
		/// Unlike closeSORByKey and printSORByKey, this call takes no PrinterId.
		/// </summary>
		bool voidSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, TransactionStateWritable tsw);

		bool printSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, string PrinterId, bool CloseSOR,
			TransactionStateWritable tsw);
	}
}
