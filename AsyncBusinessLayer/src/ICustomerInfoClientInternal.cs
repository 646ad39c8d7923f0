/*
 * Declares internal customer lookups that return a typed Customers dataset: a fetch by key rows
 * and three single-value searches capped by MaxResults.
 */
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;



namespace AsyncBusinessLayer {
	/// <summary>
	/// Description of ICustomerInfoClientInternal.
	/// </summary>
	internal interface ICustomerInfoClientInternal {

		Customers getCustomerByKey(object RequestContext, Customers.CustomerRow[] LookupKeys, TransactionStateWritable tsw);

		/// <summary>
		/// The name and phone searches take a MatchTypeEnum; the cross-reference search takes none.
		/// </summary>
		Customers queryCustomerByName(object RequestContext, string CustName, MatchTypeEnum MatchType, int MaxResults, TransactionStateWritable tsw);
		Customers queryCustomerByPhone(object RequestContext, string Phone, MatchTypeEnum MatchType, int MaxResults, TransactionStateWritable tsw);
		Customers queryCustomerByCrossRef(object RequestContext, string CrossRef, int MaxResults, TransactionStateWritable tsw);
	}
}
