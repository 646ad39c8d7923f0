using System;
using System.Data;
using System.Collections; 
using System.Diagnostics;
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;
using GarbeVelServices; 

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Summary description for VehicleInfoSyncSimple.
	/// </summary>
	internal class VehicleInfoSyncSimple : IVehicleInfoClientInternal
	{

		#region "events"

		#region StillWorkingOnRequest event stuff

		// StillWorkingOnRequest event implementation - raised while a request runs (StillWorking)

		public event EventHandler StillWorkingOnRequest;
		/// <summary>
		/// Raises the event directly without a null check, so with no subscribers this would throw;
		/// VehicleInfoSync overrides it.
		/// </summary>
		protected virtual void FireStillWorkingOnRequest(Object sender,EventArgs args) {
			StillWorkingOnRequest(this,args);
		}

		#endregion

		#endregion

		/// <summary>
		/// Returns one result row per non-deleted lookup key: the provider's row when it answered,
		/// otherwise an error row with ErrorNum 1 and ErrorCode "-1". Failures give null and
		/// errorCode "1".
		/// </summary>
		public Vehicles getVehicleByKey(object RequestContext,
			Vehicles.VehicleRow[] LookupKeys, TransactionStateWritable tsw)
		{
			Vehicles retVal = null;
			Vehicles typedDs = null;
			Vehicles providerResult = null;
			string providerId="";
			string contextid;
			DataSetHelper dsh = new DataSetHelper();

			// An empty key array returns null without touching tsw; a null array throws here,
			// outside the try.
			if (LookupKeys.Length < 1) {
				return null;
			}

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try {
				contextid = null;
				try {
					// The context id from RequestContext wins; if RequestContext is not a
					// dictionary or lacks the key, the first lookup row's ContextId is used.
					contextid = (string)((IDictionary)RequestContext)["ContextId"]; 
				} 
				catch {}
				if (contextid == null) {
					contextid = LookupKeys[0].ContextId;
				}

				// providerId is filled in by GetProvider and is needed to build and find result
				// rows keyed by context, provider and vehicle id.
				GarbeVelServices.IVehicleInfoServiceSoap svc = GetProvider(ref providerId);

				try {
					// The current method's name is passed along as the function name for the SOAP
					// headers.
					string functionName = new StackFrame().GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, svc, functionName);
				}
				catch {
					// ignore errors here.  At this minute we don't really need the soap headers for anything, so
					// don't let this break getting actual data even if it fails.
				}


				string[] vehicleIds;

				// All keys must share this dataset; the check below enforces it for every
				// non-deleted row.
				typedDs = (LookupKeys[0]).Table.DataSet as Vehicles;
				ArrayList vIds = new ArrayList();
				foreach (Vehicles.VehicleRow lookupkey in LookupKeys) {
					if (lookupkey.RowState == DataRowState.Detached) {
						throw new ArgumentException("DataRows must not be in a detached state.","LookupKeys");
					}
					// Deleted rows are skipped, so their ids are never sent to the provider and
					// get no result row.
					if (lookupkey.RowState != DataRowState.Deleted) {
						if (! lookupkey.Table.DataSet.Equals(typedDs) ) {
							throw new ArgumentException("DataRows are not from the same dataset.", "LookupKeys");
						}
						vIds.Add(lookupkey.VehicleId);
					}
				}

				vehicleIds = (string[])vIds.ToArray(typeof(string));
				
				GarbeVelServices.Vehicle[] vehicles = svc.getVehicleByKey(vehicleIds);
				if (vehicles != null) {
					providerResult = (Vehicles)DataSetHelper.ConvertArrayToDataSet(vehicles,typeof(GarbeVelServices.Vehicle[]),"Vehicles",typeof(Vehicles),contextid,providerId);
				}

				// The copied rows are all deleted next, so the returned set keeps related rows but
				// its Vehicle rows come only from the merge below.
				retVal = (Vehicles)dsh.CopyRowsAndRelations(LookupKeys,typedDs);
				// mark all the workfile rows as deleted so we can merge the result (from the provider)
				foreach (Vehicles.VehicleRow row in retVal.Vehicle.Rows) {
					row.BeginEdit();
					row.Delete();
					row.EndEdit();
				}

				// now merge it in
				foreach (string id in vehicleIds) {
					// With no provider result, every key becomes a "did not return data" row.
					Vehicles.VehicleRow rv = (providerResult == null) ? null : providerResult.Vehicle.FindByContextIdProviderIdVehicleId(contextid, providerId, id);
					if (rv == null) {
						// in c++ you'd say "vehicle xxx not found"
						// in GarbeVel you say the provider did not respond
						Vehicles.VehicleRow newrow;

						newrow = retVal.Vehicle.NewVehicleRow();
						newrow.ContextId = contextid;
						newrow.ProviderId = providerId;
						newrow.VehicleId = id;
						newrow.ErrorNum = 1;
						newrow.ErrorCode = "-1"; 
						newrow.ErrorMessage = "Provider did not return data for this key";
						retVal.Vehicle.AddVehicleRow(newrow); 

						// note that I don't touch the vehicle detail here, because it wasn't in the orig dataset
					} else {
						// ImportRow keeps the provider row's values and state in the returned set.
						retVal.Vehicle.ImportRow(rv);
					}
				} // for each lookupkey
				tsw.errorCode = "0";
				tsw.errorMessage = "OK";
			} 
			catch(Exception ex) {
				// Return no DataSet and error message.
				tsw.errorCode = "1";
				tsw.errorMessage = ex.Message;
				retVal = null;
			}

			return retVal;
		}


		/// <summary>
		/// Accepts exactly one template row; null, empty or more than one throws before any
		/// provider call, without setting tsw.
		/// </summary>
		public Vehicles queryVehicleByTemplate(object RequestContext, GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys, TransactionStateWritable tsw)
		{
			Vehicles retVal = null;
			string providerId="";
			string contextid;
			DataSetHelper dsh = new DataSetHelper();

			if (LookupKeys == null || LookupKeys.Length < 1) {
				throw new ArgumentNullException("LookupKeys");
			}
			if (LookupKeys.Length > 1) {
				throw new ArgumentException("Cannot accept more than one vehicle template.","LookupKeys");
			}

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try {
				contextid = null;
				try {
					contextid = (string)((IDictionary)RequestContext)["ContextId"]; 
				} 
				catch {}
				if (contextid == null) {
					contextid = LookupKeys[0].ContextId;
				}

				GarbeVelServices.IVehicleInfoServiceSoap svc = GetProvider(ref providerId);
				try {
					string functionName = new StackFrame().GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, svc, functionName);
				}
				catch {
					// ignore errors here.  At this minute we don't really need the soap headers for anything, so
					// don't let this break getting actual data even if it fails.
				}


				// Only non-null template columns are copied, so unset fields stay at their
				// defaults in the request.
				GarbeVelServices.Vehicle[] tmpl = new GarbeVelServices.Vehicle[1];
				tmpl[0] = new GarbeVelServices.Vehicle();
				tmpl[0].VehicleId = LookupKeys[0].VehicleId;
				if (!LookupKeys[0].IsBuildDateNull()) {
					tmpl[0].BuildDate = LookupKeys[0].BuildDate;
				}
				if (!LookupKeys[0].IsCustomerIdNull()) {
					tmpl[0].CustomerId = LookupKeys[0].CustomerId;
				}
				try {
					// A CustomerType string that is not a case-sensitive enum name falls back to
					// Undefined instead of failing the query.
					if (!LookupKeys[0].IsCustomerTypeNull()) {
						tmpl[0].CustomerType = (GarbeVelServices.CustomerTypeEnum)Enum.Parse(typeof(GarbeVelServices.CustomerTypeEnum),LookupKeys[0].CustomerType,false);
					}
				} catch (Exception) {
					tmpl[0].CustomerType = GarbeVelServices.CustomerTypeEnum.Undefined;
				}
				if (!LookupKeys[0].IsEngineSummaryNull()) {
					tmpl[0].EngineSummary = LookupKeys[0].EngineSummary;
				}
				if (!LookupKeys[0].IsMakeNull()) {
					tmpl[0].Make = LookupKeys[0].Make;
				}
				if (!LookupKeys[0].IsModelNull()) {
					tmpl[0].Model = LookupKeys[0].Model;
				}
				if (!LookupKeys[0].IsRegCountryNull()) {
					tmpl[0].RegCountry = LookupKeys[0].RegCountry;
				}
				if (!LookupKeys[0].IsRegNumNull()) {
					tmpl[0].RegNum = LookupKeys[0].RegNum;
				}
				if (!LookupKeys[0].IsRegStateNull()) {
					tmpl[0].RegState = LookupKeys[0].RegState;
				}
				if (!LookupKeys[0].IsTagNumNull()) {
					tmpl[0].TagNum = LookupKeys[0].TagNum;
				}
				if (!LookupKeys[0].IsVINNull()) {
					tmpl[0].VIN = LookupKeys[0].VIN;
				}
				if (!LookupKeys[0].IsYearNull()) {
					tmpl[0].Year = LookupKeys[0].Year;
				}


				// The provider returns its matches through the same array, replacing the template.
				svc.queryVehicleByTemplate(ref tmpl);
				if (tmpl != null) {
					retVal = (Vehicles)DataSetHelper.ConvertArrayToDataSet(tmpl,typeof(GarbeVelServices.Vehicle[]),"Vehicles",typeof(Vehicles),contextid,providerId);
				} else {
					// A null reply yields an empty set with status OK, not an error.
					retVal = new Vehicles();
				}

				tsw.errorCode = "0";
				tsw.errorMessage = "OK";
			} 
			catch(Exception ex) {
				retVal = null;
				tsw.errorCode = "1";
				tsw.errorMessage = ex.Message;
				// Inner exception text is appended, as in "outer -- inner".
				if (ex.InnerException != null) {
					tsw.errorMessage += " -- " + ex.InnerException.Message;
				}
			}


			return retVal;
		}

		/// <summary>
		/// Returns the first VehicleProvider service whose handler casts to the vehicle SOAP
		/// interface and sets myProviderId to its id; throws if none does.
		/// </summary>
		private GarbeVelServices.IVehicleInfoServiceSoap GetProvider(ref string myProviderId) {
			ServiceLocator.Provider [] svcs;

			// get all "Vehicle File" and "Vehicle Detail Provider"
			svcs = ServiceLocator.Locator.GetInstance(). 
				GetServices(ServiceLocator.CategoryEnum.VehicleProvider);

			if (svcs == null || svcs.Length < 1) {
				throw new System.ApplicationException("A provider could not be found for this service.");
			}

			// find first service that is really a vehicle info provider


			GarbeVelServices.IVehicleInfoServiceSoap svc = null;
			int i;
			string lastMsg=""; // just to make sure it's found 
			for (i=0; i<svcs.Length; i++) {
				try {
					svc =(GarbeVelServices.IVehicleInfoServiceSoap)svcs[i].Handler;
					// Reached only after a successful cast, so the id always belongs to the
					// returned handler.
					myProviderId = svcs[i].Id;
				}
				catch (System.InvalidCastException ex) {
					lastMsg = ex.Message;
					continue;
				}
				catch (System.Exception ex) {
					lastMsg = ex.Message;
					continue;
				}
				// at this point, the cast worked, so we have found a provider that implements
				// the service we need. Break out of the loop now.
				break;
			} // outer for loop
			// A cast of a null handler succeeds, so a null handler also ends the loop and leads
			// here.
			if (svc == null) {
				throw new System.ApplicationException("A provider that implements this service could not be found. Last error message was '" + lastMsg + "'");
			}

			return svc;
		}


		#region Test routines
		
		/// <summary>
		/// Builds five rows and checks that converting the dataset gives an array of five, writing
		/// the outcome to Trace.
		/// </summary>
		private void TestDatasetConversion() {

			Trace.WriteLine("Enter TestDatasetConversion");
			int nRows = 5;
			Vehicles dsVehicles = new Vehicles();
			try {
				for (int i=0; i<nRows;i++) {
					dsVehicles.Vehicle.AddVehicleRow(
						"CONTEXTID","PROVIDERID","VEHICLE"+i.ToString(),
						"VIN","REGNUM","REGSTATE","REGCOUNTRY","MAKE","MODEL","YEAR","ENGINESUMMARY","BUILDDATE",
						"TAGNUM",null, null, "MILEAGE", "COLOR", "TRANSM", "LASTSERVICE", null, 
						(int)0, null, null, null);
				};

				DataSetHelper myHelper = new DataSetHelper();
				GarbeVelServices.Vehicle[] ret;
				ret = (GarbeVelServices.Vehicle[])DataSetHelper.ConvertDataSetToArray(dsVehicles, typeof(GarbeVelServices.Vehicle[]), "Vehicles");
				if (ret != null) {
					if (ret.Length == nRows) {
						Trace.WriteLine("OK: array length == " + nRows.ToString());
					}
					else {
						Trace.WriteLine("Error: array length == " + ret.Length.ToString() + ". Expected " + nRows.ToString() + ".");
					}
				} else {
					Trace.WriteLine("Error: return value null");
				}
			} catch (System.Exception e) {
				Trace.WriteLine(e.ToString());
			} finally {
				Trace.WriteLine("Leave TestDatasetConversion");
			}
		}

		#endregion

	}
}
