/*
 * Declares internal RO operations over the typed ROs dataset. It covers lookups by key, status or
 * cross-reference; value-based create, update and part adding; and bool-returning close, void and
 * print calls.
 */
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Description of IROClientInternal.
	/// </summary>
	internal interface IROClientInternal
	{
		ROs getROByKey(object RequestContext, ROs.RORow[] LookupKey, TransactionStateWritable tsw);

		ROs queryROByStatus(object RequestContext, ROStatusEnum Status, int MaxRecords, TransactionStateWritable tsw);

		/// <summary>
		/// Unlike queryROByStatus, this caps results with a parameter named MaxResults and narrows
		/// the match with an ROCrossRefTypeEnum.
		/// </summary>
		ROs queryROHeaderByCrossRef(object RequestContext, string CrossRef, ROCrossRefTypeEnum CrossRefType, int MaxResults, TransactionStateWritable tsw);

		ROs addPartsToRO(object RequestContext, ROs.RORow[] RO, TransactionStateWritable tsw);

		ROs updateROByValue(object RequestContext, ROs.RORow[] Changes, TransactionStateWritable tsw);

		ROs createROByValue(object RequestContext, ROs.RORow[] NewRO, TransactionStateWritable tsw);

		bool closeROByKey(object RequestContext, ROs.RORow[] LookupKey, string PrinterId, TransactionStateWritable tsw);

		bool voidROByKey(object RequestContext, ROs.RORow[] LookupKey, string PrinterId, TransactionStateWritable tsw);

		bool printROByKey(object RequestContext, ROs.RORow[] LookupKey, string PrinterId, bool CloseRO,
			TransactionStateWritable tsw);
		
		/// <summary>
		/// printPickListFromRO and printPartLabel identify the RO by a string ROId instead of key
		/// rows, and printPartLabel also takes a PartLineNum string.
		/// </summary>
		bool printPickListFromRO(object RequestContext, string ROId, string PrinterId, bool NewPartsOnly, TransactionStateWritable tsw);

		bool printPartLabel(object RequestContext, string ROId, string PartLineNum, string PrinterId, TransactionStateWritable tsw);
		
	}
}
