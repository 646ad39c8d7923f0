/*
 * Declares the vehicle lookups that VehicleInfoSyncSimple implements. That class sets
 * tsw.errorCode to "0" on success, or to "1" with the exception message and a null result on
 * failure.
 */
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Description of IVehicleInfoClientInternal.
	/// </summary>
	internal interface IVehicleInfoClientInternal
	{
		Vehicles getVehicleByKey(object RequestContext, Vehicles.VehicleRow[] LookupKeys, TransactionStateWritable tsw);

		Vehicles queryVehicleByTemplate(object RequestContext, Vehicles.VehicleRow[] LookupKeys, TransactionStateWritable tsw);
	}
}
