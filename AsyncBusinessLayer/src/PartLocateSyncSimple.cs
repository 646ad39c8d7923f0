using System;
using System.Collections;
using System.Diagnostics;
using ServiceLocator;
using GarbeVelServices;
using GarbeVel.ClientInterfaces;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Synchronous implementation of PartLocate business object.
	/// </summary>
	internal class PartLocateSyncSimple : IPartLocateClientInternal
	{
		public event System.EventHandler StillWorkingOnRequest;
		protected virtual void FireStillWorkingOnRequest(object sender, EventArgs args)
		{
			StillWorkingOnRequest(this, args);
		}

		/// <summary>
		/// Get Part Locations by Key.
		/// </summary>
		public GarbeVel.ClientDatasets.PartLocations getPartLocationByKey(object RequestContext, GarbeVel.ClientDatasets.PartLocations.PartLocationRow[] LookupKeys, TransactionStateWritable tsw)
		{
			GarbeVel.ClientDatasets.PartLocations myRows = null;
			GarbeVel.ClientDatasets.PartLocations myDS = null;			// Dataset containing the input DataRows
			string myContextId;											// Context the input DataSets. All input DataRow must match this context.
			string myProviderId = "";

			// A null LookupKeys does not return here; it falls through to the try block so the
			// caller gets error code "1" instead of a bare null. An empty array returns null and
			// leaves tsw untouched.
			if(LookupKeys != null  &&  LookupKeys.Length < 1)
			{	// If we don't have some work, return now.
				return null;
			}

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				// Do some initial parameter checking.
				if (LookupKeys == null  ||  LookupKeys.Length < 1)
				{
					throw new ArgumentException("LookupKeys is null or empty.", "LookupKeys");
				}
				// The caller's DataSet is taken from the first row only. It must be a
				// PartLocations set, or the cast throws and the call reports error code "1".
				myDS = (GarbeVel.ClientDatasets.PartLocations)((System.Data.DataRow)LookupKeys[0]).Table.DataSet;
				if (myDS == null)
				{
					throw new ArgumentException("LookupKeys are not attached to a valid datatset" , "LookupKeys");
				}

				// Get the ContextId from the RequestContext, or if not provided get it from the 1st row.
				myContextId = null;
				try
				{
					// RequestContext may be null or not an IDictionary, or it may lack
					// "ContextId". Any of those throws here, is ignored, and the context then
					// comes from the first row.
					myContextId = (string)((System.Collections.IDictionary)RequestContext)["ContextId"];			// Note, not necessary there.
				}
				catch {};	// Ignore context related problems.
				if (myContextId == null)
				{
					myContextId = LookupKeys[0].ContextId;
				}

				//
				// Get a Proxy and set header info
				//
				IPartLocateServiceSoap myProxy = GetProvider(ref myProviderId);

				try
				{
					// The SOAP headers carry the name of this method, read from the current stack
					// frame. Renaming the method changes what is sent.
					string myMethodName = (new StackFrame()).GetMethod().Name;						// Get current method name. Used for web service header info.
					SoapUtil.SetSoapHeaders(RequestContext, myProxy, myMethodName);
					}
				catch {};	// Ignore context related problems.

				//
				// Take a clone of the dataset so we can use it to store the result.
				//
				DataSetHelper myHelper = new DataSetHelper();

				// Results are merged into this copy, so the caller's rows and dataset are never
				// modified.
				myRows =  (GarbeVel.ClientDatasets.PartLocations)myHelper.CopyRowsAndRelations(LookupKeys, myDS, null);

				//
				// Map the input part# to our own specific transaction keys
				//
				System.IFormatProvider myPartFormatter = null;
				try
				{
					// A proxy that does not implement IPartFormatter leaves the formatter null.
					// KeyMap then works without one.
					myPartFormatter = ((GarbeVelServices.IPartFormatter)myProxy).PartFormatter;
				}
				catch {};
				KeyMap myKeyMap = new KeyMap(myPartFormatter);
				ArrayList myLookupKeyList = new ArrayList(LookupKeys.Length);
				try
				{
					foreach(GarbeVel.ClientDatasets.PartLocations.PartLocationRow myRow in myRows.PartLocation.Rows)
					{
						// The context check runs on the copied rows inside the inner try. A
						// mismatch therefore returns error code "2", not "1".
						if(myRow.ContextId != myContextId)
						{
							throw new ArgumentException("All DataRows must use the same context.", "LookupKeys");
						}
						// The TransactionId of every returned row is cleared, whether or not a
						// lookup is sent for it.
						myRow.SetTransactionIdNull();

						GarbeVelServices.PartLocateKey myKeyItem = new GarbeVelServices.PartLocateKey();
						bool myAdded;
						// KeyMap gives one service key per distinct part number. Only the first
						// row that maps to a key sends its PartMfg and Qty. For example, input
						// rows A/mfg1 and A/mfg2 become a single request carrying mfg1.
						myKeyItem.PartNum = myKeyMap.Add(myRow.PartNum, out myAdded);
						if(myAdded)
						{
							myKeyItem.PartMfg = myRow.PartMfg;
							myKeyItem.Qty = myRow.Qty;
							myLookupKeyList.Add(myKeyItem);
						}
					}
					PartLocateKey[] myLookupKeys = (GarbeVelServices.PartLocateKey[])myLookupKeyList.ToArray(typeof(GarbeVelServices.PartLocateKey));

					//
					// Invoke the method remotely.
					//
					GarbeVel.ClientDatasets.PartLocations myResults = DataSetHelper.ConvertPartLocateToDataSet(myProxy.getPartLocationByKey(myLookupKeys), myContextId, myProviderId);
					//
					// Create a return DataSet containing the input rows and add the input description and lastmodtime
					//
					foreach(GarbeVel.ClientDatasets.PartLocations.PartLocationRow myRow in myResults.PartLocation.Rows)
					{
						// One returned key can stand for several input part numbers. Every
						// matching input row gets the same location details.
						string[] myOriginalPart = myKeyMap.GetOriginalValue(myRow.PartNum);
						if(myOriginalPart == null)
						{
							// myRow.PartNum has been returned by GetpartLocationByKey. We matched it to our request based on this 
							// field and thereby invalidated the key field. This should not happen unless the service provider
							// is sending us rows we did not ask for or the service provider is not handling our provider ID correctly.
							Trace.WriteLine(this.GetType().AssemblyQualifiedName + ", getPartLocationByKey: Cannot match returned part# " + myRow.PartNum + " with input parameters. Skipping result.");
							continue;													
						}
						foreach(string myPartNumKey in myOriginalPart)
						{
							if(myPartNumKey != null)
							{
								// The row is matched on context, the original part number, and the
								// manufacturer reported by the service. A manufacturer that
								// differs from the input logs a trace and is skipped.
								GarbeVel.ClientDatasets.PartLocations.PartLocationRow myOutputRow = myRows.PartLocation.FindByContextIdPartNumPartMfg(
									myContextId,
									myPartNumKey,
									myRow.PartMfg);
								if(myOutputRow != null)
								{
									// Delete all LocationDetail rows for this provider
									GarbeVel.ClientDatasets.PartLocations.LocationDetailRow[] myLocationDetailRows = myOutputRow.GetLocationDetailRows();
									if(myLocationDetailRows != null)
									{
										foreach(GarbeVel.ClientDatasets.PartLocations.LocationDetailRow myLocationDetailRow in myLocationDetailRows)
										{
											// Only this provider's earlier details are removed, so
											// locations from other providers stay on the row.
											if(myLocationDetailRow.ProviderId == myProviderId)
											{
												myLocationDetailRow.Delete();
											}
										}
									}
									// Add all the new LocationDetail rows
									myLocationDetailRows = myRow.GetLocationDetailRows();
									if(myLocationDetailRows != null)
									{
										foreach(GarbeVel.ClientDatasets.PartLocations.LocationDetailRow myLocationDetailRow in myLocationDetailRows)
										{
											GarbeVel.ClientDatasets.PartLocations.LocationDetailRow myNewRow = myRows.LocationDetail.NewLocationDetailRow();
											// The whole item array is copied, which includes
											// ProviderId. The parent is set on the next line so
											// each row hangs under the caller's part row and not
											// the service row.
											myNewRow.ItemArray = myLocationDetailRow.ItemArray;
											myNewRow.PartLocationRowParent = myOutputRow;
											myRows.LocationDetail.AddLocationDetailRow(myNewRow);
										}
									}
								}
								else
								{
									Trace.WriteLine(this.GetType().AssemblyQualifiedName + ", getPartLocationByKey: Cannot find matching row for  " + myPartNumKey + " in input dataset. Skipping result.");	
								}
							}
						}
					}
				
					// Error codes are "0" for success, "1" for validation or setup failures, and
					// "2" for failures during lookup or merge. On any failure the method returns
					// null.
					tsw.errorCode = "0";
					tsw.errorMessage = "OK";
				}
				catch( System.Exception myException )
				{
					tsw.errorCode = "2";
					tsw.errorMessage = myException.Message;
					myRows = null;
				}
			}
			catch (Exception myException)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = myException.Message;
				myRows = null;
			}
			return myRows;
		}

		/// <summary>
		/// Get a proxy to a valid provider.
		/// </summary>
		private GarbeVelServices.IPartLocateServiceSoap GetProvider(ref string myProviderId)
		{
			ServiceLocator.Provider[] myProviders = ServiceLocator.Locator.GetInstance().GetServices(ServiceLocator.CategoryEnum.PartLocate);
			if (myProviders == null  ||  myProviders.Length < 1)
			{	// Did not find any providers
				throw new ApplicationException("A provider could not be found for this service.");
			}
			// Locate the first provider that can be cast to IPartLocateServiceSoap
			GarbeVelServices.IPartLocateServiceSoap myProxy = null;
			int myIdx;
			string myLastErrorMessage = "";
			// Providers are tried in the order the locator returns them, and the first handler
			// that casts successfully wins. A failed cast is only recorded so the loop moves on to
			// the next provider.
			for(myIdx = 0; myIdx < myProviders.Length; myIdx++)
			{
				try
				{
					myProxy = (IPartLocateServiceSoap)myProviders[myIdx].Handler;
					myProviderId = myProviders[myIdx].Id;
				}
				catch(System.InvalidCastException myCastException)
				{	// Provider did not implement the webservice we requested, skip to next one.
					myLastErrorMessage = myCastException.Message;
					continue;
				}
				catch( System.Exception myException )
				{
					myLastErrorMessage = myException.Message;
					continue;
				}
				break;
			}
			if (myProxy == null)
			{	// We could not find a single provider that implement the service.
				// Only the last provider's error message is kept for this exception.
				throw(new ApplicationException("A provider that implements this service could not be found. Last error message was '" + myLastErrorMessage + "'"));
			}
			return myProxy;
		}
	}
}
