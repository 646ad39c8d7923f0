using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;

namespace AsyncBusinessLayer
{
    /// <summary>
    /// This class implements the IROClientInternal interface, which allows clients to
    /// manage RO data. This version will interact with the RO service
    /// directly, and does not implement asynchronous communication.
    /// </summary>
    // Inherits Object
    // Implements IROClientInternal
	internal class ROSyncSimple : IROClientInternal
	{
        /// <summary>
        /// Executed periodically while waiting for a request to be processed.
        /// </summary>
        public event EventHandler StillWorkingOnRequest;

        /// <summary>
        /// This version fires in the same thread as the request.
        /// </summary>
        ///
        /// <param name="sender">Original sender of the transaction request.</param>
        /// <param name="args">Additional event arguments.</param>
        protected virtual void FireStillWorkingOnRequest(Object sender, EventArgs args)
        {
            this.StillWorkingOnRequest(this, args);
        }

        #region IROClientInternal Members

        /// <summary>
        /// Provides all data about a repair order when complete key (ROId) is known.
        /// </summary>
        ///
        /// <param name="RequestContext">
        /// Caller may supply values to identify a request for transaction logging
        /// purposes or for other specialized handling. As a string dictionary,
        /// RequestContext.
        /// </param>
        /// <param name="LookupKey">Input rows whose keys contain values for RO ID. Because this method
        /// processes a single record, there should be exactly one input row.</param>
        /// <param name="TransactionState">Object that holds state, status, and error
        /// values for the request.</param>
        /// <returns>
        /// An array of rows containing headers for all found repair orders. This may be 0, 1, or n rows
        /// depending on what the RO Id (ROId) and the state of TransactionState indicate.
        /// </returns>
        public GarbeVel.ClientDatasets.ROs getROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, TransactionStateWritable tsw)
        {
            // data stays null when the service returns no RO. In that case the caller gets null
            // together with success code "0".
            GarbeVel.ClientDatasets.ROs data = null;
            GarbeVel.ClientDatasets.ROs data2 = null;
            DataSetHelper DataHelper = new DataSetHelper();
            string contextId = null;
            string providerId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // Verify input
                if (LookupKey.Length < 1)
                {
                    throw new System.ArgumentNullException("LookupKey missing.", "LookupKey");
                }

                // Only a single lookup key is processed per call.
                if (LookupKey.Length > 1)
                {
                    throw new System.ArgumentException("More than one key requested.", "LookupKey");
                }

                #region Get optional request context
                contextId = null;

                try
                {
                    // RequestContext may be null or not a dictionary. Either failure is swallowed
                    // and the row's ContextId is used instead.
                    contextId = (string) ((System.Collections.IDictionary) RequestContext)["ContextId"];
                }
                catch {}

                if (contextId == null)
                {
                    contextId = LookupKey[0].ContextId;
                }
                #endregion

                // Find the provider
                GarbeVelServices.IROServiceSoap provider = GetProvider(ref providerId);

                #region Set any SOAP headers for this call.
                // Any header failure is swallowed, and the call still goes out with whatever
                // headers the provider already carries.
                try
                {
                    // The frame's method name is this method's own name. SetSoapHeaders looks up
                    // the provider method with that exact name, so renaming either side silently
                    // drops the SOAP headers.
                    string methodName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders(RequestContext, provider, methodName);
                }
                catch {}
                #endregion

                #region Make the call and convert results
                string myROId = LookupKey[0].ROId;

                GarbeVelServices.RO ret = provider.getROByKey(myROId);

                if (ret != null)
                {
                    // The converter works on arrays, so the single RO is wrapped. The contextId
                    // and providerId are passed in with the result.
                    data2 = (GarbeVel.ClientDatasets.ROs) DataSetHelper.ConvertArrayToDataSet(new GarbeVelServices.RO[]{ret}, typeof(GarbeVelServices.RO[]), "ROs", typeof(GarbeVel.ClientDatasets.ROs), contextId, providerId);
                }

                data = data2;
                #endregion

                // Status convention used throughout: "0"/"OK" on success, "1" plus the exception
                // message on any failure.
                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch (Exception ex)
            {
                tsw.errorCode = "1";
                tsw.errorMessage = ex.Message;
                data = null;
            }

            return data;
        }

