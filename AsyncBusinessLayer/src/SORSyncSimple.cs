using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Timers;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using GarbeVelServices;


namespace AsyncBusinessLayer
{
	/// <summary>
	/// Synchronous special order operations against the first registered SOR provider whose handler
	/// casts to the service interface. Every public call reports its outcome through the supplied
	/// TransactionStateWritable: "0"/"OK" on success, "1" plus the exception message on failure.
	/// </summary>
	internal class SORSyncSimple : ISORClientInternal
	{
		public event EventHandler StillWorkingOnRequest;
		protected virtual void FireStillWorkingOnRequest(object sender, EventArgs args)
		{
			// Throws NullReferenceException when no handler is subscribed, since the event is
			// invoked without a null check.
			StillWorkingOnRequest(this, args);
		}

		/// <summary>
		/// Retrieves a special order information based upon the LookupKey provided.  
		/// </summary>
		/// <param name="RequestContextValue"></param>
		/// <param name="KeyValue"></param>
		/// <param name="tsw"></param>
		/// <returns></returns>
		public GarbeVel.ClientDatasets.SpecialOrders getSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey,
			TransactionStateWritable tsw)
		{
			GarbeVel.ClientDatasets.SpecialOrders retVal;
			GarbeVel.ClientDatasets.SpecialOrders clientRetVal = null;
			DataSetHelper dsh = new DataSetHelper();

			string providerId = "";

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				ValidateKeys(LookupKey);
				string context;

				context = null;
				try
				{
					// A RequestContext that is not an IDictionary, or a value that is not a
					// string, lands in the empty catch and leaves context null.
					context = (string)((System.Collections.IDictionary)RequestContext)["ContextId"];
				}
				catch
				{}; //This is a belt-and-suspenders approach to retrieving this value, we should be given a context in the request context

				// Falls back to the key row's own ContextId, so a context always comes from either
				// the request or the row.
				if (context == null)
					context = LookupKey[0].ContextId;

				//Retrieve the provider 
				GarbeVelServices.ISORServiceSoap soapReference = GetProvider(ref providerId);

				try
				{
					// The header setup is keyed by the name of the executing method, here
					// "getSORByKey", so renaming this method changes which headers are applied.
					string currentMethodName = (new System.Diagnostics.StackFrame()).GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, soapReference, currentMethodName);
				}
				catch
				{ } //ignore it-maybe the soap with attachments method doesn't expect the soap headers

				// A one-element array is built because the conversion helper works on arrays of
				// service objects.
				GarbeVelServices.SOR[] serviceRetVal = new GarbeVelServices.SOR[1];
				serviceRetVal[0] = soapReference.getSORByKey(LookupKey[0].SORId); 

				// A null service result is not an error here: the call still reports "0"/"OK" and
				// returns null.
				if(serviceRetVal[0] != null)
				{
					//Convert this result to the correct client side object and return it
					clientRetVal = (GarbeVel.ClientDatasets.SpecialOrders)DataSetHelper.ConvertArrayToDataSet(
						(object)serviceRetVal, typeof(GarbeVelServices.SOR[]), 
						"SpecialOrders", typeof(GarbeVel.ClientDatasets.SpecialOrders),
						context, providerId);
				}

