/*
 * Exposes part, customer, invoice, RO, SOR, vehicle and bootstrap operations as SOAP methods. Each
 * call becomes XML requests for a backend reached through PRIRORIORequestManager, and the replies
 * are reshaped by XSLT templates embedded as assembly resources, then deserialized into
 * GarbeVelServices objects with XmlSerializer. The constructor parses an XML settings string into
 * endpoints, a part-locate timeout, tracing flags and connection parameters, and requests are sent
 * with _cpBSNOB. Per-call context arrives in the groupHeader SOAP header, whose Group most methods
 * demand. A typical method builds a request with PRIRORIORequestBuilder, fails on ErrorOccurred,
 * runs an error-check transform whose output is thrown away, and then feeds the request and
 * replies, gathered under one root element, to a result template.
 */
using System;
using GarbeVelServices;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.IO;
using JalreVel.src.custom;
using System.Text;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Specialized;
using System.Security.Principal;
using System.Web.Services.Protocols;

namespace JalreVel {
	/// <summary>
	/// One instance implements every listed interface, so a single configured object answers all
	/// calls. Its constructor settings stay fixed, while groupHeader and unknownHeaders are public
	/// fields that the SoapHeader attributes fill by name before each call.
	/// </summary>
	public class PRIRORIOIntgService: IPartInfoServiceSoap, IPartLocateServiceSoap, ICustomerServiceSoap, IVehicleInfoServiceSoap, IInvoiceServiceSoap, IROServiceSoap, ISORServiceSoap, IBootstrapServiceSoap, IPartFormatter 
	{
		#region Initialization
		/// <summary>
		/// Bound in both directions by every SoapHeader("groupHeader") attribute below, so changes
		/// a method makes to it go back with the reply. getCustomerPriceByKey turns a null Source
		/// into an empty one. getPartLocationByKey turns an empty LocList into L and a null MfgCode
		/// into an empty one. Methods read Group, Source, PartMaster, LocList, MfgCode and
		/// LabelPrintQueue from it.
		/// </summary>
		public PRIRORIOGroupHeader groupHeader;
		/// <summary>
		/// Receives any SOAP headers not matched to groupHeader; no method here reads it.
		/// </summary>
		public SoapUnknownHeader[] unknownHeaders;

		/// <summary>
		/// Leaves _cpBSNOB and every endpoint null, so request methods need an instance built by
		/// the three-argument constructor from settings that define the BSNOB server.
		/// </summary>
		public PRIRORIOIntgService() {
		}

