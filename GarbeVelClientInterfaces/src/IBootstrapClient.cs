using System.Data;
using GarbeVel.ClientDatasets;

namespace GarbeVel.ClientInterfaces
{
  /// <summary>
  /// Provides bootstrapping (client side caching) functions for clients
  /// </summary>
  public interface IBootstrapClient
  {
    /// <summary>
    /// returns startup data
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>DataSet of startup tables</returns>
    DataSet getStartupData(object RequestContext, out TransactionState TransState);
  }
}