				retVal = clientRetVal;
				tsw.errorCode = "0";
				tsw.errorMessage = "OK";
			}
			catch (Exception e)
			{
				// Any failure, including validation, provider lookup and conversion, is reduced to
				// code "1" with only the exception message kept.
				tsw.errorCode = "1";
				tsw.errorMessage = e.Message;
				retVal = null;
			}

			return retVal;
		}

		/// <summary>
		/// Retrieves an array of Special Order Record objects based upon RefId provided.
		/// </summary>
		/// <param name="RequestContextValue">Contains program identification information.</param>
		/// <param name="LookupKeyValue">Contains the matching information to use.</param>
		/// <param name="tsw"></param>
		/// <returns>An array of Special Orders.</returns>
		public GarbeVel.ClientDatasets.SpecialOrders querySORByRefId(
			object RequestContext,  
			string LookupKey,
			int MaxRecords,
			TransactionStateWritable tsw)
		{
			GarbeVel.ClientDatasets.SpecialOrders clientRetVal = null;
			string providerId = "";

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				string context = null;
				try
				{
					context = (string)((System.Collections.IDictionary)RequestContext)["ContextId"];
				}
				catch
				{};

				// There is no input row to take the context from.
				if (context == null)
					context = "";

				//Retrieve the provider 
				GarbeVelServices.ISORServiceSoap soapReference = GetProvider(ref providerId);

				try
				{
					string currentMethodName = (new System.Diagnostics.StackFrame()).GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, soapReference, currentMethodName);
				}
				catch
				{ } //ignore it-maybe the soap with attachments method doesn't expect the soap headers

				// The client gives no reference type, so any type matches.
				GarbeVelServices.SOR[] serviceRetVal = soapReference.querySORByRefId(LookupKey, GarbeVelServices.RefIdTypeEnum.Unknown, MaxRecords);

				if(serviceRetVal != null)
				{
					clientRetVal = (GarbeVel.ClientDatasets.SpecialOrders)DataSetHelper.ConvertArrayToDataSet(
						(object)serviceRetVal, typeof(GarbeVelServices.SOR[]), 
						"SpecialOrders", typeof(GarbeVel.ClientDatasets.SpecialOrders),
						context, providerId);
				}

				tsw.errorCode = "0";
				tsw.errorMessage = "OK";
			}
			catch (Exception e)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = e.Message;
				clientRetVal = null;
			}

			return clientRetVal;
		}

		/// <summary>
		/// Updates a Special Order.
		/// </summary>
		/// <param name="RequestContextValue"></param>
		/// <param name="Changes"></param>
		/// <param name="tsw"></param>
		/// <returns></returns>
		public GarbeVel.ClientDatasets.SpecialOrders updateSORByValue(
			object RequestContext, 
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] Changes,
			TransactionStateWritable tsw)
		{
			GarbeVel.ClientDatasets.SpecialOrders clientRetVal = null;
			DataSetHelper dsh = new DataSetHelper();
			GarbeVel.ClientDatasets.SpecialOrdersXE ds;

			string providerId = "";
			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				// Exactly one changed row is accepted; its whole owning DataSet is then merged, so
				// sibling detail rows travel with it.
				ValidateKeys(Changes);
				//Merge the application dataset into our modification-enabled dataset
				ds = new GarbeVel.ClientDatasets.SpecialOrdersXE();
				// MissingSchemaAction.Ignore drops columns the XE schema lacks, and
				// preserveChanges false lets the incoming row states and versions through for the
				// row-state checks below.
				ds.Merge(Changes[0].Table.DataSet, false, MissingSchemaAction.Ignore);
				// Marks every SOR and SORDetail row with its action before conversion, so this
				// must run while the row states from the merge are still intact.
				AddUpdateActions(ds);

				string context;

				context = null;
				try
				{
					context = (string)((System.Collections.IDictionary)RequestContext)["ContextId"];
				}
				catch
				{}; //This is a belt-and-suspenders approach to retrieving this value, we should be given a context in the request context

				if (context == null)
					context = Changes[0].ContextId;

				//Retrieve the provider 
				GarbeVelServices.ISORServiceSoap soapReference = GetProvider(ref providerId);

				//Convert part numbers to their appropriate format
				IFormatProvider soapFormatter = null; 
				try
				{

					// If the provider does not implement IPartFormatter the cast fails and the
					// formatter stays null, so String.Format falls back to the current culture.
					soapFormatter = ((GarbeVelServices.IPartFormatter)soapReference).PartFormatter;
				}
				catch
				{}; //Use default formatter if we don't get to it
				foreach (GarbeVel.ClientDatasets.SpecialOrdersXE.SORDetailRow dr in ds.SORDetail)
				{
					if (dr.RowState == DataRowState.Added)
					{
						dr.PartNum = System.String.Format(soapFormatter, "{0}", dr.PartNum);
					}
					else if (dr.RowState == DataRowState.Modified)
					{ //ignore modified rows whose partnums have not changed
						// Modified rows are reformatted only when PartNum actually changed, which
						// avoids rewriting untouched part numbers.
						if (!dr.HasVersion(DataRowVersion.Original)
							|| dr["PartNum", DataRowVersion.Current].Equals(dr["PartNum", DataRowVersion.Original]))
							continue;

						//otherwise, set the part number as required from the part template
						dr.PartNum = System.String.Format(soapFormatter, "{0}", dr.PartNum);
					}
				}

				try
				{
					string currentMethodName = (new System.Diagnostics.StackFrame()).GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, soapReference, currentMethodName);
				}
				catch
				{ } //ignore it-maybe the soap with attachments method doesn't expect the soap headers

				GarbeVelServices.SOR[] serviceRetVal = (GarbeVelServices.SOR[])DataSetHelper.ConvertDataSetToArray(
					(DataSet)ds, typeof(GarbeVelServices.SOR[]), "SpecialOrders");

				// The conversion must yield exactly one service object, matching the single key
				// validated above.
				if (serviceRetVal.Length != 1)
					throw (new System.ApplicationException("Error converting client special order dataset to service-side object."));

				// The service may replace the object through ref, so the check below reads the
				// returned instance.
				soapReference.updateSORByValue(ref serviceRetVal[0]);

				if(serviceRetVal[0] != null)
				{
					try
					{
						clientRetVal = (GarbeVel.ClientDatasets.SpecialOrders)DataSetHelper.ConvertArrayToDataSet(
							(object)serviceRetVal, typeof(GarbeVelServices.SOR[]), 
							"SpecialOrderss", typeof(GarbeVel.ClientDatasets.SpecialOrders),
							context, providerId);

						// AcceptChanges leaves the returned dataset with no pending changes,
						// reflecting the state the server saved.
						if(clientRetVal != null)
							clientRetVal.AcceptChanges();
					}
					catch (Exception ex)
					{
						Trace.WriteLine("Error converting GarbeVelObjects.SOR into client dataset.", "Error");
						throw(ex);
					}
				}

			

				tsw.errorCode = "0";
				tsw.errorMessage = "OK";
			}
			catch (Exception e)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = e.Message;
				clientRetVal = null;
			}

			return clientRetVal;
		}

		/// <summary>
		/// Creates a Special Order.
		/// </summary>
		/// <param name="RequestContextValue"></param>
		/// <param name="NewSOR"></param>
		/// <param name="tsw"></param>
		/// <returns></returns>
		public GarbeVel.ClientDatasets.SpecialOrders createSORByValue(
			object RequestContext, 
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] NewSOR, 
			TransactionStateWritable tsw)
		{
			GarbeVel.ClientDatasets.SpecialOrders clientRetVal = null;
			GarbeVel.ClientDatasets.SpecialOrdersXE newClientRetVal = null;
			DataSetHelper dsh = new DataSetHelper();
			string providerId = "";

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				//Validate the array. It should only be 1 record
				if (NewSOR == null || NewSOR.Length != 1)
					throw(new ArgumentException("Invalid number of special orders.", "NewOR"));

				//Create a new clientdataset with the modifications necessary
				newClientRetVal = new GarbeVel.ClientDatasets.SpecialOrdersXE();
				newClientRetVal.Merge(NewSOR[0].Table.DataSet, false, MissingSchemaAction.Ignore);
				// AcceptChanges right after the merge clears row states; the rows array copied
				// below is not used further.
				newClientRetVal.AcceptChanges();
				GarbeVel.ClientDatasets.SpecialOrdersXE.SORRow[] rows = new GarbeVel.ClientDatasets.SpecialOrdersXE.SORRow[newClientRetVal.SOR .Rows.Count];
				newClientRetVal.SOR.Rows.CopyTo(rows, 0);

				string context;

				context = null;
				try
				{
					context = (string)((System.Collections.IDictionary)RequestContext)["ContextId"];
				}
				catch
				{}; //This is a belt-and-suspenders approach to retrieving this value, we should be given a context in the request context

				if (context == null)
					context = NewSOR[0].ContextId;

				//Retrieve the provider 
				GarbeVelServices.ISORServiceSoap soapReference = GetProvider(ref providerId);

				//Convert part numbers to their appropriate format
				IFormatProvider soapFormatter = null; 
				try
				{
					soapFormatter = ((GarbeVelServices.IPartFormatter)soapReference).PartFormatter;
				}
				catch
				{}; //Use default formatter if we don't get to it
				foreach (GarbeVel.ClientDatasets.SpecialOrdersXE.SORDetailRow dr in newClientRetVal.SORDetail)
				{
					// Every detail row is reformatted, because all detail rows of a new order are
					// new.
					dr.PartNum = System.String.Format(soapFormatter, "{0}", dr.PartNum);
				}

				try
				{
					string currentMethodName = (new System.Diagnostics.StackFrame()).GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, soapReference, currentMethodName);
				}
				catch
				{ } //ignore it-maybe the soap with attachments method doesn't expect the soap headers

				GarbeVelServices.SOR[] serviceRetVal = (GarbeVelServices.SOR[])DataSetHelper.ConvertDataSetToArray(
					(DataSet)newClientRetVal, typeof(GarbeVelServices.SOR[]), "SpecialOrders");

				if (serviceRetVal.Length != 1)
					throw (new System.ApplicationException("Error converting client special order dataset to service-side object."));

				soapReference.createSORByValue(ref serviceRetVal[0]);

				if(serviceRetVal[0] != null)
				{
					try
					{
						//Convert this result to the correct client side object and return it
						clientRetVal = (GarbeVel.ClientDatasets.SpecialOrders)DataSetHelper.ConvertArrayToDataSet(
							(object)serviceRetVal, typeof(GarbeVelServices.SOR[]), 
							"SpecialOrders", typeof(GarbeVel.ClientDatasets.SpecialOrders),
							context, providerId);

						if(clientRetVal != null)
							clientRetVal.AcceptChanges();

					}
					catch (Exception ex)
					{
						Trace.WriteLine("Error converting GarbeVelObjects.SOR into client dataset.", "Error");
						throw(ex);
					}
				}
				else
				{
					// Unlike update, a null result on create is reported as failure because it is
					// unknown whether the order was created.
					throw new System.ApplicationException("Provider returned a null value. The operation may or may not have succeeded.");
				}

				tsw.errorCode = "0";
				tsw.errorMessage = "OK";
			}
			catch (Exception e)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = e.Message;
				clientRetVal = null;
			}

			return clientRetVal;
		}

		/// <summary>
		/// Closes or completes a Special Order.
		/// </summary>
		/// <param name="RequestContextValue"></param>
		/// <param name="LookupKey"></param>
		/// <param name="SORNum"></param>
		/// <param name="PrinterId"></param>
		/// <param name="tsw"></param>
		/// <returns></returns>
		public bool closeSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey,
			string PrinterId,
			TransactionStateWritable tsw)
		{
			bool retVal = false;

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				ValidateKeys(LookupKey);

				//Retrieve the provider 
				string providerId = "";
				GarbeVelServices.ISORServiceSoap soapReference = GetProvider(ref providerId);
				
				try
				{
					string currentMethodName = (new System.Diagnostics.StackFrame()).GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, soapReference, currentMethodName);
				}
				catch
				{ } //ignore it-maybe the soap with attachments method doesn't expect the soap headers

				retVal = soapReference.closeSORByKey(LookupKey[0].SORId, PrinterId);

				tsw.errorCode = "0";
				tsw.errorMessage = "OK";
			}
			catch (Exception e)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = e.Message;
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Voids a Special Order.
		/// </summary>
		/// <param name="RequestContextValue"></param>
		/// <param name="LookupKey"></param>
		/// <param name="SORNum"></param>
		/// <param name="tsw"></param>
		/// <returns></returns>
		public bool voidSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey,
			TransactionStateWritable tsw)
		{
			bool retVal = false;

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				ValidateKeys(LookupKey);

				//Retrieve the provider 
				string providerId = "";
				GarbeVelServices.ISORServiceSoap soapReference = GetProvider(ref providerId);
				
				try
				{
					string currentMethodName = (new System.Diagnostics.StackFrame()).GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, soapReference, currentMethodName);
				}
				catch
				{ } //ignore it-maybe the soap with attachments method doesn't expect the soap headers

				retVal = soapReference.voidSORByKey(LookupKey[0].SORId);

				tsw.errorCode = "0";
				tsw.errorMessage = "OK";
			}
			catch (Exception e)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = e.Message;
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Prints a Special Order.
		/// </summary>
		/// <param name="RequestContextValue"></param>
		/// <param name="LookupKey"></param>
		/// <param name="SORNum"></param>
		/// <param name="PrinterId"></param>
		/// <param name="CloseSOR"></param>
		/// <param name="Pieces"></param>
		/// <param name="tsw"></param>
		/// <returns></returns>
		public bool printSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey,
			string PrinterId,
			bool CloseSOR,
			TransactionStateWritable tsw)
		{
			// Returns false both when the service reports false and when any step throws, so the
			// caller tells them apart through tsw.
			bool retVal = false;
			string context = "";

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{

				ValidateKeys(LookupKey);

				context = null;
				try
				{
					context = (string)((System.Collections.IDictionary)RequestContext)["ContextId"];
				}
				catch
				{}; //This is a belt-and-suspenders approach to retrieving this value, we should be given a context in the request context

				if (context == null)
					context = LookupKey[0].ContextId;
				
				//Retrieve the provider 
				string providerId = "";
				GarbeVelServices.ISORServiceSoap soapReference = GetProvider(ref providerId);
				
				try
				{
					string currentMethodName = (new System.Diagnostics.StackFrame()).GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, soapReference, currentMethodName);
				}
				catch
				{ } //ignore it-maybe the soap with attachments method doesn't expect the soap headers

				// Only the SORId of the key and the PrinterId are sent; with CloseSOR the service's
				// close, which also prints on PrinterId, is called in place of the print.
				retVal = CloseSOR ? soapReference.closeSORByKey(LookupKey[0].SORId, PrinterId) : soapReference.printSORByKey(LookupKey[0].SORId, PrinterId);

				tsw.errorCode = "0";
				tsw.errorMessage = "OK";
			}
			catch (Exception e)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = e.Message;
				retVal = false;
			}

			return retVal;
		}

		//Helper Methods
		/// <summary>
		/// Retrieves the best service provider instance available.
		/// </summary>
		/// <param name="myProviderId"></param>
		/// <returns></returns>
		
		private GarbeVelServices.ISORServiceSoap GetProvider(ref string myProviderId)
		{
			ServiceLocator.Provider [] svcs;
			// Providers are tried in the order the locator returns them.
			svcs = ServiceLocator.Locator.GetInstance().GetServices(ServiceLocator.CategoryEnum.SOR);
			if (svcs == null || svcs.Length < 1)
				throw (new ApplicationException("A provider could not be found for this service."));

			GarbeVelServices.ISORServiceSoap soapReference = null;
			int i;
			string errMessage = "";
			for (i = 0; i < svcs.Length; i++)
			{
				try
				{
					// A handler that fails the cast is skipped and its error message is kept, so
					// the final exception reports only the last failure.
					soapReference = (GarbeVelServices.ISORServiceSoap)svcs[i].Handler;
					myProviderId = svcs[i].Id;
				}
				catch (InvalidCastException iex)
				{
					errMessage = iex.Message;
					continue;
				}
				catch(Exception ex)
				{
					errMessage = ex.Message;
					continue;
				}
				// Stops at the first handler that casts successfully, which also fixes the
				// provider id returned through ref.
				break;
			}
			if (soapReference == null)
				throw (new ApplicationException("A provider that implements this service could not be found. Last error message was '" + errMessage + "'"));

			return soapReference;
		}

		//Convert this object into an object containing update actions
		private void AddUpdateActions(GarbeVel.ClientDatasets.SpecialOrdersXE ds)
		{

			foreach (DataRow dr in ds.SOR.Rows)
			{
				DataSetHelper.AddRowAction(dr);
			}
			foreach (DataRow dr in ds.SORDetail.Rows)
			{
				DataSetHelper.AddRowAction(dr);
			}

		}

		//Validate whether we were given a valid lookup key 
		private void ValidateKeys(GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey) 
		{
			// Both null and an empty array give ArgumentNullException, and more than one key gives
			// ArgumentException; exactly one key is allowed.
			if (LookupKey == null || LookupKey.Length < 1)
			{
				throw(new ArgumentNullException("LookupKey", "LookupKey missing."));
			}
			if (LookupKey.Length > 1)
			{
				throw(new ArgumentException("More than one key requested.", "LookupKey"));
			}
		
		}
	}
}
