/*
 * Defines the RO client contract in two forms. IROClient's calls block and return an ROs dataset
 * or a bool, with a TransactionState handed back through an out parameter. IROClientAsync mirrors
 * them, returning the TransactionState directly and taking a trailing object state argument
 * instead of the out parameter. Every call takes a RequestContext object first. Every call that
 * takes RORow rows also has an overload that takes a whole ROs dataset. Two enums supply the
 * status and cross-reference selectors for the query calls.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using GarbeVel.ClientDatasets;

namespace GarbeVel.ClientInterfaces
{
  public interface IROClient
  {
	#region "Synchronous Methods"

		/// <summary>
		/// Key lookup takes rows rather than scalar ids, so the caller builds RORow instances to
		/// say which ROs to fetch.
		/// </summary>
		GarbeVel.ClientDatasets.ROs getROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, out TransactionState TransState);
		GarbeVel.ClientDatasets.ROs queryROByStatus(object RequestContext, ROStatusEnum Status, int MaxRecords, out TransactionState TransState);
		/// <summary>
		/// CrossRefType is passed as an ROCrossRefTypeEnum, whose zero value is All rather than
		/// Unknown, so an unset argument asks for All.
		/// </summary>
		GarbeVel.ClientDatasets.ROs queryROHeaderByCrossRef(object RequestContext, string CrossRef, ROCrossRefTypeEnum CrossRefType, int MaxResults, out TransactionState TransState);
		GarbeVel.ClientDatasets.ROs updateROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] Changes, out TransactionState TransState);
		GarbeVel.ClientDatasets.ROs addPartsToRO(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] RO, out TransactionState TransState);
		GarbeVel.ClientDatasets.ROs createROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] NewRO, out TransactionState TransState);
		/// <summary>
		/// Close, void and print return a bool rather than a dataset, and each of them takes a
		/// PrinterId string.
		/// </summary>
		bool closeROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, out TransactionState TransState);
		bool voidROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, out TransactionState TransState);
		/// <summary>
		/// Apart from its name, printROByKey differs from closeROByKey's parameter list only by the
		/// extra CloseRO flag.
		/// </summary>
		bool printROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, bool CloseRO, out TransactionState TransState);
		/// <summary>
		/// Pick-list and part-label printing identify the RO by a plain ROId string instead of
		/// RORow rows. Neither call has a dataset overload.
		/// </summary>
		bool printPickListFromRO(object RequestContext, string ROId, string PrinterId, bool NewPartsOnly, out TransactionState TransState);
		bool printPartLabel(object RequestContext, string ROId, string PartLineNum, string PrinterId, out TransactionState TransState);

		// Typed Strong Overloads
		GarbeVel.ClientDatasets.ROs getROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, out TransactionState TransState);
		/// <summary>
		/// These overloads match the row-array forms above in name, other parameters and return
		/// type, with an ROs dataset in place of the RORow array. The query and the two ROId-based
		/// print calls have no such overload.
		/// </summary>
		GarbeVel.ClientDatasets.ROs updateROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs Changes, out TransactionState TransState);
		GarbeVel.ClientDatasets.ROs addPartsToRO(object RequestContext, GarbeVel.ClientDatasets.ROs RO, out TransactionState TransState);
		GarbeVel.ClientDatasets.ROs createROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs NewRO, out TransactionState TransState);
		bool closeROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, out TransactionState TransState);
		bool voidROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, out TransactionState TransState);
		bool printROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, bool CloseRO, out TransactionState TransState);

	#endregion
  }

  /// <summary>
  /// Mirrors IROClient call for call. Each method adds Async to the synchronous name, drops the out
  /// TransactionState, returns it directly instead and takes an object state argument last.
  /// </summary>
  public interface IROClientAsync
  {
	#region "Async (Asynchronous) Methods"

		TransactionState getROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, object state);
		TransactionState queryROByStatusAsync(object RequestContext, ROStatusEnum Status, int MaxRecords, object state);
		TransactionState queryROHeaderByCrossRefAsync(object RequestContext, string CrossRef, ROCrossRefTypeEnum CrossRefType, int MaxResults, object state);
		TransactionState updateROByValueAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] Changes, object state);
		TransactionState addPartsToROAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] RO, object state);
		TransactionState createROByValueAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] NewRO, object state);
		TransactionState closeROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, object state);
		TransactionState voidROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, object state);
		TransactionState printROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, bool CloseRO, object state);
		TransactionState printPickListFromROAsync(object RequestContext, string ROId, string PrinterId, bool NewPartsOnly, object state);
		TransactionState printPartLabelAsync(object RequestContext, string ROId, string PartLineNum, string PrinterId, object state);

		// Typed Strong Overloads
		TransactionState getROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, object state);
		/// <summary>
		/// Dataset overloads again cover only the seven calls that take RORow rows.
		/// </summary>
		TransactionState updateROByValueAsync(object RequestContext, GarbeVel.ClientDatasets.ROs Changes, object state);
		TransactionState addPartsToROAsync(object RequestContext, GarbeVel.ClientDatasets.ROs RO, object state);
		TransactionState createROByValueAsync(object RequestContext, GarbeVel.ClientDatasets.ROs NewRO, object state);
		TransactionState closeROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, object state);
		TransactionState voidROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, object state);
		TransactionState printROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, bool CloseRO, object state);

	#endregion
  }

  /// <summary>
  /// Members have no explicit values, so Open is 0 and Closed is 1, and default(ROStatusEnum) is
  /// Open. This enum carries no EnumConstName or TypeConverter attributes.
  /// </summary>
  public enum ROStatusEnum
  {
		Open,
		Closed,
  }

  /// <summary>
  /// Implicit numbering gives All the value 0, VehicleId 7 and Unknown 8. Unlike the enums in
  /// GarbeVel_Enums.cs, an uninitialised value therefore reads as All. Inserting a member before
  /// Unknown shifts its number.
  /// </summary>
  public enum ROCrossRefTypeEnum
  {
		All,
		Customer,
		License,
		RO,
		Sticker,
		Tag,
		VIN,
		VehicleId,
		Unknown,
  }

}
