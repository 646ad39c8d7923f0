using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Collections;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using GarbeVelServices;
using ServiceLocator;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Client for the registered part info provider: builds provider part keys from client rows,
	/// calls the service, and merges prices, part details and error states back into a Parts
	/// dataset. Each public method reports through tsw: "0"/"OK" on success, "2" if the lookup or
	/// merge fails, "1" if setup fails, returning null in both failure cases.
	/// </summary>
	internal class PartInfoSyncSimple : IPartInfoClientInternal
	{
        public event EventHandler StillWorkingOnRequest;
        protected virtual void FireStillWorkingOnRequest(object sender, EventArgs args)
        {
            this.StillWorkingOnRequest(this, args);
        }
		/// <summary>
		/// Prices a batch of customer price rows. Every row must share the first row's context and
		/// customer id, or the whole call fails with errorCode "2". Each row is first set to a
		/// "Provider returned no data." error, so rows the provider does not answer keep ErrorNum 1
		/// and ErrorCode "-1".
		/// </summary>
		public GarbeVel.ClientDatasets.Parts getCustomerPriceByKey(
			object RequestContext
			, GarbeVel.ClientDatasets.Parts.PartCustomerPriceRow[] LookupKeys
			, bool bIncludeTax
			, TransactionStateWritable tsw
			)
		{

			GarbeVel.ClientDatasets.Parts partsReturn = null;
			GarbeVel.ClientDatasets.Parts partsCD = null;
			string strContextId = null;
			string myProviderId = "";
			string strCustomerId;
			string strCustomerType;
			GarbeVelServices.CustomerTypeEnum myCustomerType;
			string myTransactionType = "";
			string myTaxCode;
			DataSetHelper helper = new DataSetHelper();

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{

				// Checked before GetProvider, so an empty key list fails with errorCode "1"
				// without a provider lookup.
				if ((LookupKeys == null) || (LookupKeys.Length < 1))
				{
					throw new ArgumentException("LookupKeys is null or empty.", "LookupKeys");
				}

				GarbeVelServices.IPartInfoServiceSoap myProvider = GetProvider(ref myProviderId);

				// Get context id.
				try
				{ 
					// SoapUtil receives the name of the current method, here
					// "getCustomerPriceByKey". Header failures are ignored and the call goes on
					// without them.
					string methodName = new System.Diagnostics.StackFrame().GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, myProvider, methodName);
				}
				catch
				{
				}

				try
				{
					// RequestContext may be null or not an IDictionary; any failure leaves the
					// context id null and falls through to the first row's parent part.
					strContextId = (string)((IDictionary)RequestContext)["ContextId"];
				}
				catch
				{
				}

				if (strContextId == null) strContextId = LookupKeys[0].PartRowParent.ContextId;

				partsCD = (GarbeVel.ClientDatasets.Parts)LookupKeys[0].Table.DataSet;
				if (partsCD == null)
				{
					throw new ArgumentException("LookupKeys are not attached to a valid datatset", "LookupKeys");
				}


				// "NOCOPY" in errorMessage is an input flag: rows are updated in the caller's own
				// dataset instead of a copy. The flag is cleared so it never survives as an error
				// message.
				if (tsw.errorMessage == "NOCOPY")
				{
					partsReturn = partsCD;
					tsw.errorMessage = "";
				}
				else
				{
					partsReturn = (GarbeVel.ClientDatasets.Parts)helper.CopyRowsAndRelations(LookupKeys, partsCD);
				}


				try
				{
					strCustomerId = LookupKeys[0].CustomerId;
					strCustomerType = LookupKeys[0].CustomerType;
					try 
					{
						// Parsing is case-sensitive; any unmatched or null customer type becomes
						// Cash.
						myCustomerType = (GarbeVelServices.CustomerTypeEnum)Enum.Parse(typeof(GarbeVelServices.CustomerTypeEnum), strCustomerType, false);
					}
					catch
					{ //Unknown id, use cash...
						myCustomerType = GarbeVelServices.CustomerTypeEnum.Cash;
					}

					if (bIncludeTax)
					{
						if (LookupKeys[0].IsTaxCodeNull())
						{
							myTaxCode = null;
						}
						else
						{
							myTaxCode = LookupKeys[0].TaxCode;
						}
					}
					else
					{
						myTaxCode = null;
					}

					if (!LookupKeys[0].IsProviderSaleTypeNull())
					{
						myTransactionType = LookupKeys[0].ProviderSaleType;
					}



					IFormatProvider myFormatProvider = null;
					try
					{
						// The formatter is optional; a provider that does not implement
						// IPartFormatter leaves it null.
						myFormatProvider = ((IPartFormatter)myProvider).PartFormatter;
					}
					catch
					{
					}

					KeyMap myMap = new KeyMap(myFormatProvider);

					ArrayList myQueryList = new ArrayList(LookupKeys.Length);
					// Iterates the copied table, not LookupKeys, so with NOCOPY every price row in
					// the caller's dataset is validated and priced, not just the keys passed in.
					foreach (GarbeVel.ClientDatasets.Parts.PartCustomerPriceRow aRow in partsReturn.PartCustomerPrice.Rows)
					{
						if (aRow.PartRowParent.ContextId != strContextId)
						{
							throw new ArgumentException("All PartCustomerPriceRows must use the same context.", "LookupKeys");
						}

						if (aRow.CustomerId != strCustomerId)
						{
							throw new ArgumentException("All PartCustomerPriceRows must use the same customer id.", "LookupKeys");
						}

						GarbeVelServices.PartKey thePartKey = new GarbeVelServices.PartKey();

						bool success;


						// Add returns the provider-formatted part number; success is false when
						// that formatted number is already mapped, so two client numbers
						// formatting to the same value produce only one key.
						thePartKey.PartNum = myMap.Add(aRow.PartRowParent.PartNum, out success);

						//If the part was formatted using provider-specific rules, compare it against a list
						//of parts that were formatted in this way rather than against the raw part number.
						//This is facilitated by 'success', which will return false if the part has been previously added.
						if (success)
						{
							if (aRow.PartRowParent.IsProviderPartMfgNull() == true)
							thePartKey.PartMfg = ""; 
							else 
							thePartKey.PartMfg = aRow.PartRowParent.ProviderPartMfg;

							if (aRow.IsSourceNull())
							{
								// The row's own Source takes precedence over the parent part's; if
								// both are null, Source stays unset.
								if (!aRow.PartRowParent.IsSourceNull()) thePartKey.Source = aRow.PartRowParent.Source.Trim();
							}
							else
							{
								thePartKey.Source = aRow.Source.Trim();
							}
							myQueryList.Add(thePartKey);
						}
					}

					GarbeVelServices.PartKey[] PartKeyArray = (GarbeVelServices.PartKey[])myQueryList.ToArray(typeof(GarbeVelServices.PartKey));

					GarbeVelServices.CustomerPrice[] returnedParts = myProvider.getCustomerPriceByKey
						(
						PartKeyArray
						, strCustomerId
						, myCustomerType
						, bIncludeTax
						, myTaxCode
						, myTransactionType
						);


					// Prenormalize all client parts to 'Not Found'
					foreach (GarbeVel.ClientDatasets.Parts.PartCustomerPriceRow aRow in partsReturn.PartCustomerPrice.Rows)
					{
						// Reset every field first so values from an earlier lookup cannot survive
						// on a row the provider skips.
						aRow.BeginEdit();

						aRow.CustomerType = strCustomerType;
						aRow.Price = 0.0m;
						aRow.SetTaxAmountNull();
						if (myTaxCode == null)
						{
							aRow.SetTaxCodeNull();
						}
						else
						{
							aRow.TaxCode = myTaxCode;
						}
						aRow.SetProviderSaleTypeNull();
						aRow.SetSourceNull();
						aRow.SetCustomPropertyNull();
						aRow.SetTransactionIdNull();		// We don't use this.
						aRow.ErrorNum = 1;
						aRow.ErrorCode = "-1";
						aRow.ErrorMessage = "Provider returned no data.";

						aRow.ProviderPartNum = myMap.GetFormattedValue(aRow.PartRowParent.PartNum);

						if (aRow.PartRowParent.IsProviderPartMfgNull()) 
							aRow.SetProviderPartMfgNull(); 
						else 
							aRow.ProviderPartMfg = aRow.PartRowParent.ProviderPartMfg;

						aRow.ProviderId = myProviderId;

						aRow.EndEdit();
					}


					if(returnedParts != null)
					{
						// Update customer prices.
						foreach (GarbeVelServices.CustomerPrice returnedPart in returnedParts)
						{
							// One provider part number can map back to several client part
							// numbers, and each matching row gets the same answer.
							string[] originalParts = myMap.GetOriginalValue(returnedPart.PartNum);
							if (originalParts == null)
							{
								Trace.WriteLine(GetType().AssemblyQualifiedName + ", getCustomerPriceByKey: Cannot match returned part# " + returnedPart.PartNum + " with input parameters. Skipping result.");
								continue;
							}

							foreach (string myPart in originalParts)
							{
								GarbeVel.ClientDatasets.Parts.PartCustomerPriceRow aRow;
								DataRow[] aRows;

								// Data that comes back from the web-service that has a 
								// matching pair of the Context ID, Customer ID and Part Number would be 
								// retrieved and assigned to the response object (DataSet) to communicate 
								// back to the Provider.

								// Get all the relevant data, from the web-service
								aRows = partsReturn.PartCustomerPrice.Select("ContextId = '" + strContextId + "'" + "  and PartNum = '" + myPart + "'" + "  and CustomerId = '" + strCustomerId + "' ");

								if (aRows == null || aRows.Length == 0) continue;
								// Assign the SAME data to the Response object
								aRow = (GarbeVel.ClientDatasets.Parts.PartCustomerPriceRow)aRows[0];

								aRow.BeginEdit();

								aRow.CustomerType = strCustomerType;
								aRow.Price = returnedPart.Price;
								aRow.TaxAmount = returnedPart.TaxAmount;
								if (returnedPart.TaxCode == null)
								{
									aRow.SetTaxCodeNull();
								}
								else
								{
									aRow.TaxCode = returnedPart.TaxCode;
								}

								//returnedPart.ErrorCode online is null when a part IS found in provider part price query, so we'll normalize
								//it to zero in either case (0 = success, 6 = NA, etc)
								if (returnedPart.ErrorCode == null) 
								{
									aRow.SetErrorCodeNull(); 
									aRow.ErrorNum = 0;	//Success
								}
								else
								{
									aRow.ErrorCode = returnedPart.ErrorCode;

									//Normalize wrapper error codes (1 on failure, 0 on success, <not null> on failure/==0 on success).
									//This cleans up an early bug in the Vision <=> Vehicle part price query, where null was acceptable when
									//returning a found part but this caused problems when no part was found.  Later revisions return zero
									//in both cases.
									int ErrorCodeInt = -1;
									try
									{
										// A non-numeric code leaves ErrorCodeInt at -1, which
										// counts as failure unless the code is empty. Example: "0"
										// and "" give ErrorNum 0; "6" or "NA" give 1.
										ErrorCodeInt = Int32.Parse(returnedPart.ErrorCode);
									}
									catch {}

									if (returnedPart.ErrorCode == "" || ErrorCodeInt == 0)
										aRow.ErrorNum = 0;	//Success
									else
										aRow.ErrorNum = 1;	//Failure
								}


								if (returnedPart.ErrorMessage == null) 
									aRow.SetErrorMessageNull(); 
								else 
									aRow.ErrorMessage = returnedPart.ErrorMessage;

								if (returnedPart.Source == null)
								{
									aRow.SetSourceNull(); 
								}
								else
								{
									aRow.Source = returnedPart.Source; 
								}
				
								if (returnedPart.SaleType == null)
								{
									aRow.SetProviderSaleTypeNull(); 
								}
								else
								{
									aRow.ProviderSaleType = returnedPart.SaleType; 
								}

								if (returnedPart.CustomProperty == null)
								{
									aRow.SetCustomPropertyNull(); 
								}
								else
								{
									aRow.CustomProperty = returnedPart.CustomProperty; 
								}

								aRow.SetTransactionIdNull();
								aRow.ProviderPartNum = returnedPart.PartNum;
								aRow.ProviderPartMfg = returnedPart.PartMfg;
								aRow.ProviderId = myProviderId;

								aRow.EndEdit();
							}
						}
					}

					tsw.errorCode = "0";
					tsw.errorMessage = "OK";
				}
				catch(Exception theException)
				{	
					tsw.errorCode = "2";
					tsw.errorMessage = theException.Message;
					partsReturn = null;
				}
			}
			catch(Exception theException)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = theException.Message;
				partsReturn = null;
			}

			return partsReturn;
		}



		/// <summary>
		/// Fetches part details for LookupKeys and replaces each matched part's provider columns
		/// and customer price children with the provider's answer. An empty array returns null with
		/// "OK". A null CustomerKey queries as a cash customer with transaction type "Unknown".
		/// </summary>
		public GarbeVel.ClientDatasets.Parts getPartByKey(
			object RequestContext, GarbeVel.ClientDatasets.Parts.PartRow[] LookupKeys
			, GarbeVel.ClientDatasets.Parts.PartCustomerPriceRow CustomerKey
			, bool bIncludeTax
			, TransactionStateWritable tsw
			)
		{
			GarbeVel.ClientDatasets.Parts partsReturn = null;
			GarbeVel.ClientDatasets.Parts partsCD = null;

			string strContextId;
			string myProviderId = null;
			string strCustomerId = null;
			string strSaleType = null;
			string strTransType = null;
			string myPartMaster = "";

			// LookupKeys is dereferenced before the try, so a null array throws to the caller
			// instead of setting tsw.
			if (LookupKeys.Length < 1)
			{
				tsw.errorCode = "0";
				tsw.errorMessage = "OK";
				return null;
			}

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				GarbeVelServices.IPartInfoServiceSoap myProvider = GetProvider(ref myProviderId);

				// Get context id.
				try
				{ 
					string methodName = new System.Diagnostics.StackFrame().GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, myProvider, methodName);
				}
				catch
				{
				}

				partsCD = (GarbeVel.ClientDatasets.Parts)LookupKeys[0].Table.DataSet;
				if (partsCD == null)
				{
					throw new ArgumentException("LookupKeys are not attached to a valid datatset", "LookupKeys");
				}

				strContextId = null;
				try
				{
					strContextId = (string)((IDictionary)RequestContext)["ContextId"];
				}
				catch
				{
				}

				if (strContextId == null) strContextId = LookupKeys[0].ContextId;
				try
				{
					myPartMaster = (string)((IDictionary)RequestContext)["PartMaster"] ;
				}
				catch
				{
				}
				if (myPartMaster == null) myPartMaster = "";

				if (CustomerKey != null)
				{
					strCustomerId = CustomerKey.CustomerId;
					strSaleType = CustomerKey.IsProviderSaleTypeNull() ? "" : CustomerKey.ProviderSaleType;
					strTransType = CustomerKey.TransactionType;
					try 
					{
						// The parse result is never used; it checks nothing, since failures are
						// swallowed.
						GarbeVelServices.PriceContextEnum myTransType = (GarbeVelServices.PriceContextEnum)Enum.Parse(typeof(GarbeVelServices.PriceContextEnum), strTransType, false);
					}
					catch
					{
					}
				}
				else
				{
					strCustomerId = "";
					strSaleType = "";
					strTransType = "Unknown";
				}



				if (tsw.errorMessage == "NOCOPY")
				{
					partsReturn = partsCD;
					tsw.errorMessage = "";
				}
				else
				{
					//Construct dataview manager from source dataset - return only qualifying parts/customer combinations.
					DataSetHelper helper = new DataSetHelper();
					System.Text.StringBuilder builder = new System.Text.StringBuilder();

					foreach(GarbeVel.ClientDatasets.Parts.PartRow x in LookupKeys)
					{
						// Part numbers are quoted without escaping for the IN list; a quote in a
						// part number makes the RowFilter throw and fails the call with errorCode
						// "1".
						builder.Append("'" + (string)x.PartNum + "'" +  ",");
					}

					string Parts = builder.ToString().TrimEnd(new char[] {','});

					DataViewManager myDataViewManager = new DataViewManager(partsCD);
					myDataViewManager.DataViewSettings["Part"].RowFilter = "ContextId = '" + strContextId + "' AND PartNum IN (" + Parts + ")";
					// Only price rows for this customer and transaction type are copied; with
					// CustomerKey null that means CustomerId '' and TransactionType 'Unknown'.
					myDataViewManager.DataViewSettings["PartCustomerPrice"].RowFilter = "CustomerId = '" + strCustomerId + "' AND TransactionType = '" + strTransType + "'";


					// copy into new datasets using dataviewmanager...
					partsReturn = (GarbeVel.ClientDatasets.Parts)helper.CopyRowsAndRelations(myDataViewManager.CreateDataView(myDataViewManager.DataSet.Tables["Part"]), myDataViewManager, null);
				}


				IFormatProvider myFormatProvider = null;
				try
				{
					myFormatProvider = ((IPartFormatter)myProvider).PartFormatter;
				}
				catch
				{
				}
		
				KeyMap myMap = new KeyMap(myFormatProvider);

				ArrayList myQueryList = new ArrayList(LookupKeys.Length);

				try
				{
					//Load parts into dictionary keyed by partnumber for later merging.
					//while we're at it, format the part number and push the formatted values into
					//a second datatable of keys.

					foreach (GarbeVel.ClientDatasets.Parts.PartRow aRow in partsReturn.Part.Rows)
					{
						GarbeVelServices.PartKey thePartKey = new GarbeVelServices.PartKey();

						bool success;
						thePartKey.PartNum = myMap.Add(aRow.PartNum, out success);

						//If the part was formatted using provider-specific rules, compare it against a list
						//of parts that were formatted in this way rather than against the raw part number.
						//This is facilitated by 'success', which will return false if the part has been previously added.
						if (success)
						{
							// Every key gets the PartMaster value from RequestContext as its
							// manufacturer, not the row's own.
							thePartKey.PartMfg = myPartMaster;
							myQueryList.Add(thePartKey);
						}
					}

					GarbeVelServices.PartKey[] PartKeyArray = (GarbeVelServices.PartKey[])myQueryList.ToArray(typeof(GarbeVelServices.PartKey));

					// "RepairOrder" is sent as sale type "RO"; any other transaction type sends
					// the customer's provider sale type.
					GarbeVelServices.Part[] returnedParts = myProvider.getPartByKey(
						PartKeyArray
						, strCustomerId
						, GarbeVelServices.CustomerTypeEnum.Cash
						, false  /*bIncludeTax*/
						, null /*TaxCode*/
						, (strTransType == "RepairOrder") ? "RO" : strSaleType
						);

					GarbeVel.ClientDatasets.Parts partsIGWS = DataSetHelper.ConvertPartsToDataSet(returnedParts, strContextId, myProviderId);

					// Columns listed here are key or caller-owned columns and are never
					// overwritten by the merge below.
					Hashtable partDictOrigInternal = new Hashtable(7);

					partDictOrigInternal.Add("ContextId", null);
					partDictOrigInternal.Add("PartNum", null);
					partDictOrigInternal.Add("PartMfg", null);
					partDictOrigInternal.Add("Description", null);
					partDictOrigInternal.Add("Qty", null);
					partDictOrigInternal.Add("SortGroup", null);
					partDictOrigInternal.Add("SortLevel", null);

					Hashtable relationsInternal = new Hashtable();
					relationsInternal.Add("Parts_PartCustomerPrice", null);

					foreach (GarbeVel.ClientDatasets.Parts.PartRow myRemotePart in partsIGWS.Part.Rows)
					{ 
						string[] originalParts = myMap.GetOriginalValue(myRemotePart.PartNum);
						if (originalParts == null)
						{
							Trace.WriteLine("Cannot match returned part# " + myRemotePart.PartNum + " with input parameters. Skipping result.");
							continue;
						}

						foreach(string MyPart in originalParts)
						{
							if (MyPart == null) continue;
							// Local parts are looked up with an empty PartMfg, so a part stored
							// with a non-empty manufacturer is not found and gets no merge.
							GarbeVel.ClientDatasets.Parts.PartRow myLocalPart = partsReturn.Part.FindByContextIdPartNumPartMfg(strContextId, MyPart, "");
							if (myLocalPart != null)
							{
								//Restore local part number (combined with partmfg these comprise the key field).
								//This adjustment accounts for case differences introduced during
								//part comparison and is critical to maintain the part=>price=>pricefull=>orderdetail
								//links generated by the APP.
								try
								{
									myRemotePart.BeginEdit();
									// The remote row takes the local key values so its child price
									// rows load under the caller's key. If this breaks a
									// constraint, the edit is cancelled and the remote key stays
									// as it is.
									myRemotePart.PartNum = myLocalPart.PartNum;
									myRemotePart.PartMfg = myLocalPart.PartMfg;
									myRemotePart.EndEdit();
								}
								catch
								{
									//This can happen when partmfg changed but partnum didn't.
									//OK to cancel edit.
									myRemotePart.CancelEdit();
								}

								//This section merges the
								//parts found in the local input dataset with the
								//parts returned in the advint dataset.  Only external customer information
								//is transferred from the remote part, and new information replaces old in the
								//local source document.

								myLocalPart.BeginEdit();
								foreach (DataColumn myColumn in myLocalPart.Table.Columns)
								{
									//Only copy fields that are not our primary key fields and that are known
									//strictly to the provider - leave reserved column informaion alone.
									if (!partDictOrigInternal.ContainsKey(myColumn.ColumnName))
									{
										// Null on the remote side clears the local value, so
										// provider-owned columns end up matching the provider
										// exactly.
										if (myRemotePart.IsNull(myColumn.ColumnName))
											myLocalPart[myColumn] = Convert.DBNull;
										else
											myLocalPart[myColumn] = myRemotePart[myColumn.ColumnName];
									}
								}
								myLocalPart.EndEdit();

								//This section merges the remote dataset's price sources with
								//the local dataset's parts, creating a fully functional 'Parts'
								//dataset.

								//Delete all child rows with corresponding keys.
								foreach(string relKey in relationsInternal.Keys)
								{
									// Old price rows are deleted before the remote ones are
									// loaded, so each part keeps only the provider's current
									// prices.
									DataRow[] childRows = myLocalPart.GetChildRows(relKey);
									if (childRows != null)
										foreach (DataRow myRow in childRows)
										{
											myRow.BeginEdit();
											myRow.Delete();
											myRow.EndEdit();
										}

									//copy new rows
									childRows = myRemotePart.GetChildRows(relKey);
									if (childRows != null)
										foreach (DataRow RemoteRow in childRows)
										{
											try
											{
												// LoadDataRow with false leaves loaded rows Added; a
												// row that fails to load is traced and skipped, not
												// fatal.
												partsReturn.Tables[RemoteRow.Table.TableName].LoadDataRow(RemoteRow.ItemArray, false);
											}
											catch(Exception)
											{
												Trace.WriteLine("LoadDataRow failed, RelName: " + relKey, "Error");
											}
										}
								}
							}
						}
					}


					tsw.errorCode = "0";
					tsw.errorMessage = "OK";
				}
				catch(Exception theException)
				{	
					tsw.errorCode = "2";
					tsw.errorMessage = theException.Message;
					partsReturn = null;
				}
			}
			catch(Exception theException)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = theException.Message;
				partsReturn = null;
			}

			return partsReturn;
		}



		/// <summary>
		/// Sends new parts to the provider and merges the returned part info back into the caller's
		/// rows. Parts whose formatted number repeats an earlier one are dropped before the call.
		/// </summary>
		public GarbeVel.ClientDatasets.Parts addParts(
			object RequestContext
			, GarbeVel.ClientDatasets.Parts.PartRow[] Parts
			, TransactionStateWritable tsw
			)
		{
			GarbeVel.ClientDatasets.Parts partsReturn = null;
			GarbeVel.ClientDatasets.Parts partsCD = new GarbeVel.ClientDatasets.Parts();
			GarbeVel.ClientDatasets.Parts partsCDOrig = null;
			GarbeVel.ClientDatasets.Parts partsResponse = null;
			string strContextId;
			string myProviderId = null;
			string myPartMaster = "";

			// Parts is dereferenced before the try, so a null array throws to the caller instead
			// of setting tsw.
			if (Parts.Length < 1)
			{
				tsw.errorCode = "0";
				tsw.errorMessage = "OK";
				return null;
			}

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				GarbeVelServices.IPartInfoServiceSoap myProvider = GetProvider(ref myProviderId);
	

				// Get context id.
				try
				{															
					string methodName = new System.Diagnostics.StackFrame().GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, myProvider, methodName);					
				}
				catch
				{
				}

				partsCDOrig = (GarbeVel.ClientDatasets.Parts)Parts[0].Table.DataSet;
				if (partsCDOrig == null)
				{
					throw new ArgumentException("Parts are not attached to a valid datatset", "Parts");
				}

				strContextId = null;
				try
				{
					strContextId = (string)((IDictionary)RequestContext)["ContextId"];
				}
				catch
				{
				}

				if (strContextId == null) strContextId = Parts[0].ContextId;
				try
				{
					myPartMaster = (string)((IDictionary)RequestContext)["PartMaster"] ;
				}
				catch
				{
				}
				if (myPartMaster == null) myPartMaster = "";

				if (tsw.errorMessage == "NOCOPY")
				{
					partsReturn = partsCDOrig;
					tsw.errorMessage = "";
				}
				else
				{
					partsReturn = new GarbeVel.ClientDatasets.Parts();
					// Merging the rows brings in their whole table schema, and AcceptChanges makes
					// the copy look unchanged.
					partsReturn.Merge(Parts);	// Note: local merge. implicitly morphs dataset.
					partsReturn.AcceptChanges();
				}

				IFormatProvider myFormatProvider = null;
				try
				{
					myFormatProvider = ((IPartFormatter)myProvider).PartFormatter;
				}
				catch
				{
				}

				KeyMap myMap = new KeyMap(myFormatProvider);


				//Merge data into new dataset.
				partsCD.Merge(partsReturn);
				// partsCD is a separate working copy that is reformatted and pruned; partsReturn
				// keeps the caller's part numbers so the merge below can find local rows.
				partsCD.AcceptChanges();			//Eliminates rowstate for APP only!!!

				//New part morphs removed.
				try
				{
					//1.  Go through remote datasource and validate part numbers by attempting to resolve them
					//into internal formats.  If unable to format (formatter defines type/cat list)
					//delete rows that cannot be resolved (and are therefore unsupported).
					
					//Because the BTW attaches PartStatus treatment to the resulting
					//dataset, we need to deal directly with acceptchanges=false for
					//rows we are leaving alone.  Since partcustomerprice rows are leaves
					//we are in good shape not to accept changes here, and will have to
					//call accept changes directly on the part datatable once we start needing
					//to deal with changed or deleted parts.

					//a.  Delete unknown categories/nonsupported parts.
					//b.  Resolve part numbers,
					bool needAcceptChanges = false;
					foreach (GarbeVel.ClientDatasets.Parts.PartRow myRow in partsCD.Part.Rows)
					{
						bool success;
						string myPartNum = myMap.Add(myRow.PartNum, out success);
						// A false success marks a duplicate formatted number, so the duplicate is
						// deleted instead of sent twice.
						if (!success) 
						{
							//d.  Delete qa'd rows & commit changes IMMEDIATELY.
							myRow.Delete();
						}
						else if (myPartNum != myRow.PartNum)
						{  //c. see if provider has changed part number formatting and save
							//accordingly at end of merge.

							needAcceptChanges = true;
						}
					}

					//Accept changes to date to eliminate unresolved parts..
					partsCD.AcceptChanges();

					//2.  BETTER DONE BY CALLER ON GET, BUT MOVED HERE FOR SAFETY...
					//Change part numbers on remaining records (should only be those that were changed
					//in step #1, so test flag to make sure we can avoid this step).  
					if (needAcceptChanges)
					{
						foreach (GarbeVel.ClientDatasets.Parts.PartRow myRow in partsCD.Part.Rows)
						{
							myRow.BeginEdit();
							// Rewrites each number to the provider format the service expects;
							// skipped when no number changed.
							myRow.PartNum = myMap.GetFormattedValue(myRow.PartNum);
							myRow.EndEdit();
						}
						partsCD.AcceptChanges();
					}
					
					//3.  Core data should be clean - copy out to new datasource to be passed
					//to app server for database operations.

					GarbeVelServices.Part[] PartsArray = (GarbeVelServices.Part[])DataSetHelper.ConvertDataSetToArray(partsCD, typeof(GarbeVelServices.Part[]), "Parts", "AsyncBusinessLayer.ClientParts2Parts.xslt");

					if (PartsArray == null || PartsArray.Length < 1)
					{
						throw new System.ApplicationException("Error converting part list to service-side array objects.");
					}
					// PartsArray is passed by ref because the provider returns the updated parts
					// in it.
					myProvider.addParts(ref PartsArray);		//call overloaded version for out param

					//Convert returned parts back into rows in original dataset so we can fixup
					//the data.
					if (PartsArray != null)
					{
						try
						{
							partsResponse = DataSetHelper.ConvertPartsToDataSet(PartsArray, strContextId, myProviderId);
							// Update customers on original row so that insensitive fields pass back to app
							if (partsResponse != null) partsResponse.AcceptChanges();
						}
						catch (Exception e)
						{
							Trace.WriteLine("Error converting GarbeVelObjects.Part into client dataset.", "Error");
							// Rethrowing with "throw e" resets the stack trace; the error still
							// ends in errorCode "2".
							throw e;
						}
					}

					Hashtable partDictOrigInternal = new Hashtable(7);

					partDictOrigInternal.Add("ContextId", null);
					partDictOrigInternal.Add("PartNum", null);
					partDictOrigInternal.Add("PartMfg", null);
					partDictOrigInternal.Add("Description", null);
					partDictOrigInternal.Add("Qty", null);
					partDictOrigInternal.Add("SortGroup", null);
					partDictOrigInternal.Add("SortLevel", null);


					//We call getpart on the provider; this has nothing to do with AddParts but does impact the
					//part file and rows.  We need to update the info on the part rows, just like GetPrice, that's all.
					foreach (GarbeVel.ClientDatasets.Parts.PartRow myRemotePart in partsResponse.Part.Rows)
					{ 
						string[] originalParts = myMap.GetOriginalValue(myRemotePart.PartNum);
						if (originalParts == null)
						{
							//Note: this shouldn't happen since we are setting the provider's parts from the
							//info given to us in the search!
							Trace.WriteLine("Cannot match returned part# " + myRemotePart.PartNum + " with input parameters. Skipping result.");
							continue;
						}

						foreach(string MyPart in originalParts)
						{
							if (MyPart == null) continue;
							GarbeVel.ClientDatasets.Parts.PartRow myLocalPart = partsReturn.Part.FindByContextIdPartNumPartMfg(strContextId, MyPart, "");
							if (myLocalPart != null)
							{
								//Check if NOF Error Code is present in the wideworld result object
								//If so, just fix the error code, don't copy all the stuff - otherwise DS stuff
								//is deleted from the local partfile (like DS, Parts and the substitutable account bin!)
								//NOTE: THIS HAS TO BE HANDLED ON A PER PROVIDER BASIS...ADD SOME CODE HERE TO
								//		EXTRACT THE CORRECT NOF CODE FROM THE VENDOR'S WIDEWORLD!!!
								if (!myRemotePart.IsNull("ErrorNum") && (int)myRemotePart["ErrorNum"] > 0)
								{
									//This part is a non-stocking part, and will not have any price information
									//or any other sensitive information.  Set the error
									//code and move the parts on if so...

									myLocalPart.BeginEdit();
									myLocalPart["ErrorNum"] = myRemotePart["ErrorNum"];
									if (myRemotePart.IsNull("ErrorCode"))
										myLocalPart["ErrorCode"] = Convert.DBNull;
									else
										myLocalPart["ErrorCode"] = myRemotePart["ErrorCode"];

									if (myRemotePart.IsNull("ErrorMessage"))
										myLocalPart["ErrorMessage"] = Convert.DBNull;
									else
										myLocalPart["ErrorMessage"] = myRemotePart["ErrorMessage"];
									
									myLocalPart["NOF"] = true;
									myLocalPart.EndEdit();
									continue;
								}

								//This section merges the
								//parts found in the local input dataset with the
								//parts returned in the advint dataset.  Only external customer information
								//is transferred from the remote part, and new information replaces old in the
								//local source document.

								//WARNING: Once the ErrorNum portion of the data becomes more robust, 
								//this portion of the code should move into a separate block heading which
								//is only executed for NOF errors...

								myLocalPart.BeginEdit();
								foreach (DataColumn myColumn in myLocalPart.Table.Columns)
								{
									//Only copy fields that are not our primary key fields and that are known
									//strictly to the provider - leave reserved column informaion alone.
									if (!partDictOrigInternal.ContainsKey(myColumn.ColumnName))
									{
										if (myRemotePart.IsNull(myColumn.ColumnName))
											myLocalPart[myColumn] = Convert.DBNull;
										else
											myLocalPart[myColumn] = myRemotePart[myColumn.ColumnName];
									}
								}
								myLocalPart.EndEdit();
							}
						}
					}

					tsw.errorCode = "0";
					tsw.errorMessage = "OK";
				}
				catch(Exception theException)
				{	
					tsw.errorCode = "2";
					tsw.errorMessage = theException.Message;
					partsReturn = null;
				}
			}
			catch(Exception theException)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = theException.Message;
				partsReturn = null;
			}

			return partsReturn;
		}


		/// <summary>
		/// Returns the first registered PartInfo provider whose handler casts to the SOAP interface
		/// and sets myProviderId to its id. Throws when none is registered or none casts.
		/// </summary>
		private GarbeVelServices.IPartInfoServiceSoap GetProvider(ref string myProviderId)
		{
			//Get search result specifics.
			Provider[] myProviders = Locator.GetInstance().GetServices(CategoryEnum.PartInfo);

			if (myProviders == null || myProviders.Length < 1)
			{
				throw new System.ApplicationException("A provider could not be found for this service.");
			}

			GarbeVelServices.IPartInfoServiceSoap myProvider = null;
			int i;
			string lastMessage = "";
			for (i = 0;i < myProviders.Length; i++)
			{
				try
				{
					// myProviderId is assigned only after a successful cast, so it always belongs
					// to the returned provider.
					myProvider = (GarbeVelServices.IPartInfoServiceSoap)myProviders[i].Handler;
					myProviderId = myProviders[i].Id;
				}
				catch (InvalidCastException msg)
				{
					lastMessage = msg.Message;
					continue;
				}
				catch (Exception msg)
				{
					lastMessage = msg.Message;
					continue;
				}
				//if we fall through the exceptions, the provider must be good.
				break;
			}			
			if (myProvider == null)
			{
				throw new System.ApplicationException("A provider that implements this service could not be found. Last error message was '" + lastMessage + "'");
			}
			return myProvider;
		}


	}
}
