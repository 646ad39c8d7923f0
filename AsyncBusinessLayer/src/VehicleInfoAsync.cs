/*
 * Offers vehicle lookups both as plain calls and as Begin/End asynchronous pairs, all served by
 * one wrapped VehicleInfoSync. The plain methods pass straight through to it. Each Begin method
 * binds the matching plain method to a delegate, packs its three arguments into an array, and
 * hands both to a new Asynchronizer along with the caller's callback and state. The End method
 * reaches back through the AsynchronizerResult to end that call and casts the result to Vehicles.
 * StillWorkingOnRequest subscriptions are stored on the wrapped object, so handlers are raised by
 * it directly.
 */
using System;
using System.Timers;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using GarbeVelServices;
using ServiceLocator;
using AsyncUIHelper;

namespace AsyncBusinessLayer
{
	internal class VehicleInfoAsync : IVehicleInfoClientInternal
	{		
		/// <summary>
		/// The single worker behind both the plain and the asynchronous paths, so one event
		/// subscription covers calls made either way.
		/// </summary>
		private VehicleInfoSync bo = new VehicleInfoSync();
		/// <summary>
		/// The accessors keep no handlers here; they add and remove them on bo's event.
		/// </summary>
		public event EventHandler StillWorkingOnRequest
		{
			add { bo.StillWorkingOnRequest += value;}
			remove { bo.StillWorkingOnRequest -= value;}
		}

		 
		#region Method Delegates
		// Define the delegate type for getVehicleByKey
		protected delegate GarbeVel.ClientDatasets.Vehicles getVehicleByKeyEventHandler(
			object RequestContext, 
			GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys,
			TransactionStateWritable tsw);

		// Define the delegate type for queryVehicleByTemplate
		protected delegate GarbeVel.ClientDatasets.Vehicles queryVehicleByTemplateEventHandler(
			object RequestContext, 
			GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys,
			TransactionStateWritable tsw);


		#endregion
		#region Required Methods

		public GarbeVel.ClientDatasets.Vehicles getVehicleByKey(
			object RequestContext, 
			GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys,
			TransactionStateWritable tsw)
		{
			return bo.getVehicleByKey(RequestContext, LookupKeys, tsw);
		}
		
		public GarbeVel.ClientDatasets.Vehicles queryVehicleByTemplate(
			object RequestContext,  
			GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys,
			TransactionStateWritable tsw)
		{
			return bo.queryVehicleByTemplate(RequestContext, LookupKeys, tsw);
		}

		#endregion
		#region Optional Async Methods
		/// <summary>
		/// The argv entries follow the delegate's parameter order (context, keys, state), and a
		/// fresh Asynchronizer is made per call so concurrent requests do not share one.
		/// </summary>
		public IAsyncResult BeginGetVehicleByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys,
			TransactionStateWritable tsw,
			AsyncCallback callback, 
			object state)
		{
			Asynchronizer ar;
			ar = new Asynchronizer(callback, state);
			getVehicleByKeyEventHandler method;
			method = new getVehicleByKeyEventHandler(getVehicleByKey);
			object[] argv = new object[3];
			argv[0] = RequestContext;
			argv[1] = LookupKeys;
			argv[2] = tsw;
			return ar.BeginInvoke(method, argv);
		}

		/// <summary>
		/// ar must be the object returned by BeginGetVehicleByKey; any other IAsyncResult fails the
		/// AsynchronizerResult cast with InvalidCastException.
		/// </summary>
		public GarbeVel.ClientDatasets.Vehicles EndGetVehicleByKey(IAsyncResult ar)
		{
			return (GarbeVel.ClientDatasets.Vehicles)((AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		/// <summary>
		/// Same pattern as BeginGetVehicleByKey, but bound to queryVehicleByTemplate.
		/// </summary>
		public IAsyncResult BeginQueryVehicleByTemplate(
			object RequestContext,  
			GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys,
			TransactionStateWritable tsw,
			AsyncCallback callback, 
			object state)
		{
			Asynchronizer ar;
			ar = new Asynchronizer(callback, state);
			queryVehicleByTemplateEventHandler method;
			method = new queryVehicleByTemplateEventHandler(queryVehicleByTemplate);
			object[] argv = new object[3];
			argv[0] = RequestContext;
			argv[1] = LookupKeys;
			argv[2] = tsw;
			return ar.BeginInvoke(method, argv);
		}

		/// <summary>
		/// ar must come from BeginQueryVehicleByTemplate, since the cast to Vehicles trusts the
		/// bound method's return type.
		/// </summary>
		public GarbeVel.ClientDatasets.Vehicles EndQueryVehicleByTemplate(IAsyncResult ar)
		{
			return (GarbeVel.ClientDatasets.Vehicles)((AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}
	

		#endregion
	}
}