        /// <summary>
        /// Endpoint becomes the default for all three endpoints, and the Bootstrap and PartLocate
        /// elements can override their own. The whole parse sits in a try whose catch discards
        /// every exception. Malformed settings XML therefore leaves the defaults plus whatever was
        /// assigned before the failing step, and the constructor never throws.
        /// </summary>
        public PRIRORIOIntgService(string ServiceRegId, string Endpoint, string Settings)
        {
            _uuid = ServiceRegId;
            _endpoint = Endpoint;
            _strSettings = Settings;
            _bootstrap_endpoint = Endpoint;
            _partlocate_endpoint = Endpoint;
            try
            {
                // Null, empty or whitespace-only settings skip parsing, leaving _settings,
                // _cpBSNOB and _cpPOS null.
                if (Settings != null && Settings.Trim() != "")
                {
                    _settings = new XmlDocument();
                    _settings.LoadXml(Settings);
                    // GetAttribute returns an empty string for a missing locator attribute, so
                    // int.Parse throws, the empty catch keeps timeout at 0 and the default stays.
                    // Any nonzero integer replaces it. The original text is stored rather than the
                    // parsed number, so "0300" is kept as "0300".
                    XmlElement e = (XmlElement)_settings.SelectSingleNode("/PRIRORIOConfig/Timeouts");
                    String s = null;
                    if (e != null)
                    {
                        int timeout = 0;
                        s = e.GetAttribute("locator");
                        try
                        {
                            timeout = int.Parse(s);
                        }
                        catch { }
                        if (timeout != 0)
                        {
                            PARTLOCATE_TIMEOUT = s;
                        }
                    }
                    // The XPath predicate selects only the trace element whose machine attribute
                    // equals this host's name, so one settings file can turn tracing on for some
                    // machines only. With no match, tracing stays off and the path stays empty.
                    e = (XmlElement)_settings.SelectSingleNode("/PRIRORIOConfig/PRIRORIOTrace[@machine = '" + System.Environment.MachineName + "']");
                    s = null;
                    if (e != null)
                    {
                        s = e.GetAttribute("on");
                        try
                        {
                            // bool.Parse accepts True or False in any letter case. Other text
                            // throws and is ignored, keeping the previous value.
                            _PRIRORIOTracingOn = bool.Parse(s);
                        }
                        catch { }
                        // XmlElement.GetAttribute returns an empty string, not null, for a missing
                        // attribute, so a trace element without a path attribute sets the path to
                        // an empty string.
                        s = e.GetAttribute("path");
                        if (s != null)
                        {
                            _PRIRORIOTracePath = s;
                        }
                    }
                    e = (XmlElement)_settings.SelectSingleNode("/PRIRORIOConfig/Bootstrap");
                    if (e != null)
                    {
                        // A blank or whitespace-only endpoint attribute is ignored. Otherwise the
                        // trimmed value replaces the default, and the override flag records that
                        // it came from settings.
                        string endpoint = e.GetAttribute("endpoint");
                        if (endpoint != null && endpoint.Trim() != "")
                        {
                            _bootstrap_endpoint = endpoint.Trim();
                            _bootstrap_override = true;
                        }
                    }
                    e = (XmlElement)_settings.SelectSingleNode("/PRIRORIOConfig/PartLocate");
                    if (e != null)
                    {
                        // Same rule as for Bootstrap; the resulting endpoint serves only the
                        // PartsLocator send in getPartLocationByKey.
                        string endpoint = e.GetAttribute("endpoint");
                        if (endpoint != null && endpoint.Trim() != "")
                        {
                            _partlocate_endpoint = endpoint.Trim();
                            _partlocate_override = true;
                        }
                    }
                    // Each ProductServer element fills a slot chosen by its Server attribute,
                    // matched case-sensitively: BSNOB fills _cpBSNOB and POS fills _cpPOS. A later
                    // element with the same Server replaces the earlier one, and any other value
                    // is only written to the trace.
                    XmlNodeList nodes = _settings.SelectNodes("/PRIRORIOConfig/ProductServer");
                    foreach (XmlElement node in nodes)
                    {
                        string server = node.GetAttribute("Server");
                        switch (server)
                        {
                            case "BSNOB":
                                _cpBSNOB = new ConnectionParams(node.GetAttribute("Product"), node.GetAttribute("Server"), node.GetAttribute("Password"));
                                break;
                            case "POS":
                                _cpPOS = new ConnectionParams(node.GetAttribute("Product"), node.GetAttribute("Server"), node.GetAttribute("Password"));
                                break;
                            default:
                                System.Diagnostics.Trace.WriteLine("Unexpected product/server found: " + node.GetAttribute("Product") + ":" + node.GetAttribute("Server"));
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Passed as the timeout argument of the PartsLocator GetSet request. Field initializers
		/// run before the constructor body, so a locator value from settings overwrites this
		/// default.
		/// </summary>
		protected string PARTLOCATE_TIMEOUT = "120";

		/// <summary>
		/// Read-only view of the flag parsed from the machine-specific PRIRORIOTrace element; false
		/// unless that element's on attribute parses as true.
		/// </summary>
		public bool PRIRORIOTracingOn
		{
			get
			{
				return _PRIRORIOTracingOn;
			}
		}

		/// <summary>
		/// Path taken from the same trace element; empty when no element matched or the attribute
		/// is absent.
		/// </summary>
		public string PRIRORIOTracePath
		{
			get
			{
				return _PRIRORIOTracePath;
			}
		}

		protected string _uuid;
		protected string _PRIRORIOTracePath = "";
		/// <summary>
		/// Target of every request except those of getStartupData, which use _bootstrap_endpoint,
		/// and the PartsLocator send, which uses _partlocate_endpoint.
		/// </summary>
		protected string _endpoint;
		/// <summary>
		/// Parsed form of _strSettings, kept after construction. It is null when the settings were
		/// blank, and an empty document when LoadXml failed.
		/// </summary>
		protected XmlDocument _settings;
		protected string _strSettings;
		/// <summary>
		/// Connection values from the BSNOB entry. Every request in this class passes its Product
		/// and Server to the request manager, and templates that build requests receive them, with
		/// the Password, as XSLT parameters.
		/// </summary>
		protected ConnectionParams _cpBSNOB;
		protected ConnectionParams _cpPOS;
		protected bool _PRIRORIOTracingOn = false;
		/// <summary>
		/// Used by both GetSet rounds of getStartupData and handed to its return template as the
		/// endpoint parameter.
		/// </summary>
		protected string _bootstrap_endpoint;
		protected bool _bootstrap_override = false;		// Determines whether the user configured a different endpoint for Bootstrap messages.
		/// <summary>
		/// Used only for the PartsLocator request in getPartLocationByKey.
		/// </summary>
		protected string _partlocate_endpoint;
		protected bool _partlocate_override = false;	// Determines whether the user configured a different endpoint for PartLocate messages.

		#endregion

		#region IBootstrapServiceSoap Members
		/// <summary>
		/// Builds the startup data in two round trips. A GetSet of Group data for ADMIN is turned
		/// by Group2PartsLocatorSetup.xslt into a second request, and PartsLocatorSetup2Return.xslt
		/// turns that second reply into the result. The Groups.xsd schema is inserted as the first
		/// child of the result root. The root element alone becomes the new value of any, whose
		/// incoming content is ignored. No groupHeader is needed.
		/// </summary>
		public void getStartupData(ref XmlElement[] any)
		{
			XmlDocument	xmlGroup2Params;
			SyncRequest	ob;
			XslCompiledTransform		xsldocGroup2Params		= new XslCompiledTransform();
			XslCompiledTransform		xsldocParamsResults		= new XslCompiledTransform();
			XsltArgumentList			argsGroup2Params		= new XsltArgumentList();
			XmlDocument					xmlResults				= new XmlDocument();


			xmlGroup2Params = PRIRORIORequestBuilder.CreateGetSet("Group", "ADMIN", null, null, _cpBSNOB);

			// A failed send throws at once with the request manager's message, and no template
			// runs.
			if((ob = PRIRORIORequestManager.SendRequest(this, _bootstrap_endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlGroup2Params)).ErrorOccurred)
			{
				throw new ApplicationException("Communication error during GetSet.Group. " + ob.ErrorMessage);
			}
			else
			{
				// Templates are read from assembly resources by their full names on every call. A
				// renamed resource makes GetManifestResourceStream return null, and loading the
				// template then fails.
				xsldocGroup2Params.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.Group2PartsLocatorSetup.xslt")));

				argsGroup2Params.AddParam("Product", "", _cpBSNOB.Product);
				argsGroup2Params.AddParam("Server", "", _cpBSNOB.Server);
				argsGroup2Params.AddParam("Password", "", _cpBSNOB.Password);

				// One extension instance serves both transforms. The Clear before the second
				// transform drops what the first collected, so HasWarnings below reflects the
				// second transform only.
				PRIRORIOExtension ex = new PRIRORIOExtension();
				argsGroup2Params.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);

				try
				{
					// Load replaces the content of xmlGroup2Params, so the document that carried
					// the first request now carries the second one, built from the group reply.
					xmlGroup2Params.Load(this.TransformXmlDoc(ob.Response, argsGroup2Params, xsldocGroup2Params));	// Create request based on group data
				}
				catch(XsltException ex1)
				{
					// GetBaseException walks to the innermost exception, so that exception's
					// message and object are surfaced instead of the XsltException's own.
					if(ex1.GetBaseException() != null)
					{
						throw new ApplicationException(ex1.GetBaseException().Message, ex1.GetBaseException());
					}
					else
					{
						throw new ApplicationException(ex1.Message, ex1);
					}
				}
				catch(Exception e)
				{
					throw new ApplicationException(e.Message, e);
				}

				// Extra group call is needed since the extension (PartsLocatorSetup) doesn't support "targeted" mode.
				if((ob = PRIRORIORequestManager.SendRequest(this, _bootstrap_endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlGroup2Params)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during GetSet.PartsLocatorSetup. " + ob.ErrorMessage);
				}
				else
				{
					xsldocParamsResults.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.PartsLocatorSetup2Return.xslt")));
					ex.Clear();
					// These two names are new. The argument list still holds Product, Server and
					// Password from the first transform, so the return template receives all five.
					// The date is the current UTC time in the invariant universal sortable pattern
					// yyyy-MM-dd HH:mm:ssZ.
					argsGroup2Params.AddParam("endpoint", "", _bootstrap_endpoint);
					argsGroup2Params.AddParam("date", "", DateTime.Now.ToUniversalTime().ToString("u",System.Globalization.DateTimeFormatInfo.InvariantInfo));

					try
					{
						xmlResults.Load(this.TransformXmlDoc(ob.Response, argsGroup2Params, xsldocParamsResults));	// Create result document from multiple requests.
						// Warnings are only written to the trace; the result is still returned
						// even when some groups failed.
						if(ex.HasWarnings)
						{
							System.Diagnostics.Trace.WriteLine("Some groups failed to retrieve parts locator setup information. Error messages for each group that failed follow.", "Warning");
							foreach(string w in ex.Warnings)
							{
								System.Diagnostics.Trace.WriteLine(w, "Warning");
							}
						}

						// The schema is parsed into its own document and then copied by markup
						// into a fragment owned by xmlResults, because a node from another
						// document cannot be inserted directly. Inserting before FirstChild puts
						// the schema ahead of the template output.
						XmlDocument	xmlSchema	= new XmlDocument();
						xmlSchema.Load(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.Groups.xsd"));
						XmlDocumentFragment xmlFragment	= xmlResults.CreateDocumentFragment();

						xmlFragment.InnerXml = xmlSchema.DocumentElement.OuterXml;

						xmlResults.DocumentElement.InsertBefore(xmlFragment, xmlResults.DocumentElement.FirstChild);
					}
					catch(XsltException ex1)
					{
						if(ex1.GetBaseException() != null)
						{
							throw new ApplicationException(ex1.GetBaseException().Message, ex1.GetBaseException());
						}
						else
						{
							throw new ApplicationException(ex1.Message, ex1);
						}
					}
					catch (Exception e)
					{
						throw new ApplicationException(e.Message, e);
					}

					// Reached only when both sends and both transforms succeeded; on any exception
					// the caller's any is left unchanged.
					any = new XmlElement[]{xmlResults.DocumentElement};
				}
			}
		}
		#endregion

		#region ICustomerServiceSoap

		/// <summary>
		/// The selection is "verb=PHONE?key=" followed by the phone text as given, so 5551234 gives
		/// "verb=PHONE?key=5551234". SendEONameRequest does the request, the transform and the
		/// trimming to MaxResults.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.Customer[] queryCustomerByPhone(string Phone, GarbeVelServices.CustomerTypeEnum CustomerType, GarbeVelServices.MatchTypeEnum MatchType, int MaxResults)
		{
			GarbeVelServices.Customer[] ret = null;
			
			if
				(this.groupHeader == null || 
				this.groupHeader.Group == null ||
				this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			
			if
				(Phone == null ||
				Phone == "")
			{
				throw new ArgumentException("Search string is null or empty.", "Phone");
			}

			try
			{
				StringBuilder strForm = new StringBuilder();
				
				strForm.AppendFormat("verb=PHONE?key={0}", Phone);

				ret = this.SendEONameRequest(strForm.ToString(), this.groupHeader.Group, _cpBSNOB, MaxResults);
			}
			catch(Exception ex)
			{
				// The caller gets a new ApplicationException holding only the innermost
				// exception's message; the original type, stack and inner chain are dropped. Most
				// public methods here end with the same wrapping, so a caller can tell an argument
				// error raised inside the try from a backend error only by its message.
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

            return ret;
		}
		/// <summary>
		/// The match type picks the verb: Exact gives EXACT, Like gives LIKE, and any other value
		/// gives TRY. For the name SMITH with Like, the selection is "verb=LIKE?key=SMITH"; the
		/// name is appended unchanged.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.Customer[] queryCustomerByName(string Name, GarbeVelServices.CustomerTypeEnum CustomerType, GarbeVelServices.MatchTypeEnum MatchType, int MaxResults)
		{
			GarbeVelServices.Customer[] ret = null;
			
			if
				(
				this.groupHeader == null || 
				this.groupHeader.Group == null || 
				this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			
			if(Name == null || Name == "")
			{
				throw new ArgumentException("Search string is null or empty.", "Name");
			}

			try
			{
				StringBuilder strForm = new StringBuilder();
				
				strForm.Append("verb=");
				if(MatchType == MatchTypeEnum.Exact)
				{
					strForm.Append("EXACT");
				}
				else if(MatchType == MatchTypeEnum.Like)
				{
					strForm.Append("LIKE");
				}
				else
				{
					strForm.Append("TRY");
				}
				strForm.Append("?key=");
				strForm.Append(Name);

				ret = this.SendEONameRequest(strForm.ToString(), this.groupHeader.Group, _cpBSNOB, MaxResults);
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

            return ret;
		}

		/// <summary>
		/// Reads every non-null key in one batched request holding one CustomerProc READ Execute
		/// per key, then gives request and reply together to Customer.xslt. Null or empty Keys
		/// gives an empty array, not null. That test comes after the group test, so a missing group
		/// still throws.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.Customer[] getCustomerByKey(GarbeVelServices.CustomerKey[] Keys)
		{
			GarbeVelServices.Customer[] ret = null;
			
			if
				(this.groupHeader == null || 
				this.groupHeader.Group == null || 
				this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			
			if(Keys == null || Keys.Length < 1)
			{
				return new GarbeVelServices.Customer[0];
			}

			try
			{
				XmlDocument	xmlRequest	= PRIRORIORequestBuilder.GetRequestShell();
				XmlElement	eventNode	= PRIRORIORequestBuilder.AppendSession(xmlRequest.DocumentElement, _cpBSNOB);
				// One dictionary is reused and only CustomerId changes between appends, so every
				// Execute carries the same Action, GroupName and NameType.
				ListDictionary parameters = new ListDictionary();
				parameters.Add("Action", "READ");
				parameters.Add("GroupName", groupHeader.Group);
				parameters.Add("NameType", "4");
				parameters.Add("CustomerId", "");

				foreach(GarbeVelServices.CustomerKey key in Keys)
				{
					// Casting to object forces a reference null test, bypassing any == operator
					// the key type may define.
					if((object)key != null)
					{
						parameters["CustomerId"] = key.CustomerId;
						PRIRORIORequestBuilder.AppendExecute(eventNode, "CustomerProc", parameters, null);
					}
				}

				SyncRequest ob;
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartsPricing. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;
					XmlDocument xmlWork = new XmlDocument();
					XslCompiledTransform		xsldocResults2Customer = new XslCompiledTransform();
					XsltArgumentList			argsResults2Customer = new XsltArgumentList();
					PRIRORIOExtension ex = new PRIRORIOExtension();

					xsldocResults2Customer.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.Customer.xslt")));
					// The work document holds the request first and the reply second under root,
					// so Customer.xslt receives both the keys asked for and their replies.
					xmlWork.AppendChild(xmlWork.CreateElement("root"));
					xmlWork.DocumentElement.AppendChild(xmlWork.ImportNode(xmlRequest.DocumentElement, true));
					xmlWork.DocumentElement.AppendChild(xmlWork.ImportNode(xmlResponse.DocumentElement, true));

					argsResults2Customer.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
					ret = (GarbeVelServices.Customer[])Utils.GetSerializer(typeof(GarbeVelServices.Customer[]), "Customers").Deserialize(TransformXmlDocToXmlReader(xmlWork, argsResults2Customer, xsldocResults2Customer));
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

            return ret;
		}

		/// <summary>
		/// The selection is "SVCX=" plus the cross reference, with no verb prefix, so A123 gives
		/// "SVCX=A123".
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public Customer[] queryCustomerByCrossRef(string CrossRef, GarbeVelServices.CustomerTypeEnum CustomerType, int MaxResults) {
			GarbeVelServices.Customer[] ret = null;
			
			if
				(
				this.groupHeader == null || 
				this.groupHeader.Group == null || 
				this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			
			if(CrossRef == null || CrossRef == "")
			{
				throw new ArgumentException("Search string is null or empty.", "CrossRef");
			}

			try
			{
				StringBuilder strForm = new StringBuilder();
				
				strForm.AppendFormat("SVCX={0}", CrossRef);
				ret = this.SendEONameRequest(strForm.ToString(), this.groupHeader.Group, _cpBSNOB, MaxResults);
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

            return ret;
		}
		/// <summary>
		/// Shared by the three customer queries. It sends one EOName GetSet for the group and
		/// selection, runs EOName.xslt over the reply alone, then trims to MaxResults after the
		/// try. For 25 matches and MaxResults 10, the first 10 are kept in reply order, and
		/// MaxResults 0 gives an empty array. A negative MaxResults makes the array allocation
		/// throw OverflowException, which the calling method wraps.
		/// </summary>
		private GarbeVelServices.Customer[] SendEONameRequest(string Selection, string group, ConnectionParams conn, int MaxResults)
		{
			GarbeVelServices.Customer[] ret = null;
			
			if
				(
				group == null || 
				group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			
			if(Selection == null || Selection == "")
			{
				throw new ArgumentException("Search string is null or empty.", "Selection");
			}

			try
			{
				SyncRequest ob;

				XmlDocument xmlRequest = PRIRORIORequestBuilder.CreateGetSet("EOName", group, Selection.ToString(), null, conn);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, conn.Product, conn.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during GetSet.EOName. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;
					XslCompiledTransform	xsldocResults2Customer	= new XslCompiledTransform();
					XsltArgumentList		argsResults2Customer	= new XsltArgumentList();
					PRIRORIOExtension ex = new PRIRORIOExtension();

					xsldocResults2Customer.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.EOName.xslt")));
					argsResults2Customer.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
					ret = (GarbeVelServices.Customer[])Utils.GetSerializer(typeof(GarbeVelServices.Customer[]), "Customers").Deserialize(TransformXmlDocToXmlReader(xmlResponse, argsResults2Customer, xsldocResults2Customer));
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

			// A null result stays null, and a result no longer than MaxResults is returned as it
			// is.
			if(ret != null && ret.Length > MaxResults)
			{
				GarbeVelServices.Customer[] addrs = new GarbeVelServices.Customer[MaxResults];
				for(int cur = 0; cur < addrs.Length; cur++)
				{
					addrs[cur] = ret[cur];
				}
				ret = addrs;
			}
			
			return ret;
		}

		#endregion

		#region IInvoiceServiceSoap
		/// <summary>
		/// Reads one invoice in two requests: a PartsInvoice READ for the header, then one batched
		/// request holding a PartsInvoiceDetail READ for each detail line from 1 to
		/// DetailLineCount. Both replies go under one root to PartsInvoice.xslt, and the first
		/// deserialized invoice is returned. A null key or an empty InvoiceId returns null before
		/// the group is checked, and an empty result also returns null.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.Invoice getInvoiceByKey(GarbeVelServices.InvoiceKey Key)
		{
			GarbeVelServices.Invoice invoice = null;

			if((object)Key == null || Key.InvoiceId == "")
			{
				return null;
			}
			else if
			(
				this.groupHeader == null || 
				this.groupHeader.Group == null || 
				this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}

			try
			{
				SyncRequest ob;
				ListDictionary parameters = new ListDictionary();
				parameters.Add("Action", "READ");
				parameters.Add("GroupName", groupHeader.Group);
				parameters.Add("InvoiceNumber", Key.InvoiceId);
				// Invoice, Quote and PrePaid map to I, Q and P. Any other type throws, and the
				// catch below turns that into an ApplicationException with the same message.
				switch(Key.InvoiceType)
				{
					case GarbeVelServices.InvoiceTypeEnum.Invoice:
						parameters.Add("InvoiceType", "I");
						break;
					case GarbeVelServices.InvoiceTypeEnum.Quote:
						parameters.Add("InvoiceType", "Q");
						break;
					case GarbeVelServices.InvoiceTypeEnum.PrePaid:
						parameters.Add("InvoiceType", "P");
						break;
					default:
						throw new ArgumentException("Invalid invoice type (" + Enum.GetName(typeof(GarbeVelServices.InvoiceTypeEnum), Key.InvoiceType) + ") requested.", "Key");
				}
			
				XmlDocument xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartsInvoice", parameters, null, _cpBSNOB);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartsInvoice. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;
					XsltArgumentList		argsError		= new XsltArgumentList();
					XsltArgumentList		argsResults		= new XsltArgumentList();
					// In CheckErrorsOnly mode the same template acts as an error check. Its output
					// is loaded into xmlTemp and discarded, so the step matters only for the
					// exception it can raise before any details are requested.
					argsError.AddParam("mode", "", "CheckErrorsOnly");
					PRIRORIOExtension ex = new PRIRORIOExtension();
					argsError.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
					XslCompiledTransform xsldocInvoice = new XslCompiledTransform();
					xsldocInvoice.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.PartsInvoice.xslt")));

					XmlDocument xmlTemp = new XmlDocument();
					xmlTemp.Load(this.TransformXmlDocToXmlReader(xmlResponse, argsError, xsldocInvoice));
					xmlTemp = null;

					XmlDocument xmlDetailResponse = null;
					XmlDocument xmlDetailRequest = PRIRORIORequestBuilder.GetRequestShell();
					XmlElement eventNode = PRIRORIORequestBuilder.AppendSession(xmlDetailRequest.DocumentElement, _cpBSNOB);
					
					// number() yields NaN when the attribute is missing, and NaN maps to 0, so no
					// detail request is sent. A DetailLineCount of 3 gives Executes for 1, 2 and
					// 3, and a fractional 2.7 is cut to 2 by the cast.
					double nDetail = (double)xmlResponse.DocumentElement.CreateNavigator().Evaluate("number(//Reply[@type = 'Execute']/PartsInvoice/@DetailLineCount)");
					int numDetail = double.IsNaN(nDetail) ? 0 : (int)nDetail;
					int lineNumber = 1;	// The first seqnum is 1.

					if(numDetail > 0)
					{
						// LineNumber is added to the dictionary that built the header request, so
						// each detail Execute also carries Action READ, GroupName, InvoiceNumber
						// and InvoiceType.
						parameters.Add("LineNumber", "");
						for(int count = lineNumber; count <= numDetail; count++)
						{
							parameters["LineNumber"] = count.ToString();
							PRIRORIORequestBuilder.AppendExecute(eventNode, "PartsInvoiceDetail", parameters, null);
						}

						if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlDetailRequest)).ErrorOccurred)
						{
							throw new ApplicationException("Communication error during PartsInvoiceDetail lookup. " + ob.ErrorMessage);
						}
						else
						{
							xmlDetailResponse = ob.Response;
						}
					}

					XmlDocument xmlInput = new XmlDocument();
					xmlInput.AppendChild(xmlInput.CreateElement("root"));
					xmlInput.DocumentElement.AppendChild(xmlInput.ImportNode(xmlResponse.DocumentElement, true));

					// An invoice without detail lines contributes only the header reply, so the
					// template sees a single child under root.
					if(xmlDetailResponse != null && xmlDetailResponse.DocumentElement != null)
					{
						xmlInput.DocumentElement.AppendChild(xmlInput.ImportNode(xmlDetailResponse.DocumentElement, true));
					}

					// A new argument list without the mode parameter runs the template's default
					// path, and Clear drops anything the extension collected during the error
					// check.
					argsResults = new XsltArgumentList();
					ex.Clear();
					argsResults.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
					GarbeVelServices.Invoice[] loc = (GarbeVelServices.Invoice[])Utils.GetSerializer(typeof(GarbeVelServices.Invoice[]), "Invoices").Deserialize(TransformXmlDocToXmlReader(xmlInput, argsResults, xsldocInvoice));

					// An empty deserialized array leaves invoice null, with no error raised.
					if(loc.Length != 0)
					{
						invoice = loc[0];
					}
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

			return invoice;
		}
		/// <summary>
		/// Uses the invoice number as the OrderNumber of a PartsPickTicketPrint request and applies
		/// the usual wrapping of the innermost message.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool printPickListFromInvoice(string InvoiceId, string PrinterId, bool NewPartsOnly)
		{
			try
			{
				return this.PartsPickTicketPrint(InvoiceId, PrinterId, NewPartsOnly);
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}
		}
		/// <summary>
		/// Sends one PartsInvoice PRINT with the print queue and returns true once ErrorCheck.xslt
		/// has run over the reply without raising. CloseInvoice does not reach the request, so
		/// closeInvoiceByKey sends the same print.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool printInvoiceByKey(GarbeVelServices.InvoiceKey Key, string PrinterId, bool CloseInvoice) 
		{
			bool ret = false;

			if(groupHeader.Group == null || groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			else if(PrinterId == null || PrinterId == "")
			{
				throw new ArgumentException("Print queue number is required.", "PrinterId");
			}
			
			try
			{
				SyncRequest ob;
				ListDictionary parameters = new ListDictionary();
				parameters.Add("Action", "PRINT");
				parameters.Add("GroupName", groupHeader.Group);
				parameters.Add("InvoiceNumber", Key.InvoiceId);

				switch(Key.InvoiceType)
				{
					case GarbeVelServices.InvoiceTypeEnum.Invoice:
						parameters.Add("InvoiceType", "I");
						break;
					case GarbeVelServices.InvoiceTypeEnum.Quote:
						parameters.Add("InvoiceType", "Q");
						break;
					case GarbeVelServices.InvoiceTypeEnum.PrePaid:
						parameters.Add("InvoiceType", "P");
						break;
					default:
						throw new ArgumentException("Invalid invoice type (" + Enum.GetName(typeof(GarbeVelServices.InvoiceTypeEnum), Key.InvoiceType) + ") requested.", "Key");
				}

				parameters.Add("PrintQueue", PrinterId);
				XmlDocument xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartsInvoice", parameters, null, _cpBSNOB);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartNumber. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;
					XsltArgumentList		args			= new XsltArgumentList();
					PRIRORIOExtension ex = new PRIRORIOExtension();
					args.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
					XslCompiledTransform xsldocInvoice = new XslCompiledTransform();
					XmlDocument xmlProcessed = new XmlDocument();
					xsldocInvoice.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.ErrorCheck.xslt")));
					// The transformed reply is loaded only so that any exception surfaces; nothing
					// reads xmlProcessed afterwards.
					xmlProcessed.Load(this.TransformXmlDoc(xmlResponse, args, xsldocInvoice));

					ret = true;
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

			return ret;
		}

		/// <summary>
		/// Delegates to printInvoiceByKey, so the same validation, request and result apply.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool closeInvoiceByKey(GarbeVelServices.InvoiceKey Key, string PrinterId)
		{
			return this.printInvoiceByKey(Key, PrinterId, true);
		}

		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.Invoice getInvoiceHeaderByKey(GarbeVelServices.InvoiceKey Key)
		{
			// The full read returns the header with its details.
			return this.getInvoiceByKey(Key);
		}

		/// <summary>
		/// Returns the same full read as getInvoiceByKey, with the header and details together.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.Invoice getInvoiceDetailsByKey(GarbeVelServices.InvoiceKey Key)
		{
			return this.getInvoiceByKey(Key);
		}

		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.Invoice convertQuoteToInvoice(GarbeVelServices.InvoiceKey Key)
		{
			// The quote is read and created again as an invoice under a new number.
			GarbeVelServices.Invoice invoice = this.getInvoiceByKey(Key);
			if((object)invoice != null)
			{
				invoice.InvoiceType = GarbeVelServices.InvoiceTypeEnum.Invoice;
				this.createInvoiceByValue(ref invoice);
			}
			return invoice;
		}
        
		/// <summary>
		/// Applies a partial update in stages. It reads the header and sends a header Update with
		/// the mapped modified fields. It then reads all detail lines, edits the changed ones in
		/// memory and sends every line back in one batch. Finally it adds each new line in its own
		/// request and transforms the combined replies into the invoice that replaces the caller's.
		/// Each stage posts before the next runs, so a failure partway through leaves the earlier
		/// stages applied.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public void updateInvoiceByValue(ref GarbeVelServices.Invoice Invoice)
		{
			if
				(groupHeader.Group == null ||
				groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			if((object)Invoice == null)
			{
				throw new ArgumentNullException("Invoice");
			}

			string invoicetype = null;
			// PrePaid is accepted here, unlike in createInvoiceByValue; an unknown type throws
			// before any request is sent.
			switch(Invoice.InvoiceType)
			{
				case GarbeVelServices.InvoiceTypeEnum.Invoice:
					invoicetype = "I";
					break;
				case GarbeVelServices.InvoiceTypeEnum.Quote:
					invoicetype = "Q";
					break;
				case GarbeVelServices.InvoiceTypeEnum.PrePaid:
					invoicetype = "P";
					break;
				default:
					break;
			}
			if(invoicetype == null)
			{
				throw new ArgumentException("Invalid invoice type.", "Invoice");
			}
			
			// An absent detail array becomes an empty one, so the update and add loops run zero
			// times.
			if(Invoice.InvoiceDetail == null)
			{
				Invoice.InvoiceDetail = new InvoiceDetail[0];
			}

			SyncRequest ob;
			ListDictionary parameters = new ListDictionary();
			XmlDocument xmlResponse;

			// One argument list and one extension object serve every error check in this method.
			// PartsInvoice.xslt runs in CheckErrorsOnly mode for each reply and in its default
			// mode for the final result.
			XsltArgumentList		argsError		= new XsltArgumentList();
			argsError.AddParam("mode", "", "CheckErrorsOnly");
			PRIRORIOExtension ex = new PRIRORIOExtension();
			argsError.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
			XslCompiledTransform xsldocInvoice = new XslCompiledTransform();
			xsldocInvoice.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.PartsInvoice.xslt")));
			
			XmlDocument xmlProcessed = new XmlDocument();
			
			try
			{
				// Get Header
				
				parameters.Add("Action", "READ");
				parameters.Add("GroupName", groupHeader.Group);
				parameters.Add("InvoiceNumber", Invoice.InvoiceId);
				parameters.Add("InvoiceType", invoicetype);
			
				XmlDocument xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartsInvoice", parameters, null, _cpBSNOB);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartsInvoice. " + ob.ErrorMessage);
				}
				else
				{
					xmlResponse = ob.Response;
					ob = null;

					xmlProcessed.Load(this.TransformXmlDoc(xmlResponse, argsError, xsldocInvoice));
				}

				// Update Header
				if(Invoice.UpdateActionSpecified && Invoice.UpdateAction == UpdateActionTypeEnum.update && Invoice.ModifiedFields != null && Invoice.ModifiedFields != "")
				{
					// The header is updated only for an explicit update action with a non-empty
					// ModifiedFields list; otherwise the READ reply serves as the header.
					HybridDictionary modified = new HybridDictionary();
				
					// ModifiedFields is a space-separated list of field names, and the empty
					// tokens left by repeated spaces are skipped, so "CustomerName  PO" gives
					// CustomerName and PO. A name listed twice makes HybridDictionary.Add throw,
					// which ends the update before any change is sent.
					foreach(string field in Invoice.ModifiedFields.Split(' '))
					{
						if(field != "")
						{
							modified.Add(field, null);
						}
					}

					// Keys and bookkeeping fields are dropped here. EmployeeId is dropped too,
					// because it is written separately below on every header update.
					if(modified.Contains("InvoiceId"))
					{
						modified.Remove("InvoiceId");
					}
					if(modified.Contains("InvoiceType"))
					{
						modified.Remove("InvoiceType");
					}

					if(modified.Contains("EmployeeId"))
					{
						modified.Remove("EmployeeId");
					}

					if(modified.Contains("UpdateAction"))
					{
						modified.Remove("UpdateAction");
					}
					if(modified.Contains("ModifiedFields"))
					{
						modified.Remove("ModifiedFields");
					}
					if(modified.Contains("ErrorNum"))
					{
						modified.Remove("ErrorNum");
					}
					if(modified.Contains("ErrorCode"))
					{
						modified.Remove("ErrorCode");
					}
					if(modified.Contains("ErrorMessage"))
					{
						modified.Remove("ErrorMessage");
					}
					if(modified.Contains("TransactionId"))
					{
						modified.Remove("TransactionId");
					}
					if(modified.Contains("CustomProperty"))
					{
						modified.Remove("CustomProperty");
					}

					if(modified.Count > 0)
					{
						bool bResult = false;

						// The map turns field names into attribute names. A field with no mapping,
						// or with no public field of that name on Invoice, is skipped silently,
						// since GetField finds public fields only.
						Hashtable fieldmap = this.GetColumn2AttribMapping("Invoice");
						XmlElement eleInvoiceHeader = (XmlElement)xmlResponse.SelectSingleNode("//PartsInvoice");
						if(eleInvoiceHeader == null)
						{
							throw new ApplicationException("Unable to parse invoice header response");
						}
						// The header element from the READ reply is edited in place and sent back
						// whole, so unmodified attributes return with the values just read.
						eleInvoiceHeader.SetAttribute("Action", "", "Update");
						eleInvoiceHeader.SetAttribute("EmployeeNumber", "", (Invoice.EmployeeId == null) ? "" : Invoice.EmployeeId);
						foreach(string modifiedfield in modified.Keys)
						{
							string attribute = (string)fieldmap[modifiedfield];
							if(attribute != null)
							{
								System.Reflection.FieldInfo field = Invoice.GetType().GetField(modifiedfield);
								if(field != null)
								{
									object objvalue = field.GetValue(Invoice);
									string value;
									
									// The six freight amounts are unboxed as decimal and sent
									// empty when zero: 0 gives "" and 12.50 gives "12.50". Other
									// fields send their ToString text, or an empty string for
									// null, with numbers formatted by the current culture.
									if
									(
										modifiedfield == "AirFreightCharge"
										|| modifiedfield == "AirFreightIn"
										|| modifiedfield == "AirFreightOut"
										|| modifiedfield == "FreightCharge"
										|| modifiedfield == "FreightIn"
										|| modifiedfield == "FreightOut"
									)
									{
										value = ((decimal)objvalue == 0) ? "" : objvalue.ToString();
									}
									else
									{
										value = (objvalue == null) ? "" : objvalue.ToString();
									}

									eleInvoiceHeader.SetAttribute(attribute, "", value);
									bResult = true;
								}
							}
						}

						// True only when at least one modified field had both a mapping and a
						// public field; otherwise no header update is sent.
						if(bResult)
						{
							// Transmit changes to header
							XmlNodeList nodes = eleInvoiceHeader.SelectNodes("ErrorMessage | ErrorCode");
							// Error children copied from the READ reply are stripped so that the
							// update request does not carry them back.
							if(nodes != null)
							{
								foreach(XmlNode node in nodes)
								{
									eleInvoiceHeader.RemoveChild(node);
								}
							}

							XmlDocument xmlUpdreq = PRIRORIORequestBuilder.CreateExecute(eleInvoiceHeader, null, _cpBSNOB);
							if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlUpdreq)).ErrorOccurred)
							{
								throw new ApplicationException("Communication error during Execute.PartsInvoice. " + ob.ErrorMessage);
							}
							else
							{
								// The update reply replaces the READ reply, so the detail count
								// and the header in the final result both come from it.
								xmlResponse = ob.Response;
								ob = null;
								xmlProcessed.Load(this.TransformXmlDoc(xmlResponse, argsError, xsldocInvoice));
							}
						}
					}
				}

				// Get PartsInvoiceDetail lines
				XmlDocument xmlHeaderResults = null;
				XmlDocument xmlRequestHeaderResults = PRIRORIORequestBuilder.GetRequestShell();
				XmlElement eventNode = PRIRORIORequestBuilder.AppendSession(xmlRequestHeaderResults.DocumentElement, _cpBSNOB);
				// The count is read from whichever header reply came last; a missing count becomes
				// 0 as in getInvoiceByKey.
				double n = (double)xmlResponse.DocumentElement.CreateNavigator().Evaluate("number(//Reply[@type = 'Execute']/PartsInvoice/@DetailLineCount)");
				int numDetail = double.IsNaN(n) ? 0 : (int)n;
				int lineNumber = 1;	// The first seqnum is 1.

				if(numDetail > 0)
				{
					parameters.Add("LineNumber", "");
					for(int count = lineNumber; count <= numDetail; count++)
					{
						parameters["LineNumber"] = count.ToString();
						PRIRORIORequestBuilder.AppendExecute(eventNode, "PartsInvoiceDetail", parameters, null);
					}

					if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequestHeaderResults)).ErrorOccurred)
					{
						throw new ApplicationException("Communication error during PartsInvoiceDetail read. " + ob.ErrorMessage);
					}
					else
					{
						xmlHeaderResults = ob.Response;

						// Only a connection exception from this check stops the update. Other
						// check exceptions are swallowed, so lines reported with errors still take
						// part in the update below.
						try
						{
							xmlProcessed.Load(this.TransformXmlDocToXmlReader(xmlHeaderResults, argsError, xsldocInvoice));
						}
						catch(Exception e)
						{
							if(e.InnerException != null &&
								e.InnerException is PRIRORIOConnectionException)
							{
								throw new ApplicationException("PRIRORIO connection error.", e);
							}
						}
					}
				}
				else
				{
					// No lines so set up a null line document
					xmlHeaderResults = new XmlDocument();
					// An empty root takes the place of the detail reply, so line lookups find
					// nothing and the final input gets an empty element.
					xmlHeaderResults.AppendChild(xmlHeaderResults.CreateElement("root"));
				}
				
				// Update lines
				bool bHeadUpdated = false;

				foreach(GarbeVelServices.InvoiceDetail invdetail in Invoice.InvoiceDetail)
				{
					// The per-line set of modified names is built as for the header. Identity and
					// bookkeeping fields, and the fill and sale quantities, are then dropped, and
					// the price overrides decide below whether a price goes out.
					if(invdetail.UpdateAction == UpdateActionTypeEnum.update)
					{
						HybridDictionary modified = new HybridDictionary();
						foreach(string field in invdetail.ModifiedFields.Split(' '))
						{
							if(field != "")
							{
								modified.Add(field, null);
							}
						}

						if(modified.Contains("SeqNum"))
						{
							modified.Remove("SeqNum");
						}

						if(modified.Contains("UpdateAction"))
						{
							modified.Remove("UpdateAction");
						}
						if(modified.Contains("ModifiedFields"))
						{
							modified.Remove("ModifiedFields");
						}
						if(modified.Contains("ErrorNum"))
						{
							modified.Remove("ErrorNum");
						}
						if(modified.Contains("ErrorCode"))
						{
							modified.Remove("ErrorCode");
						}
						if(modified.Contains("ErrorMessage"))
						{
							modified.Remove("ErrorMessage");
						}
						if(modified.Contains("TransactionId"))
						{
							modified.Remove("TransactionId");
						}
						if(modified.Contains("CustomProperty"))
						{
							modified.Remove("CustomProperty");
						}
						if(modified.Contains("FillQty"))
						{
							modified.Remove("FillQty");
						}
						if(modified.Contains("SaleQty"))
						{
							modified.Remove("SaleQty");
						}
						// With an override flag off, both the flag and its price are removed, so
						// neither counts as a change. Removing a missing key from a
						// HybridDictionary does nothing.
						if(!invdetail.OverrideComp)
						{
							try
							{
								modified.Remove("OverrideComp");
								modified.Remove("Comp");
							}
							catch
							{
							}
						}
						if(!invdetail.OverrideCost)
						{
							try
							{
								modified.Remove("OverrideCost");
								modified.Remove("Cost");
							}
							catch
							{
							}
						}
						if(!invdetail.OverrideList)
						{
							try
							{
								modified.Remove("OverrideList");
								modified.Remove("List");
							}
							catch
							{
							}
						}
						if(!invdetail.OverrideCustomerPrice)
						{
							try
							{
								modified.Remove("OverrideCustomerPrice");
								modified.Remove("CustomerPrice");
							}
							catch
							{
							}
						}

						// A line can be updated only if the detail read holds it, matched by its
						// LineNumber attribute against SeqNum. A missing line throws and ends the
						// update, after any header update has already been posted.
						if(modified.Count >= 1)
						{
							XmlElement nodePartsInvoiceDetail = SelectElementByAttribute(xmlHeaderResults, "//PartsInvoiceDetail", "LineNumber", invdetail.SeqNum);
							if(nodePartsInvoiceDetail == null)
							{
								throw new ApplicationException("Cannot update invoice line. The line number '" + invdetail.SeqNum + "' is invalid. Aborting update.");
							}

							nodePartsInvoiceDetail.SetAttribute("Action", "", "Update");
							nodePartsInvoiceDetail.SetAttribute("EmployeeNumber", "", (invdetail.EmployeeId == null) ? "" : invdetail.EmployeeId);

							if(modified.Contains("Comments"))
							{
								nodePartsInvoiceDetail.SetAttribute("Comment", "", (invdetail.Comments == null) ? "" : invdetail.Comments);
							}
							
							// Override prices are written whenever the flag is on, whether or not
							// the price is listed as modified; an unspecified value is sent as an
							// empty attribute.
							if(invdetail.OverrideComp)
							{
								nodePartsInvoiceDetail.SetAttribute("CompPrice", "", (invdetail.CompSpecified) ? invdetail.Comp.ToString() : "");
							}
							if(invdetail.OverrideCost)
							{
								nodePartsInvoiceDetail.SetAttribute("Cost", "", (invdetail.CostSpecified) ? invdetail.Cost.ToString() : "");
							}
							if(invdetail.OverrideList)
							{
								nodePartsInvoiceDetail.SetAttribute("ListPrice", "", (invdetail.ListSpecified) ? invdetail.List.ToString() : "");
							}
							if(invdetail.OverrideCustomerPrice)
							{
								nodePartsInvoiceDetail.SetAttribute("SalePrice", "", invdetail.CustomerPrice.ToString());
							}
							// A new ordered quantity clears FillQty and SaleQty, leaving them
							// empty in the request.
							if(modified.Contains("QtyOrdered"))
							{
								nodePartsInvoiceDetail.SetAttribute("OrderQty", "", invdetail.QtyOrdered.ToString());
								nodePartsInvoiceDetail.SetAttribute("FillQty", "", "");
								nodePartsInvoiceDetail.SetAttribute("SaleQty", "", "");
							}
							if(modified.Contains("Description"))
							{
								nodePartsInvoiceDetail.SetAttribute("PartDesc", "", (invdetail.Description == null) ? "" : invdetail.Description);
							}
							if(modified.Contains("PartNum"))
							{
								nodePartsInvoiceDetail.SetAttribute("PartNumber", "", (invdetail.PartNum == null) ? "" : invdetail.PartNum);
							}
							if(modified.Contains("SalesmanId"))
							{
								nodePartsInvoiceDetail.SetAttribute("Salesman", "", (invdetail.SalesmanId == null) ? "" : invdetail.SalesmanId);
							}
							if(modified.Contains("ServiceCharge"))
							{
								nodePartsInvoiceDetail.SetAttribute("ServiceCharge", "", invdetail.ServiceCharge.ToString());
							}
							bHeadUpdated = true;
						}
					}
				}

				if(bHeadUpdated)
				{
					// Every detail element from the read goes into this batch, changed or not, and
					// each loses its error children so that only attributes are sent.
					XmlDocument	xmlRequest2		= PRIRORIORequestBuilder.GetRequestShell();
					XmlElement	eventNode2		= PRIRORIORequestBuilder.AppendSession(xmlRequest2.DocumentElement, _cpBSNOB);
					
					// Make sure we're not sending along an error message on update
					foreach(XmlNode detailNode in xmlHeaderResults.SelectNodes("//PartsInvoiceDetail"))
					{
						XmlNodeList nodes = detailNode.SelectNodes("ErrorMessage | ErrorCode");
						if(nodes != null)
						{
							foreach(XmlNode node in nodes)
							{
								detailNode.RemoveChild(node);
							}
						}
						PRIRORIORequestBuilder.AppendExecute(eventNode2, (XmlElement)detailNode, null);
					}

					if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest2)).ErrorOccurred)
					{
						throw new ApplicationException("Communication error during Execute.PartsInvoice. " + ob.ErrorMessage);
					}
					else
					{
						// The update reply replaces the read reply, so the final result shows the
						// lines as they were posted.
						xmlHeaderResults = ob.Response;
						ob = null;
						try
						{
							xmlProcessed.Load(this.TransformXmlDocToXmlReader(xmlHeaderResults, argsError, xsldocInvoice));
						}
						catch(Exception e)
						{
							if(e.InnerException != null &&
								e.InnerException is PRIRORIOConnectionException)
							{
								throw new ApplicationException("Connection error during update to invoice details", e);
							}
						}
					}
				}

				// Get collated result
				XmlDocument xmlInput = new XmlDocument();
				xmlInput.AppendChild(xmlInput.CreateElement("root"));
				xmlInput.DocumentElement.AppendChild(xmlInput.ImportNode(xmlResponse.DocumentElement, true));
				if(xmlHeaderResults != null && xmlHeaderResults.DocumentElement != null)
				{
					xmlInput.DocumentElement.AppendChild(xmlInput.ImportNode(xmlHeaderResults.DocumentElement, true));
				}

				// Create parts for new details (ie. lines with an Update Action of "Add")
				int detailcount = numDetail + 1;	// We set detailcount to something that could be next from PRIRORIO

				// Added lines are numbered after the existing ones. With 3 lines, the first added
				// line is sent as 4 and the next as 5 if the first succeeded. A failed line does
				// not advance the count, so the next added line reuses its number.
				foreach(GarbeVelServices.InvoiceDetail invdetail in Invoice.InvoiceDetail)
				{
					if(invdetail.UpdateAction == UpdateActionTypeEnum.add)
					{
						// Each added line is a request of its own, so one failing line does not
						// stop the others.
						xmlRequest = PRIRORIORequestBuilder.GetRequestShell();
						eventNode = PRIRORIORequestBuilder.AppendSession(xmlRequest.DocumentElement, _cpBSNOB);
						XmlElement nodePartsInvoiceDetail = xmlRequest.CreateElement("PartsInvoiceDetail");
						nodePartsInvoiceDetail.SetAttribute("Action", "", "Add");
						nodePartsInvoiceDetail.SetAttribute("GroupName", "", (string)parameters["GroupName"]);
						nodePartsInvoiceDetail.SetAttribute("InvoiceNumber", "", (string)parameters["InvoiceNumber"]);
						nodePartsInvoiceDetail.SetAttribute("InvoiceType", "", (string)parameters["InvoiceType"]);
						nodePartsInvoiceDetail.SetAttribute("LineNumber", "", detailcount.ToString());

						if(invdetail.Comments != null)
						{
							nodePartsInvoiceDetail.SetAttribute("Comment", "", invdetail.Comments);
						}

						// Prices follow the flags. Comp and Cost are sent whenever their override
						// is on, empty when unspecified. ListPrice needs both its override and a
						// specified value, and ServiceCharge is sent only when nonzero.
						if(invdetail.OverrideComp)
						{
							nodePartsInvoiceDetail.SetAttribute("CompPrice", "", (invdetail.CompSpecified) ? invdetail.Comp.ToString() : "");
						}
						if(invdetail.OverrideCost)
						{
							nodePartsInvoiceDetail.SetAttribute("Cost", "", (invdetail.CostSpecified) ? invdetail.Cost.ToString() : "");
						}
						nodePartsInvoiceDetail.SetAttribute("EmployeeNumber", "", (invdetail.EmployeeId == null) ? "" : invdetail.EmployeeId);
						if(invdetail.OverrideList && invdetail.ListSpecified)
						{
							nodePartsInvoiceDetail.SetAttribute("ListPrice", "", invdetail.List.ToString());
						}
						nodePartsInvoiceDetail.SetAttribute("OrderQty", "", invdetail.QtyOrdered.ToString());
						if(invdetail.Description != null)
						{
							nodePartsInvoiceDetail.SetAttribute("PartDesc", "", invdetail.Description);
						}
						if(invdetail.PartNum != null)
						{
							nodePartsInvoiceDetail.SetAttribute("PartNumber", "", invdetail.PartNum);
						}
						if(invdetail.OverrideCustomerPrice)
						{
							nodePartsInvoiceDetail.SetAttribute("SalePrice", "", invdetail.CustomerPrice.ToString());
						}
						if(invdetail.SalesmanId != null)
						{
							nodePartsInvoiceDetail.SetAttribute("Salesman", "", invdetail.SalesmanId);
						}
						if(invdetail.ServiceCharge != 0)
						{
							nodePartsInvoiceDetail.SetAttribute("ServiceCharge", "", invdetail.ServiceCharge.ToString());
						}
						PRIRORIORequestBuilder.AppendExecute(eventNode, nodePartsInvoiceDetail, null);
						if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
						{
							throw new ApplicationException("Communication error during Execute.PartsInvoice. " + ob.ErrorMessage);
						}

						XmlDocument response = ob.Response;
						ob = null;

						try
						{
							xmlProcessed.Load(this.TransformXmlDocToXmlReader(response, argsError, xsldocInvoice));
							detailcount++;	// Successfully assigned the number to the line
						}
						catch(Exception e)
						{
							// On a connection exception, the Connection reply is retyped as an
							// Execute reply. It gets a copy of the requested line with LineNumber
							// set back to the caller's SeqNum, and the error children move into
							// that line element. For other check failures, only the reply line's
							// LineNumber is reset to SeqNum. Any failure of this reshaping is
							// ignored.
							if(e.InnerException != null &&
								e.InnerException is PRIRORIOConnectionException)
							{
								try
								{
									XmlElement lineNode = (XmlElement)xmlRequest.SelectSingleNode("//PartsInvoiceDetail");
									lineNode.SetAttribute("LineNumber", "", invdetail.SeqNum);
									XmlElement reply = (XmlElement)response.SelectSingleNode("//Reply[@type = 'Connection']");
									XmlNodeList children = reply.SelectNodes("ErrorCode | ErrorMessage");

									reply.SetAttribute("type", "", "Execute");
									XmlElement grandparent = (XmlElement)reply.AppendChild(response.ImportNode(lineNode, true));
									foreach(XmlNode child in children)
									{
										grandparent.AppendChild(child);
									}
								}
								catch
								{
								} 
							}
							else
							{
								// reassign line number in case of error in posting that caused PRIRORIO to skip a line number
								try
								{
									((XmlElement)response.SelectSingleNode("//PartsInvoiceDetail")).SetAttribute("LineNumber", "", invdetail.SeqNum);
								}
								catch
								{
								}
							}
						}

						// The replies of failed lines are added too, so the final template sees
						// every added line, with the caller's SeqNum for those that failed.
						if(response != null && response.DocumentElement != null)
						{
							xmlInput.DocumentElement.AppendChild(xmlInput.ImportNode(response.DocumentElement, true));
						}
					}
				}

				// A new extension object keeps the state collected by the error checks out of the
				// final transform.
				XsltArgumentList args = new XsltArgumentList();
				ex = new PRIRORIOExtension();
				args.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);

				GarbeVelServices.Invoice[] ret = (GarbeVelServices.Invoice[])Utils.GetSerializer(typeof(GarbeVelServices.Invoice[]), "Invoices").Deserialize(TransformXmlDocToXmlReader(xmlInput, args, xsldocInvoice));
				// The first invoice replaces the caller's object. An empty result throws even
				// though every change has already been posted.
				if(ret.Length != 0)
				{
					Invoice = ret[0];
				}
				else
				{
					throw new ApplicationException("Invoice update posted but there was an error returning the result.");
				}
			}
			catch(Exception e)
			{
				if(e.GetBaseException() != null)
				{
					throw new ApplicationException(e.GetBaseException().Message);
				}
				else
				{
					throw e;
				}
			}
			finally
			{
			}
		}
		
		/// <summary>
		/// Sends one PartsInvoice VOID carrying the print queue, which is required here as it is
		/// for printing, and returns true once the error check passes.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool voidInvoiceByKey(GarbeVelServices.InvoiceKey Key, string PrinterId)
		{
			bool ret = false;

			if(groupHeader.Group == null || groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			else if(PrinterId == null || PrinterId == "")
			{
				throw new ArgumentException("Print queue number is required.", "PrinterId");
			}
			
			try
			{
				SyncRequest ob;
				ListDictionary parameters = new ListDictionary();
				parameters.Add("Action", "VOID");
				parameters.Add("GroupName", groupHeader.Group);
				parameters.Add("InvoiceNumber", Key.InvoiceId);
				switch(Key.InvoiceType)
				{
					case GarbeVelServices.InvoiceTypeEnum.Invoice:
						parameters.Add("InvoiceType", "I");
						break;
					case GarbeVelServices.InvoiceTypeEnum.Quote:
						parameters.Add("InvoiceType", "Q");
						break;
					case GarbeVelServices.InvoiceTypeEnum.PrePaid:
						parameters.Add("InvoiceType", "P");
						break;
					default:
						throw new ArgumentException("Invalid invoice type (" + Enum.GetName(typeof(GarbeVelServices.InvoiceTypeEnum), Key.InvoiceType) + ") requested.", "Key");
				}
			
				parameters.Add("PrintQueue", PrinterId);
				XmlDocument xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartsInvoice", parameters, null, _cpBSNOB);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartNumber. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;
					XsltArgumentList		args			= new XsltArgumentList();
					PRIRORIOExtension ex = new PRIRORIOExtension();
					args.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
					XslCompiledTransform xsldocInvoice = new XslCompiledTransform();
					XmlDocument xmlProcessed = new XmlDocument();
					xsldocInvoice.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.ErrorCheck.xslt")));
					xmlProcessed.Load(this.TransformXmlDoc(xmlResponse, args, xsldocInvoice));

					ret = true;
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

			return ret;
		}

		/// <summary>
		/// Creates an invoice or quote in two phases. Phase one draws a document number, serializes
		/// the caller's invoice under it, and lets Invoice2PartsInvoice.xslt in PartsInvoice mode
		/// build the header Add request; any failure recycles the number, restores the old
		/// InvoiceId and throws. Phase two uses the same template in PartsInvoiceDetail mode for
		/// the line Executes, each sent alone. Its failures are recorded in ErrorCode and
		/// ErrorMessage rather than thrown, since the header already exists.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
        public void createInvoiceByValue(ref GarbeVelServices.Invoice Invoice)
		{
			GarbeVelServices.Invoice[] loc = null;
			string invoicetype = null;
			string DocNumber = null;

			if(groupHeader.Group == null || groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			if((object)Invoice == null)
			{
				throw new ArgumentNullException("Invoice");
			}

			switch(Invoice.InvoiceType)
			{
				case GarbeVelServices.InvoiceTypeEnum.Invoice:
					invoicetype = "I";
					break;
				case GarbeVelServices.InvoiceTypeEnum.Quote:
					invoicetype = "Q";
					break;
				default:
					throw new ArgumentException("This service cannot create an invoice type of " + Enum.GetName(typeof(GarbeVelServices.InvoiceTypeEnum), Invoice.InvoiceType) + ".", "Invoice");
			}
			try
			{
				XslCompiledTransform xsldocError		= new XslCompiledTransform();
				xsldocError.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.ErrorCheck.xslt")));
				XsltArgumentList		argsError		= new XsltArgumentList();
				PRIRORIOExtension ex = new PRIRORIOExtension();
				argsError.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
				XslCompiledTransform xsldocInvoice = new XslCompiledTransform();
				xsldocInvoice.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.PartsInvoice.xslt")));
				XslCompiledTransform xsldocInvoiceReturn = new XslCompiledTransform();
				xsldocInvoiceReturn.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.Invoice2PartsInvoice.xslt")));
				XmlDocument xmlProcessed = new XmlDocument();

				SyncRequest ob;
				string lastInvoiceId = Invoice.InvoiceId;
				// Exceptions from GetNextNumber arise outside the inner try below, so nothing is
				// recycled for them.
				if((DocNumber = this.GetNextNumber(invoicetype)) == null)
				{
					throw new ApplicationException("Failed to create new document number.");
				}

				XslCompiledTransform xsldoc = new XslCompiledTransform();
				PRIRORIOExtension ex1 = new PRIRORIOExtension();
				XsltArgumentList xslargs = new XsltArgumentList();
				
				//Create a dummy resultsonly document (so as to maintain the posting template)
				XmlDocument xmlFQ = null;
                XmlDocument xmlResultsOnly = new XmlDocument();
                

				XmlSerializer serializer = null;
				try
				{
					// The new number goes into the caller's object before serializing, so the
					// generated requests carry it; lastInvoiceId puts the old value back if the
					// header fails.
					Invoice.InvoiceId = DocNumber;	// Replace the Invoice Id
					serializer = Utils.GetSerializer(typeof(GarbeVelServices.Invoice[]), "Invoices");
					StringBuilder builder = new StringBuilder();
					XmlTextWriter writer = new XmlTextWriter(new System.IO.StringWriter(builder));

					// Serializing a one-element array under the root Invoices gives the templates
					// the shape they read, and xmlResultsOnly serves as input to both phases.
					serializer.Serialize(writer, new GarbeVelServices.Invoice[]{Invoice});
					xmlResultsOnly.LoadXml(builder.ToString());
					writer.Close();
					builder = null;

					xslargs = new XsltArgumentList();
					xslargs.AddParam("mode", "", "PartsInvoice");
					xslargs.AddParam("Group", "", groupHeader.Group);
					xslargs.AddParam("ExecuteAction", "", "Add");
					xslargs.AddParam("Product", "", _cpBSNOB.Product);
					xslargs.AddParam("Server", "", _cpBSNOB.Server);
					xslargs.AddParam("Password", "", _cpBSNOB.Password);

					// Apply the post xslt without executing the request
					ex1.Clear();
					xslargs.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex1);

					XmlDocument xmlPostXslt = new XmlDocument();
					xmlPostXslt.Load(this.TransformXmlDoc(xmlResultsOnly, xslargs, xsldocInvoiceReturn));

					// The header Add request is built entirely by the template, including the
					// connection values passed as parameters, and is sent unchanged.
					if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlPostXslt)).ErrorOccurred)
					{
						throw new ApplicationException("Communication error during Execute.PartsInvoice. " + ob.ErrorMessage);
					}
					xmlProcessed.Load(this.TransformXmlDoc(ob.Response, argsError, xsldocError));
					// The header reply is kept for the final transform, where it becomes the first
					// child under root.
					xmlFQ = ob.Response;
				}
				catch(Exception e)
				{
					this.RecycleNumber(DocNumber, invoicetype);
					Invoice.InvoiceId = lastInvoiceId;	// Revert to old invoice id
					throw e;
				}

				// From here on the header exists, so failures mark the invoice with ErrorCode -2
				// and keep the drawn number instead of recycling it.
				try
				{
					XmlDocument xmlRequest = new XmlDocument();
					xmlRequest.AppendChild(xmlRequest.CreateElement("root"));
					xmlRequest.DocumentElement.AppendChild(xmlRequest.ImportNode(xmlFQ.DocumentElement, true));

					// Create requests for PartsInvoiceDetail and include posttemplates
					xslargs = new XsltArgumentList();
					// The same template in PartsInvoiceDetail mode yields a batch whose Execute
					// nodes are the individual line requests.
					xslargs.AddParam("mode", "", "PartsInvoiceDetail");
					xslargs.AddParam("Group", "", groupHeader.Group);
					xslargs.AddParam("ExecuteAction", "", "Add");
					xslargs.AddParam("Product", "", _cpBSNOB.Product);
					xslargs.AddParam("Server", "", _cpBSNOB.Server);
					xslargs.AddParam("Password", "", _cpBSNOB.Password);

					// Apply the post xslt without executing the request
					ex1.Clear();
					xslargs.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex1);
					XmlDocument xmlRequestBatch = new XmlDocument();	// Will hold batch of Execute statements
					xmlRequestBatch.Load(this.TransformXmlDoc(xmlResultsOnly, xslargs, xsldocInvoiceReturn));

					XmlDocument xmlRequestDetails = new XmlDocument();
					xmlRequestDetails.AppendChild(xmlRequestDetails.ImportNode(xmlRequestBatch.DocumentElement, true));
					XmlNodeList executeNodes = xmlRequestDetails.SelectNodes("//Execute");
					XmlElement sessionNode = (XmlElement)xmlRequestDetails.SelectSingleNode("//Session");

					// Each Execute node is detached, put back under Session alone for its own
					// send, and detached again afterwards, so every request holds exactly one
					// line. Without a Session or any Execute, no line is sent.
					if(executeNodes != null && sessionNode != null)
					{
						foreach(XmlNode node in executeNodes)
						{
							node.ParentNode.RemoveChild(node);
						}

						int lineNumber = 1;	// lineNumber starts at 1
						string origLineNumber = "";
						foreach(XmlNode node in executeNodes)
						{
							origLineNumber = "";
							XmlDocument xmlResponse;
							XmlElement partsInvoiceDetailNode = (XmlElement)node.SelectSingleNode("PartsInvoiceDetail");
							if(partsInvoiceDetailNode != null)
							{
								origLineNumber = partsInvoiceDetailNode.GetAttribute("LineNumber");
								partsInvoiceDetailNode.SetAttribute("LineNumber", "", lineNumber.ToString());
								sessionNode.AppendChild(node);	// Build PRIRORIO request

								if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequestDetails)).ErrorOccurred)
								{
									throw new ApplicationException("Communication error during Execute.PartsInvoiceDetail. " + ob.ErrorMessage);
								}

								xmlResponse = ob.Response;// Returned response
								try
								{
									// Check returned response. Exception is thrown if error.
									xmlProcessed.Load(this.TransformXmlDoc(xmlResponse, argsError, xsldocError));
									lineNumber++;	// Increment lineNumber
								}
								catch(Exception ex2)
								{
									// Connection failures and other failures are reshaped as in
									// updateInvoiceByValue, with the template's original
									// LineNumber taking the place of a SeqNum.
									if(ex2.InnerException != null &&
										ex2.InnerException is PRIRORIOConnectionException)
									{
										try
										{
											XmlElement n = (XmlElement)xmlRequestDetails.SelectSingleNode("//PartsInvoiceDetail");
											n.SetAttribute("LineNumber", "", origLineNumber);
											XmlElement reply = (XmlElement)xmlResponse.SelectSingleNode("//Reply[@type = 'Connection']");
											XmlNodeList children = reply.SelectNodes("ErrorCode | ErrorMessage");

											reply.SetAttribute("type", "", "Execute");
											XmlElement grandparent = (XmlElement)reply.AppendChild(xmlResponse.ImportNode(n, true));
											foreach(XmlNode child in children)
											{
												grandparent.AppendChild(child);
											}
										}
										catch
										{
										} 
									}
									else
									{
										// reassign line number in case of error in posting that caused PRIRORIO to skip a line number
										try
										{
											((XmlElement)xmlResponse.SelectSingleNode("//PartsInvoiceDetail")).SetAttribute("LineNumber", "", origLineNumber);
										}
										catch
										{
										}
									}
								}

								// Every line reply, failed or not, is added after the header reply
								// for the final transform.
								if(xmlResponse != null && xmlResponse.DocumentElement != null)
								{
									xmlRequest.DocumentElement.AppendChild(xmlRequest.ImportNode(xmlResponse.DocumentElement, true));
								}
								
								sessionNode.RemoveChild(node);	
							}
						}
					}

					// Run original request with response data to complete transform
					xslargs = new XsltArgumentList();
					// A fresh argument list without a mode parameter and a cleared extension let
					// the final transform run the template's default path.
					ex1.Clear();
					xslargs.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex1);
					// PartsInvoice.xslt reads the header and line replies, and the phase-one
					// serializer reads its output back.
					loc = (GarbeVelServices.Invoice[])serializer.Deserialize(TransformXmlDocToXmlReader(xmlRequest, xslargs, xsldocInvoice));
					
					// When the result is empty, the caller's invoice is kept with the new
					// InvoiceId and ErrorCode -1.
					if(loc == null || loc.Length < 1)
					{
						Invoice.ErrorCode = "-1";
						Invoice.ErrorMessage = "The invoice posted but there was an error converting the response.";
					}
					else
					{
						Invoice = loc[0];
					}
				}
				catch(Exception e)
				{
					Invoice.ErrorCode = "-2";
					Invoice.ErrorMessage = "The invoice partially posted but an error occurred. " + ((e.GetBaseException() == null) ? e.Message: e.GetBaseException().Message);
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}
		}
		#endregion

