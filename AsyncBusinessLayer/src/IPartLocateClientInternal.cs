/*
 * Declares one internal lookup that takes PartLocationRow key rows and returns a PartLocations
 * dataset.
 */
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Description of IPartLocateClientInternal.
	/// </summary>
	internal interface IPartLocateClientInternal
	{
		PartLocations getPartLocationByKey(object RequestContext, PartLocations.PartLocationRow[ ] LookupKeys, TransactionStateWritable tsw);
	}
}
