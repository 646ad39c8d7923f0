/*
 * Defines the SpecialOrders client contract in two forms. ISORClient's blocking calls return a
 * SpecialOrders dataset or a bool, plus a TransactionState out value. ISORClientAsync mirrors
 * them, returning the TransactionState directly and taking a trailing object state argument. Each
 * call begins with a RequestContext object. Every call that takes SORRow rows also has an overload
 * that takes a whole SpecialOrders dataset. The reference-id query takes a string and has no
 * dataset overload.
 */
using System.Xml.Serialization;
using GarbeVel.ClientDatasets;

namespace GarbeVel.ClientInterfaces
{
  public interface ISORClient
  {
	#region "Synchronous Methods"

		GarbeVel.ClientDatasets.SpecialOrders getSORByKey(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, out TransactionState TransState);
		/// <summary>
		/// LookupKey here is a plain string, not SORRow rows, so it shares a parameter name but not
		/// a type with the key-based calls.
		/// </summary>
		GarbeVel.ClientDatasets.SpecialOrders querySORByRefId(object RequestContext, string LookupKey, int MaxRecords, out TransactionState TransState);
		GarbeVel.ClientDatasets.SpecialOrders updateSORByValue(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] Changes, out TransactionState TransState);
		/// <summary>
		/// Unlike the RO contract, there is no call here for adding parts.
		/// </summary>
		GarbeVel.ClientDatasets.SpecialOrders createSORByValue(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] NewSOR, out TransactionState TransState);
		bool closeSORByKey(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, string PrinterId, out TransactionState TransState);
		/// <summary>
		/// voidSORByKey takes no PrinterId, unlike closeSORByKey, printSORByKey and voidROByKey.
		/// </summary>
		bool voidSORByKey(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, out TransactionState TransState);
		/// <summary>
		/// CloseSOR is the only parameter that printSORByKey has beyond closeSORByKey's parameter
		/// list.
		/// </summary>
		bool printSORByKey(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, string PrinterId, bool CloseSOR, out TransactionState TransState);

		// Typed Strong Overloads
		GarbeVel.ClientDatasets.SpecialOrders getSORByKey(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders LookupKey, out TransactionState TransState);
		/// <summary>
		/// These overloads match the row-array forms above in name, other parameters and return
		/// type, with a SpecialOrders dataset in place of the SORRow array.
		/// </summary>
		GarbeVel.ClientDatasets.SpecialOrders updateSORByValue(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders Changes, out TransactionState TransState);
		GarbeVel.ClientDatasets.SpecialOrders createSORByValue(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders NewSOR, out TransactionState TransState);
		bool closeSORByKey(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders LookupKey, string PrinterId, out TransactionState TransState);
		bool voidSORByKey(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders LookupKey, out TransactionState TransState);
		bool printSORByKey(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders LookupKey, string PrinterId, bool CloseSOR, out TransactionState TransState);

	#endregion
  }

  /// <summary>
  /// Mirrors ISORClient call for call. Each method adds Async to the name, drops the out
  /// TransactionState, returns it directly instead and takes an object state argument last.
  /// </summary>
  public interface ISORClientAsync
  {
	#region "Async (Asynchronous) Methods"

		TransactionState getSORByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, object state);
		TransactionState querySORByRefIdAsync(object RequestContext, string LookupKey, int MaxRecords, object state);
		TransactionState updateSORByValueAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] Changes, object state);
		TransactionState createSORByValueAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] NewSOR, object state);
		TransactionState closeSORByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, string PrinterId, object state);
		/// <summary>
		/// The async void keeps the synchronous shape, so it also has no PrinterId.
		/// </summary>
		TransactionState voidSORByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, object state);
		TransactionState printSORByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, string PrinterId, bool CloseSOR, object state);

		// Typed Strong Overloads
		TransactionState getSORByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders LookupKey, object state);
		TransactionState updateSORByValueAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders Changes, object state);
		TransactionState createSORByValueAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders NewSOR, object state);
		TransactionState closeSORByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders LookupKey, string PrinterId, object state);
		TransactionState voidSORByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders LookupKey, object state);
		TransactionState printSORByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.SpecialOrders LookupKey, string PrinterId, bool CloseSOR, object state);

	#endregion
  }

}
