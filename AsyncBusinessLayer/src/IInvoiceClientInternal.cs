/*
 * Declares internal invoice operations. The key and value methods pass Invoices.InvoiceRow arrays
 * and return an Invoices dataset, while the close, void and print calls return a bool and take a
 * printer id.
 */
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Description of IInvoiceClientInternal.
	/// </summary>
	internal interface IInvoiceClientInternal
	{
		Invoices getInvoiceByKey(object RequestContext, Invoices.InvoiceRow[] LookupKey, TransactionStateWritable tsw);

		Invoices updateInvoiceByValue(object RequestContext, Invoices.InvoiceRow[] Changes, TransactionStateWritable tsw);

		Invoices createInvoiceByValue(object RequestContext, Invoices.InvoiceRow[] NewInvoice, TransactionStateWritable tsw);

		bool closeInvoiceByKey(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, TransactionStateWritable tsw);

		bool voidInvoiceByKey(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, TransactionStateWritable tsw);

		bool printInvoiceByKey(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, bool CloseInvoice,
			TransactionStateWritable tsw);
		
		Invoices convertQuoteToInvoice(object RequestContext, Invoices.InvoiceRow[] LookupKey, TransactionStateWritable tsw);

		/// <summary>
		/// Unlike the other invoice calls, this one identifies the invoice by a string id rather
		/// than by key rows.
		/// </summary>
		bool printPickListFromInvoice(object RequestContext, string InvoiceId, string PrinterId, bool NewPartsOnly, TransactionStateWritable tsw);
	}
}
