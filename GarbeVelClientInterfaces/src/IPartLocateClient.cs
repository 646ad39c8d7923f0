using GarbeVel.ClientDatasets;

namespace GarbeVel.ClientInterfaces
{
  /// <summary>
  /// <para>Provides interface for the client wishing to get part location information from the provider</para>
  /// </summary>
  public interface IPartLocateClient
	{
    /// <summary>
    /// <para>getPartLocationByKey Gets the dataset of part location information by using the primary keys supplied in the parameter</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKeys">collection of ContextId, PartNum, PartMfg triple primary keys to lookup</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>dataset of part locations</returns>
    PartLocations  getPartLocationByKey(object RequestContext, PartLocations.PartLocationRow[] LookupKeys, out TransactionState TransState );
	}
  /// <summary>
  /// <para>Provides interface for the client wishing to get part location information from the provider asynchronously</para>
  /// </summary>
  public interface IPartLocateClientAsync 
  {
    /// <summary>
    /// <para>getPartLocationByKeyAsync Asynchronously gets the dataset of part location information by using the primary keys supplied in the parameter</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKeys">collection of ContextId, PartNum, PartMfg triple primary keys to lookup</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  getPartLocationByKeyAsync(object RequestContext, PartLocations.PartLocationRow[] LookupKeys,  object state );
    }
}
