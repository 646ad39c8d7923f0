using GarbeVel.ClientDatasets;

namespace GarbeVel.ClientInterfaces
{
  /// <summary>
  /// <para>Provides services for clients to use invoices</para>
  /// </summary>
  public interface IInvoiceClient
  {
    /// <summary>
    /// <para>Gets an invoice based on a lookup key</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">specifies the type of information to get</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>invoice information
    /// for the following, the Status variable of the return value will be set:
    /// error: the framework is in error handling mode due to an exception in the server
    /// success: if call succeeded, the return object ref is set
    /// securityfailed: the security token was deemed invalid
    /// notauthorized: the security token/client had no authorization to get the information requested
    /// notfound:  the information was not available
    /// </returns>
    Invoices  getInvoiceByKey(object RequestContext, Invoices.InvoiceRow[] LookupKey, out TransactionState TransState );
    /// <summary>
    /// <para>Updates invoice(s) by given key(s) and data</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="Changes">collection of invoices with modifications and the InvoiceId key
    /// providing an InvoiceDetailId (InvoiceDetail_Id) will change that invoice detail rather than add
    /// new invoice detail lines
    /// </param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>rows that were successfully updated</returns>
    Invoices updateInvoiceByValue(object RequestContext, Invoices.InvoiceRow[] Changes, out TransactionState TransState );
    /// <summary>
    /// <para>Creates invoice given creation data</para>
    /// <para>if any creation rows were successfully created, the returned invoice will have identity filled in</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="NewInvoice">Creation data
    /// </param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>newly created rows/remainder of invoice if any errors in individual rows</returns>
    Invoices createInvoiceByValue(object RequestContext, Invoices.InvoiceRow[] NewInvoice, out TransactionState TransState );
    /// <summary>
    /// <para>Closes an existing invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>true if success</returns>
    bool  closeInvoiceByKey(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId,  out TransactionState TransState );
    /// <summary>
    /// <para>Voids an existing invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to void</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>true if success</returns>
    bool  voidInvoiceByKey(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId,  out TransactionState TransState );
    /// <summary>
    /// <para>Prints an existing invoice by key</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>true if success</returns>
    bool  printInvoiceByKey(object RequestContext,Invoices.InvoiceRow[] LookupKey, string PrinterId, bool CloseInvoice, out TransactionState TransState );
    /// <summary>
    /// <para>Sets an existing Qte as an Invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>invoice if success</returns>
    Invoices convertQuoteToInvoice(object RequestContext,Invoices.InvoiceRow[] LookupKey, out TransactionState TransState );
    /// <summary>
    /// Prints a pick list for the invoice with this id on the given printer; NewPartsOnly limits it
    /// to the new parts.
    /// </summary>
    bool printPickListFromInvoice(object RequestContext, string InvoiceId, string PrinterId, bool NewPartsOnly, out TransactionState TransState );
    /// <summary>
    /// <para>Gets an invoice based on a lookup key</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">specifies the type of information to get</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>invoice information
    /// for the following, the Status variable of the return value will be set:
    /// error: the framework is in error handling mode due to an exception in the server
    /// success: if call succeeded, the return object ref is set
    /// securityfailed: the security token was deemed invalid
    /// notauthorized: the security token/client had no authorization to get the information requested
    /// notfound:  the information was not available
    /// </returns>
    Invoices  getInvoiceByKey(object RequestContext, Invoices LookupKey, out TransactionState TransState );
    /// <summary>
    /// <para>Updates invoice(s) by given key(s) and data</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="Changes">collection of invoices with modifications and the InvoiceId key
    /// providing an InvoiceDetailId (InvoiceDetail_Id) will change that invoice detail rather than add
    /// new invoice detail lines
    /// </param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>rows that were successfully updated</returns>
    Invoices updateInvoiceByValue(object RequestContext, Invoices Changes, out TransactionState TransState );
    /// <summary>
    /// <para>Creates invoice given creation data</para>
    /// <para>if any creation rows were successfully created, the returned invoice will have identity filled in</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="NewInvoice">Creation data
    /// </param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>newly created rows/remainder of invoice if any errors in individual rows</returns>
    Invoices createInvoiceByValue(object RequestContext, Invoices NewInvoice, out TransactionState TransState );
    /// <summary>
    /// <para>Closes an existing invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>true if success</returns>
    bool  closeInvoiceByKey(object RequestContext, Invoices LookupKey, string PrinterId,  out TransactionState TransState );
    /// <summary>
    /// <para>Voids an existing invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to void</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>true if success</returns>
    bool  voidInvoiceByKey(object RequestContext, Invoices LookupKey, string PrinterId,  out TransactionState TransState );
    /// <summary>
    /// <para>Prints an existing invoice by key</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>true if success</returns>
    bool  printInvoiceByKey(object RequestContext, Invoices LookupKey, string PrinterId, bool CloseInvoice, out TransactionState TransState );
    /// <summary>
    /// <para>Sets an existing Qte as an Invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>invoice if success</returns>
    Invoices convertQuoteToInvoice(object RequestContext,Invoices LookupKey, out TransactionState TransState );
  }
  /// <summary>
  /// <para>Provides services for clients to use invoices asynchronously, with callbacks</para>
  /// </summary>
  public interface IInvoiceClientAsync
  {
    /// <summary>
    /// <para>Gets an invoice based on a lookup key</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">specifies the type of information to get</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  getInvoiceByKeyAsync(object RequestContext, Invoices.InvoiceRow[] LookupKey,  object state );
    /// <summary>
    /// <para>Updates invoice(s) by given key(s) and data</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="Changes">collection of invoices with modifications and the InvoiceId key
    /// providing an InvoiceDetailId (InvoiceDetail_Id) will change that invoice detail rather than add
    /// new invoice detail lines
    /// </param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  updateInvoiceByValueAsync(object RequestContext, Invoices.InvoiceRow[] Changes,  object state );
    /// <summary>
    /// <para>Creates invoice given creation data</para>
    /// <para>if any creation rows were successfully created, the returned invoice will have identity filled in</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="NewInvoice">Creation data
    /// </param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  createInvoiceByValueAsync(object RequestContext, Invoices.InvoiceRow[] NewInvoice,  object state );
    /// <summary>
    /// <para>Closes an existing invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  closeInvoiceByKeyAsync(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId,  object state );
    /// <summary>
    /// <para>Voids an existing invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to void</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  voidInvoiceByKeyAsync(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId,  object state );
    /// <summary>
    /// <para>Prints an existing invoice by key</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  printInvoiceByKeyAsync(object RequestContext,Invoices.InvoiceRow[] LookupKey, string PrinterId, bool CloseInvoice,  object state );
    /// <summary>
    /// <para>Sets an existing Qte as an Invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState convertQuoteToInvoiceAsync(object RequestContext,Invoices.InvoiceRow[] LookupKey,  object state );
    /// <summary>
    /// Async form of printPickListFromInvoice; the result comes back through the callback along
    /// with state.
    /// </summary>
    TransactionState printPickListFromInvoiceAsync(object RequestContext, string InvoiceId, string PrinterId, bool NewPartsOnly, object state );
    /// <summary>
    /// <para>Gets an invoice based on a lookup key</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">specifies the type of information to get</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  getInvoiceByKeyAsync(object RequestContext, Invoices LookupKey,  object state );
    /// <summary>
    /// <para>Updates invoice(s) by given key(s) and data</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="Changes">collection of invoices with modifications and the InvoiceId key
    /// providing an InvoiceDetailId (InvoiceDetail_Id) will change that invoice detail rather than add
    /// new invoice detail lines
    /// </param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  updateInvoiceByValueAsync(object RequestContext, Invoices Changes,  object state );
    /// <summary>
    /// <para>Creates invoice given creation data</para>
    /// <para>if any creation rows were successfully created, the returned invoice will have identity filled in</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="NewInvoice">Creation data
    /// </param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  createInvoiceByValueAsync(object RequestContext, Invoices NewInvoice,  object state );
    /// <summary>
    /// <para>Closes an existing invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  closeInvoiceByKeyAsync(object RequestContext, Invoices LookupKey, string PrinterId,  object state );
    /// <summary>
    /// <para>Voids an existing invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to void</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  voidInvoiceByKeyAsync(object RequestContext, Invoices LookupKey, string PrinterId,  object state );
    /// <summary>
    /// <para>Prints an existing invoice by key</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="PrinterId">Printer Id to use for printing (if printing is part of close call)</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  printInvoiceByKeyAsync(object RequestContext,Invoices LookupKey, string PrinterId, bool CloseInvoice,  object state );
    /// <summary>
    /// <para>Sets an existing Qte as an Invoice</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKey">Lookupkey of invoice to close</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState convertQuoteToInvoiceAsync(object RequestContext,Invoices LookupKey,  object state );
  }
}
