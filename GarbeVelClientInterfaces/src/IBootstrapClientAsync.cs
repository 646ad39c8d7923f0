using GarbeVel.ClientDatasets;

namespace GarbeVel.ClientInterfaces
{
  /// <summary>
  /// Provides bootstrapping (client side caching) functions for clients
  /// </summary>
  public interface IBootstrapClientAsync
  {
    /// <summary>
    /// returns startup data
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState getStartupDataAsync(object RequestContext, object state);
  }
}
