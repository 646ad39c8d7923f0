using GarbeVel.ClientDatasets;

namespace GarbeVel.ClientInterfaces
{
  /// <summary>
  /// <para>Provides interface for the client wishing to get part information from the provider</para>
  /// </summary>
  public interface IPartInfoClient
	{
    /// <summary>
    /// gets part info based on a lookup key
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKeys">collection of part number(s) to lookup</param>
    /// <param name="CustomerKey">includes customer part pricing transtype rows in the part pricing detail</param>
    /// <param name="bIncludeTax">flag denoting to include tax, false if taxes are already included in var xmlParameters</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>parts dataset</returns>
    Parts  getPartByKey(object RequestContext, Parts.PartRow[] LookupKeys, Parts.PartCustomerPriceRow CustomerKey, bool bIncludeTax,  out TransactionState TransState );
    /// <summary>
    /// gets customer specific part info based on a lookup key, mutually exclusive with getPartByKey
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKeys">collection of part number(s) to lookup with any customer specific data</param>
    /// <param name="bIncludeTax">flag denoting to include tax, false if taxes are already included in var xmlParameters</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>customer specific part pricing rows in dataset</returns>
    Parts  getCustomerPriceByKey(object RequestContext, Parts.PartCustomerPriceRow[] LookupKeys, bool bIncludeTax, out TransactionState TransState );
    /// <summary>
    /// <para>addParts Adds part(s) to the call context by specifying the part number</para>
    /// <para>this function is valid only during repair order or other transactions</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="Parts">collection of parts (part rows) to add, will only be added once for each part num</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>added rows</returns>
    Parts  addParts(object RequestContext, Parts.PartRow[] Parts, out TransactionState TransState );
}
  /// <summary>
  /// <para>Provides interface for the client wishing to get part information from the provider asynchronously</para>
  /// </summary>
  public interface IPartInfoClientAsync 
  {
    /// <summary>
    /// gets part info based on a lookup key
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKeys">collection of part number(s) to lookup</param>
    /// <param name="CustomerKey">includes customer part pricing transtype rows in the part pricing detail</param>
    /// <param name="bIncludeTax">flag denoting to include tax, false if taxes are already included in var xmlParameters</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  getPartByKeyAsync(object RequestContext, Parts.PartRow[] LookupKeys, Parts.PartCustomerPriceRow CustomerKey, bool bIncludeTax,  object state );
    /// <summary>
    /// gets customer specific part info based on a lookup key, mutually exclusive with getPartByKey
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKeys">collection of part number(s) to lookup with any customer specific data</param>
    /// <param name="bIncludeTax">flag denoting to include tax, false if taxes are already included in var xmlParameters</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  getCustomerPriceByKeyAsync(object RequestContext, Parts.PartCustomerPriceRow[] LookupKeys, bool bIncludeTax,  object state );
    /// <summary>
    /// <para>addParts Adds part(s) to the call context by specifying the part number</para>
    /// <para>this function is valid only during repair order or other transactions</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="Parts">collection of parts (part rows) to add, will only be added once for each part num</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  addPartsAsync(object RequestContext, Parts.PartRow[] Parts,  object state );
  }
}
