/*
 * Gives client code a synchronous facade over a remotely located invoice service, turning client
 * dataset rows into service request objects and back. Every public operation follows the same
 * path: validate the input rows, pick the ContextId, find a provider through the ServiceLocator
 * with GetProvider, set SOAP headers, call the service, and convert any returned invoice into an
 * Invoices dataset tagged with that ContextId and the provider's id. Failures inside each
 * operation's try block are not thrown to the caller; they are written to the
 * TransactionStateWritable as errorCode "1" plus the exception message, and the method returns
 * null or false. Success writes errorCode "0" and "OK".
 */
namespace AsyncBusinessLayer
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    using GarbeVel.ClientDatasets;
    using ServiceLocator;
    
    using GarbeVelServices;
    
    
    /// <summary>
    /// Holds no state of its own besides the StillWorkingOnRequest event, so each call builds its
    /// provider, keys and shadow datasets afresh.
    /// </summary>
    internal class InvoiceSyncSimple : IInvoiceClientInternal
    {
        /// <summary>
        /// Fired from remote cross-thread operations that are still running and taking longer than
        /// the appropriate timeout for response.
        /// </summary>
        public event EventHandler StillWorkingOnRequest;
        /// <summary>
        /// Raises StillWorkingOnRequest event.
        /// </summary>
        protected virtual void FireStillWorkingOnRequest( object sender, EventArgs args)
        {
            // The handler is copied to a local first so that a subscriber removing itself between
            // the null check and the call cannot turn the invocation into a null reference.
            EventHandler handler = this.StillWorkingOnRequest;
            if( handler != null )
            {
                handler( this, args);
            }
        }

        /// <summary>
        /// Looks up one invoice by key; LookupKey must hold exactly one row, and only its
        /// InvoiceId, InvoiceType and ContextId are read.
        /// </summary>
        public Invoices getInvoiceByKey( object RequestContext, Invoices.InvoiceRow[] LookupKey, TransactionStateWritable tsw )
        {
            Invoices iDs = null;
            GarbeVelServices.Invoice[] serviceInvoice = null;
            DataSetHelper svcHelper = new DataSetHelper();
            
            string myProviderId = "";

            // The StillWorking object is created before the try block and disposed when the method
            // leaves it, and it is handed FireStillWorkingOnRequest as its callback.
            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // ValidateInputs first
                GarbeVelServices.InvoiceKey[] svcKeyList;
                // Demands exactly one key row (minimum 1, maximum 1) and yields a one-element
                // InvoiceKey array for the service call.
                this.ValidateKeys( LookupKey, 1, 1, out svcKeyList );
                
                string contextId = null;
                // The context id is taken from the "ContextId" entry of RequestContext when
                // RequestContext is an IDictionary holding a string there; any cast failure is
                // swallowed so the fallback below applies.
                try
                {
                    contextId = (string)((IDictionary)RequestContext)["ContextId"];
                }
                catch {}
                // Example: a null RequestContext, or a dictionary without "ContextId", leaves
                // contextId null, so the key row's own ContextId is used instead.
                if( contextId == null )
                {
                    contextId = LookupKey[0].ContextId;
                }

                // Throws ApplicationException when no usable provider exists, which the outer
                // catch turns into errorCode "1"; myProviderId is set to the id of the chosen
                // provider.
                GarbeVelServices.IInvoiceServiceSoap svcServer = GetProvider(ref myProviderId);

                // SoapHeaders use message name on the server object; try get the calling method
                // name for instrumentation
                try
                {
                    // StackFrame() without arguments describes the method creating it, so msgName
                    // is the name of this operation; a failure to set headers is ignored and the
                    // service call still goes ahead.
                    string msgName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders( RequestContext, svcServer, msgName);
                }
                catch {}

                serviceInvoice = new GarbeVelServices.Invoice[1];
                // A one-element array is built because the dataset converter works on arrays of
                // service invoices.
                serviceInvoice[0] = svcServer.getInvoiceByKey(svcKeyList[0]);
                
                // A null reply is not treated as an error here: iDs stays null while the status
                // below still reads "0" and "OK".
                if( serviceInvoice[0] != null )
                {
                    iDs = (Invoices)DataSetHelper.ConvertArrayToDataSet( serviceInvoice, typeof(GarbeVelServices.Invoice[]), "Invoices", typeof(Invoices), contextId, myProviderId );
                }
                
                
                // Only reached when every step above completed without throwing.
                tsw.errorCode = "0";
                tsw.errorMessage = "OK";

            }
            catch( Exception exc )
            {
                // Any exception from validation, provider lookup, the service call or conversion
                // lands here, so callers must check tsw rather than rely on exceptions.
                tsw.errorCode = "1";
                tsw.errorMessage = exc.Message;
                
                iDs = null; 
            }
 
            return iDs;

        }
        
        /// <summary>
        /// Sends changes to an invoice; Changes must hold exactly one row, but the whole DataSet
        /// that row belongs to is copied, so every Invoice and InvoiceDetail row in it is sent.
        /// </summary>
        public Invoices updateInvoiceByValue( object RequestContext, Invoices.InvoiceRow[] Changes, TransactionStateWritable tsw )
        {
            Invoices iDs = null;

            DataSetHelper svcHelper = new DataSetHelper();
            InvoicesXE shadow;
            string myProviderId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // ValidateInputs first
                object[] changeObjects = Changes;
                this.ValidateKeys( changeObjects, 1, 1 );            
            
                // Create copy of datarows and any relations
                shadow = new InvoicesXE();
                // Merging with preserveChanges false copies row states as well as values, and
                // MissingSchemaAction.Ignore drops any tables or columns InvoicesXE does not
                // define; AddUpdateActions then runs over every Invoice and InvoiceDetail row of
                // this copy, leaving the caller's dataset untouched.
                shadow.Merge( ((System.Data.DataRow)Changes[0]).Table.DataSet, false, MissingSchemaAction.Ignore);
            
                // Mark up DataSet for web service
                this.AddUpdateActions(shadow);

                string contextId = null;
                try
                {
                    contextId = (string)((IDictionary)RequestContext)["ContextId"];
                }
                catch {}
                if( contextId == null )
                {
                    contextId = Changes[0].ContextId;
                }

                GarbeVelServices.IInvoiceServiceSoap svcServer = GetProvider(ref myProviderId);

                // certain kinds of data must be dealt with specially
                System.IFormatProvider partFmtr;
                // The formatter is only available when the provider's handler also implements
                // IPartFormatter; otherwise the failed cast leaves it null.
                try
                {
                    partFmtr = ((IPartFormatter)svcServer).PartFormatter;
                }
                catch
                {
                    partFmtr = null;
                }              

                // Only Added and Modified detail rows are reformatted; Unchanged and Deleted rows
                // keep their PartNum as is.
                foreach(InvoicesXE.InvoiceDetailRow lemon in shadow.InvoiceDetail )
                {
                    if( lemon.RowState == DataRowState.Added )
                    {
                        // With a null formatter, String.Format with "{0}" returns the part number
                        // text unchanged, for example "A-100" stays "A-100"; a formatter that
                        // supplies an ICustomFormatter can rewrite it.
                        lemon.PartNum = System.String.Format(partFmtr, "{0}", lemon.PartNum);
                    }
                    else if( lemon.RowState == DataRowState.Modified )
                    {
                        // A modified row is reformatted only when it still has an original version
                        // and the comparison reports a PartNum change.
                        if( lemon.HasVersion( DataRowVersion.Original) && (lemon["PartNum", DataRowVersion.Current] != lemon["PartNum", DataRowVersion.Original]) )
                        {
                            lemon.PartNum = System.String.Format(partFmtr, "{0}", lemon.PartNum);
                        }
                    }
                }

                // SoapHeaders use message name on the server object; try get the calling method
                // name for instrumentation
                try
                {
                    string msgName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders( RequestContext, svcServer, msgName);
                }
                catch {}

                // The shadow must convert to exactly one service invoice; a dataset holding two
                // Invoice rows yields two objects and fails the check below.
                GarbeVelServices.Invoice[] svcObject = (GarbeVelServices.Invoice[]) DataSetHelper.ConvertDataSetToArray( shadow, typeof(GarbeVelServices.Invoice[]), "Invoices");

                if( svcObject.Length != 1 )
                {
                    throw new System.ApplicationException("Error converting client invoice to service-side object.");
                }
                
                // Passed by ref, so the service may replace the element with the updated invoice
                // it returns.
                svcServer.updateInvoiceByValue( ref svcObject[0] );
                
                // As in getInvoiceByKey, a null reply leaves iDs null while the status still
                // reports success.
                if( svcObject[0] != null )
                {            
                    try
                    {
                        // The reply is converted into a fresh Invoices dataset, and AcceptChanges
                        // then marks its rows Unchanged so the caller sees them as saved rows
                        // rather than pending inserts.
                        iDs = (Invoices)DataSetHelper.ConvertArrayToDataSet( svcObject, typeof(GarbeVelServices.Invoice[]), "Invoices", typeof(Invoices), contextId, myProviderId );
                    
                        if( iDs != null )
                        {
                            // resolve all inserted rows
                            iDs.AcceptChanges(); 
                        }
                    }
                    catch(System.Exception ex)
                    {
                       System.Diagnostics.Trace.WriteLine("Error converting GarbeVelObjects.Invoice into client dataset.", "Error");
                       // The trace line records the conversion failure, and the rethrown exception
                       // then reaches the outer catch, which sets errorCode "1" and returns null.
                       throw ex;
                    }
                 }
                
                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch( Exception exc )
            {
                tsw.errorCode = "1";
                tsw.errorMessage = exc.Message;
                
                iDs = null; 
            }
            
            
            return iDs;
        }

        /// <summary>
        /// Creates one invoice from the dataset that holds NewInvoice[0] and returns the service's
        /// version of it; unlike update, a null reply counts as an error.
        /// </summary>
        public Invoices createInvoiceByValue( object RequestContext, Invoices.InvoiceRow[] NewInvoice, TransactionStateWritable tsw )
        {
            Invoices iDs = null;

            DataSetHelper svcHelper = new DataSetHelper();
            string myProviderId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // Validate
                if( NewInvoice == null || NewInvoice.Length != 1 )
                {
                    // Checked here directly, before the dataset copy, because the row count that
                    // ValidateKeys checks later is that of the copied Invoice table.
                    throw new ArgumentException("Invalid number of invoices.", "NewInvoice");
                }


                // Create a shadow dataset with self-contained rows
                InvoicesXE workDS = new InvoicesXE();
                // The full source DataSet is merged, so the Invoice table of the copy must end up
                // with exactly one row for the key validation below to pass.
                workDS.Merge( ((System.Data.DataRow)NewInvoice[0]).Table.DataSet, false, MissingSchemaAction.Ignore);
                workDS.AcceptChanges(); // we want untouched rows in the shadow, but added rows in the original


                InvoicesXE keyDS;
                // The Invoice table is copied into a typed row array because ValidateKeys takes
                // rows, not a table; more than one Invoice row in the source dataset fails here
                // even when NewInvoice has one entry.
                InvoicesXE.InvoiceRow[] rows = new InvoicesXE.InvoiceRow[ workDS.Invoice.Rows.Count];
                workDS.Invoice.Rows.CopyTo( rows, 0);
                // keyDS receives the selected row together with its related rows, and that copy is
                // what gets formatted and sent.
                this.ValidateKeys(rows, 1, 1, out keyDS);
                string contextId = null;
                try
                {
                    contextId = (string)((IDictionary)RequestContext)["ContextId"];
                }
                catch {}
                if( contextId == null )
                {
                    contextId = NewInvoice[0].ContextId;
                }
                
                GarbeVelServices.IInvoiceServiceSoap svcServer = GetProvider(ref myProviderId);
                
                // certain kinds of data must be dealt with specially
                System.IFormatProvider partFmtr;
                try
                {
                    partFmtr = ((IPartFormatter)svcServer).PartFormatter;
                }
                catch
                {
                    partFmtr = null;
                }
                
                // Every detail row in keyDS is reformatted regardless of row state, since all of
                // them are new to the service.
                foreach(InvoicesXE.InvoiceDetailRow lemon in keyDS.InvoiceDetail )
                {
                    lemon.PartNum = System.String.Format(partFmtr, "{0}", lemon.PartNum);
                }

                // SoapHeaders use message name on the server object; try get the calling method
                // name for instrumentation
                try
                {
                    string msgName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders( RequestContext, svcServer, msgName);
                }
                catch {}

                
                // The request must convert to exactly one service invoice, or the operation fails
                // with ApplicationException.
                GarbeVelServices.Invoice[] svcObject = (GarbeVelServices.Invoice[]) DataSetHelper.ConvertDataSetToArray( keyDS, typeof(GarbeVelServices.Invoice[]), "Invoices");
                if( svcObject.Length != 1  )
                {
                    throw new System.ApplicationException("Error converting client invoice to service-side object.");
                }
            
                // The service may replace the element through the ref parameter with the created
                // invoice, for example one carrying server-assigned values.
                svcServer.createInvoiceByValue( ref svcObject[0]);
                
                if( svcObject[0] != null )
                {            
                    try
                    {
                        // The created invoice is converted into a new Invoices dataset tagged with
                        // the context and provider ids, then accepted so its rows read as
                        // Unchanged.
                        iDs = (Invoices)DataSetHelper.ConvertArrayToDataSet( svcObject, typeof(GarbeVelServices.Invoice[]), "Invoices", typeof(Invoices), contextId, myProviderId);
                    
                        if( iDs != null )
                        {
                            // resolve all inserted rows
                            iDs.AcceptChanges(); 
                        }
                    }
                    catch(System.Exception ex)
                    {
                       System.Diagnostics.Trace.WriteLine("Error converting GarbeVelObjects.Invoice into client dataset.", "Error");
                       throw ex;
                    }
                }
                else
                {
                    // Raised so the caller gets errorCode "1", because a null reply leaves it
                    // unknown whether the invoice was created.
                    throw new System.ApplicationException("Provider returned a null value. The operation may or may not have succeeded.");
                }
                
                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
                
            }
            catch( Exception exc )
            {
                tsw.errorCode = "1";
                tsw.errorMessage = exc.Message;
                
                iDs = null; 
            }

            return iDs;
        }

        /// <summary>
        /// Asks the service to close one invoice, identified by a single key row, with the given
        /// printer id; the service's boolean reply is returned as is.
        /// </summary>
        public bool closeInvoiceByKey( object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, TransactionStateWritable tsw )
        {
            bool bResult = false;
            
            DataSetHelper svcHelper = new DataSetHelper();
            string myProviderId = "";


            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // ValidateInputs first
                GarbeVelServices.InvoiceKey[] svcKeyList;
                this.ValidateKeys( LookupKey, 1, 1, out svcKeyList );
                
                string contextId = null;
                try
                {
                    contextId = (string)((IDictionary)RequestContext)["ContextId"];
                }
                catch {}
                if( contextId == null )
                {
                    contextId = LookupKey[0].ContextId;
                }


                GarbeVelServices.IInvoiceServiceSoap svcServer = GetProvider(ref myProviderId);

                // SoapHeaders use message name on the server object; try get the calling method
                // name for instrumentation
                try
                {
                    string msgName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders( RequestContext, svcServer, msgName);
                }
                catch {}

                
                // On success the boolean comes from the service; after any exception the method
                // returns false, so only tsw tells a failed call from a false reply.
                bResult = svcServer.closeInvoiceByKey(svcKeyList[0], PrinterId);
                
                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch( Exception exc )
            {
                tsw.errorCode = "1";
                tsw.errorMessage = exc.Message;
                
                bResult = false; 
            }

            return bResult;
        }

        /// <summary>
        /// Same flow as closeInvoiceByKey but calls the service's void operation.
        /// </summary>
        public bool voidInvoiceByKey( object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, TransactionStateWritable tsw )
        {
            bool bResult = false;
            
            DataSetHelper svcHelper = new DataSetHelper();
            string myProviderId = "";


            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // ValidateInputs first
                GarbeVelServices.InvoiceKey[] svcKeyList;
                this.ValidateKeys( LookupKey, 1, 1, out svcKeyList );
                
                string contextId = null;
                try
                {
                    contextId = (string)((IDictionary)RequestContext)["ContextId"];
                }
                catch {}
                if( contextId == null )
                {
                    contextId = LookupKey[0].ContextId;
                }


                GarbeVelServices.IInvoiceServiceSoap svcServer = GetProvider(ref myProviderId);

                // SoapHeaders use message name on the server object; try get the calling method
                // name for instrumentation
                try
                {
                    string msgName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders( RequestContext, svcServer, msgName);
                }
                catch {}

                
                // The first and only key built by ValidateKeys is sent with PrinterId unchanged.
                bResult = svcServer.voidInvoiceByKey(svcKeyList[0], PrinterId);
                
                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch( Exception exc )
            {
                tsw.errorCode = "1";
                tsw.errorMessage = exc.Message;
                
                bResult = false; 
            }

            return bResult;
        }

        /// <summary>
        /// Same flow as closeInvoiceByKey, passing CloseInvoice through so the service can close
        /// while printing.
        /// </summary>
        public bool printInvoiceByKey( object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, bool CloseInvoice, TransactionStateWritable tsw )
        {

            bool bResult = false;
            
            DataSetHelper svcHelper = new DataSetHelper();
            string myProviderId = "";


            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // ValidateInputs first
                GarbeVelServices.InvoiceKey[] svcKeyList;
                this.ValidateKeys( LookupKey, 1, 1, out svcKeyList );

                string contextId = null;
                try
                {
                    contextId = (string)((IDictionary)RequestContext)["ContextId"];
                }
                catch {}
                if( contextId == null )
                {
                    contextId = LookupKey[0].ContextId;
                }
                
                GarbeVelServices.IInvoiceServiceSoap svcServer = GetProvider(ref myProviderId);

                // SoapHeaders use message name on the server object; try get the calling method
                // name for instrumentation
                try
                {
                    string msgName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders( RequestContext, svcServer, msgName);
                }
                catch {}

                              
                // Returns the service's reply; exceptions leave bResult false with the message in
                // tsw.
                bResult = svcServer.printInvoiceByKey(svcKeyList[0], PrinterId, CloseInvoice);
                
                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch( Exception exc )
            {
                tsw.errorCode = "1";
                tsw.errorMessage = exc.Message;
                
                bResult = false; 
            }

            return bResult;

        }

        /// <summary>
        /// Asks the service to turn the quote identified by one key row into an invoice and returns
        /// the resulting invoice as an Invoices dataset.
        /// </summary>
        public Invoices convertQuoteToInvoice( object RequestContext, Invoices.InvoiceRow[] LookupKey, TransactionStateWritable tsw)
        {
            DataSetHelper svcHelper = new DataSetHelper();
            Invoices iDs = null;

            string myProviderId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // ValidateInputs first
                GarbeVelServices.InvoiceKey[] svcKeyList;
                this.ValidateKeys( LookupKey, 1, 1, out svcKeyList );

                string contextId = null;
                try
                {
                    contextId = (string)((IDictionary)RequestContext)["ContextId"];
                }
                catch {}
                if( contextId == null )
                {
                    contextId = LookupKey[0].ContextId;
                }
                
                GarbeVelServices.IInvoiceServiceSoap svcServer = GetProvider(ref myProviderId);


                // SoapHeaders use message name on the server object; try get the calling method
                // name for instrumentation
                try
                {
                    string msgName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders( RequestContext, svcServer, msgName);
                }
                catch {}


                // The service returns a single invoice, so it is wrapped in a one-element array
                // for the converter.
                GarbeVelServices.Invoice svcInvoice = svcServer.convertQuoteToInvoice(svcKeyList[0]);
                
                if( svcInvoice != null )
                {            
                    try
                    {
                        iDs = (Invoices)DataSetHelper.ConvertArrayToDataSet(new GarbeVelServices.Invoice[]{svcInvoice}, typeof(GarbeVelServices.Invoice[]), "Invoices", typeof(Invoices), contextId, myProviderId );
                    
                        if( iDs != null )
                        {
                            // resolve all inserted rows
                            iDs.AcceptChanges(); 
                        }
                    }
                    catch(System.Exception ex)
                    {
                       System.Diagnostics.Trace.WriteLine("Error converting GarbeVelObjects.Invoice into client dataset.", "Error");
                       throw ex;
                    }
                }
                else
                {
                    // A null reply is reported as an error because the caller cannot tell whether
                    // the conversion happened.
                    throw new System.ApplicationException("Provider returned a null value. The operation may or may not have succeeded.");
                }
                
                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch( Exception exc )
            {
                tsw.errorCode = "1";
                tsw.errorMessage = exc.Message;
                
                iDs = null; 
            }

            return iDs;
        }

        /// <summary>
        /// Takes a plain invoice id instead of dataset rows, so no key validation or context lookup
        /// takes place; PrinterId and NewPartsOnly go to the service as given.
        /// </summary>
        public bool printPickListFromInvoice( object RequestContext, string InvoiceId, string PrinterId, bool NewPartsOnly, TransactionStateWritable tsw )
        {
            bool bResult = false;
            
            string myProviderId = "";

            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                // Both null and "" are rejected before a provider is looked up.
                if( InvoiceId == null || InvoiceId.Length < 1 )
                {
                    throw new ArgumentException("InvoiceId cannot be null or an empty string.", "InvoiceId");
                }
                
                GarbeVelServices.IInvoiceServiceSoap svcServer = GetProvider(ref myProviderId);

                // SoapHeaders use message name on the server object; try get the calling method
                // name for instrumentation
                try
                {
                    string msgName = new StackFrame().GetMethod().Name;
                    SoapUtil.SetSoapHeaders( RequestContext, svcServer, msgName);
                }
                catch {}

                
                // The service's boolean reply becomes the result; errors leave it false with
                // details in tsw.
                bResult = svcServer.printPickListFromInvoice(InvoiceId, PrinterId, NewPartsOnly);
                
                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch( Exception exc )
            {
                tsw.errorCode = "1";
                tsw.errorMessage = exc.Message;
                
                bResult = false; 
            }

            return bResult;
        
        }
       
        // Helper functions that are not related to the WSDL interface

        private GarbeVelServices.IInvoiceServiceSoap GetProvider( ref string myProviderId )
        {
            // Providers come from the ServiceLocator singleton's ASYNC category; none at all is
            // reported as a separate error from none that implements the invoice service.
            ServiceLocator.Provider[] providers = ServiceLocator.Locator.GetInstance().GetServices(ServiceLocator.CategoryEnum.ASYNC);

            if( providers == null || providers.Length < 1 )
            {
                throw new System.ApplicationException("A provider could not be found for this service.");
            }

            GarbeVelServices.IInvoiceServiceSoap svc = null;

            int i;
            string lastErrorMessage = "";

            // Providers are tried in the order returned, and the first whose Handler casts to
            // IInvoiceServiceSoap is used; each failure records its message and moves on.
            for( i = 0; i < providers.Length; i++ )
            {
                try
                {
                    // myProviderId is only assigned after the cast succeeds, so it always names
                    // the provider whose handler is returned.
                    svc = (GarbeVelServices.IInvoiceServiceSoap)providers[i].Handler;
                    myProviderId = providers[i].Id;
                }
                catch( System.InvalidCastException ice )
                {
                    lastErrorMessage = ice.Message;
                    continue;
                }
                catch( System.Exception exc )
                {
                    lastErrorMessage = exc.Message;
                    continue;
                }
                // Reached only after a successful cast; a provider whose Handler is null also
                // stops the loop here, leaving svc null for the check below.
                break;
            }

            // When every provider failed, the message of the last failure is included, for example
            // the InvalidCastException text from the final provider tried.
            if( svc == null )
            {
                throw new System.ApplicationException("A provider that implements this service could not be found. Last error message was '" + lastErrorMessage + "'");
            }

            return svc;

        }


        /// <summary>
        /// Validates incoming invoice key requests.
        /// Throws ArgumentNullException or ArgumentException if there are errors.
        /// </summary>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="System.ArgumentException" />
        private void ValidateKeys( Invoices.InvoiceRow[] InputKey, int minlength, int maxlength, out GarbeVelServices.InvoiceKey[] OutputKeys)
        {
            // Converts validated key rows into service keys; the array is sized to maxlength and
            // filled for each input row, which fits because validation ensures the row count does
            // not exceed a positive maxlength.
            GarbeVelServices.InvoiceKey[] retval;
            this.ValidateKeys((object[])InputKey, minlength, maxlength );
            
            // With the callers' bounds of 1 and 1 this is a one-element array holding the single
            // key.
            retval = new GarbeVelServices.InvoiceKey[maxlength];
            for( int i = 0; i < InputKey.Length; i++ )
            {
                GarbeVelServices.InvoiceKey retNode = new GarbeVelServices.InvoiceKey();
                retNode.InvoiceId = InputKey[i].InvoiceId;
                
                try
                {
                    // The parse is case-sensitive; a null value or a name that does not exactly
                    // match an InvoiceTypeEnum member throws and is caught below.
                    retNode.InvoiceType = (GarbeVelServices.InvoiceTypeEnum)System.Enum.Parse( typeof(GarbeVelServices.InvoiceTypeEnum), InputKey[i].InvoiceType, false);
                }
                catch( System.Exception )
                {
                    // An unparsable type does not fail validation; the key is still sent with
                    // InvoiceType set to Unspecified.
                    retNode.InvoiceType =  GarbeVelServices.InvoiceTypeEnum.Unspecified;
                }
                retval[i] = retNode;
             }

             OutputKeys = retval;
        }

        /// <summary>
        /// Validates the rows, then copies them and their related rows out of the typed Invoices
        /// dataset they belong to.
        /// </summary>
        private void ValidateKeys( Invoices.InvoiceRow[] InputKey, int minlength, int maxlength, out Invoices OutputKeys)
        {
            this.ValidateKeys((object[])InputKey, minlength, maxlength );
            
            DataSetHelper svcHelper = new DataSetHelper();
            // The copy is taken from the DataSet of the first row, so all input rows are expected
            // to share that dataset.
            OutputKeys = (Invoices) svcHelper.CopyRowsAndRelations( (System.Data.DataRow[])InputKey, ((System.Data.DataRow)InputKey[0]).Table.DataSet );
        }
        
        /// <summary>
        /// Same as the Invoices overload but for InvoicesXE rows; createInvoiceByValue uses it to
        /// build the dataset it sends.
        /// </summary>
        private void ValidateKeys( InvoicesXE.InvoiceRow[] InputKey, int minlength, int maxlength, out InvoicesXE OutputKeys)
        {
            this.ValidateKeys((object[])InputKey, minlength, maxlength );
            
            DataSetHelper svcHelper = new DataSetHelper();
            // The result is cast to InvoicesXE, so the copy helper must return a dataset of that
            // type.
            OutputKeys = (InvoicesXE) svcHelper.CopyRowsAndRelations( (System.Data.DataRow[])InputKey, ((System.Data.DataRow)InputKey[0]).Table.DataSet );
        }

        /// <summary>
        /// Shared count checks used by every overload; any violation throws before a provider is
        /// contacted.
        /// </summary>
        private void ValidateKeys( object[] InputKey, int minlength, int maxlength )
        {
            // A null or empty array is rejected before the minimum check, so a minlength of 0
            // still does not allow an empty array.
            if( InputKey == null || InputKey.Length == 0 )
            {
                throw new System.ArgumentNullException("InputKey is empty.", "InputKey");
            }
            if( InputKey.Length < minlength )
            {
                throw new System.ArgumentException("InputKey length of " + InputKey.Length.ToString() + " is invalid.", "InputKey");
            }
            // A maxlength of 0 or less means no upper bound; with the bounds 1 and 1, two rows
            // fail with "Max length: 1. Input length: 2."
            if( maxlength > 0 && InputKey.Length > maxlength )
            {
                throw new System.ArgumentException("InputKey rows exceeded maximum allowed. Max length: " + maxlength.ToString() + ". Input length: " + InputKey.Length.ToString() + ".", "InputKey");
            }
        }
        
        /// <summary>
        /// Runs DataSetHelper.AddRowAction on every Invoice row and then every InvoiceDetail row of
        /// the shadow dataset, whatever each row's state.
        /// </summary>
        private void AddUpdateActions( InvoicesXE ds )
        {
            foreach( System.Data.DataRow dRow in ds.Invoice.Rows )
            {
                DataSetHelper.AddRowAction(dRow);
            }
            foreach( System.Data.DataRow dRow in ds.InvoiceDetail.Rows )
            {
                DataSetHelper.AddRowAction(dRow);
            }
        }
        
    }
}
