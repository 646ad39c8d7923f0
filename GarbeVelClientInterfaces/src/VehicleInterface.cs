/*
 * Defines a two-call vehicle lookup contract. IVehicleInfoClient blocks and returns a Vehicles
 * dataset with an out TransactionState. IVehicleInfoClientAsync returns the TransactionState
 * directly and takes a trailing object state argument.
 */
using System.Xml.Serialization;
using GarbeVel.ClientDatasets;

namespace GarbeVel.ClientInterfaces
{
  public interface IVehicleInfoClient
  {
	#region "Synchronous Methods"

		GarbeVel.ClientDatasets.Vehicles getVehicleByKey(object RequestContext, GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys, out TransactionState TransState);
		/// <summary>
		/// Both calls take VehicleRow[] LookupKeys. Unlike the RO and SOR contracts, neither has a
		/// dataset overload.
		/// </summary>
		GarbeVel.ClientDatasets.Vehicles queryVehicleByTemplate(object RequestContext, GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys, out TransactionState TransState);

	#endregion
  }

  public interface IVehicleInfoClientAsync
  {
	#region "Async (Asynchronous) Methods"

		TransactionState getVehicleByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys, object state);
		TransactionState queryVehicleByTemplateAsync(object RequestContext, GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys, object state);

	#endregion
  }

}
