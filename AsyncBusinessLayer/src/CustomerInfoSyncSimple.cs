/*
 * Runs customer lookups one at a time by forwarding each query to a SOAP customer service found
 * through the service locator. Each public method follows the same path: check and trim the input,
 * map the client match type to the service enum by name, and read ContextId from the request
 * context. It then picks a provider with GetProvider, sets SOAP headers, calls the service, and
 * turns the returned array into a typed Customers dataset with
 * DataSetHelper.ConvertArrayToDataSet, which stamps rows with ContextId and ProviderId. Failures
 * inside the call are reported through the TransactionStateWritable as errorCode "1" with a null
 * result. Argument errors raised before the try block reach the caller instead.
 */
using System;
using ServiceLocator;
using System.Web.Services.Protocols;

namespace AsyncBusinessLayer
{
	using GarbeVel.ClientInterfaces;
	using GarbeVel.ClientDatasets;
	using GarbeVelServices;


	class CustomerInfoSyncSimple : ICustomerInfoClientInternal
	{
		private const int _MAXRESULTS = 50;

		/// <summary>
		/// Raised through FireStillWorkingOnRequest, which is handed to every StillWorking object
		/// the query methods create.
		/// </summary>
		public event EventHandler StillWorkingOnRequest;
		protected virtual void FireStillWorkingOnRequest(Object sender, EventArgs args)
		{
			// The sender argument is ignored; handlers always receive this instance as sender.
			StillWorkingOnRequest(this, args);
		}

		public Customers queryCustomerByPhone (Object RequestContext, string Phone, GarbeVel.ClientInterfaces.MatchTypeEnum MatchType, int MaxResults, TransactionStateWritable tsw)
		{
			Customers rc = null;

			string ContextId = null;
			string ProviderId = "";
			// Trim runs before any null check, so a null Phone throws NullReferenceException to
			// the caller instead of setting a tsw error.
			Phone = Phone.Trim();

			DataSetHelper tdsh = new DataSetHelper();

			// The mapping is by member name and case-sensitive, so every client MatchTypeEnum name
			// must exist in the service enum, or ArgumentException escapes before the try.
			GarbeVelServices.MatchTypeEnum garbeVelMatchType = 
				(GarbeVelServices.MatchTypeEnum)Enum.Parse(typeof(GarbeVelServices.MatchTypeEnum), MatchType.ToString(),false);

			if (Phone.Length < 1)
			{
				throw new ArgumentException("Phone search string was empty.", "Phone");
			}

			// The StillWorking object is disposed when the try/catch completes, whether the call
			// succeeded or failed.
			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				try
				{
					// If RequestContext is null, is not an IDictionary, or holds a non-string
					// value, the exception is swallowed and ContextId falls back to an empty
					// string.
					ContextId = (string)((System.Collections.IDictionary)RequestContext)["ContextId"];
				}
				catch {}

				if (ContextId == null)
				{
					ContextId = "";
				}

				ICustomerServiceSoap myProvider = this.GetProvider(ref ProviderId);

				try
				{
					// Passes the current method name, such as "queryCustomerByPhone", to the
					// header setup; a failure there is ignored and the service call still goes
					// out.
					string methodName = new System.Diagnostics.StackFrame().GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, myProvider, methodName);
				}
				catch {}
				
				GarbeVelServices.Customer[] providerData = 
					myProvider.queryCustomerByPhone(Phone, GarbeVelServices.CustomerTypeEnum.all, garbeVelMatchType, MaxResults);

				// A null array leaves rc null while tsw still reports "0"/"OK", so a caller must
				// read null with success as no data.
				if (providerData != null)
				{
					rc = (Customers)DataSetHelper.ConvertArrayToDataSet(providerData,providerData.GetType(), "Customers", typeof(Customers), ContextId, ProviderId);
				}

