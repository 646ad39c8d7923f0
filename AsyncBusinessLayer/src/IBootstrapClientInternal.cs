/*
 * Declares one internal call that returns startup data as an untyped DataSet for a given request
 * context.
 */
using System.Data;
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Description of IBootstrapClientInternal.
	/// </summary>
	internal interface IBootstrapClientInternal
	{
		DataSet getStartupData(object RequestContext, TransactionStateWritable tsw);
	}
}