		#region Numbering

		/// <summary>
		/// Draws the next number for a document type (I, Q, S and R are used in this class) through
		/// a PartDocNumber Next Execute. It runs ErrorCheck.xslt over the reply for its exceptions
		/// and then reads the number. It uses groupHeader.Group without checking it, relying on its
		/// callers to have done so.
		/// </summary>
		private string GetNextNumber(string InvoiceType)
		{
			SyncRequest ob;
			ListDictionary parameters = new ListDictionary();
			parameters.Add("Action", "Next");
			parameters.Add("GroupName", groupHeader.Group);
			parameters.Add("DocumentType", InvoiceType);
			XmlDocument xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartDocNumber", parameters, null, _cpBSNOB);
			if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
			{
				throw new ApplicationException("Communication error during Execute.PartDocNumber. " + ob.ErrorMessage);
			}

			XslCompiledTransform xsldocError		= new XslCompiledTransform();
			xsldocError.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.ErrorCheck.xslt")));
			XsltArgumentList		argsError		= new XsltArgumentList();
			PRIRORIOExtension ex = new PRIRORIOExtension();
			argsError.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
			XmlDocument xmlProcessed = new XmlDocument();

			xmlProcessed.Load(this.TransformXmlDoc(ob.Response, argsError, xsldocError));

			// The number is the DocumentNumber attribute of the first PartDocNumber element inside
			// an Execute reply.
			string num = (string)ob.Response.CreateNavigator().Evaluate("string(//Reply[@type = 'Execute']/PartDocNumber/@DocumentNumber)");
			if(num == null)
			{
				throw new ApplicationException("Failed to create new document number.");
			}
			return num;
		}
		/// <summary>
		/// Hands a drawn number back with a PartDocNumber Recycle Execute after a failed create.
		/// Every exception, including one raised by the check transform, becomes a false result.
		/// The create methods here ignore that result, so a failed recycle goes unreported.
		/// </summary>
		private bool RecycleNumber(string DocNumber, string InvoiceType)
		{
			bool ret = false;

			try
			{
				SyncRequest ob;
				ListDictionary parameters = new ListDictionary();
				parameters.Add("Action", "Recycle");
				parameters.Add("GroupName", groupHeader.Group);
				parameters.Add("DocumentType", InvoiceType);
				parameters.Add("DocumentNumber", DocNumber);
				XmlDocument xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartDocNumber", parameters, null, _cpBSNOB);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartDocNumber. " + ob.ErrorMessage);
				}