        /// <summary>
        /// Returns a list of repair order (RO) headers that are in a particular top level status. If there are
        /// no repair orders with the supplied status, the method will return a successful transaction
        /// status, but the returned RO table will contain no rows.
        /// </summary>
        ///
        /// <param name="RequestContext"> Caller may supply values to identify a request for transaction logging
        /// purposes or for other specialized handling. As a string dictionary,
        /// RequestContext.</param>
        /// <param name="Status">Hold status of RO or all or some for query.</param>
        /// <param name="MaxRecords">Maximum number of records a client can accept.</param>
        /// <param name="TransactionState">Object that holds state, status, and error
        /// values for the request.</param>
        /// <returns>
        /// An array of rows containing headers for all found repair orders. This may be 0, 1, or n rows
        /// depending on what the RO Id (ROId) and the state of TransactionState indicate.
        /// <returns>
		public GarbeVel.ClientDatasets.ROs queryROByStatus(object RequestContext, GarbeVel.ClientInterfaces.ROStatusEnum Status, int MaxRecords, TransactionStateWritable tsw)
        {
            GarbeVel.ClientDatasets.ROs data = null;
            DataSetHelper DataHelper = new DataSetHelper();
            string contextId = null;
            string providerId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                #region Get optional request context
                contextId = null;

                try
                {
                    contextId = (string) ((System.Collections.IDictionary) RequestContext)["ContextId"];
                }
                catch {}

                if (contextId == null)
                {
                    // This method has no input row to fall back on, so a missing context id
                    // becomes an empty string.
                    contextId = "";
                }
                #endregion

                // Find the provider
                GarbeVelServices.IROServiceSoap provider = GetProvider(ref providerId);

                #region Set any SOAP headers for this call.
                try
                {
                    string methodName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders(RequestContext, provider, methodName);
                }
                catch {}
                #endregion
                
                #region Make the call and convert results
                GarbeVelServices.TransStatusEnum svcStatus;
                try
                {
                    // Maps the client status to the service status by enum name, so the two enums
                    // must use the same member names. If the name has no match, or the value has
                    // no name, Enum.Parse throws and the query falls back to AnyVoid instead of
                    // failing.
                    svcStatus = (GarbeVelServices.TransStatusEnum) Enum.Parse(typeof(GarbeVelServices.TransStatusEnum), Enum.GetName(typeof(GarbeVel.ClientInterfaces.ROStatusEnum), Status), false);
                }
                catch
                {
                    svcStatus = GarbeVelServices.TransStatusEnum.AnyVoid;
                }

                // MaxRecords is passed to the service unchanged, with no range check on the client
                // side.
                GarbeVelServices.RO[] ret = provider.queryROByStatus(svcStatus, MaxRecords);

                if (ret != null)
                {
                    data = (GarbeVel.ClientDatasets.ROs) DataSetHelper.ConvertArrayToDataSet(ret, typeof(GarbeVelServices.RO[]), "ROs", typeof(GarbeVel.ClientDatasets.ROs), contextId, providerId);
                }
                #endregion

                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch (Exception ex)
            {
                tsw.errorCode = "1";
                tsw.errorMessage = ex.Message;
                data = null;
            }

            return data;			
		}
        /// <summary>
        /// Queries repair orders using a cross reference type, value
        /// </summary>
        ///
        /// <param name="RequestContext"> Caller may supply values to identify a request for transaction logging
        /// purposes or for other specialized handling. As a string dictionary,
        /// RequestContext.</param>
        /// <param name="CrossRef">Non-null reference string to search, supports wildcard of '%'</param>
        /// <param name="CrossRefType">Reference type to search</param>
        /// <param name="MaxResults">Maximum number of RO to return.  Values from 1 to n records. If the
        /// number of found records exceed this parameter, the request is terminated
        /// with an overflow exception.</param>
        /// <param name="TransactionState">Object that holds state, status, and error
        /// values for the request.</param>
        /// <returns>
        /// An array of rows containing headers for all found repair orders. This may be 0, 1, or n rows
        /// depending on what the CrossRef value and CrossRefType parameters and TransactionState indicate.
        /// <returns>
		public GarbeVel.ClientDatasets.ROs queryROHeaderByCrossRef(object RequestContext, string CrossRef, GarbeVel.ClientInterfaces.ROCrossRefTypeEnum CrossRefType, int MaxResults, TransactionStateWritable tsw)
		{
            GarbeVel.ClientDatasets.ROs data = null;
            DataSetHelper DataHelper = new DataSetHelper();
            string contextId = null;
            string providerId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                #region Get optional request context
                contextId = null;

                try
                {
                    contextId = (string) ((System.Collections.IDictionary) RequestContext)["ContextId"];
                }
                catch {}

                if (contextId == null)
                {
                    contextId = "";
                }
                #endregion

                // Find the provider
                GarbeVelServices.IROServiceSoap provider = GetProvider(ref providerId);

                #region Set any SOAP headers for this call.
                try
                {
                    string methodName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders(RequestContext, provider, methodName);
                }
                catch {}
                #endregion

                #region Make the call and convert results
                // Same name-based enum mapping as in queryROByStatus, but there is no fallback
                // here. An unmatched name throws and the caller gets error code "1".
                GarbeVelServices.RO[] ret = provider.queryROHeaderByCrossRef(CrossRef, (GarbeVelServices.ROCrossRefTypeEnum) Enum.Parse(typeof(GarbeVelServices.ROCrossRefTypeEnum), Enum.GetName(typeof(GarbeVel.ClientInterfaces.ROCrossRefTypeEnum), CrossRefType), false), MaxResults);

                if (ret != null)
                {
                    data = (GarbeVel.ClientDatasets.ROs) DataSetHelper.ConvertArrayToDataSet(ret, typeof(GarbeVelServices.RO[]), "ROs", typeof(GarbeVel.ClientDatasets.ROs), contextId, providerId);
                }
                #endregion

                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch (Exception ex)
            {
                tsw.errorCode = "1";
                tsw.errorMessage = ex.Message;
                data = null;
            }

            return data;
		}
        /// <summary>
        /// Change one or more RO available for editing.
        /// </summary>
        ///
        /// <remarks>
        /// Cannot change the RO identifier or ItemType.
        /// </remarks>
        ///
        /// <param name="RequestContext"> Caller may supply values to identify a request for transaction logging
        /// purposes or for other specialized handling. As a string dictionary,
        /// RequestContext.</param>
        /// <param name="Changes">Array of RO to be modified. All ROs must be valid and writeable.</param>
        /// <param name="TransactionState">Object that holds state, status, and error
        /// values for the request.</param>
        /// <returns>
        /// A table containing the changed RO as they have been
        /// changed on the server.
        /// </returns>
        public GarbeVel.ClientDatasets.ROs updateROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] Changes, TransactionStateWritable tsw)
        {
            GarbeVel.ClientDatasets.ROs data = null;
            DataSetHelper DataHelper = new DataSetHelper();
            GarbeVel.ClientDatasets.ROsXE ro;
            string contextId = null;
            string providerId = "";

            // A null or empty change set succeeds immediately with a null result and makes no
            // service call.
            if (Changes == null || Changes.Length < 1)
            {
                // Do nothing and return immediately
                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
                return data;
            }

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // For now, only one RO at a time.
                if (Changes.Length > 1)
                {
                    // Only one RO per call is accepted.
                    throw new ArgumentException("Input rows exceeded maximum allowed. Max length: 1. Input length: " + Changes.Length.ToString() + ".", "Changes");
                }

                // Copy the row to our working dataset
                ro = new GarbeVel.ClientDatasets.ROsXE();
                // Merges the RO row and its child rows, current and deleted, not the rest of the
                // owning DataSet. Merge keeps the row states, which AddUpdateActions and the
                // part-number step rely on.
                // MissingSchemaAction.Ignore drops tables and columns that ROsXE does not define.
                // One Merge per table, as Merge fails on rows of several tables on Mono.
                ro.Merge(new DataRow[] { Changes[0] }, false, MissingSchemaAction.Ignore);
                foreach (DataRelation rel in Changes[0].Table.ChildRelations)
                {
                    System.Collections.ArrayList mergeRows = new System.Collections.ArrayList(Changes[0].GetChildRows(rel));
                    if (Changes[0].HasVersion(DataRowVersion.Original))
                    {
                        foreach (DataRow child in Changes[0].GetChildRows(rel, DataRowVersion.Original))
                        {
                            if (!mergeRows.Contains(child)) mergeRows.Add(child);
                        }
                    }
                    ro.Merge((DataRow[]) mergeRows.ToArray(typeof(DataRow)), false, MissingSchemaAction.Ignore);
                }

                // Add RowActions
                AddUpdateActions(ro);

                #region Get optional request context
                contextId = null;

                try
                {
                    contextId = (string) ((System.Collections.IDictionary) RequestContext)["ContextId"];
                }
                catch {}

                if (contextId == null)
                {
                    contextId = Changes[0].ContextId;
                }
                #endregion

                // Find the provider
                GarbeVelServices.IROServiceSoap provider = GetProvider(ref providerId);

                // Format part numbers
                IFormatProvider pf = null;
                try
                {
                    // The provider may not implement IPartFormatter. The failed cast is swallowed
                    // and pf stays null, so string.Format falls back to the current culture and
                    // the part number passes through as its string form.
                    pf = ((GarbeVelServices.IPartFormatter) provider).PartFormatter;
                }
                catch {}
                foreach (GarbeVel.ClientDatasets.ROsXE.ROPartDetailRow row in ro.ROPartDetail)
                {
                    // Only part lines that are new or edited are reformatted. Unchanged lines keep
                    // the part number the server already holds.
                    if (row.RowState == DataRowState.Added)
                    {
                        row.PartNum = string.Format(pf, "{0}", row.PartNum);
                    }
                    else if (row.RowState == DataRowState.Modified && row.HasVersion(DataRowVersion.Original))
                    {
                        if (row["PartNum", DataRowVersion.Current] != row["PartNum", DataRowVersion.Original])
                        {
                            row.PartNum = string.Format(pf, "{0}", row.PartNum);
                        }
                    }
                }

                #region Set any SOAP headers for this call.
                try
                {
                    string methodName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders(RequestContext, provider, methodName);
                }
                catch {}
                #endregion

                #region Make the call and convert results

                // Convert data to service-side object
                GarbeVelServices.RO[] svcObject = (GarbeVelServices.RO[]) DataSetHelper.ConvertDataSetToArray(ro, typeof(GarbeVelServices.RO[]), "ROs");
                // The merged dataset holds only the one RO row and its children. Conversion must
                // yield exactly one service object.
                if (svcObject.Length != 1)
                {
                    throw new ApplicationException("Error converting client RO to service-side object.");
                }

                // Call provider
                provider.updateROByValue(ref svcObject[0]);

                // Convert results
                if (svcObject[0] != null)
                {
                    try
                    {
                        // Rebuilds the client dataset from the object the provider wrote back
                        // through the ref parameter, so the caller sees server-side values.
                        data = (GarbeVel.ClientDatasets.ROs) DataSetHelper.ConvertArrayToDataSet(svcObject, typeof(GarbeVelServices.RO[]), "ROs", typeof(GarbeVel.ClientDatasets.ROs), contextId, providerId);
                        if (data != null)
                        {
                            // Marks the returned rows Unchanged so they read as the current server
                            // state, not as pending edits.
                            data.AcceptChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Traces and rethrows, so the outer catch still reports error code "1"
                        // with this exception's message.
                        System.Diagnostics.Trace.WriteLine("Error converting GarbeVelObjects.RO into client dataset.", "Error");
                        throw ex;
                    }
                }
                #endregion

                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch (Exception ex)
            {
                tsw.errorCode = "1";
                tsw.errorMessage = ex.Message;
                data = null;
            }

            return data;
		}
        /// <summary>
        /// Attempts to add new parts to a repair order that is in the open state.
        /// </summary>
        ///
        /// <param name="RequestContext">
        /// Caller may supply values to identify a request for transaction logging
        /// purposes or for other specialized handling. As a string dictionary,
        /// RequestContext.
        /// </param>
        /// <param name="RO">Row of the RO whose dataset holds the new part detail lines. In this
        /// version, method only processes a single RO at a time.</param>
        /// <param name="TransactionState">Object that holds state, status, and error
        /// values for the request.</param>
        /// <returns>The RO as returned by the service, or null on failure.</returns>
		public GarbeVel.ClientDatasets.ROs addPartsToRO(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] RO, TransactionStateWritable tsw)
		{
            GarbeVel.ClientDatasets.ROs data = null;
            string contextId = null;
            string providerId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // Verify required fields in input parameters and set any optional parameters.
                if (RO.Length != 1)
                {
                    throw new ArgumentException("addPartsToRO requires exactly one RO", "RO");
                }

                // The row must be attached, because its Table.DataSet supplies the part lines.
                if (RO[0].RowState == DataRowState.Detached || RO[0].RowState == DataRowState.Deleted)
                {
                    throw new ArgumentException("RO must be attached to a dataset or not deleted", "RO");
                }

                #region Get optional request context
                contextId = null;

                try
                {
                    contextId = (string) ((System.Collections.IDictionary) RequestContext)["ContextId"];
                }
                catch {}

                if (contextId == null)
                {
                    contextId = RO[0].ContextId;
                }
                #endregion

                // Find the handler
                GarbeVelServices.IROServiceSoap provider = GetProvider(ref providerId);

                // Format part numbers
                IFormatProvider pf = null;
                try
                {
                    pf = ((GarbeVelServices.IPartFormatter) provider).PartFormatter;
                }
                catch {}

                #region Set any SOAP headers for this call.
                try
                {
                    string methodName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders(RequestContext, provider, methodName);
                }
                catch {}
                #endregion

                #region Make the call and convert results

                // Create new dataset and convert the object to a dataset we can transmit to the service,
                // which is currently not aware of the new parts in this dataset.
                // Note the use od a DataViewManager to filter out work orders that haven't
                // changed, and part detail lines that aren't new.

				DataSet ds = RO[0].Table.DataSet;
				// The DataViewManager settings restrict the RO table to this ROId and the part
				// detail table to Added rows only. This is how just the new part lines are picked
				// out.
				DataViewManager dvm = new DataViewManager(ds);
                // Single quotes are doubled for the filter-expression string literal. For example,
                // an ROId of AB'1 becomes the filter ROId = 'AB''1'.
                dvm.DataViewSettings["RO"].RowFilter =  "ROId = '" + RO[0].ROId.Replace("'", "''") + "'";
                dvm.DataViewSettings["ROPartDetail"].RowStateFilter = DataViewRowState.Added;
                DataView roView = dvm.CreateDataView(ds.Tables["RO"]);

                // The ROId filter matched nothing, so the RO is not in the row's own dataset.
                if (roView.Count < 1)
                {
                    throw new ApplicationException("Cannot find ROId '" + RO[0].ROId + "' in the input dataset.");
                }

                // The child view follows the RO_ROPartDetail relation from the filtered RO row. If
                // there are no Added part lines, nothing is sent.
                DataView pdView = roView[0].CreateChildView("RO_ROPartDetail");
                if (pdView.Count < 1)
                {
                    throw new ArgumentException("No new part detail lines were found in ROId '" + RO[0].ROId + "'", "RO");
                }

                // From new dataset we just created, convert to object and call provider transfer method
                GarbeVelServices.RO ro = new GarbeVelServices.RO();
                // Only the ROId and the new part lines are sent; no other RO header fields are
                // copied.
                ro.ROId = (string) roView[0]["ROId"];
                // The array is sized to the filtered view count, and i indexes it in step with the
                // foreach below.
                ro.ROPartDetail = new GarbeVelServices.ROPartDetail[pdView.Count];

                int i = 0;
                foreach (object obj in pdView)
                {
                    // Each view item is a DataRowView, and its Row is the typed part detail row
                    // from the caller's dataset.
                    GarbeVel.ClientDatasets.ROs.ROPartDetailRow srcRow = (GarbeVel.ClientDatasets.ROs.ROPartDetailRow) ((DataRowView) obj).Row;
                    GarbeVelServices.ROPartDetail dstRow = ro.ROPartDetail[i] = new GarbeVelServices.ROPartDetail();

                    // PartLineNum
                    dstRow.PartLineNum = srcRow.PartLineNum;

                    // PartNum
                    dstRow.PartNum = string.Format(pf, "{0}", srcRow.PartNum);

                    // PartMfg
                    dstRow.PartMfg = srcRow.PartMfg;

                    // Comments
                    if (!srcRow.IsCommentsNull())
                    {
                        // Nullable columns are copied only when set. The typed accessors throw on
                        // DBNull, and unset fields keep the service object's defaults.
                        dstRow.Comments = srcRow.Comments;
                    }

                    // Description
                    if (!srcRow.IsDescriptionNull())
                    {
                        dstRow.Description = srcRow.Description;
                    }

                    // EmployeeId
                    if (!srcRow.IsEmployeeIdNull())
                    {
                        dstRow.EmployeeId = srcRow.EmployeeId;
                    }

                    // LaborLineNum
                    if (!srcRow.IsLaborLineNumNull())
                    {
                        dstRow.LaborLineNum = srcRow.LaborLineNum;
                    }

                    // LineStatus
                    if (!srcRow.IsLineStatusNull())
                    {
                        dstRow.LineStatus = srcRow.LineStatus;
                    }

                    // QtyFilled
                    if (!srcRow.IsQtyFilledNull())
                    {
                        dstRow.QtyFilled = srcRow.QtyFilled;
                        // The *Specified flags make the XML serializer emit these value-type
                        // fields. Without the flag, the value is not sent even when it is set.
                        dstRow.QtyFilledSpecified = true;
                    }

                    // QtyOrdered
                    if (!srcRow.IsQtyOrderedNull())
                    {
                        // QtyOrdered is assigned without a Specified flag, unlike QtyFilled and
                        // QtySold.
                        dstRow.QtyOrdered = srcRow.QtyOrdered;
                    }

                    // QtySold
                    if (!srcRow.IsQtySoldNull())
                    {
                        dstRow.QtySold = srcRow.QtySold;
                        dstRow.QtySoldSpecified = true;
                    }

                    // SalesmanId
                    if (!srcRow.IsSalesmanIdNull())
                    {
                        dstRow.SalesmanId = srcRow.SalesmanId;
                    }

                    // ServiceCharge
                    if (!srcRow.IsServiceChargeNull())
                    {
                        dstRow.ServiceCharge = srcRow.ServiceCharge;
                        dstRow.ServiceChargeSpecified = true;
                    }

                    // Source
                    if (!srcRow.IsSourceNull())
                    {
                        dstRow.Source = srcRow.Source;
                    }

                    // Now the override entities: Comp, Cost, SalePrice, List
                    if (!srcRow.IsOverrideCompNull() && srcRow.OverrideComp)
                    {
                        // An override is sent only when its flag is true and its value is present.
                        // Otherwise the override flag and the value stay at their defaults.
                        if (!srcRow.IsCompNull())
                        {
                            dstRow.OverrideComp = true;
                            dstRow.Comp = srcRow.Comp;
                            dstRow.CompSpecified = true;
                        }
                    }

                    if (!srcRow.IsOverrideCostNull() && srcRow.OverrideCost)
                    {
                        if (!srcRow.IsCostNull())
                        {
                            dstRow.OverrideCost = true;
                            dstRow.Cost = srcRow.Cost;
                            dstRow.CostSpecified = true;
                        }
                    }

                    if (!srcRow.IsOverrideCustomerPriceNull() && srcRow.OverrideCustomerPrice)
                    {
                        if (!srcRow.IsSalePriceNull())
                        {
                            dstRow.OverrideCustomerPrice = true;
                            dstRow.SalePrice = srcRow.SalePrice;
                            dstRow.SalePriceSpecified = true;
                        }
                    }

                    if (!srcRow.IsOverrideListNull() && srcRow.OverrideList)
                    {
                        if (!srcRow.IsListNull())
                        {
                            dstRow.OverrideList = true;
                            dstRow.List = srcRow.List;
                            dstRow.ListSpecified = true;
                        }
                    }

                    i++;
                }

                // Service call
                provider.addPartsToRO(ref ro);

                // The provider replaces ro through the ref parameter. A null result with no
                // exception is reported as an error rather than as success.
                if (ro != null)
                {
                    // Convert results
                    DataSetHelper DataHelper = new DataSetHelper();
                    data = (GarbeVel.ClientDatasets.ROs) DataSetHelper.ConvertArrayToDataSet(new GarbeVelServices.RO[] {ro}, typeof(GarbeVelServices.RO[]), "ROs", typeof(GarbeVel.ClientDatasets.ROs), contextId, providerId);
                    if (data != null)
                    {
                        data.AcceptChanges();
                    }
                }
                else
                {
                    throw new ApplicationException("addPartsToRO: Warning: provider did not return a dataset and no error was returned.");
                }

                #endregion

                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch (Exception ex)
            {
                tsw.errorCode = "1";
                tsw.errorMessage = ex.Message;
                data = null;
            }

            return data;
        }

        /// <summary>
        /// Add one or more new RO. Valid new ROs must contain
        /// valid values for required fields.
        /// </summary>
        ///
        /// <param name="RequestContext"> Caller may supply values to identify a request for transaction logging
        /// purposes or for other specialized handling. As a string dictionary,
        /// RequestContext.</param>
        /// <param name="NewRO">Array of new ROs to add.</param>
        /// <param name="TransactionState">Object that holds state, status, and error
        /// values for the request.</param>
        /// <returns>The new RO as the server created it.</returns>
		public GarbeVel.ClientDatasets.ROs createROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] NewRO, TransactionStateWritable tsw)
		{
            GarbeVel.ClientDatasets.ROs data = null;
            GarbeVel.ClientDatasets.ROsXE ro;
            string contextId = null;
            string providerId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                if (NewRO == null || NewRO.Length != 1)
                {
                    throw new ArgumentException("Exactly one RO required.", "NewRO");
                }

                // Copy the rows to our working dataset; all of them are new, so no row actions.
                ro = new GarbeVel.ClientDatasets.ROsXE();
                ro.Merge(NewRO[0].Table.DataSet, false, MissingSchemaAction.Ignore);
                ro.AcceptChanges();

                #region Get optional request context
                try
                {
                    contextId = (string) ((System.Collections.IDictionary) RequestContext)["ContextId"];
                }
                catch {}

                if (contextId == null)
                {
                    contextId = NewRO[0].ContextId;
                }
                #endregion

                // Find the provider
                GarbeVelServices.IROServiceSoap provider = GetProvider(ref providerId);

                // Format part numbers: every part line of a new RO is new.
                IFormatProvider pf = null;
                try
                {
                    pf = ((GarbeVelServices.IPartFormatter) provider).PartFormatter;
                }
                catch {}
                foreach (GarbeVel.ClientDatasets.ROsXE.ROPartDetailRow row in ro.ROPartDetail)
                {
                    row.PartNum = string.Format(pf, "{0}", row.PartNum);
                }

                #region Set any SOAP headers for this call.
                try
                {
                    string methodName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders(RequestContext, provider, methodName);
                }
                catch {}
                #endregion

                #region Make the call and convert results
                GarbeVelServices.RO[] svcObject = (GarbeVelServices.RO[]) DataSetHelper.ConvertDataSetToArray(ro, typeof(GarbeVelServices.RO[]), "ROs");
                if (svcObject.Length != 1)
                {
                    throw new ApplicationException("Error converting client RO to service-side object.");
                }

                provider.createROByValue(ref svcObject[0]);

                if (svcObject[0] == null)
                {
                    throw new ApplicationException("Provider returned a null value. The operation may or may not have succeeded.");
                }
                data = (GarbeVel.ClientDatasets.ROs) DataSetHelper.ConvertArrayToDataSet(svcObject, typeof(GarbeVelServices.RO[]), "ROs", typeof(GarbeVel.ClientDatasets.ROs), contextId, providerId);
                if (data != null)
                {
                    data.AcceptChanges();
                }
                #endregion

                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch (Exception ex)
            {
                tsw.errorCode = "1";
                tsw.errorMessage = ex.Message;
                data = null;
            }

            return data;
		}

        /// <summary>
        /// Close a repair order in the open top level state.
        /// </summary>
        ///
        /// <param name="RequestContext"> Caller may supply values to identify a request for transaction logging
        /// purposes or for other specialized handling. As a string dictionary,
        /// RequestContext.</param>
        /// <param name="LookupKey">Tables containing primary keys for RO to close.</param>
        /// <param name="PrinterId">Printer name to send the report to.</param>
        /// <param name="TransactionState">Object that holds state, status, and error
        /// values for the request.</param>
        /// <returns>True if successful. False could mean success without closing or 
        /// failure. It is always possible to have some part of the process succeed
        /// and another part fail. For example, closing may have yielded a failing balance, but
        /// the print operation still succeeded</returns>
		public bool closeROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, TransactionStateWritable tsw)
        {
            bool ret = false;
            string contextId = null;
            string providerId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // Verify required fields in input parameters and set any optional parameters.
                if (LookupKey.Length != 1)
                {
                    throw new ArgumentException("Exactly one RO required.", "LookupKey");
                }

                // A detached or deleted row is rejected up front before its ROId is read.
                if (LookupKey[0].RowState == DataRowState.Detached || LookupKey[0].RowState == DataRowState.Deleted)
                {
                    throw new ArgumentException("RO must be attached to a dataset or not deleted", "LookupKey");
                }

                #region Get optional request context
                contextId = null;

                try
                {
                    contextId = (string) ((System.Collections.IDictionary) RequestContext)["ContextId"];
                }
                catch {}

                if (contextId == null)
                {
                    contextId = LookupKey[0].ContextId;
                }
                #endregion

                // Find the handler
                GarbeVelServices.IROServiceSoap provider = GetProvider(ref providerId);

                #region Set any SOAP headers for this call.
                try
                {
                    string methodName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders(RequestContext, provider, methodName);
                }
                catch {}
                #endregion

                #region Make the call and convert results
                // The service's boolean is returned as is. A false result still leaves error code
                // "0", because only an exception sets "1".
                ret = provider.closeROByKey(LookupKey[0].ROId, PrinterId);
                #endregion

                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch (Exception ex)
            {
                tsw.errorCode = "1";
                tsw.errorMessage = ex.Message;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Void a repair order if it is void eligible. Posting is not supported in this method.
        /// </summary>
        ///
        /// <param name="RequestContext"> Caller may supply values to identify a request for transaction logging
        /// purposes or for other specialized handling. As a string dictionary,
        /// RequestContext.</param>
        /// <param name="LookupKey">Tables containing primary keys for RO to void.</param>
        /// <param name="PrinterId">Printer name to send the report to.</param>
        /// <param name="TransactionState">Object that holds state, status, and error
        /// values for the request.</param>
        /// <returns>True on success. False could mean success without voiding or 
        /// failure. It is always possible to have some part of the process succeed
        /// and another part fail. For example, voiding may have worked, but
        /// the print operation still failed</returns>
		public bool voidROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, TransactionStateWritable tsw)
        {
            bool ret = false;
            string contextId = null;
            string providerId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // Verify required fields in input parameters and set any optional parameters.
                if (LookupKey.Length != 1)
                {
                    throw new ArgumentException("Exactly one RO required.", "LookupKey");
                }

                if (LookupKey[0].RowState == DataRowState.Detached || LookupKey[0].RowState == DataRowState.Deleted)
                {
                    throw new ArgumentException("RO must be attached to a dataset or not deleted", "LookupKey");
                }

                #region Get optional request context
                contextId = null;

                try
                {
                    contextId = (string) ((System.Collections.IDictionary) RequestContext)["ContextId"];
                }
                catch {}

                if (contextId == null)
                {
                    contextId = LookupKey[0].ContextId;
                }
                #endregion

                // Find the handler
                GarbeVelServices.IROServiceSoap provider = GetProvider(ref providerId);

                #region Set any SOAP headers for this call.
                try
                {
                    string methodName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders(RequestContext, provider, methodName);
                }
                catch {}
                #endregion

                #region Make the call and convert results
                // As with close, a false result from the service still records error code "0".
                ret = provider.voidROByKey(LookupKey[0].ROId, PrinterId);
                #endregion

                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch (Exception ex)
            {
                tsw.errorCode = "1";
                tsw.errorMessage = ex.Message;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Print a repair order, optionally closing it.
        /// </summary>
        ///
        /// <param name="RequestContext"> Caller may supply values to identify a request for transaction logging
        /// purposes or for other specialized handling. As a string dictionary,
        /// RequestContext.</param>
        /// <param name="LookupKey">Tables containing primary keys for RO to print.</param>
        /// <param name="PrinterId">Printer name to send the report to.</param>
        /// <param name="CloseRO">True if the RO should also be closed when printed.</param>
        /// <param name="TransactionState">Object that holds state, status, and error
        /// values for the request.</param>
        /// <returns>True on success, as reported by the service.</returns>
		public bool printROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, bool CloseRO, TransactionStateWritable tsw)
        {
            bool ret = false;
            string contextId = null;
            string providerId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // Verify required fields in input parameters and set any optional parameters.
                if (LookupKey.Length != 1)
                {
                    throw new ArgumentException("Exactly one RO required.", "LookupKey");
                }

                if (LookupKey[0].RowState == DataRowState.Detached || LookupKey[0].RowState == DataRowState.Deleted)
                {
                    throw new ArgumentException("RO must be attached to a dataset or not deleted", "LookupKey");
                }

                #region Get optional request context
                contextId = null;

                try
                {
                    contextId = (string) ((System.Collections.IDictionary) RequestContext)["ContextId"];
                }
                catch {}

                if (contextId == null)
                {
                    contextId = LookupKey[0].ContextId;
                }
                #endregion

                // Find the handler
                GarbeVelServices.IROServiceSoap provider = GetProvider(ref providerId);

                #region Set any SOAP headers for this call.
                try
                {
                    // The provider's method for this call is printRO.
                    SoapUtil.SetSoapHeaders(RequestContext, provider, "printRO");
                }
                catch {}
                #endregion

                #region Make the call and convert results
                // CloseRO is passed through, so one service call can both print and close the RO.
                ret = provider.printRO(LookupKey[0].ROId, PrinterId, CloseRO);
                #endregion

                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch (Exception ex)
            {
                tsw.errorCode = "1";
                tsw.errorMessage = ex.Message;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Utility function to print a part label.
        /// </summary>
        ///
        /// <param name="RequestContext"> Caller may supply values to identify a request for transaction logging
        /// purposes or for other specialized handling. As a string dictionary,
        /// RequestContext.</param>
        /// <param name="ROId">RO identifier</param>
        /// <param name="PartLineNum">Part line number from ROPart table of the passed ROId</param>
        /// <param name="PrinterId">Printer name to send the report to.</param>
        /// <param name="TransactionState">Object that holds state, status, and error
        /// values for the request.</param>
        /// <returns>True on success</returns>
		public bool printPartLabel(object RequestContext, string ROId, string PartLineNum, string PrinterId, TransactionStateWritable tsw)
        {
            bool ret = false;
            string providerId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // Verify required fields in input parameters and set any optional parameters.
                if (ROId == null || ROId.Length < 1)
                {
                    throw new ArgumentException("InvoiceId cannot be null or an empty string.", "InvoiceId");
                }

                // Both the RO id and the part line number must be non-empty before the provider is
                // looked up.
                if (PartLineNum == null || PartLineNum.Length < 1)
                {
                    throw new ArgumentException("PartLineNum cannot be null or an empty string.", "PartLineNum");
                }

                // Find the provider
                GarbeVelServices.IROServiceSoap provider = GetProvider(ref providerId);

                #region Set any SOAP headers for this call.
                try
                {
                    string methodName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders(RequestContext, provider, methodName);
                }
                catch {}
                #endregion

                #region Make the call and convert results
                ret = provider.printPartLabel(ROId, PartLineNum, PrinterId);
                #endregion

                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch (Exception ex)
            {
                tsw.errorCode = "1";
                tsw.errorMessage = ex.Message;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Utility function to print a pick list from an RO handle.
        /// </summary>
        ///
        /// <param name="RequestContext"> Caller may supply values to identify a request for transaction logging
        /// purposes or for other specialized handling. As a string dictionary,
        /// RequestContext.</param>
        /// <param name="ROId">RO identifier</param>
        /// <param name="PrinterId">Printer name to send the report to.</param>
        /// <param name="NewPartsOnly">True if the pick list should contain only new parts not on the RO</param>
        /// <param name="TransactionState">Object that holds state, status, and error
        /// values for the request.</param>
        /// <returns>True on success</returns>
		public bool printPickListFromRO(object RequestContext, string ROId, string PrinterId, bool NewPartsOnly, TransactionStateWritable tsw)
        {
            bool ret = false;
            string providerId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // Verify required fields in input parameters and set any optional parameters.
                if (ROId == null || ROId.Length < 1)
                {
                    throw new ArgumentException("InvoiceId cannot be null or an empty string.", "InvoiceId");
                }

                // Find the provider
                GarbeVelServices.IROServiceSoap provider = GetProvider(ref providerId);

                #region Set any SOAP headers for this call.
                try
                {
                    string methodName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders(RequestContext, provider, methodName);
                }
                catch {}
                #endregion

                #region Make the call and convert results
                // NewPartsOnly is passed straight to the service, with no context id or dataset
                // involved.
                ret = provider.printPickListFromRO(ROId, PrinterId, NewPartsOnly);
                #endregion

                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch (Exception ex)
            {
                tsw.errorCode = "1";
                tsw.errorMessage = ex.Message;
                ret = false;
            }

            return ret;
        }

        #endregion IROClientInternal Members

		#region Private Methods

		/// <summary>
		/// Returns instance of first provider that implements the IROServiceSoap service type 
		/// </summary>
		private GarbeVelServices.IROServiceSoap GetProvider(ref string myProviderId)
		{
			// Get candidates
			ServiceLocator.Locator myLocator = ServiceLocator.Locator.GetInstance();
			// Candidates come from the locator's ServiceProvider category, in the order the
			// locator returns them.
			ServiceLocator.Provider[] myProviders = myLocator.GetServices(ServiceLocator.CategoryEnum.ServiceProvider);

			if (myProviders == null || myProviders.Length < 1)
			{
				throw new ApplicationException("A provider could not be found for this service.");
			}

			// Find one that implements IROServiceSoap
			GarbeVelServices.IROServiceSoap myProvider = null;
			string errMsg = "";
			// The first handler that casts to IROServiceSoap wins, so the locator's ordering
			// decides which provider is used.
			for (int i = 0; i < myProviders.Length; i++)
			{
                try
				{
					// Try for cast
					myProvider = (GarbeVelServices.IROServiceSoap) myProviders[i].Handler;
					// myProviderId is set only for the provider that is chosen. It stays "" if
					// none matches, but that path throws below anyway.
					myProviderId = (string) myProviders[i].Id;
					break;
				}
				catch(InvalidCastException ex)
				{
					// Keep going
					errMsg = ex.Message;
                }
                catch(Exception ex)
                {
                    // Any other failure on a candidate also just moves on to the next one.
                    errMsg = ex.Message;
                }
			}

			if (myProvider == null)
			{
				// Only the message from the last failed candidate is kept.
				throw new ApplicationException("A provider that implements this service could not be found. Last error message was '" + errMsg + "'");
			}
			return myProvider;
		}

        /// <summary>
        /// Update the row state of changed rows so we know what they
        /// were and what they are supposed to be.
        /// </summary>
        private void AddUpdateActions(GarbeVel.ClientDatasets.ROsXE ds)
        {
            // Row actions are added for every row in the three tables, whatever each row's state.
            foreach (DataRow dr in ds.RO.Rows)
            {
                DataSetHelper.AddRowAction(dr);
            }

            foreach (DataRow dr in ds.ROLaborDetail.Rows)
            {
                DataSetHelper.AddRowAction(dr);
            }

            foreach (DataRow dr in ds.ROPartDetail.Rows)
            {
                DataSetHelper.AddRowAction(dr);
            }
        }
		#endregion
    }
}
