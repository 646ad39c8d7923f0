using System;
using System.Reflection;
using System.Web.Services.Protocols;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Helpers for preparing SOAP calls on a service provider.
	/// </summary>
	internal class SoapUtil
	{
        /// <summary>
		/// Fills the SOAP header fields the provider declares for the given method
		/// with same-named values from the request context dictionary.
		/// </summary>
		internal static bool SetSoapHeaders(object RequestContext, object provider, string method)
		{
			bool ret = false;
			
			// If either object is null there is nothing to do here.
			if (RequestContext == null || provider == null)
			{
				return ret;
			}

			// If method name is not supplied, nothing to do either.
			if (method == null)
			{
				return ret;
			}

			try
			{
				// Extract attributes from provider for this method 
				SoapHeaderAttribute[] shAttribs = (SoapHeaderAttribute[])provider.GetType().GetMethod(method).GetCustomAttributes(typeof(SoapHeaderAttribute), true);

				for (int i=0; i < shAttribs.Length; i++)
				{
					// Get the description for the header
					if (shAttribs[i].MemberName != "unknownHeaders")
					{
                        FieldInfo fi = provider.GetType().GetField(shAttribs[i].MemberName);

					    // On a SoapUnknownHeader field the loop ends, so header attributes after
					    // it are not processed.
					    if (fi.FieldType == typeof(SoapUnknownHeader))
					    {
						    // Unknown headers are not populated; stop here.
						    break;
					    }
					
						FieldInfo[] fis = fi.FieldType.GetFields();

						// Create new instance
						object inst = Activator.CreateInstance(fi.FieldType);

						// Populate instance
						for (int j=0; j < fis.Length; j++)
						{
							try
							{
							object myValueObj;

							// Each header field takes the context value with the same name. A
							// failure on one field is swallowed and leaves that field at its
							// default.
							myValueObj = ((System.Collections.IDictionary)RequestContext)[fis[j].Name];

							// Now just set it based on the type. It should be able to be presented as a string.
							fis[j].SetValue(inst, myValueObj);
						}
							catch{}
						}
						// Finally, Attach header instance back to provider
						fi.SetValue(provider, inst);
					}
				}

				// If we got here we should succeed.
				ret = true;
			}
			catch(Exception)
			{
				ret = false;
			}

			return ret;
		}
	}
}