				XslCompiledTransform xsldocError					= new XslCompiledTransform();
				xsldocError.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.ErrorCheck.xslt")));
				XsltArgumentList		argsError					= new XsltArgumentList();
				PRIRORIOExtension ex = new PRIRORIOExtension();
				argsError.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
				XmlDocument xmlProcessed = new XmlDocument();

				xmlProcessed.Load(this.TransformXmlDoc(ob.Response, argsError, xsldocError));
				ret = true;
			}
			catch(Exception)
			{
				ret = false;
			}

			return ret;
		}

		#endregion
		#region IPartServiceSoap members
		/// <remarks>Customer pricing for a part is based on the groupHeader.PriceContext, and optional parameters
		/// for customer id, customer type and include tax for PRIRORIO.</remarks>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.CustomerPrice[] getCustomerPriceByKey(GarbeVelServices.PartKey[] Keys, string CustomerId, GarbeVelServices.CustomerTypeEnum CustomerType, bool IncludeTax, string TaxCode, string PriceContext)
		{
			// Sends one batch with a PartsPricing Execute per non-null key. In the same order it
			// builds a Keys element listing each key's PartNum, PartMfg and chosen Source, and
			// PartsPricing.xslt receives Keys and the reply under one root. Null or empty Keys
			// returns null before the group is checked.
			GarbeVelServices.CustomerPrice[] ret = null;
			
			if(Keys == null || Keys.Length < 1)
			{
				return null;
			}
			else if
				(this.groupHeader == null || 
				this.groupHeader.Group == null || 
				this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			if(CustomerId == null) CustomerId = "";
			// A null header Source becomes empty in the InOut header, and so also in the header
			// sent back.
			if(groupHeader.Source == null) groupHeader.Source = "";

			try
			{
				XmlDocument keyDoc = new XmlDocument();
				XmlElement keyRoot = keyDoc.CreateElement("Keys");
				
				XmlDocument xmlRequest = PRIRORIORequestBuilder.GetRequestShell();
				XmlElement eventNode = PRIRORIORequestBuilder.AppendSession(xmlRequest.DocumentElement, _cpBSNOB);
				ListDictionary parameters = new ListDictionary();
				parameters.Add("GroupName", groupHeader.Group);

				parameters.Add("CustomerNumber", CustomerId);
				parameters.Add("SaleType", ((PriceContext == null) ? "" : PriceContext));
				parameters.Add("PartNumber", "");
				parameters.Add("Source", "");

				foreach(GarbeVelServices.PartKey partkey in Keys)
				{
					// The key's own Source wins when non-empty, otherwise the header's is used: a
					// key Source of "" with header Source W1 sends W1.
					string source = (HasLength(partkey.Source)) ? partkey.Source : this.groupHeader.Source;
					if((object)partkey != null)
					{
						XmlElement key = (XmlElement)keyRoot.AppendChild(keyDoc.CreateElement("PartKey"));
						key.SetAttribute("PartNum", "", partkey.PartNum);
						key.SetAttribute("PartMfg", "", partkey.PartMfg);
						key.SetAttribute("Source", "", source);
						parameters["PartNumber"] = partkey.PartNum;
						parameters["Source"] = source;
						PRIRORIORequestBuilder.AppendExecute(eventNode, "PartsPricing", parameters, null);
					}
				}

				SyncRequest ob;
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartsPricing. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;

					XslCompiledTransform		xsldocResults2Prices = new XslCompiledTransform();
					XsltArgumentList			argsResults2Prices = new XsltArgumentList();

					// The Keys element was built before this document had a root. It is attached
					// now, ahead of the imported reply.
					keyDoc.AppendChild(keyDoc.CreateElement("root"));
					keyDoc.DocumentElement.AppendChild(keyRoot);
					keyDoc.DocumentElement.AppendChild(keyDoc.ImportNode(xmlResponse.DocumentElement, true));
					xsldocResults2Prices.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.PartsPricing.xslt")));

					argsResults2Prices.AddParam("CustomerId", "", CustomerId);
					// SaleType and TaxCode reach the template only when they are given.
					if(PriceContext != null) argsResults2Prices.AddParam("SaleType", "", PriceContext);
					if(TaxCode != null) argsResults2Prices.AddParam("TaxCode", "", TaxCode);
					PRIRORIOExtension ex = new PRIRORIOExtension();
					argsResults2Prices.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
					ret = (GarbeVelServices.CustomerPrice[])Utils.GetSerializer(typeof(GarbeVelServices.CustomerPrice[]), "CustomerPrices").Deserialize(this.TransformXmlDocToXmlReader(keyDoc, argsResults2Prices, xsldocResults2Prices));
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

            return ret;
		}

		#region Part
		/// <summary>Retrieve part detail for the specified parts.</summary>
		/// <returns>Array of Parts matching the keys.</returns>
		/// <remarks>
		/// Retrieval includes prices and replacements.
		/// </remarks>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.Part[] getPartByKey(GarbeVelServices.PartKey[] Keys, string CustomerId, GarbeVelServices.CustomerTypeEnum CustomerType, bool IncludeTax, string TaxCode, string PriceContext)	// Part Number Inquiry
		{
			// Uses at most two round trips. The first is one batch with PartNumber and PartMaster
			// READ Executes for each non-null key. PartNumberStep2.xslt turns that reply into a
			// pricing and replacement request, which is sent unless the step signals otherwise.
			// PartNumberFinal.xslt then reads the request, the reply and the pricing pair under
			// one root. Null or empty Keys returns null before the group is checked.
			GarbeVelServices.Part[] ret = null;
			if(Keys == null || Keys.Length < 1)
			{
				return null;
			}
			else if
				(
				this.groupHeader == null || 
				this.groupHeader.Group == null || 
				this.groupHeader.Group == ""
				)
			{
				throw new ArgumentException("Group is required.", "Group");
			}

			try
			{
				XmlDocument xmlRequest = PRIRORIORequestBuilder.GetRequestShell();
				XmlElement eventNode = PRIRORIORequestBuilder.AppendSession(xmlRequest.DocumentElement, _cpBSNOB);
				ListDictionary parameters = new ListDictionary();
				parameters.Add("Action", "READ");
				parameters.Add("GroupName", groupHeader.Group);
				parameters.Add("PartNumber", "");
				// MfgCode comes from the header's PartMaster, empty when null, and is the same for
				// every key.
				parameters.Add("MfgCode", ((groupHeader.PartMaster == null) ? "" : groupHeader.PartMaster));

				foreach(GarbeVelServices.PartKey partkey in Keys)
				{
					if((object)partkey != null)
					{
						parameters["PartNumber"] = partkey.PartNum;
						PRIRORIORequestBuilder.AppendExecute(eventNode, "PartNumber", parameters, null);
						PRIRORIORequestBuilder.AppendExecute(eventNode, "PartMaster", parameters, null);
					}
				}

				SyncRequest ob;
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartNumber. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;

					#region Set up xsl
					XmlDocument xmlPricingRequest = new XmlDocument();
					XslCompiledTransform		xsldoc	= new XslCompiledTransform();
					xsldoc.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.PartNumberStep2.xslt")));
		
					XsltArgumentList		args	= new XsltArgumentList();
					args.AddParam("Product", "", _cpBSNOB.Product);
					args.AddParam("Server", "", _cpBSNOB.Server);
					args.AddParam("Password", "", _cpBSNOB.Password);
					// CustomerId and SaleType are added only when given, so getStdPricesByKey
					// leaves those XSLT parameters at the templates' defaults. PartMaster is
					// always passed, empty when null.
					if(CustomerId != null) args.AddParam("CustomerId", "", CustomerId);
					if(PriceContext != null) args.AddParam("SaleType", "", PriceContext);
					
					args.AddParam("PartMaster", "", ((groupHeader.PartMaster == null) ? "" : groupHeader.PartMaster));
					if(groupHeader.Source != null) args.AddParam("Source", "", groupHeader.Source);	// Used for overriding qty in Pricing.xslt
					PRIRORIOExtension ex = new PRIRORIOExtension();
					args.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);

					bool bToFinal = false;
					try
					{
						xmlPricingRequest.Load(this.TransformXmlDocToXmlReader(xmlResponse, args, xsldoc));	// Create pricing document with replacement data
					}
					catch(Exception e)
					{
						if(e.GetBaseException() != null)
						{
							// An exception whose innermost message is exactly ENDREQUEST means no
							// pricing request is sent, and the part data alone goes to the final
							// transform. Any other exception is rethrown and then rewrapped by the
							// outer catch.
							if(e.GetBaseException().Message == "ENDREQUEST")
							{
								// Skip the pricing request and return the original information...
								bToFinal = true;
							}
							else
							{
								throw e;
							}
						}
						else
						{
							throw e;
						}
					}
					
					XmlDocument xmlPricingResponse = null;
					if(!bToFinal)
					{
						if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlPricingRequest)).ErrorOccurred)
						{
							throw new ApplicationException("Communication error during Pricing or ReplacementPart lookup. " + ob.ErrorMessage);
						}
						else
						{
							xmlPricingResponse = ob.Response;
						}
					}
					#endregion

					// Step 2: combine pricing request and response
					XmlDocument xmlResults = new XmlDocument();
					xmlResults.AppendChild(xmlResults.CreateElement("root"));
					xmlResults.DocumentElement.AppendChild(xmlResults.ImportNode(xmlRequest.DocumentElement, true));
					xmlResults.DocumentElement.AppendChild(xmlResults.ImportNode(xmlResponse.DocumentElement, true));
					// The pricing pair is added only when both documents exist. After ENDREQUEST
					// the pricing request has no root element, so the final input holds only the
					// request and the reply.
					if(xmlPricingRequest.DocumentElement != null && xmlPricingResponse != null && xmlPricingResponse.DocumentElement != null)
					{
						xmlResults.DocumentElement.AppendChild(xmlResults.ImportNode(xmlPricingRequest.DocumentElement, true));
						xmlResults.DocumentElement.AppendChild(xmlResults.ImportNode(xmlPricingResponse.DocumentElement, true));
					}

					// The same argument list serves the final template, with the extension cleared
					// of step-two state.
					xsldoc.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.PartNumberFinal.xslt")));
					ex.Clear();
					XmlSerializer serializer = Utils.GetSerializer(typeof(GarbeVelServices.Part[]), "Parts");
					XmlReader r = TransformXmlDocToXmlReader(xmlResults, args, xsldoc);
					ret = (GarbeVelServices.Part[])serializer.Deserialize(r);

					// Each part's MfgAddlPrice is rebuilt from its customer price as new objects
					// holding a name and a price. A part without customer prices ends up with
					// null.
					foreach(GarbeVelServices.Part p in ret)
					{
						p.MfgAddlPrice = null;
						if((object)p.PartCustomerPrice != null && p.PartCustomerPrice.MfgAddlPrice != null)
						{
							p.MfgAddlPrice = new GarbeVelServices.MfgAddlPrice[p.PartCustomerPrice.MfgAddlPrice.Length];
							for(int i = 0; i < p.PartCustomerPrice.MfgAddlPrice.Length; i++)
							{
								p.MfgAddlPrice[i] = new GarbeVelServices.MfgAddlPrice();
								p.MfgAddlPrice[i].Name = p.PartCustomerPrice.MfgAddlPrice[i].Name;
								p.MfgAddlPrice[i].Price = p.PartCustomerPrice.MfgAddlPrice[i].Price;
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

            return ret;
		}

		/// <summary>
		/// Checks that a string is neither null nor empty.
		/// </summary>
		private bool HasLength(string s)
		{
			return s != null && s.Length > 0;
		}

		/// <summary>
		/// Returns the first element matched by the path whose attribute equals the given value.
		/// </summary>
		private static XmlElement SelectElementByAttribute(XmlNode context, string xpath, string attribute, string value)
		{
			// A null value is compared as an empty string, and an element without the attribute
			// never matches, even when the wanted value is empty. The first match in document
			// order wins.
			string expected = (value == null) ? "" : value;
			foreach(XmlNode node in context.SelectNodes(xpath))
			{
				XmlElement element = node as XmlElement;
				if(element != null && element.HasAttribute(attribute) && element.GetAttribute(attribute) == expected)
				{
					return element;
				}
			}
			return null;
		}

		/// <summary>
		/// Defensive version of String.Substring.
		/// </summary>
		private string Substring2(string s, int start, int maxlength)
		{
			// Lengths past the end are clipped: ("ABCDE", 0, 3) gives "ABC" and ("AB", 0, 3) gives
			// "AB", and null comes back as null. A start beyond the string still throws; every
			// call here passes 0.
			if(s == null) return null;
			if(start + maxlength > s.Length)
			{
				// String not long enough to get the maxlength needed
				// return everything from startpoint...
				return s.Substring(start);
			}
			// return maxlength from startpoint
			return s.Substring(start, maxlength);
		}
		/// <summary>
		/// A null customer and price context keep the CustomerId and SaleType parameters off the
		/// argument list that getPartByKey gives its templates.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.Part[] getStdPricesByKey(GarbeVelServices.PartKey[] Keys)
		{
			// Standard prices are the part read without a customer.
			return this.getPartByKey(Keys, null, GarbeVelServices.CustomerTypeEnum.Unknown, false, null, null);
		}

		/// <summary>
		/// Adds a part to PRIRORIO.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public void addParts(ref GarbeVelServices.Part[] Parts)
		{
			// Null or empty Parts returns without checking the group. All parts go into one
			// request with one PartNumber ADD Execute each. PartNumber2.xslt turns the reply into
			// the array that replaces Parts, so the caller gets back what the server reported
			// rather than what was sent.
			if(Parts == null || Parts.Length < 1)
			{
				return;	// silent ignore of blank message
			}
			else if
				(
				this.groupHeader == null || 
				this.groupHeader.Group == null || 
				this.groupHeader.Group == ""
				)
			{
				throw new ArgumentException("Group is required.", "Group");
			}

			try
			{
				SyncRequest ob;
				XmlDocument xmlRequest = PRIRORIORequestBuilder.GetRequestShell();
				XmlElement eventNode = PRIRORIORequestBuilder.AppendSession(xmlRequest.DocumentElement, _cpBSNOB);
				
				foreach(GarbeVelServices.Part part in Parts)
				{
					// A fresh dictionary per part keeps the optional fields of one part out of the
					// next. Text fields are cut to fixed widths by Substring2, so a 75-character
					// Description sends its first 60. Numeric fields are sent only when above
					// zero, so zero and negative values are left out.
					ListDictionary parameters = new ListDictionary();
					parameters.Add("Action", "ADD");
					parameters.Add("GroupName", groupHeader.Group);
					parameters.Add("PartNumber", part.PartNum);
					if(HasLength(part.PartMfg)) parameters.Add("MfgCode", Substring2(part.PartMfg, 0,2));
					if(HasLength(part.MfgClass)) parameters.Add("Classification", Substring2(part.MfgClass,0,10));
					if(HasLength(part.Description)) parameters.Add("Description", Substring2(part.Description,0,60));
					if(HasLength(part.InterchangeCode)) parameters.Add("Manufacturer1", Substring2(part.InterchangeCode,0,12));
					if(HasLength(part.Source)) parameters.Add("Source", Substring2(part.Source,0,4));
					if(part.Cost > 0) parameters.Add("Cost", part.Cost.ToString());
					if(part.List > 0) parameters.Add("List", part.List.ToString());
					if(part.Trade > 0) parameters.Add("Trade", part.Trade.ToString());
					if(part.Comp > 0) parameters.Add("Comp", part.Comp.ToString());
					if(part.Exchange > 0) parameters.Add("Exchange", part.Exchange.ToString());
					if(HasLength(part.MfgAddlInfo)) parameters.Add("Manufacturer2", Substring2(part.MfgAddlInfo,0,12));
					// Only the first replacement counts, and only with a non-empty number. A type
					// outside the four listed sends NewPartNumber without a SupersedeCode.
					if(part.ReplacementPart != null && part.ReplacementPart.Length > 0 && HasLength(part.ReplacementPart[0].ReplacementPartNum))
					{
						parameters.Add("NewPartNumber", Substring2(part.ReplacementPart[0].ReplacementPartNum,0,30));
						switch(part.ReplacementPart[0].ReplacementType)
						{
							case GarbeVelServices.ReplacementTypeEnum.ReplacedBy:
								parameters.Add("SupersedeCode", "RB");
								break;
							case GarbeVelServices.ReplacementTypeEnum.Was:
								parameters.Add("SupersedeCode", "WAS");
								break;
							case GarbeVelServices.ReplacementTypeEnum.Delay:
								parameters.Add("SupersedeCode", "DELAY");
								break;
							case GarbeVelServices.ReplacementTypeEnum.Delete:
								parameters.Add("SupersedeCode", "DEL");
								break;
							default:
								break;
						}
					}
					if(part.MfgAddlPrice != null)
					{
						foreach(GarbeVelServices.MfgAddlPrice p in part.MfgAddlPrice)
						{
							// Prices named Price6 to Price10 become UnitPrice6 to UnitPrice10 when
							// above zero; other names are skipped. Two positive entries with the
							// same name make ListDictionary.Add throw on the duplicate key, which
							// fails the whole call.
							switch(p.Name)
							{
								case "Price6":
									if(p.Price > 0) parameters.Add("UnitPrice6", p.Price.ToString());
									break;
								case "Price7":
									if(p.Price > 0) parameters.Add("UnitPrice7", p.Price.ToString());
									break;
								case "Price8":
									if(p.Price > 0) parameters.Add("UnitPrice8", p.Price.ToString());
									break;
								case "Price9":
									if(p.Price > 0) parameters.Add("UnitPrice9", p.Price.ToString());
									break;
								case "Price10":
									if(p.Price > 0) parameters.Add("UnitPrice10", p.Price.ToString());
									break;
								default:
									// Ignore unknown values
									break;
							}
						}
					}
					if(HasLength(part.BinSummary)) parameters.Add("BinLocations", Substring2(part.BinSummary,0,15));
					if(part.OnHand > 0) parameters.Add("OnHandQty", part.OnHand.ToString());
					if(HasLength(part.SpecialStatus)) parameters.Add("SpecialStatus", Substring2(part.SpecialStatus,0,3));
					if(HasLength(part.Comments)) parameters.Add("Comment", Substring2(part.Comments,0,80));
					if(part.PreSold > 0) parameters.Add("PreSoldQuantity", part.PreSold.ToString());
					if(part.Requested > 0) parameters.Add("RequestedQuantity",part.Requested.ToString());
					
					// The Execute is appended with whatever subset of parameters this part
					// supplied; missing fields are simply absent from the request.
					PRIRORIORequestBuilder.AppendExecute(eventNode, "PartNumber", parameters, null);
				}

				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartNumber. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;

					XsltArgumentList		args			= new XsltArgumentList();
					PRIRORIOExtension ex = new PRIRORIOExtension();
					args.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
					XslCompiledTransform xsldoc = new XslCompiledTransform();
					xsldoc.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.PartNumber2.xslt")));

					XmlSerializer serializer = Utils.GetSerializer(typeof(GarbeVelServices.Part[]), "Parts");
					XmlReader r = TransformXmlDocToXmlReader(xmlResponse, args, xsldoc);
					Parts = (GarbeVelServices.Part[])serializer.Deserialize(r);
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}
		}

		/// <summary>
		/// Locates up to 10 parts with one PartsLocator GetSet whose selection packs the locator
		/// list, part numbers, quantities and manufacturer code into one pipe-separated string. The
		/// send runs under a FileLock against the part-locate endpoint with PARTLOCATE_TIMEOUT. The
		/// serialized keys are appended to the reply, so PartsLocator.xslt receives the searched
		/// parts along with LocListIn, MfgCodeIn and GroupIn.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.PartLocation[] getPartLocationByKey(GarbeVelServices.PartLocateKey[] Keys)
		{
			GarbeVelServices.PartLocation[] ret = null;
			if(this.groupHeader == null || 
				this.groupHeader.Group == null || 
				this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			else
			{
				// A null LocList throws and an empty one means L; that default is written back
				// into the InOut header.
				if(this.groupHeader.LocList == null)
				{
					throw new ArgumentException("Locator list is required.", "LocList");
				}
				else
				{
					if(this.groupHeader.LocList == "")
					{
						this.groupHeader.LocList = "L";
					}
				}
				
				// The comparison is case-sensitive, so a lower-case l counts as non-local and
				// needs a MfgCode.
				if(this.groupHeader.LocList != "L")
				{
					if((this.groupHeader.MfgCode == null ||
						this.groupHeader.MfgCode == ""))
					{
						throw new ArgumentException("MfgCode is required for non-local locator lists.", "MfgCode");
					}
				}
				if(this.groupHeader.MfgCode == null)
				{
					this.groupHeader.MfgCode = "";
				}
				if(Keys == null ||
					Keys.Length == 0)
				{
					throw new ArgumentException("Input is null or empty.", "Keys");
				}
				if(Keys.Length > 10)
				{
					throw new ArgumentException("Cannot locate more than 10 parts per request.", "Keys");
				}
			}
			try
			{
				XmlDocument xmlReqDoc = new XmlDocument();
				XmlSerializer sz = Utils.GetSerializer(typeof(GarbeVelServices.PartLocateKey[]), "Keys");
				System.Text.StringBuilder strbld = new System.Text.StringBuilder();
				System.IO.StringWriter strwrt = new System.IO.StringWriter(strbld);

				// Keys are serialized with the root name Keys into their own document, to be
				// appended to the reply later.
				sz.Serialize(strwrt, Keys);
				xmlReqDoc.LoadXml(strbld.ToString());

				System.Text.StringBuilder selectionBuilder = new System.Text.StringBuilder();
				// With LocList L, keys A1 with quantity 2 and B7 with quantity 1, and an empty
				// MfgCode, the selection is "L|A1,B7|2,1|". TrimEnd drops the trailing comma that
				// the "{0}," format leaves in each builder.
				selectionBuilder.AppendFormat("{0}|", this.groupHeader.LocList);
				System.Text.StringBuilder partBuilder = new System.Text.StringBuilder();
				System.Text.StringBuilder qtyBuilder = new System.Text.StringBuilder();
				string fmt = "{0},";
				foreach(GarbeVelServices.PartLocateKey key in Keys)
				{
					// Part numbers go in verbatim, so one that contains a comma or pipe changes
					// how the fields split.
					partBuilder.AppendFormat(fmt, key.PartNum);
					qtyBuilder.AppendFormat(fmt, key.Qty.ToString());
				}
				selectionBuilder.AppendFormat("{0}|", partBuilder.ToString().TrimEnd(','));	// part numbers
				selectionBuilder.AppendFormat("{0}|{1}", qtyBuilder.ToString().TrimEnd(','), this.groupHeader.MfgCode); // qty, mfg code (empty for a combined list)
				XmlDocument xmlGetReq = PRIRORIORequestBuilder.CreateGetSet("PartsLocator", this.groupHeader.Group, selectionBuilder.ToString(), PARTLOCATE_TIMEOUT, _cpBSNOB);

				SyncRequest ob;
				XmlDocument xmlGetResp;
				// If Lock(0) returns false, the call fails at once. The using block disposes the
				// lock when it ends, including on exceptions, and only the send runs inside it.
				using(FileLock l = new FileLock()) {
					if(!l.Lock(0)) {
						throw new ApplicationException("Cannot acquire lock to PartLocator resource");
					}
					if((ob = PRIRORIORequestManager.SendRequest(this, _partlocate_endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlGetReq)).ErrorOccurred)
					{
						throw new ApplicationException("Communication error during GetSet.PartsLocator. " + ob.ErrorMessage);
					}
					xmlGetResp = ob.Response;
					ob = null;
				}
				XslCompiledTransform xsldoc = new XslCompiledTransform();
				xsldoc.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.PartsLocator.xslt")));
				// ImportNode is needed because the keys live in another XmlDocument; they become
				// the last child of the reply's root.
				xmlGetResp.DocumentElement.AppendChild(xmlGetResp.ImportNode(xmlReqDoc.DocumentElement, true)); // append the searched for parts to the response document
				
				XsltArgumentList		args			= new XsltArgumentList();
				args.AddParam("LocListIn", "", this.groupHeader.LocList);
				args.AddParam("MfgCodeIn", "", this.groupHeader.MfgCode);
				args.AddParam("GroupIn", "", this.groupHeader.Group);
				PRIRORIOExtension ex = new PRIRORIOExtension();
				args.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
				ret = (GarbeVelServices.PartLocation[])Utils.GetSerializer(typeof(GarbeVelServices.PartLocation[]), "PartLocations").Deserialize(TransformXmlDocToXmlReader(xmlGetResp, args, xsldoc));
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

			return ret;
		}
		#endregion

		#endregion
		#region IROServiceSoap
		/// <summary>
		/// Applies each ROPartDetail action on its own. Delete is refused on the line, add sends a
		/// RepairOrderParts ADD, and update with modified fields reads the part line, edits the
		/// element read and sends it back. Line results are written into each ROPartDetail's
		/// ErrorCode and ErrorMessage in place. The RO is not replaced, and only an unexpected
		/// exception ends the loop.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public void updateROByValue(ref GarbeVelServices.RO RO)
		{
			if(this.groupHeader.Group == null || this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			else if
				((object)RO == null ||
				!HasLength(RO.ROId))
			{
				throw new ArgumentException("RO number cannot be null or empty.", "RO");
			}
			string ROId = RO.ROId;
			// Without part lines there is nothing to send, and the call returns after validation.
			if
				(RO.ROPartDetail == null ||
				RO.ROPartDetail.Length < 1)
			{
				return;	// Skip this step.
			}

			SyncRequest ob;
			ListDictionary parameters = new ListDictionary();
			XmlDocument xmlRequest;
			XmlDocument xmlResponse;
			XslCompiledTransform xsl = new XslCompiledTransform();
			xsl.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.ErrorCheck.xslt")));
			PRIRORIOExtension	errors	= new PRIRORIOExtension();
			XsltArgumentList args = new XsltArgumentList();
			// With ErrorAction AddError, the check results are read from errors.HasErrors and
			// errors.Errors after each transform. Clear runs before every transform, so each
			// result reflects a single reply.
			args.AddParam("ErrorAction", "", "AddError");
			args.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", errors);
			XmlDocument xmlProcessed = new XmlDocument();

			try
			{
				foreach(GarbeVelServices.ROPartDetail rp in RO.ROPartDetail)
				{
					// Lines without UpdateActionSpecified, and updates with no ModifiedFields, are
					// skipped without touching their error fields.
					if(rp.UpdateActionSpecified && rp.UpdateAction == UpdateActionTypeEnum.delete)
					{
						rp.ErrorCode = "-2";
						rp.ErrorMessage = "Delete action is not supported by PRIRORIO.";
					}
					else if(rp.UpdateActionSpecified && rp.UpdateAction == UpdateActionTypeEnum.add)
					{
						parameters.Clear();
						parameters.Add("Action", "ADD");
						// The group is cut to 25 characters and the RO number to 10; the other
						// texts get their own widths below.
						parameters.Add("GroupName", Substring2(this.groupHeader.Group, 0, 25));
						parameters.Add("OrderNumber", Substring2(ROId, 0, 10));

						if(HasLength(rp.LaborLineNum))
						{
							// LaborLineNum splits on '-'. "A-3" gives LineCode A and LineSeq 3,
							// "A" gives LineCode only, and "A-3-9" ignores everything after the
							// second dash.
							string[] line_Seq_ = rp.LaborLineNum.Split('-');
							if(line_Seq_.Length > 0) parameters.Add("LineCode", line_Seq_[0]);
							if(line_Seq_.Length > 1) parameters.Add("LineSeq", line_Seq_[1]);
						}
						parameters.Add("PartNumber", Substring2(rp.PartNum, 0, 30));
						parameters.Add("OrderQty", rp.QtyOrdered.ToString());
						if(rp.OverrideCost && rp.CostSpecified) parameters.Add("Cost", rp.Cost.ToString());
						if(rp.OverrideCustomerPrice && rp.SalePriceSpecified) parameters.Add("SalePrice", rp.SalePrice.ToString());
						if(rp.OverrideComp && rp.CompSpecified) parameters.Add("CompPrice", rp.Comp.ToString());
						if(rp.OverrideList && rp.ListSpecified) parameters.Add("ListPrice", rp.List.ToString());
						if(HasLength(rp.Description)) parameters.Add("PartDesc", Substring2(rp.Description, 0, 30));
						if(HasLength(rp.EmployeeId)) parameters.Add("EmployeeNumber", Substring2(rp.EmployeeId, 0, 10));
						if(rp.ServiceChargeSpecified) parameters.Add("ServiceCharge", rp.ServiceCharge.ToString());
						if(HasLength(rp.SalesmanId)) parameters.Add("Salesman", Substring2(rp.SalesmanId, 0, 10));
						if(HasLength(rp.LineStatus)) parameters.Add("LineStatusDesc", Substring2(rp.LineStatus, 0, 25));
						if(HasLength(rp.Comments)) parameters.Add("Comment", Substring2(rp.Comments, 0, 80));

						// The label print queue comes from the header and is sent only when it is
						// non-empty.
						if(HasLength(this.groupHeader.LabelPrintQueue)) parameters.Add("LabelPrintQueue", this.groupHeader.LabelPrintQueue);
						xmlRequest = PRIRORIORequestBuilder.CreateExecute("RepairOrderParts", parameters, null, _cpBSNOB);
						if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
						{
							rp.ErrorCode = "-1";
							rp.ErrorMessage = "Communication error during RepairOrderParts add. " + ob.ErrorMessage;
						}
						else
						{
							xmlResponse = ob.Response;
							errors.Clear();
							xmlProcessed.Load(this.TransformXmlDoc(xmlResponse, args, xsl));
							if(errors.HasErrors)
							{
								string errmsg = errors.Errors[0];
								// The code is the text between the first bracket pair: "[E12] Bad
								// part" splits into "", "E12" and " Bad part", so ErrorCode
								// becomes E12. The limit of 3 keeps later brackets inside the
								// message. With no bracket pair, ErrorCode keeps its previous
								// value. The whole text becomes ErrorMessage.
								string[] strsplit = errmsg.Split(new char[]{'[', ']'}, 3);
								if(strsplit.Length > 2) rp.ErrorCode = strsplit[1];	// Error messages may have "[" and "]" in them
								rp.ErrorMessage = errmsg;
							}
						}
					}
					else if(rp.UpdateActionSpecified && rp.UpdateAction == UpdateActionTypeEnum.update && HasLength(rp.ModifiedFields))
					{
						// An update clears old results first. The add path keeps any
						// caller-supplied error fields unless an error replaces them.
						rp.ErrorCode = null;
						rp.ErrorMessage = null;

						HybridDictionary	modified = new HybridDictionary();
						foreach(string field in rp.ModifiedFields.Split(' '))
						{
							// Keys, result fields, filled and sold quantities, the override flags,
							// PartMfg and Source are not counted as changes. A name listed twice
							// still makes Add throw.
							switch(field)
							{
								case "PartLineNum":
								case "UpdateAction":
								case "ModifiedFields":
								case "QtyFilled":
								case "QtySold":
								case "CustomProperty":
								case "ErrorNum":
								case "ErrorCode":
								case "ErrorMessage":
								case "TransactionId":
								case "ExtendedSale":
								case "OverrideComp":
								case "OverrideCost":
								case "OverrideList":
								case "OverrideCustomerPrice":
								case "PartMfg":
								case "Source":
									break;
								default:
									modified.Add(field, null);
									break;
							}
						}
						// With an override off, its price is dropped, so only overridden prices
						// can change here; the flags themselves were never added.
						if(!rp.OverrideComp)
						{
							try
							{
								modified.Remove("Comp");
							}
							catch
							{
							}
						}
						if(!rp.OverrideCost)
						{
							try
							{
								modified.Remove("Cost");
							}
							catch
							{
							}
						}
						if(!rp.OverrideList)
						{
							try
							{
								modified.Remove("List");
							}
							catch
							{
							}
						}
						if(!rp.OverrideCustomerPrice)
						{
							try
							{
								modified.Remove("SalePrice");
							}
							catch
							{
							}
						}
						
						if(modified.Count >= 1)
						{
							
							// First Read to get a copy of the part
							parameters.Clear();
							// The line is read by PartSeq, taken from PartLineNum, with the fixed
							// LineCode value X that printPartLabel also uses. The reply element
							// then becomes the update request.
							parameters.Add("Action", "READ");
							parameters.Add("GroupName", Substring2(this.groupHeader.Group, 0, 25));
							parameters.Add("OrderNumber", Substring2(ROId, 0, 10));
							parameters.Add("PartSeq", rp.PartLineNum);
							parameters.Add("LineCode", "X");
							xmlRequest = PRIRORIORequestBuilder.CreateExecute("RepairOrderParts", parameters, null, _cpBSNOB);
							if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
							{
								rp.ErrorCode = "-1";
								rp.ErrorMessage = "Communication error during RepairOrderParts read. " + ob.ErrorMessage;
							}
							else
							{
								xmlResponse = ob.Response;
								errors.Clear();
								xmlProcessed.Load(this.TransformXmlDoc(xmlResponse, args, xsl));
								if(errors.HasErrors)
								{
									string errmsg = errors.Errors[0];
									string[] strsplit = errmsg.Split(new char[]{'[', ']'}, 3);
									if(strsplit.Length > 2) rp.ErrorCode = strsplit[1];	// Error messages may have "[" and "]" in them
									rp.ErrorMessage = errmsg;
								}
								else
								{
									// The first RepairOrderParts element of the reply is edited in
									// place, stripped of its error children and resent with Action
									// UPDATE. A reply without that element throws, which ends the
									// loop for all remaining lines.
									XmlElement PartDetail = (XmlElement)xmlResponse.SelectSingleNode("//RepairOrderParts");
									XmlNodeList children = PartDetail.SelectNodes("ErrorMessage | ErrorCode");
									if(children != null)
									{
										foreach(XmlNode child in children)
										{
											PartDetail.RemoveChild(child);
										}
									}
									PartDetail.SetAttribute("Action", "", "UPDATE");
									if(HasLength(this.groupHeader.LabelPrintQueue)) PartDetail.SetAttribute("LabelPrintQueue", "", this.groupHeader.LabelPrintQueue);
									if(modified.Contains("LaborLineNum") && HasLength(rp.LaborLineNum))
									{
										string[] line_Seq_ = rp.LaborLineNum.Split('-');
										if(line_Seq_.Length > 0) PartDetail.SetAttribute("LineCode", "", line_Seq_[0]);
										if(line_Seq_.Length > 1) PartDetail.SetAttribute("LineSeq", "", line_Seq_[1]);
									}
									// Each listed field is rewritten from the line and cut to its
									// width; an empty or missing text clears the attribute.
									if(modified.Contains("Comments")) PartDetail.SetAttribute("Comment", "", HasLength(rp.Comments) ? Substring2(rp.Comments, 0, 80) : "");
									if(modified.Contains("Comp")) PartDetail.SetAttribute("CompPrice", "", rp.OverrideComp ? rp.Comp.ToString() : "");
									if(modified.Contains("Cost")) PartDetail.SetAttribute("Cost", "", rp.OverrideCost ? rp.Cost.ToString() : "");
									if(modified.Contains("Description")) PartDetail.SetAttribute("PartDesc", "", HasLength(rp.Description) ? Substring2(rp.Description, 0, 30) : "");
									if(modified.Contains("EmployeeId")) PartDetail.SetAttribute("EmployeeNumber", "", HasLength(rp.EmployeeId) ? Substring2(rp.EmployeeId, 0, 10) : "");
									if(modified.Contains("LineStatus")) PartDetail.SetAttribute("LineStatusDesc", "", HasLength(rp.LineStatus) ? Substring2(rp.LineStatus, 0, 25) : "");
									if(modified.Contains("List")) PartDetail.SetAttribute("ListPrice", "", rp.OverrideList ? rp.List.ToString() : "");
									if(modified.Contains("PartNum")) PartDetail.SetAttribute("PartNumber", "", HasLength(rp.PartNum) ? Substring2(rp.PartNum, 0, 30) : "");
									// A new ordered quantity clears FillQty and SaleQty, as in the
									// invoice update.
									if(modified.Contains("QtyOrdered"))
									{
										PartDetail.SetAttribute("OrderQty", "", rp.QtyOrdered.ToString());
										PartDetail.SetAttribute("FillQty", "", "");
										PartDetail.SetAttribute("SaleQty", "", "");
									}
									if(modified.Contains("SalePrice")) PartDetail.SetAttribute("SalePrice", "", rp.OverrideCustomerPrice ? rp.SalePrice.ToString() : "");
									if(modified.Contains("SalesmanId")) PartDetail.SetAttribute("Salesman", "", HasLength(rp.SalesmanId) ? Substring2(rp.SalesmanId, 0, 10) : "");
									if(modified.Contains("ServiceCharge")) PartDetail.SetAttribute("ServiceCharge", "", rp.ServiceChargeSpecified ? rp.ServiceCharge.ToString() : "");

									// A new request shell with a session carries the edited
									// element as its single Execute.
									xmlRequest = PRIRORIORequestBuilder.GetRequestShell();
									PRIRORIORequestBuilder.AppendExecute(PRIRORIORequestBuilder.AppendSession(xmlRequest.DocumentElement, _cpBSNOB), PartDetail, null);

									if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
									{
										rp.ErrorCode = "-1";
										rp.ErrorMessage = "Communication error during RepairOrderParts update. " + ob.ErrorMessage;
									}
									else
									{
										xmlResponse = ob.Response;
										errors.Clear();
										xmlProcessed.Load(this.TransformXmlDoc(xmlResponse, args, xsl));
										if(errors.HasErrors)
										{
											string errmsg = errors.Errors[0];
											string[] strsplit = errmsg.Split(new char[]{'[', ']'}, 3);
											if(strsplit.Length > 2) rp.ErrorCode = strsplit[1];	// Error messages may have "[" and "]" in them
											rp.ErrorMessage = errmsg;
										}
									}
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}
		}
		
		/// <summary>
		/// Searches with a VinFromRO GetSet whose selection is the search text plus a type suffix,
		/// so ABC123 as License gives "ABC123|LIC". Types with no case, such as All, add nothing,
		/// which lets queryROByStatus pass a selection that already ends in |STATUS. Results go
		/// through VinFromRO.xslt and are trimmed to MaxResults as in SendEONameRequest.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.RO[] queryROHeaderByCrossRef(string CrossRef, GarbeVelServices.ROCrossRefTypeEnum CrossRefType, int MaxResults)
		{
			GarbeVelServices.RO[] ret = null;

			if
				(this.groupHeader.Group == null || 
					this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			
			if(CrossRef == null || CrossRef == "")
			{
				throw new ArgumentException("Search string is null or empty.", "CrossRef");
			}

			try
			{
				SyncRequest ob;
				string cr = "";
				
				switch(CrossRefType)
				{
					case GarbeVelServices.ROCrossRefTypeEnum.Customer:
						cr = "|CUST";
						break;
					case GarbeVelServices.ROCrossRefTypeEnum.License:
						cr = "|LIC";
						break;
					case GarbeVelServices.ROCrossRefTypeEnum.RO:
						cr = "|RO";
						break;
					case GarbeVelServices.ROCrossRefTypeEnum.Sticker:
						cr = "|STICK";
						break;
					case GarbeVelServices.ROCrossRefTypeEnum.Tag:
						cr = "|TAG";
						break;
					case ROCrossRefTypeEnum.VehicleId:
						cr = "|VEHID";
						break;
					case GarbeVelServices.ROCrossRefTypeEnum.VIN:
						cr = "|VIN";
						break;
				}

				string selection = CrossRef + cr;

				XmlDocument xmlQuery = PRIRORIORequestBuilder.CreateGetSet("VinFromRO", this.groupHeader.Group, selection, null, _cpBSNOB);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlQuery)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during GetSet.VinFromRO. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;

					XslCompiledTransform xsldocROSearch = new XslCompiledTransform();
					xsldocROSearch.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.VinFromRO.xslt")));

					XsltArgumentList		argsResults2ROSearch	= new XsltArgumentList();
					PRIRORIOExtension ex = new PRIRORIOExtension();
					argsResults2ROSearch.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);

					ret = (GarbeVelServices.RO[])Utils.GetSerializer(typeof(GarbeVelServices.RO[]), "ROs").Deserialize(TransformXmlDocToXmlReader(xmlResponse, argsResults2ROSearch, xsldocROSearch));
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

			// Same trimming as SendEONameRequest: the first MaxResults entries in reply order are
			// kept.
			if(ret != null && ret.Length > MaxResults)
			{
				GarbeVelServices.RO[] addrs = new GarbeVelServices.RO[MaxResults];
				for(int cur = 0; cur < addrs.Length; cur++)
				{
					addrs[cur] = ret[cur];
				}
				ret = addrs;
			}

			return ret;
		}
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.RO getROByKey(string ROId)
		{
			GarbeVelServices.RO[] ret = null;
			// The id is trimmed first, so an id of whitespace alone counts as empty.
			if(ROId != null) ROId = ROId.Trim();
			if
				(this.groupHeader.Group == null || 
					this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			
			if(ROId == null || ROId == "")
			{
				throw new ArgumentException("Search string is null or empty.", "ROId");
			}

			try
			{
				SyncRequest ob;
				// A plain Get of RepairOrderDetail keyed by the id. An RO that is not found throws
				// rather than returning null, unlike getInvoiceByKey.
				XmlDocument xmlQuery = PRIRORIORequestBuilder.CreateGet("RepairOrderDetail", this.groupHeader.Group, ROId, null, _cpBSNOB);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlQuery)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Get.GetROByKey. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;

					XslCompiledTransform xsldocROSearch = new XslCompiledTransform();
					xsldocROSearch.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.RODetail.xslt")));

					XsltArgumentList		argsResults2ROSearch	= new XsltArgumentList();
					PRIRORIOExtension ex = new PRIRORIOExtension();
					argsResults2ROSearch.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);

					ret = (GarbeVelServices.RO[])Utils.GetSerializer(typeof(GarbeVelServices.RO[]), "ROs").Deserialize(TransformXmlDocToXmlReader(xmlResponse, argsResults2ROSearch, xsldocROSearch));

					XmlDocument doc = new XmlDocument();
					doc.Load(TransformXmlDocToXmlReader(xmlResponse, argsResults2ROSearch, xsldocROSearch));

					if(ret == null || ret.Length < 1)
					{
						throw new ApplicationException("ROId " + ROId + " was not found.");
					}
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

			// Reached only when the try left ret as a non-empty array, since every other path
			// throws.
			return ret[0];
		}
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.RO getROHeaderByKey(string ROId)
		{
			// The full read returns the header with its labor and part lines.
			return this.getROByKey(ROId);
		}

		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.RO getRODetailsByKey(string ROId)
		{
			return this.getROByKey(ROId);
		}

		/// <summary>
		/// The status name is upper-cased, so a status named Open would be searched as
		/// "OPEN|STATUS". RequireGroup gives the group error before the search is built.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.RO[] queryROByStatus(GarbeVelServices.TransStatusEnum ROStatus, int MaxResults)
		{
			this.RequireGroup();
			// The same RO header search as by cross reference, with the status as the search type.
			return this.queryROHeaderByCrossRef(ROStatus.ToString().ToUpper() + "|STATUS", GarbeVelServices.ROCrossRefTypeEnum.All, MaxResults);
		}

		/// <summary>
		/// RequireGroup returns the group used for the header. A failure in addPartsToRO after the
		/// header ADD is not undone: the exception reaches the caller while the RO already exists
		/// under RO.ROId.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public void createROByValue(ref GarbeVelServices.RO RO)
		{
			string group = this.RequireGroup();
			if((object)RO == null)
			{
				throw new ArgumentNullException("RO");
			}

			// As createSORByValue: a number of document type R, the header ADD (a failed header
			// hands the number back), then the part lines.
			string DocNumber;
			try
			{
				// Any failure to draw the number becomes an ApplicationException with the
				// innermost message. No number is held yet, so nothing is recycled.
				DocNumber = this.GetNextNumber("R");
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.GetBaseException().Message);
			}
			// Header fields are sent only when non-null and are cut to fixed widths, so a
			// 40-character CustomerName sends its first 30.
			ListDictionary parameters = new ListDictionary();
			parameters.Add("Action", "ADD");
			parameters.Add("GroupName", Substring2(group, 0, 25));
			parameters.Add("OrderNumber", Substring2(DocNumber, 0, 10));
			if(RO.CustomerId != null) parameters.Add("CustomerNumber", Substring2(RO.CustomerId, 0, 17));
			if(RO.CustomerName != null) parameters.Add("CustomerName", Substring2(RO.CustomerName, 0, 30));
			if(RO.VehicleId != null) parameters.Add("VehidID", Substring2(RO.VehicleId, 0, 17));
			if(RO.VIN != null) parameters.Add("VIN", Substring2(RO.VIN, 0, 17));
			if(RO.PO != null) parameters.Add("PONumber", Substring2(RO.PO, 0, 12));
			// The bare rethrow keeps the ApplicationException from ExecuteAndCheck after the drawn
			// number has been handed back.
			try
			{
				this.ExecuteAndCheck("RepairOrder", parameters);
			}
			catch
			{
				this.RecycleNumber(DocNumber, "R");
				throw;
			}

			// The number is stored before the lines are added because addPartsToRO reads RO.ROId;
			// that call then replaces the caller's RO with its result.
			RO.ROId = DocNumber;
			if(RO.ROPartDetail != null && RO.ROPartDetail.Length > 0)
			{
				this.addPartsToRO(ref RO);
			}
		}

		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool printRO(string ROId, string PrinterId, bool CloseRO)
		{
			// As printInvoiceByKey: one PRINT of the document; CloseRO is not sent.
			return this.ExecuteRODocument("PRINT", ROId, PrinterId);
		}

		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool closeROByKey(string ROId, string PrinterId)
		{
			// As closeInvoiceByKey, closing is done through the print call.
			return this.printRO(ROId, PrinterId, true);
		}

		/// <summary>
		/// VOID goes through the same RepairOrder Execute as printing and also demands a print
		/// queue.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool voidROByKey(string ROId, string PrinterId)
		{
			return this.ExecuteRODocument("VOID", ROId, PrinterId);
		}

		/// <summary>
		/// Prints a part label through a RepairOrderParts PRINT, with PrinterId sent as
		/// LabelPrintQueue rather than PrintQueue. The result is true whenever the call returns,
		/// since ExecuteAndCheck throws on failure.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool printPartLabel(string ROId, string PartLineNum, string PrinterId)
		{
			string group = this.RequireGroup();
			if(PrinterId == null || PrinterId == "")
			{
				throw new ArgumentException("Print queue number is required.", "PrinterId");
			}

			// The part line is addressed as in the line read of updateROByValue.
			ListDictionary parameters = new ListDictionary();
			parameters.Add("Action", "PRINT");
			parameters.Add("GroupName", Substring2(group, 0, 25));
			parameters.Add("OrderNumber", Substring2(ROId, 0, 10));
			parameters.Add("PartSeq", PartLineNum);
			parameters.Add("LineCode", "X");
			parameters.Add("LabelPrintQueue", PrinterId);
			return this.ExecuteAndCheck("RepairOrderParts", parameters);
		}

		/// <summary>
		/// Same request as printPickListFromInvoice: the RO number becomes the OrderNumber of
		/// PartsPickTicketPrint.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool printPickListFromRO(string ROId, string PrinterId, bool NewPartsOnly)
		{
			try
			{
				return this.PartsPickTicketPrint(ROId, PrinterId, NewPartsOnly);
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}
		}

		/// <summary>
		/// Add parts to an RO in PRIRORIO.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public void addPartsToRO(ref GarbeVelServices.RO RO)
		{
			// Serializes the whole RO and lets ROPartsDetail.xslt build the request with the
			// connection values and the optional label queue. It sends that request once, then
			// replaces the caller's RO with the first RO from ROPartsDetail2RO.xslt. An empty
			// result throws, and the caller's RO stays unchanged on any exception.
			GarbeVelServices.RO[] ret = null;

			if(this.groupHeader.Group == null || this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			
			if ((object)RO == null || RO.ROId == "")
			{
				throw new ArgumentException("ROId is null or empty.", "RO");
			}

			try
			{
				SyncRequest ob;

				XslCompiledTransform xsldocROPartsDetail = new XslCompiledTransform();
				xsldocROPartsDetail.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.ROPartsDetail.xslt")));
				XslCompiledTransform xsldocROPartsDetail2RO = new XslCompiledTransform();
				xsldocROPartsDetail2RO.Load(new XPathDocument(this.GetType().Assembly.GetManifestResourceStream("JalreVel.Templates.ROPartsDetail2RO.xslt")));
				XmlSerializer sz = Utils.GetSerializer(typeof(GarbeVelServices.RO[]), "ROs");
				StringBuilder strXml = new StringBuilder();
				XmlTextWriter w = new XmlTextWriter(new System.IO.StringWriter(strXml));
				sz.Serialize(w, new GarbeVelServices.RO[]{RO});
				XmlDocument xmlPostProcess = new XmlDocument();
				xmlPostProcess.LoadXml(strXml.ToString());
				w.Close();
				strXml = null;

				XmlDocument xmlRequest = new XmlDocument();
				XsltArgumentList		argsROPartsDetail		= new XsltArgumentList();
				argsROPartsDetail.AddParam("Group", "", this.groupHeader.Group);
				argsROPartsDetail.AddParam("Product", "", _cpBSNOB.Product);
				argsROPartsDetail.AddParam("Server", "", _cpBSNOB.Server);
				argsROPartsDetail.AddParam("Password", "", _cpBSNOB.Password);

				if(HasLength(this.groupHeader.LabelPrintQueue)) argsROPartsDetail.AddParam("LabelPrintQueue", "", this.groupHeader.LabelPrintQueue);
				xmlRequest.Load(this.TransformXmlDoc(xmlPostProcess, argsROPartsDetail, xsldocROPartsDetail));
				
				XmlDocument xmlResponse;
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.RepairOrderPartsDetail. " + ob.ErrorMessage);
				}
				else
				{
					xmlResponse = ob.Response;
					ob = null;

					XsltArgumentList		argsROPartsDetail2RO		= new XsltArgumentList();
					PRIRORIOExtension postExtensions = new PRIRORIOExtension();
					argsROPartsDetail2RO.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", postExtensions);

					// The result is built by transforming the server reply, so per-line errors and
					// assigned values reach the caller.
					ret = (GarbeVelServices.RO[])sz.Deserialize(this.TransformXmlDocToXmlReader(xmlResponse, argsROPartsDetail2RO, xsldocROPartsDetail2RO));
					if(ret == null || ret.Length < 1)
					{
						throw new ApplicationException("Error converting RepairOrderPartsDetail response.");
					}
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

			RO = ret[0];
		}

		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public SOR getSORByKey(string SORId)
		{
			GarbeVelServices.SOR sor = null;

			if(SORId == null || SORId == "")
			{
				return null;
			}
			else if
				(this.groupHeader == null || 
					this.groupHeader.Group == null || 
					this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}

			try
			{
				SyncRequest ob;
				ListDictionary parameters = new ListDictionary();
				parameters.Add("Action", "READ");
				parameters.Add("GroupName", groupHeader.Group);
				parameters.Add("SpecialOrderNumber", SORId);
				
				XmlDocument xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartsSpecialOrder", parameters, null, _cpBSNOB);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartsSpecialOrder. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;
					XsltArgumentList		argsError		= new XsltArgumentList();
					XsltArgumentList		argsResults		= new XsltArgumentList();
					argsError.AddParam("mode", "", "CheckErrorsOnly");
					PRIRORIOExtension ex = new PRIRORIOExtension();
					argsError.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
					XslCompiledTransform xsldocSOR = Utils.GetTransform("JalreVel.Templates.PartsSpecialOrder.xslt");

					XmlDocument xmlTemp = new XmlDocument();
					xmlTemp.Load(this.TransformXmlDoc(xmlResponse, argsError, xsldocSOR));
					xmlTemp = null;

					XmlDocument xmlDetailResponse = null;
					XmlDocument xmlDetailRequest = PRIRORIORequestBuilder.GetRequestShell();
					XmlElement eventNode = PRIRORIORequestBuilder.AppendSession(xmlDetailRequest.DocumentElement, _cpBSNOB);
					
					double nDetail = (double)xmlResponse.DocumentElement.CreateNavigator().Evaluate("number(//Reply[@type = 'Execute']/PartsSpecialOrder/@DetailLineCount)");
					int numDetail = double.IsNaN(nDetail) ? 0 : (int)nDetail;
					int lineNumber = 1;	// The first seqnum is 1.

					if(numDetail > 0)
					{
						parameters.Add("LineNumber", "");
						for(int count = lineNumber; count <= numDetail; count++)
						{
							parameters["LineNumber"] = count.ToString();
							PRIRORIORequestBuilder.AppendExecute(eventNode, "PartsSpecialOrderDetail", parameters, null);
						}

						if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlDetailRequest)).ErrorOccurred)
						{
							throw new ApplicationException("Communication error during PartsInvoiceDetail lookup. " + ob.ErrorMessage);
						}
						else
						{
							xmlDetailResponse = ob.Response;
						}
					}

					XmlDocument xmlInput = new XmlDocument();
					xmlInput.AppendChild(xmlInput.CreateElement("root"));
					xmlInput.DocumentElement.AppendChild(xmlInput.ImportNode(xmlResponse.DocumentElement, true));

					if(xmlDetailResponse != null && xmlDetailResponse.DocumentElement != null)
					{
						xmlInput.DocumentElement.AppendChild(xmlInput.ImportNode(xmlDetailResponse.DocumentElement, true));
					}

					argsResults = new XsltArgumentList();
					ex.Clear();
					argsResults.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
					GarbeVelServices.SOR[] loc = (GarbeVelServices.SOR[])Utils.GetSerializer(typeof(GarbeVelServices.SOR[]), "SpecialOrders").Deserialize(TransformXmlDocToXmlReader(xmlInput, argsResults, xsldocSOR));

					if(loc.Length != 0)
					{
						sor = loc[0];
					}
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

			return sor;
		}


		/// <summary>
		/// Creates a special order. It draws an S number and posts the header with an ADD,
		/// recycling the number and rethrowing on failure, then posts each SORDetail as its own
		/// ADD. Replies, including replies built here for failed lines, collect under one root for
		/// PartsSpecialOrder.xslt, and the first SOR replaces the caller's. Once the header exists,
		/// result problems are reported through ErrorCode -1 or -2 on the SOR instead of
		/// exceptions.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public void createSORByValue(ref GarbeVelServices.SOR SOR)
		{
			GarbeVelServices.SOR[] loc = null;
			// The document type passed to both GetNextNumber and RecycleNumber.
			string itemtype = "S";
			string lastSORId = SOR.SORId;
			string DocNumber = null;
			string currentline = null;

			if(this.groupHeader.Group == null || this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			if((object)SOR == null)
			{
				throw new ArgumentNullException("SOR");
			}

			try
			{
				XslCompiledTransform xsldocSOR						= Utils.GetTransform("JalreVel.Templates.PartsSpecialOrder.xslt");
				XsltArgumentList xsldocSORReturnArgs				= new XsltArgumentList();
				PRIRORIOExtension ex = new PRIRORIOExtension();
				xsldocSORReturnArgs.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
				XsltArgumentList		argsError					= new XsltArgumentList();
				argsError.AddParam("mode", "", "CheckErrorsOnly");
				PRIRORIOExtension ex2 = new PRIRORIOExtension();
				argsError.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex2);
				XmlDocument xmlProcessed = new XmlDocument();

				// A failure to draw a number ends the call before anything is posted.
				if((DocNumber = this.GetNextNumber(itemtype)) == null)
				{
					throw new ApplicationException("Failed to create new document number.");
				}

				SyncRequest ob;
				// Replies gather under this root in order: the header reply first, then one per
				// detail line.
				XmlDocument xmlResponse = new XmlDocument();
				xmlResponse.AppendChild(xmlResponse.CreateElement("root"));

				XmlSerializer serializer = Utils.GetSerializer(typeof(GarbeVelServices.SOR[]), "SpecialOrders");
				XmlDocument xmlRequest = null;
				ListDictionary parameters = new ListDictionary();
				try
				{
					parameters.Clear();
					parameters.Add("Action", "ADD");
					parameters.Add("GroupName", groupHeader.Group);
					parameters.Add("SpecialOrderNumber", DocNumber);
					// Header fields are sent only when non-null and are cut to fixed widths, e.g.
					// CustomerState to 2 characters.
					if(SOR.CustomerId != null) parameters.Add("CustomerNumber", Substring2(SOR.CustomerId, 0, 17));
					if(SOR.CustomerName != null) parameters.Add("CustomerName", Substring2(SOR.CustomerName, 0, 30));
					if(SOR.CustomerName2 != null) parameters.Add("CustomerName2", Substring2(SOR.CustomerName2, 0, 30));
					if(SOR.CustomerAddress != null) parameters.Add("CustomerAddress", Substring2(SOR.CustomerAddress, 0, 25));
					if(SOR.CustomerCity != null) parameters.Add("CustomerCity", Substring2(SOR.CustomerCity, 0, 20));
					if(SOR.CustomerState != null) parameters.Add("CustomerState", Substring2(SOR.CustomerState, 0, 2));
					if(SOR.CustomerZip != null) parameters.Add("CustomerZipCode", Substring2(SOR.CustomerZip, 0, 9));
					if(SOR.HomePhone != null) parameters.Add("CustomerHomePhone", Substring2(SOR.HomePhone, 0, 14));
					if(SOR.BusinessPhone != null) parameters.Add("CustomerBusPhone", Substring2(SOR.BusinessPhone, 0, 14));
					if(SOR.Comment1 != null) parameters.Add("Comment1", Substring2(SOR.Comment1, 0, 70));
					if(SOR.Comment2 != null) parameters.Add("Comment2", Substring2(SOR.Comment2, 0, 70));
					if(SOR.PO != null) parameters.Add("PONumber", Substring2(SOR.PO, 0, 12));
					if(SOR.NotifyDate != null) parameters.Add("NotificationDate", Substring2(SOR.NotifyDate, 0, 10));
					if(SOR.VehicleId != null) parameters.Add("VehidID", Substring2(SOR.VehicleId, 0, 17));
					if(SOR.ServiceAdvisorId != null) parameters.Add("ServiceWriterNumber", Substring2(SOR.ServiceAdvisorId, 0, 17));

					xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartsSpecialOrder", parameters, null, _cpBSNOB);
					if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
					{
						throw new ApplicationException("Communication error during Execute.PartsSpecialOrder. " + ob.ErrorMessage);
					}
					else
					{
						xmlProcessed.Load(this.TransformXmlDoc(ob.Response, argsError, xsldocSOR));
						xmlResponse.DocumentElement.AppendChild(xmlResponse.ImportNode(ob.Response.DocumentElement, true));
					}
				}
				catch(Exception e)
				{
					// A header failure hands the number back; the rethrow reaches the outer catch,
					// which wraps it.
					this.RecycleNumber(DocNumber, itemtype);
					throw e;
				}

				if(SOR.SORDetail != null)
				{
					int lineNumber = 1;
					foreach(SORDetail detail in SOR.SORDetail)
					{
						currentline = detail.LineNum;

						try
						{
							parameters.Clear();	// Cleanup from previous operations

							parameters.Add("Action", "ADD");
							parameters.Add("GroupName", groupHeader.Group);
							parameters.Add("SpecialOrderNumber", DocNumber);
							parameters.Add("LineNumber", lineNumber.ToString());

							if(detail.PartNum != null) parameters.Add("PartNumber", Substring2(detail.PartNum, 0, 26));
							if(detail.Description != null) parameters.Add("PartDesc", Substring2(detail.Description, 0, 14));

							parameters.Add("QuantityOrdered", detail.QtyOrdered.ToString());
							if(detail.Priority != null) parameters.Add("Priority", Substring2(detail.Priority, 0, 5));
							if(detail.PrimaryBin != null) parameters.Add("PrimaryBin", Substring2(detail.PrimaryBin, 0, 8));
							if(detail.EmployeeId != null) parameters.Add("EmployeeNumber", Substring2(detail.EmployeeId, 0, 17));
							if(detail.SalesmanId != null) parameters.Add("SalesmanNumber", Substring2(detail.SalesmanId, 0, 17));
							
							xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartsSpecialOrderDetail", parameters, null, _cpBSNOB);
							if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
							{
								throw new ApplicationException(ob.ErrorMessage);
							}
							else
							{
								xmlProcessed.Load(this.TransformXmlDoc(ob.Response, argsError, xsldocSOR));
								lineNumber++;	// Increment lineNumber
								xmlResponse.DocumentElement.AppendChild(xmlResponse.ImportNode(ob.Response.DocumentElement, true));
							}
						}
						catch(Exception e)
						{
							// Failed lines become Execute replies carrying the caller's LineNum. A
							// connection failure copies the request line and the error children of
							// the Connection reply. An execute failure keeps the reply and resets
							// its line's LineNumber. Anything else gets ErrorCode -1 and a
							// message. No inner try guards this reshaping, so a failure here ends
							// the whole call through the outer catch.
							if(e.InnerException != null &&
								e.InnerException is PRIRORIOConnectionException)
							{
								XmlElement n = (XmlElement)xmlRequest.SelectSingleNode("//PartsSpecialOrderDetail");
								n.SetAttribute("LineNumber", "", currentline);
								XmlElement reply = (XmlElement)ob.Response.SelectSingleNode("//Reply[@type = 'Connection']");
								XmlNodeList children = reply.SelectNodes("ErrorCode | ErrorMessage");
								XmlElement reply2 = (XmlElement)xmlResponse.DocumentElement.AppendChild(xmlResponse.CreateElement("Reply"));

								reply2.SetAttribute("type", "", "Execute");
								reply2.AppendChild(xmlResponse.ImportNode(n, true));
								foreach(XmlNode child in children)
								{
									reply2.AppendChild(xmlResponse.ImportNode(child, true));
								}
							}
							else if(e.InnerException != null &&
								e.InnerException is PRIRORIOExecuteException)
							{
								// reassign line number in case of error in posting that caused PRIRORIO to skip a line number
								((XmlElement)ob.Response.SelectSingleNode("//PartsSpecialOrderDetail")).SetAttribute("LineNumber", "", currentline);
								xmlResponse.DocumentElement.AppendChild(xmlResponse.ImportNode(ob.Response.DocumentElement, true));
							}
							else
							{
								XmlElement n = (XmlElement)xmlRequest.SelectSingleNode("//PartsSpecialOrderDetail");
								n.SetAttribute("LineNumber", "", currentline);
								XmlElement reply = (XmlElement)xmlResponse.DocumentElement.AppendChild(xmlResponse.CreateElement("Reply"));
								reply.SetAttribute("type", "", "Execute");
								reply.AppendChild(xmlResponse.ImportNode(n, true));
								reply.AppendChild(xmlResponse.CreateElement("ErrorCode")).InnerText = "-1";
								reply.AppendChild(xmlResponse.CreateElement("ErrorMessage")).InnerText = "Communication error during Execute.PartsSpecialOrderDetail. " + e.Message;
							}
						}
					}
				}

				try
				{
					// Final Transform
					loc = (GarbeVelServices.SOR[])serializer.Deserialize(TransformXmlDocToXmlReader(xmlResponse, xsldocSORReturnArgs, xsldocSOR));
					
					// An empty result keeps the caller's SOR, with the new number as SORId and
					// ErrorCode -1.
					if(loc == null || loc.Length < 1)
					{
						if(DocNumber != null) SOR.SORId = DocNumber;
						SOR.ErrorCode = "-1";
						SOR.ErrorMessage = "The SOR posted but an error occurred converting the response.";
					}
					else
					{
						SOR = loc[0];
					}
				}
				catch(Exception e)
				{
					if(DocNumber != null) SOR.SORId = DocNumber;
					SOR.ErrorCode = "-2";
					SOR.ErrorMessage = "The SOR posted but an error occurred. " + ((e.GetBaseException() == null) ? e.Message: e.GetBaseException().Message);
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}
		}

		/// <summary>
		/// Updates a special order in the same stages as updateInvoiceByValue: header READ and
		/// optional Update, a batched read of every detail line, one batched resend when any line
		/// changed, then one ADD per new line. Here an update or add needs UpdateActionSpecified,
		/// and excluded fields are filtered by a switch. The header, detail and new-line replies
		/// gather in xmlFinalOutput, which the template turns into the SOR that replaces the
		/// caller's.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public void updateSORByValue(ref GarbeVelServices.SOR SOR)
		{
			if
				(groupHeader.Group == null ||
				groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			if((object)SOR == null)
			{
				throw new ArgumentNullException("SOR");
			}
			
			if(SOR.SORDetail == null)
			{
				SOR.SORDetail = new SORDetail[0];
			}

			SyncRequest ob;
			ListDictionary parameters = new ListDictionary();
			XmlDocument xmlRequest;

			#region Transform variables
			XsltArgumentList	argsError		= new XsltArgumentList();
			XsltArgumentList	argsResults		= new XsltArgumentList();
			argsError.AddParam("mode", "", "CheckErrorsOnly");
			PRIRORIOExtension ex = new PRIRORIOExtension();
			argsError.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
			
			// A separate extension object for the final transform keeps the state collected by the
			// error checks out of it.
			PRIRORIOExtension exResults = new PRIRORIOExtension();
			argsResults.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", exResults);

			XslCompiledTransform xsldocSORSpecialOrder = Utils.GetTransform("JalreVel.Templates.PartsSpecialOrder.xslt");
			#endregion

			XmlDocument xmlProcessed = new XmlDocument();
		
			// Set up combined output
			XmlDocument xmlFinalOutput = new XmlDocument();
			xmlFinalOutput.AppendChild(xmlFinalOutput.CreateElement("root"));

			try
			{
				#region Update Header
				// Get Header

				parameters.Add("Action", "READ");
				parameters.Add("GroupName", groupHeader.Group);
				parameters.Add("SpecialOrderNumber", SOR.SORId);
			
				xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartsSpecialOrder", parameters, null, _cpBSNOB);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartsSpecialOrder. " + ob.ErrorMessage);
				}
				else
				{
					xmlProcessed.Load(this.TransformXmlDoc(ob.Response, argsError, xsldocSORSpecialOrder));
				}

				// Update Header
				if(SOR.UpdateActionSpecified && SOR.UpdateAction == UpdateActionTypeEnum.update && SOR.ModifiedFields != null && SOR.ModifiedFields != "")
				{
					HybridDictionary collection = new HybridDictionary();
				
					// Empty tokens, keys, dates and bookkeeping fields are not treated as changes;
					// a repeated name makes Add throw.
					foreach(string field in SOR.ModifiedFields.Split(' '))
					{
						switch(field)
						{
							case "":
							case "SORId":
							case "ContextId":
							case "ProviderId":
							case "CustomerType":
							case "OpenDate":
							case "CloseDate":
							case "VoidDate":
							case "UpdateAction":
							case "ModifiedFields":
							case "ErrorNum":
							case "ErrorCode":
							case "ErrorMessage":
							case "TransactionId":
							case "CustomProperty":
								break;
							default:
								collection.Add(field, null);
								break;
						}
					}
					
					if(collection.Count > 0)
					{
						bool bResult = false;

						Hashtable fieldmap = this.GetColumn2AttribMapping("SOR");
						// ob still holds the READ reply; its header element is edited and sent
						// back whole.
						XmlElement nodeSORHeader = (XmlElement)ob.Response.SelectSingleNode("//PartsSpecialOrder");
						if(nodeSORHeader == null)
						{
							throw new ApplicationException("Unable to parse SOR header response");
						}
						nodeSORHeader.SetAttribute("Action", "", "Update");
						foreach(string modifiedfield in collection.Keys)
						{
							string attribute = (string)fieldmap[modifiedfield];
							if(attribute != null)
							{
								System.Reflection.FieldInfo field = SOR.GetType().GetField(modifiedfield);
								if(field != null)
								{
									object objvalue = field.GetValue(SOR);
									string value = (objvalue == null) ? "" : objvalue.ToString();
									
									nodeSORHeader.SetAttribute(attribute, "", value);
									bResult = true;
								}
							}
						}

						if(bResult)
						{
							// Transmit changes to header
							XmlNodeList nodes = nodeSORHeader.SelectNodes("ErrorMessage | ErrorCode");
							if(nodes != null)
							{
								foreach(XmlNode node in nodes)
								{
									nodeSORHeader.RemoveChild(node);
								}
							}

							xmlRequest = PRIRORIORequestBuilder.CreateExecute(nodeSORHeader, null, _cpBSNOB);
							ob = null;
							if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
							{
								throw new ApplicationException("Communication error during Execute.PartsSpecialOrder. " + ob.ErrorMessage);
							}
							else
							{
								xmlProcessed.Load(this.TransformXmlDoc(ob.Response, argsError, xsldocSORSpecialOrder));
							}
						}
					}
				}

				// Rebuild xml string from response and add to xmlFinalOutput
				xmlFinalOutput.DocumentElement.AppendChild(xmlFinalOutput.ImportNode(ob.Response.DocumentElement, true));
				#endregion
				#region Get PartsLine
				// Get PartsSpecialOrderDetail lines
				XmlDocument xmlHeaderResults = null;
				// ob now holds the update reply if one was sent, otherwise the READ reply. That
				// same reply has just been added to xmlFinalOutput and supplies DetailLineCount
				// here, with NaN becoming 0.
				double n = (double)ob.Response.DocumentElement.CreateNavigator().Evaluate("number(//Reply[@type = 'Execute']/PartsSpecialOrder/@DetailLineCount)");
				int numDetail = double.IsNaN(n) ? 0 : (int)n;
				int lineNumber = 1;	// The first seqnum is 1.

				xmlRequest = PRIRORIORequestBuilder.GetRequestShell();
				XmlElement eventNode = PRIRORIORequestBuilder.AppendSession(xmlRequest.DocumentElement, _cpBSNOB);
				if(numDetail > 0)
				{
					// The dictionary still holds Action READ, GroupName and SpecialOrderNumber
					// from the header read, so each detail Execute carries them along with its
					// LineNumber.
					parameters.Add("LineNumber", "");
					for(int count = lineNumber; count <= numDetail; count++)
					{
						parameters["LineNumber"] = count.ToString();
						PRIRORIORequestBuilder.AppendExecute(eventNode, "PartsSpecialOrderDetail", parameters, null);
					}

					if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
					{
						throw new ApplicationException("Communication error during PartsSpecialOrderDetail read. " + ob.ErrorMessage);
					}
					else
					{
						xmlHeaderResults = ob.Response;

						try
						{
							xmlProcessed.Load(this.TransformXmlDoc(xmlHeaderResults, argsError, xsldocSORSpecialOrder));
						}
						catch(Exception e)
						{
							if(e.InnerException != null &&
								e.InnerException is PRIRORIOConnectionException)
							{
								throw new ApplicationException("PRIRORIO connection error.", e);
							}
						}
					}
				}
				else
				{
					// No lines so set up a null line document
					xmlHeaderResults = new XmlDocument();
					xmlHeaderResults.AppendChild(xmlHeaderResults.CreateElement("root"));
				}
				#endregion
				#region Update Lines
				bool bHeadUpdated = false;

				// Update lines
				foreach(GarbeVelServices.SORDetail sordetail in SOR.SORDetail)
				{
					if(sordetail.UpdateActionSpecified && sordetail.UpdateAction == UpdateActionTypeEnum.update)
					{
						HybridDictionary modified = new HybridDictionary();

						// EmployeeId is among the skipped names because it is written on every
						// updated line. Filled quantities, dates and references are never sent as
						// changes.
						foreach(string field in sordetail.ModifiedFields.Split(' '))
						{
							switch(field)
							{
								case "":
								case "LineNum":
								case "PartMfg":
								case "PartOrderId":
								case "PartOrderDate":
								case "PartOrderType":
								case "RefId":
								case "RefLineNum":
								case "RefType":
								case "EmployeeId":
								case "QtyFilled":
								case "RequiredDate":
								case "PromiseDate":
								case "ReceiptDate":
								case "CloseDate":
								case "VoidDate":
								case "ContextId":
								case "ProviderId":
								case "SORId":
								case "SORDetail_Id":
								case "UpdateAction":
								case "ModifiedFields":
								case "ErrorNum":
								case "ErrorCode":
								case "ErrorMessage":
								case "TransactionId":
								case "CustomProperty":
									break;
								default:
									modified.Add(field, null);
									break;
							}
						}

						if(modified.Count >= 1)
						{
							// The line must exist in the detail read with a LineNumber equal to
							// the caller's LineNum. Otherwise the update ends with an exception
							// after the header has been posted.
							XmlElement nodePartsSORDetail = SelectElementByAttribute(xmlHeaderResults, "//PartsSpecialOrderDetail", "LineNumber", sordetail.LineNum);
							if(nodePartsSORDetail == null)
							{
								throw new ApplicationException("Cannot update SOR line. The line number '" + sordetail.LineNum + "' is invalid. Aborting update.");
							}

							nodePartsSORDetail.SetAttribute("Action", "", "Update");
							nodePartsSORDetail.SetAttribute("EmployeeNumber", "", (sordetail.EmployeeId == null) ? "" : sordetail.EmployeeId);
							if(modified.Contains("PartNum"))
							{
								nodePartsSORDetail.SetAttribute("PartNumber", "", (sordetail.PartNum == null) ? "" : sordetail.PartNum);
							}
							if(modified.Contains("Description"))
							{
								nodePartsSORDetail.SetAttribute("PartDesc", "", (sordetail.Description == null) ? "" : sordetail.Description);
							}
							if(modified.Contains("QtyOrdered"))
							{
								nodePartsSORDetail.SetAttribute("QuantityOrdered", "", sordetail.QtyOrdered.ToString());
							}
							if(modified.Contains("Priority"))
							{
								nodePartsSORDetail.SetAttribute("Priority", "", (sordetail.Priority == null) ? "" : sordetail.Priority);
							}
							if(modified.Contains("PrimaryBin"))
							{
								nodePartsSORDetail.SetAttribute("PrimaryBin", "", (sordetail.PrimaryBin == null) ? "" : sordetail.PrimaryBin);
							}
							if(modified.Contains("SalesmanId"))
							{
								nodePartsSORDetail.SetAttribute("SalesmanNumber", "", (sordetail.SalesmanId == null) ? "" : sordetail.SalesmanId);
							}
							bHeadUpdated = true;
						}
					}
				}
			
				if(bHeadUpdated)
				{
					// Every detail element from the read is resent in one batch, changed or not,
					// with its error children removed.
					XmlDocument	xmlDetailUpdateRequest		= PRIRORIORequestBuilder.GetRequestShell();
					XmlElement	eventNode2				= PRIRORIORequestBuilder.AppendSession(xmlDetailUpdateRequest.DocumentElement, _cpBSNOB);
					
					// Make sure we're not sending along an error message on update
					foreach(XmlNode node in xmlHeaderResults.SelectNodes("//PartsSpecialOrderDetail"))
					{
						XmlNodeList nodes = node.SelectNodes("ErrorMessage | ErrorCode");
						if(nodes != null)
						{
							foreach(XmlNode n2 in nodes)
							{
								node.RemoveChild(n2);
							}
						}
						PRIRORIORequestBuilder.AppendExecute(eventNode2, (XmlElement)node, null);
					}

					if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlDetailUpdateRequest)).ErrorOccurred)
					{
						throw new ApplicationException("Communication error during Execute.PartsSpecialOrder. " + ob.ErrorMessage);
					}
					else
					{
						xmlHeaderResults = ob.Response;
						ob = null;
						try
						{
							xmlProcessed.Load(this.TransformXmlDoc(xmlHeaderResults, argsError, xsldocSORSpecialOrder));
						}
						catch(Exception e)
						{
							if(e.InnerException != null &&
								e.InnerException is PRIRORIOConnectionException)
							{
								throw new ApplicationException("Connection error during update to SOR details", e);
							}
						}
					}
				}
				
				// Get collated result
				if(xmlHeaderResults != null && xmlHeaderResults.DocumentElement != null)
				{
					xmlFinalOutput.DocumentElement.AppendChild(xmlFinalOutput.ImportNode(xmlHeaderResults.DocumentElement, true));
				}

				// Add new parts (lines with Update Action 'Add')
				int detailcount = numDetail + 1;	// We set detailcount to something that could be next from PRIRORIO
				// New lines are numbered from the existing count plus one and advance only on
				// success, as in updateInvoiceByValue.
				string currentline = null;

				foreach(GarbeVelServices.SORDetail detail in SOR.SORDetail)
				{
					if(detail.UpdateActionSpecified && detail.UpdateAction == UpdateActionTypeEnum.add)
					{
						try
						{
							currentline = detail.LineNum;
							xmlRequest = PRIRORIORequestBuilder.GetRequestShell();
							eventNode = PRIRORIORequestBuilder.AppendSession(xmlRequest.DocumentElement, _cpBSNOB);
							XmlElement nodePartsSORDetail = xmlRequest.CreateElement("PartsSpecialOrderDetail");
							
							nodePartsSORDetail.SetAttribute("Action", "", "Add");
							// GroupName and SpecialOrderNumber come from the header read's
							// dictionary, so new lines attach to the SOR read above.
							nodePartsSORDetail.SetAttribute("GroupName", "", (string)parameters["GroupName"]);
							nodePartsSORDetail.SetAttribute("SpecialOrderNumber", "", (string)parameters["SpecialOrderNumber"]);
							nodePartsSORDetail.SetAttribute("LineNumber", "", detailcount.ToString());

							if(detail.PartNum != null)
							{
								nodePartsSORDetail.SetAttribute("PartNumber", "", detail.PartNum);
							}
							if(detail.Description != null)
							{
								nodePartsSORDetail.SetAttribute("PartDesc", "", detail.Description);
							}
							nodePartsSORDetail.SetAttribute("QuantityOrdered", "", detail.QtyOrdered.ToString());
							if(detail.Priority != null)
							{
								nodePartsSORDetail.SetAttribute("Priority", "", detail.Priority);
							}
							if(detail.PrimaryBin != null)
							{
								nodePartsSORDetail.SetAttribute("PrimaryBin", "", detail.PrimaryBin);
							}
							nodePartsSORDetail.SetAttribute("EmployeeNumber", "", (detail.EmployeeId == null) ? "" : detail.EmployeeId);
							if(detail.SalesmanId != null)
							{
								nodePartsSORDetail.SetAttribute("SalesmanNumber", "", detail.SalesmanId);
							}
							PRIRORIORequestBuilder.AppendExecute(eventNode, nodePartsSORDetail, null);
							if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
							{
								throw new ApplicationException("Communication error during Execute.PartsSpecialOrderDetail. " + ob.ErrorMessage);
							}

							xmlProcessed.Load(this.TransformXmlDoc(ob.Response, argsError, xsldocSORSpecialOrder));
							detailcount++;	// Successfully assigned the number to the line
							xmlFinalOutput.DocumentElement.AppendChild(xmlFinalOutput.ImportNode(ob.Response.DocumentElement, true));
						}
						catch(Exception e)
						{
							// Failed lines produce replies shaped as in createSORByValue, carrying
							// the caller's LineNum, so the final result can show each failure per
							// line.
							if(e.InnerException != null &&
								e.InnerException is PRIRORIOConnectionException)
							{
								XmlElement lineNode = (XmlElement)xmlRequest.SelectSingleNode("//PartsSpecialOrderDetail");
								lineNode.SetAttribute("LineNumber", "", currentline);
								XmlElement reply = (XmlElement)ob.Response.SelectSingleNode("//Reply[@type = 'Connection']");
								XmlNodeList children = reply.SelectNodes("ErrorCode | ErrorMessage");
								XmlElement reply2 = (XmlElement)xmlFinalOutput.DocumentElement.AppendChild(xmlFinalOutput.CreateElement("Reply"));

								reply2.SetAttribute("type", "", "Execute");
								reply2.AppendChild(xmlFinalOutput.ImportNode(lineNode, true));
								foreach(XmlNode child in children)
								{
									reply2.AppendChild(xmlFinalOutput.ImportNode(child, true));
								}
							}
							else if(e.InnerException != null &&
								e.InnerException is PRIRORIOExecuteException)
							{
								// reassign line number in case of error in posting that caused PRIRORIO to skip a line number
								((XmlElement)ob.Response.SelectSingleNode("//PartsSpecialOrderDetail")).SetAttribute("LineNumber", "", currentline);
								xmlFinalOutput.DocumentElement.AppendChild(xmlFinalOutput.ImportNode(ob.Response.DocumentElement, true));
							}
							else
							{
								XmlElement lineNode = (XmlElement)xmlRequest.SelectSingleNode("//PartsSpecialOrderDetail");
								lineNode.SetAttribute("LineNumber", "", currentline);
								XmlElement reply = (XmlElement)xmlFinalOutput.DocumentElement.AppendChild(xmlFinalOutput.CreateElement("Reply"));
								reply.SetAttribute("type", "", "Execute");
								reply.AppendChild(xmlFinalOutput.ImportNode(lineNode, true));
								reply.AppendChild(xmlFinalOutput.CreateElement("ErrorCode")).InnerText = "-1";
								reply.AppendChild(xmlFinalOutput.CreateElement("ErrorMessage")).InnerText = "Communication error during Execute.PartsSpecialOrderDetail. " + e.Message;
							}
						}
					}
				}
				#endregion
				// Run original request with response data to complete transform
				GarbeVelServices.SOR[] ret = (GarbeVelServices.SOR[])Utils.GetSerializer(typeof(GarbeVelServices.SOR[]), "SpecialOrders").Deserialize(TransformXmlDocToXmlReader(xmlFinalOutput, argsResults, xsldocSORSpecialOrder));
				// The first SOR replaces the caller's; an empty result throws even though the
				// changes were posted.
				if(ret.Length != 0)
				{
					SOR = ret[0];
				}
				else
				{
					throw new ApplicationException("SOR update posted but there was an error returning the result.");
				}
			}
			catch(Exception se)
			{
				if(se.GetBaseException() != null)
				{
					throw new ApplicationException(se.GetBaseException().Message);
				}
				else
				{
					throw se;
				}
			}
			finally
			{
			}
		}

		/// <summary>
		/// Sends one PartsSpecialOrder PRINT with the print queue and returns true once
		/// ErrorCheck.xslt has run over the reply without raising.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool printSORByKey(string SORId, string PrinterId)
		{
			bool ret = false;

			if(groupHeader.Group == null || groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			else if(PrinterId == null || PrinterId == "")
			{
				throw new ArgumentException("Print queue number is required.", "PrinterId");
			}
			
			try
			{
				SyncRequest ob;
				ListDictionary parameters = new ListDictionary();
				parameters.Add("Action", "PRINT");
				parameters.Add("GroupName", groupHeader.Group);
				parameters.Add("SpecialOrderNumber", SORId);
				parameters.Add("PrintQueue", PrinterId);

				XmlDocument xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartsSpecialOrder", parameters, null, _cpBSNOB);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during Execute.PartsSpecialOrder. " + ob.ErrorMessage);
				}
				else
				{
					XmlDocument xmlResponse = ob.Response;
					ob = null;
					XsltArgumentList		args		= new XsltArgumentList();
					PRIRORIOExtension ex = new PRIRORIOExtension();
					args.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
					XslCompiledTransform xsldoc = Utils.GetTransform("JalreVel.Templates.ErrorCheck.xslt");
					XmlDocument xmlProcessed = new XmlDocument();
					xmlProcessed.Load(this.TransformXmlDoc(xmlResponse, args, xsldoc));

					ret = true;
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

			return ret;
		}

		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.SOR getSORHeaderByKey(string SORId)
		{
			// The full read returns the header with its details.
			return this.getSORByKey(SORId);
		}

		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.SOR getSORDetailsByKey(string SORId)
		{
			return this.getSORByKey(SORId);
		}

		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool closeSORByKey(string SORId, string PrinterId)
		{
			// As closeInvoiceByKey, closing is done through the print call.
			return this.printSORByKey(SORId, PrinterId);
		}

		/// <summary>
		/// ExecuteAndCheck returns true or throws an ApplicationException carrying the innermost
		/// message.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public bool voidSORByKey(string SORId)
		{
			// As voidInvoiceByKey, with no print queue to send.
			ListDictionary parameters = new ListDictionary();
			parameters.Add("Action", "VOID");
			parameters.Add("GroupName", this.RequireGroup());
			parameters.Add("SpecialOrderNumber", SORId);
			return this.ExecuteAndCheck("PartsSpecialOrder", parameters);
		}

		/// <summary>
		/// Finds special orders with one PartsSpecialOrder GetSet, then reads each number found in
		/// full through getSORByKey, so n results cost n + 1 requests. Numbers are taken in reply
		/// order, and reading stops at MaxResults. A MaxResults of 0 or less gives an empty array
		/// without any read.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.SOR[] querySORByRefId(string RefId, GarbeVelServices.RefIdTypeEnum RefType, int MaxResults)
		{
			string group = this.RequireGroup();
			if(RefId == null || RefId == "")
			{
				throw new ArgumentException("Search string is null or empty.", "RefId");
			}

			// As queryROHeaderByCrossRef, the reference type is a suffix of the selection (none for
			// Unknown). Each special order found is then read in full.
			string selection = RefType == GarbeVelServices.RefIdTypeEnum.Unknown ? RefId : RefId + "|" + RefType.ToString().ToUpper();
			// RefId R100 with Unknown searches "R100"; with a type named X it would search
			// "R100|X".
			XmlDocument xmlResponse = this.SendAndCheck(PRIRORIORequestBuilder.CreateGetSet("PartsSpecialOrder", group, selection, null, _cpBSNOB), "GetSet.PartsSpecialOrder");
			ArrayList ret = new ArrayList();
			foreach(XmlNode number in xmlResponse.SelectNodes("//Reply[@type = 'GetSet']//PartsSpecialOrder/@SpecialOrderNumber"))
			{
				if(ret.Count >= MaxResults)
				{
					break;
				}
				// A number whose read finds nothing adds null to the list, since getSORByKey
				// returns null for an empty result.
				ret.Add(this.getSORByKey(number.Value));
			}
			return (GarbeVelServices.SOR[])ret.ToArray(typeof(GarbeVelServices.SOR));
		}
		#endregion

		#region Vehicle Info Service

		/// <summary>
		/// Get vehicles from their vehicle ids.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public GarbeVelServices.Vehicle[] getVehicleByKey(string[] VehicleId) 
		{
			// Looks up vehicles with one Vehicle GetSet whose selection lists the ids, each
			// quoted, after WITH VEHID EQ and ends in ||2. VehicleExtract.xslt turns the reply
			// into Vehicle objects. Null or empty input returns null after the group check.
			GarbeVelServices.Vehicle[] ret = null;

			if(groupHeader == null || 
				groupHeader.Group == null || 
				groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			else if(VehicleId == null || VehicleId.Length < 1)
			{
				return null;
			}

			try
			{
				SyncRequest ob;
				StringBuilder selectionBuilder = new StringBuilder();
				selectionBuilder.Append("WITH VEHID EQ");
				// The builder's length before any id is added; if no id gets appended, the query
				// is skipped and null is returned.
				int notempty = selectionBuilder.Length;	// To check later if it's empty (skip query if so)
				foreach(string id in VehicleId)
				{
					if(id.Trim().Length > 0)
					{
						// Each id is trimmed and stripped of double quotes, and blank ids are
						// skipped. " V1 ", "" and "V\"2" give WITH VEHID EQ "V1" "V2". A null
						// element makes Trim throw, which the catch rewraps.
						selectionBuilder.AppendFormat(" \"{0}\"", id.Trim().Replace("\"", ""));
					}
				}
				if(notempty == selectionBuilder.Length)
				{
					// right after making the selection, the size of the string buider is the same as the initial assignment...
					return null;
				}
				else
				{
					selectionBuilder.Append("||2");
				
					XmlDocument xmlQuery = PRIRORIORequestBuilder.CreateGetSet("Vehicle", this.groupHeader.Group, selectionBuilder.ToString(), null, _cpBSNOB);
					if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlQuery)).ErrorOccurred)
					{
						throw new ApplicationException("Communication error during GetSet.Vehicle. " + ob.ErrorMessage);
					}

					XslCompiledTransform xsldocSearch = Utils.GetTransform("JalreVel.Templates.VehicleExtract.xslt");
					XsltArgumentList		args					= new XsltArgumentList();
					PRIRORIOExtension ex = new PRIRORIOExtension();
					args.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);

					ret = (GarbeVelServices.Vehicle[])Utils.GetSerializer(typeof(GarbeVelServices.Vehicle[]), "Vehicles").Deserialize(TransformXmlDocToXmlReader(ob.Response, args, xsldocSearch));
				}
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}

            return ret;
		}

		/// <summary>
		/// Get vehicles matching the template.
		/// </summary>
		[SoapHeader("groupHeader", Direction = SoapHeaderDirection.InOut)]
		[SoapHeader("unknownHeaders")]
		public void queryVehicleByTemplate(ref GarbeVelServices.Vehicle[] Vehicles) 
		{
			// Searches vehicles by the CustomerId of a single template, reading no other template
			// field. Zero or several templates throw, and a blank CustomerId sets Vehicles to null
			// without a request. The selection is WITH CUSTNO EQ followed by the quoted id, with
			// quotes removed, and ends in ||2. The deserialized vehicles replace the caller's
			// array.
			if(groupHeader == null || 
				groupHeader.Group == null || 
				groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			else if(Vehicles == null || Vehicles.Length != 1)
			{
				throw new ArgumentException("Vehicles must have exactly one vehicle template defined.", "Vehicles");
			}
			else if(Vehicles[0].CustomerId == null || Vehicles[0].CustomerId.Trim().Length == 0)
			{
				Vehicles = null;
				return;
			}

			try
			{
				SyncRequest ob;
				string selection = string.Format("WITH CUSTNO EQ \"{0}\"||2", Vehicles[0].CustomerId.Replace("\"", ""));
				
				XmlDocument xmlQuery = PRIRORIORequestBuilder.CreateGetSet("Vehicle", this.groupHeader.Group, selection, null, _cpBSNOB);
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlQuery)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during GetSet.Vehicle. " + ob.ErrorMessage);
				}

				XslCompiledTransform				xsldocSearch			= Utils.GetTransform("JalreVel.Templates.VehicleExtract.xslt");
				XsltArgumentList						args				= new XsltArgumentList();
				PRIRORIOExtension ex = new PRIRORIOExtension();
				args.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", ex);
				XmlSerializer serializer = Utils.GetSerializer(typeof(GarbeVelServices.Vehicle[]), "Vehicles");
				Vehicles = (GarbeVelServices.Vehicle[])serializer.Deserialize(TransformXmlDocToXmlReader(ob.Response, args, xsldocSearch));
			}
			catch(Exception ex)
			{
				if(ex.GetBaseException() != null)
				{
					throw new ApplicationException(ex.GetBaseException().Message);
				}
				else
				{
					throw ex;
				}
			}
			finally
			{
			}
		}
		#endregion

		/// <summary>
		/// Maps GarbeVelServices field names to backend attribute names for header updates.
		/// "Invoice" and "SOR" each build a new table per call, and any other name gives null. Some
		/// invoice names shift position, e.g. ShipToName goes to ShipToLine1 and City to
		/// ShipToLine4. A field absent from the table cannot be updated through the header.
		/// </summary>
		private System.Collections.Hashtable GetColumn2AttribMapping(string TableName)
		{
			Hashtable fieldmap = null;
			// establish column/data attribute mapping
		
			switch(TableName)
			{
				case "Invoice":
					fieldmap = new Hashtable(30);
					fieldmap.Add("AirFreightCharge", "AirFreightCharge");
					fieldmap.Add("AirFreightIn", "AirFreightInCharge");
					fieldmap.Add("AirFreightOut", "AirFreightOutCharge");
					fieldmap.Add("BOL", "BillOfLadingNumber");
					fieldmap.Add("Comments", "Comments");
					fieldmap.Add("CustomerAddress", "CustomerAddress");
					fieldmap.Add("CustomerCity", "CustomerCity");
					fieldmap.Add("CustomerName", "CustomerName");
					fieldmap.Add("CustomerName2", "CustomerName2");
					fieldmap.Add("CustomerId", "CustomerNumber");
					fieldmap.Add("CustomerState", "CustomerState");
                    fieldmap.Add("CustomerZip", "CustomerZipCode");
					fieldmap.Add("ContactPhone", "CustomerTelephone");
					fieldmap.Add("DebitControlNum", "DebitControlNumber");
					fieldmap.Add("EmployeeId", "EmployeeNumber");
					fieldmap.Add("FreightCharge", "FreightCharge");
					fieldmap.Add("FreightIn", "FreightInCharge");
					fieldmap.Add("FreightOut", "FreightOutCharge");
					fieldmap.Add("PO", "PurchaseOrder");
					fieldmap.Add("SaleType", "SaleType");
					fieldmap.Add("ShipToName","ShipToLine1");
					fieldmap.Add("ShipToLine1","ShipToLine2");
					fieldmap.Add("ShipToLine2","ShipToLine3");
					fieldmap.Add("City","ShipToLine4");
					fieldmap.Add("ShipVia", "ShipVia");
					fieldmap.Add("TaxNum", "TaxExemptNumber");
					break;
				case "SOR":
					fieldmap = new Hashtable(30);
					fieldmap.Add("SORId", "SpecialOrderNumber");							
					fieldmap.Add("CustomerId", "CustomerNumber");												
					fieldmap.Add("CustomerName", "CustomerName");							
					fieldmap.Add("CustomerName2", "CustomerName2");							
					fieldmap.Add("CustomerAddress", "CustomerAddress");						
					fieldmap.Add("CustomerCity", "CustomerCity");							
					fieldmap.Add("CustomerState", "CustomerState");							
					fieldmap.Add("CustomerZip", "CustomerZipCode");							
					fieldmap.Add("HomePhone", "CustomerHomePhone");							
					fieldmap.Add("BusinessPhone", "CustomerBusPhone");						
					fieldmap.Add("Comment1", "Comment1");									
					fieldmap.Add("Comment2", "Comment2");										
					fieldmap.Add("PO", "PONumber");											
					fieldmap.Add("NotifyDate", "NotificationDate");							
					fieldmap.Add("VehicleId", "VehidID");									
					fieldmap.Add("ServiceAdvisorId", "ServiceWriterNumber");				
					break;
			}

			return fieldmap;
		}

		/// <summary>
		/// Transforms into a memory stream and rewinds it to 0. Without the rewind,
		/// XmlDocument.Load would start at the end of the stream and find no content.
		/// </summary>
		private MemoryStream TransformXmlDoc(XmlDocument xml, XsltArgumentList args, XslCompiledTransform xsldoc)
		{
			MemoryStream ret = new MemoryStream();

			xsldoc.Transform(xml.CreateNavigator(), args, ret);

			ret.Position = 0;
			return ret;
		}
		/// <summary>
		/// Same transform, but wrapped in an XmlReader so that XmlSerializer.Deserialize can read
		/// the output.
		/// </summary>
		private XmlReader TransformXmlDocToXmlReader(XmlDocument xml, XsltArgumentList args, XslCompiledTransform xsldoc)
		{
			MemoryStream outputresponse = new MemoryStream();
			xsldoc.Transform(xml.CreateNavigator(), args, outputresponse);

			outputresponse.Position = 0;
			return XmlReader.Create(outputresponse);
		}

		/// <summary>
		/// Returns the group so callers can use it directly, and throws the same ArgumentException
		/// as the inline checks elsewhere.
		/// </summary>
		private string RequireGroup()
		{
			if(this.groupHeader == null || this.groupHeader.Group == null || this.groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}
			return this.groupHeader.Group;
		}

		/// <summary>
		/// Sends the request and runs ErrorCheck.xslt over the reply, which raises on an error reply.
		/// Failures surface as ApplicationException with the base message.
		/// </summary>
		private XmlDocument SendAndCheck(XmlDocument xmlRequest, string operation)
		{
			// Sends with _endpoint and _cpBSNOB and returns the raw reply, not the transform
			// output. The catch also rewraps its own communication ApplicationException, so the
			// caller sees only the innermost message.
			try
			{
				SyncRequest ob;
				if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
				{
					throw new ApplicationException("Communication error during " + operation + ". " + ob.ErrorMessage);
				}
				XsltArgumentList args = new XsltArgumentList();
				args.AddExtensionObject("urn:JalreVel.PRIRORIOExtension", new PRIRORIOExtension());
				XmlDocument xmlProcessed = new XmlDocument();
				xmlProcessed.Load(this.TransformXmlDoc(ob.Response, args, Utils.GetTransform("JalreVel.Templates.ErrorCheck.xslt")));
				return ob.Response;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.GetBaseException().Message);
			}
		}

		/// <summary>
		/// Builds a single Execute for proc from the parameters; it returns true or throws, never
		/// false.
		/// </summary>
		private bool ExecuteAndCheck(string proc, ListDictionary parameters)
		{
			this.SendAndCheck(PRIRORIORequestBuilder.CreateExecute(proc, parameters, null, _cpBSNOB), "Execute." + proc);
			return true;
		}

		/// <summary>
		/// PRINT or VOID of a repair order, as printInvoiceByKey and voidInvoiceByKey do for invoices.
		/// </summary>
		private bool ExecuteRODocument(string action, string ROId, string PrinterId)
		{
			// Group and RO number are cut to 25 and 10 characters, as in updateROByValue; a null
			// ROId passes through Substring2 as null.
			string group = this.RequireGroup();
			if(PrinterId == null || PrinterId == "")
			{
				throw new ArgumentException("Print queue number is required.", "PrinterId");
			}

			ListDictionary parameters = new ListDictionary();
			parameters.Add("Action", action);
			parameters.Add("GroupName", Substring2(group, 0, 25));
			parameters.Add("OrderNumber", Substring2(ROId, 0, 10));
			parameters.Add("PrintQueue", PrinterId);
			return this.ExecuteAndCheck("RepairOrder", parameters);
		}

		#region IPartFormatter Members

		/// <summary>
		/// Static state shared by every instance in the process; lockobj guards both the one-time
		/// load and the list reads in PartFormatter.
		/// </summary>
		private static bool bPartMastersInited = false;
		private static string[] PartMastersUsingFormat = new string[0];
		private static object lockobj = new object();

		/// <summary>
		/// Get the format based on the partmasterid.
		/// </summary>
		public System.IFormatProvider PartFormatter
		{
			// Returns an AsteriskPartFormat when the header's PartMaster is in the configured
			// list, and a PlainPartFormat otherwise. The list holds upper-cased names and the
			// comparison is exact, so a lower-case PartMaster never matches. Exceptions are only
			// traced, and the plain format is then returned.
			get
			{
				IFormatProvider iFormat = null;
				try
				{
					InitPartMasters();
					lock(lockobj)
					{
						if
							(
							groupHeader != null &&
							groupHeader.PartMaster != null &&
							groupHeader.PartMaster != ""
							)
						{
							foreach(string v in PartMastersUsingFormat)
							{
								if(v == groupHeader.PartMaster)
								{
									iFormat = new AsteriskPartFormat();
									break;
								}
							}
						}
					}
				}
				catch(Exception e)
				{
					// Regular call will likely not be able to log this, so write to trace.
					System.Diagnostics.Trace.WriteLine(e.Message + ": " + e.StackTrace, "Error");
				}

				if(iFormat == null)
				{
					// Backup
					iFormat = new PlainPartFormat();
				}
				return iFormat;
			}
		}

		/// <summary>
		/// Loads the PartMastersUsingFormat app setting once, so " ab, CD ,ef" becomes AB, CD and
		/// EF. A missing or blank setting leaves the empty list. The flag is set either way, so the
		/// setting is never read again.
		/// </summary>
		private static void InitPartMasters()
		{
			lock(lockobj)
			{
				if(!bPartMastersInited)
				{
					string pm = null;
					try
					{
						pm = System.Configuration.ConfigurationManager.AppSettings["PartMastersUsingFormat"];
					}
					catch
					{
						// Probably an error in the config file.
					}
					
					if(pm != null && pm.Trim().Length > 0)
					{
						PartMastersUsingFormat = pm.Trim().ToUpper().Split(',');
					}

					// Trim everything...
					for(int i = 0; i < PartMastersUsingFormat.Length; i++)
					{
						PartMastersUsingFormat[i] = PartMastersUsingFormat[i].Trim();
					}

					bPartMastersInited = true;
				}
			}
		}

		#endregion
		/// <summary>
		/// Sends one PartsPickTicketPrint Execute for an invoice or RO number and reads ReturnCode
		/// from the first PartsPickTicketPrint element of the reply. A nonzero code throws
		/// PRIRORIOExecuteException with the reply's Text, as with code 1 and "No data selected."
		/// in the sample below. A code of 0, or one that is missing or not numeric, returns true. A
		/// reply without that element makes GetAttribute throw NullReferenceException.
		/// </summary>
		public bool PartsPickTicketPrint(string TransId, string PrinterId, bool NewPartsOnly)
		{
			bool errorOccurred = false;

			if(groupHeader.Group == null || groupHeader.Group == "")
			{
				throw new ArgumentException("Group is required.", "Group");
			}

			if(TransId == null || TransId == "")
			{
				throw new ArgumentException("Invoice or RO number is required.", "TransId");
			}

			SyncRequest ob;
			ListDictionary parameters = new ListDictionary();
			parameters.Add("GroupName", groupHeader.Group);
			parameters.Add("OrderNumber", TransId);
			if(HasLength(PrinterId)) parameters.Add("PrintQueue", PrinterId);
			// NewPartsOnly set to true adds YES, and false leaves the parameter out; the print
			// queue is optional here, unlike in the invoice print.
			if(NewPartsOnly) parameters.Add("NewPartsOnly", "YES");

			XmlDocument xmlRequest = PRIRORIORequestBuilder.CreateExecute("PartsPickTicketPrint", parameters, null, _cpBSNOB);
			if((ob = PRIRORIORequestManager.SendRequest(this, _endpoint, _cpBSNOB.Product, _cpBSNOB.Server, true, xmlRequest)).ErrorOccurred)
			{
				throw new ApplicationException("Communication error during Execute.PartsPickTicketPrint. " + ob.ErrorMessage);
			}
			else
			{
				/* Sample output:
				 * <PartsPickTicketPrint ReturnCode="1">
	<RecordSet>
		<PartsPickTicketPrint>
			<Text>No data selected.</Text>
		</PartsPickTicketPrint>
	</RecordSet>
</PartsPickTicketPrint>
				 */
				XmlDocument xmlResponse = ob.Response;
				XmlElement msg = (XmlElement)xmlResponse.SelectSingleNode("//PartsPickTicketPrint");
				string echo = msg.GetAttribute("ReturnCode");
				string error = "Unspecified error.";
				int iecho = 0;
				try
				{
					iecho = int.Parse(echo);
				}
				catch
				{
					// not an int...
				}

				if(iecho != 0)
				{
					XmlElement txt = (XmlElement)msg.SelectSingleNode("RecordSet/PartsPickTicketPrint/Text");
					if(txt != null)
					{
						error = txt.InnerText;
					}
					throw new PRIRORIOExecuteException(error);
				}
				else
				{
					errorOccurred = true;
				}
			}

			return errorOccurred;
		}
	}
}