				tsw.errorCode = "0";
				tsw.errorMessage = "OK";

			}
			catch(Exception e)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = e.Message;
				// Only one level of inner exception is appended, after "\n-- ".
				if (e.InnerException != null)
				{
					tsw.errorMessage += "\n-- " + e.InnerException.Message;
				}
				rc = null;
			}
			return rc;
		}



		public Customers queryCustomerByName (Object RequestContext, string CustName, GarbeVel.ClientInterfaces.MatchTypeEnum MatchType, int MaxResults, TransactionStateWritable tsw)
		{

			Customers rc = null;

			string ContextId, ProviderId="";

			DataSetHelper tdsh = new DataSetHelper();


			// Unlike Phone, CustName is checked for null before it is trimmed.
			if (CustName == null)
			{
				throw new ArgumentNullException("CustName");
			}

			CustName = CustName.Trim();
			if (CustName.Length < 1)
			{
				throw new ArgumentException("Customer search string was empty.", "CustName");
			}

			GarbeVelServices.MatchTypeEnum garbeVelMatchType = 
				(GarbeVelServices.MatchTypeEnum)Enum.Parse(typeof(GarbeVelServices.MatchTypeEnum), MatchType.ToString(),false);


			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				ContextId = null;
				try	{ContextId = (string)((System.Collections.IDictionary)RequestContext)["ContextId"];}
				catch {}
				if (ContextId == null) {ContextId = "";}

				ICustomerServiceSoap myProvider = this.GetProvider(ref ProviderId);
				try
				{
					string methodName = new System.Diagnostics.StackFrame().GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, myProvider, methodName);
				}
				catch {}
				
				GarbeVelServices.Customer[] results = 
					myProvider.queryCustomerByName(CustName, GarbeVelServices.CustomerTypeEnum.all, garbeVelMatchType, MaxResults);

				if (results != null)
				{
					rc = (Customers)DataSetHelper.ConvertArrayToDataSet(results,results.GetType(), "Customers", typeof(Customers), ContextId, ProviderId);
				}

				tsw.errorCode = "0";
				tsw.errorMessage = "OK";

			}
			catch(Exception e)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = e.Message;
				if (e.InnerException != null)
				{
					tsw.errorMessage += "\n-- " + e.InnerException.Message;
				}
				rc = null;
			}
			return rc;
		}


		/// <summary>
		/// Returns one Customer row per non-deleted lookup key, using provider data where it exists
		/// and an error row where it does not; the request rows come back in Deleted state.
		/// </summary>
		public Customers getCustomerByKey (Object RequestContext, Customers.CustomerRow[] LookupKeys, TransactionStateWritable tsw)
		{

			Customers rc = null;

			Customers results = null;

			Customers lookSet = null;

			DataSetHelper tdsh = new DataSetHelper();

			string ContextId;

			string ProviderId = "";

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try 
			{
				// Make sure we only have rows from the same source
				lookSet = (Customers)LookupKeys[0].Table.DataSet;

				// Make lookup keys into something more simple to pass
				System.Collections.ArrayList al = new System.Collections.ArrayList();

				// Detached rows abort the whole call, deleted rows are skipped, and every other
				// row must belong to the same dataset as the first key.
				foreach (Customers.CustomerRow row in LookupKeys)
				{
					if (row.RowState == System.Data.DataRowState.Detached)
					{
						throw new ArgumentException("DataRows must not be in a detached state.","LookupKeys");
					}
					if (row.RowState == System.Data.DataRowState.Deleted) continue;

					if (!row.Table.DataSet.Equals(lookSet))
					{
						throw new ArgumentException("DataRows are not from the same dataset.","LookupKeys");
					}

					GarbeVelServices.CustomerKey key = new GarbeVelServices.CustomerKey();
					key.CustomerId = row.CustomerId;
					// The row's CustomerType string must match a service enum name exactly, or the
					// call fails with errorCode "1".
					key.CustomerType = (GarbeVelServices.CustomerTypeEnum)Enum.Parse(
						typeof(GarbeVelServices.CustomerTypeEnum),row.CustomerType,false);
					al.Add(key);
				}

				GarbeVelServices.CustomerKey[] Keys = (GarbeVelServices.CustomerKey[])al.ToArray(typeof(GarbeVelServices.CustomerKey));

				ContextId = null;
				try	{ContextId = (string)((System.Collections.IDictionary)RequestContext)["ContextId"];}
				catch {}
				// With no usable ContextId in the request context, the first key row's ContextId
				// is used so that the later lookups match the converted rows.
				if (ContextId == null)
				{
					ContextId = LookupKeys[0].ContextId;
				}

				ICustomerServiceSoap myProvider = this.GetProvider(ref ProviderId);

				try
				{
					string methodName = new System.Diagnostics.StackFrame().GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, myProvider, methodName);
				}
				catch {}
				
				Customer[] provData = myProvider.getCustomerByKey(Keys);

				if (provData != null)
				{
					results = 
						(Customers)
						DataSetHelper.ConvertArrayToDataSet(
						provData,
						provData.GetType(), 
						"Customers", 
						typeof(Customers), 
						ContextId, ProviderId);
						
				}


				// Copy the request rows into a new dataset
				rc = (Customers)tdsh.CopyRowsAndRelations(LookupKeys, lookSet);

				// Marks each copied customer row deleted, so the result carries the request rows
				// as deletions next to the fresh provider rows.
				foreach (Customers.CustomerRow row in rc.Customer.Rows)
				{
					row.BeginEdit();
					row.Delete();
					row.EndEdit();
				}

				// Example: keys A and B, with the provider returning only A, gives an imported row
				// for A and an error row for B, in key order.
				foreach (CustomerKey key in Keys)
				{
					// The lookup matches because ConvertArrayToDataSet stamped the provider rows
					// with this same ContextId and ProviderId.
					Customers.CustomerRow foundRow = results.Customer.FindByContextIdProviderIdCustomerId(ContextId, ProviderId, key.CustomerId);
					if (foundRow == null)
					{
						Customers.CustomerRow mRow = rc.Customer.NewCustomerRow();
						mRow.ContextId = ContextId;
						mRow.ProviderId = ProviderId;
						mRow.CustomerId = key.CustomerId;
						// "-1" flags a per-key miss while tsw still reports overall success.
						mRow.ErrorCode = "-1";
						mRow.ErrorMessage = "Provider did not return data for this key";
						rc.Customer.AddCustomerRow(mRow);	
					}
					else
					{
						rc.Customer.ImportRow(foundRow);
					}
				}
				tsw.errorCode = "0";
				tsw.errorMessage = "OK";

			}
			catch(Exception e)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = e.Message;
				// Unlike the other queries, no inner exception message is appended here.
				rc = null;
			}
			return rc;

		}



		public Customers queryCustomerByCrossRef (Object RequestContext, string CrossRef, int MaxResults, TransactionStateWritable tsw)
		{

			Customers rc = null;

			string ContextId;

			string ProviderId = "";

			DataSetHelper tdsh = new DataSetHelper();


			if (CrossRef == null)
			{
				throw new ArgumentNullException("CrossRef");
			}

			CrossRef = CrossRef.Trim();
			if (CrossRef.Length < 1)
			{
				throw new ArgumentException("CrossRef search string was empty.", "CrossRef");
			}

			using (new StillWorking(this, this.FireStillWorkingOnRequest))
			try
			{
				ContextId = null;
				try	{ContextId = (string)((System.Collections.IDictionary)RequestContext)["ContextId"];}
				catch {}
				if (ContextId == null) {ContextId = "";}

				ICustomerServiceSoap myProvider = this.GetProvider(ref ProviderId);
				try
				{
					string methodName = new System.Diagnostics.StackFrame().GetMethod().Name;
					SoapUtil.SetSoapHeaders(RequestContext, myProvider, methodName);
				}
				catch {}
				
				// Cross-reference lookups take no match type; all customer types are searched.
				GarbeVelServices.Customer[] results = 
					myProvider.queryCustomerByCrossRef(CrossRef, GarbeVelServices.CustomerTypeEnum.all, MaxResults);

				if (results != null)
				{
					rc = (Customers)DataSetHelper.ConvertArrayToDataSet(results,results.GetType(), "Customers", typeof(Customers), ContextId, ProviderId);
				}

				tsw.errorCode = "0";
				tsw.errorMessage = "OK";

			}
			catch(Exception e)
			{
				tsw.errorCode = "1";
				tsw.errorMessage = e.Message;
				if (e.InnerException != null)
				{
					tsw.errorMessage += "\n-- " + e.InnerException.Message;
				}
				rc = null;
			}
			return rc;
		}


		/// <summary>
		/// Returns the first located provider whose Handler casts to ICustomerServiceSoap and
		/// writes that provider's Id to myProviderId. Example: for providers [X (not SOAP), Y
		/// (SOAP)], X's cast error is kept in msg, and Y is chosen with ProviderId = Y.Id.
		/// </summary>
		private GarbeVelServices.ICustomerServiceSoap GetProvider(ref string myProviderId)
		{
			Provider[] ps = Locator.GetInstance().GetServices(CategoryEnum.Customers);
			if (ps == null || ps.Length < 1)
			{
				throw new ApplicationException("A provider could not be found for this service.");
			}

			GarbeVelServices.ICustomerServiceSoap rc = null;
			int i;
			string msg = "";
			for (i=0;i<ps.Length;i++)
			{
				try
				{
                            rc = (ICustomerServiceSoap)ps[i].Handler;
                            myProviderId = ps[i].Id;
				}
				catch (InvalidCastException ice) {msg = ice.Message; continue;}
				catch (Exception e) {msg = e.Message; continue;}
				// Reached only when the cast and Id assignment succeed, which stops the search at
				// the first match.
				break;
			}
			if (rc == null)
			{
				// msg holds the error from the last provider that failed, which helps when no
				// candidate fits.
				throw new ApplicationException("A provider that implements this service could not be found. Last error message was '" + msg + "'");
			}
			return rc;
		}

	}
}
