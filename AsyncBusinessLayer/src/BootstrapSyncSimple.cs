/*
 * Fetches startup data from the first bootstrap provider, as listed by the service locator, whose
 * handler implements the SOAP interface, and turns the returned XML elements into a DataSet. The
 * service call runs inside a StillWorking scope that is given FireStillWorkingOnRequest, which
 * subclasses override to route the event elsewhere. Failures of the call or of the XML conversion
 * are written to the transaction state and give a null result. A missing provider is thrown
 * instead.
 */
using System;
using System.Data;
using System.Xml;
using GarbeVel;
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;
using AsyncUIHelper;
using ServiceLocator;
using GarbeVelServices;

namespace AsyncBusinessLayer
{
    /// <summary>
    /// Implementation des Bootstrap-Services.
    /// Nur die Basis-Methoden, also die Methoden, die die externe Funktionalität durchführen,
    /// müssen implementiert werden.
    /// Diese Klasse enthaät funktionsspezifische Methoden der Geschäftslogikschicht.
    /// </summary>

    internal class BootstrapSyncSimple : IBootstrapClientInternal
    {
        public event EventHandler StillWorkingOnRequest;
        /// <summary>
        /// Firet den StillOnWorkingRequest-Event anhand der übergebenen Parameter.
        /// Standardimplementierung ist der BO, es kann aber auch den Presentation-Layer
        /// gefired werden.
        /// </summary>
        protected virtual void FireStillWorkingOnRequest(Object sender,EventArgs args)
        {
            // The event is raised with this as sender; the sender argument is not used.
            StillWorkingOnRequest(this,args);
        }

        /// <summary>
        /// Fragt die Start-Informationen ab
        /// </summary>

        public DataSet getStartupData(Object RequestContext, TransactionStateWritable tsw) 
        {
            Provider[] prov = ServiceLocator.Locator.GetInstance().GetServices (CategoryEnum.Bootstrap);

            if((prov == null)||
                (prov.Length <1))
            {
                throw new System.ApplicationException("A provider could not be found for this service.");
            }

            IBootstrapServiceSoap IBootstrapService = null;

            //Business-Schicht über den Schluessel Bootstrap adressieren.
            int i;
            string lastMsg = "";
            // Providers are tried in order: the first whose Handler casts to IBootstrapServiceSoap
            // ends the loop, while a failed cast records its message and moves on.
            for(i = 0;i<prov.Length;i++)
            {
                try
                {
                    IBootstrapService = (IBootstrapServiceSoap) prov[i].Handler;
                }
                catch(System.InvalidCastException ex)
                {
                    lastMsg = ex.Message;
                    continue;
                }
                catch(System.Exception ex)
                {
                    lastMsg = ex.Message;
                    continue;
                }
                break;
            }
            if(IBootstrapService == null)
            {
                throw new System.ApplicationException("A provider that implements this service could not be found. Last error message was '" + lastMsg + "'");
            }
            XmlElement[] ret = null;
          
          
            DataSet ds = new DataSet();
            // The using statement covers the whole try/catch, so the StillWorking object is
            // disposed only after the status has been written, whether or not the call failed.
            using (new StillWorking(this, this.FireStillWorkingOnRequest))
            try
            {
                IBootstrapService.getStartupData(ref ret);
                if(ret != null)
                {
                    XmlDocument xd = new XmlDocument();
                    XmlDocumentFragment xdf = xd.CreateDocumentFragment();
                    // An XML document may have only one root: three elements become three children
                    // of a new StartupData root, while a single element becomes the root itself.
                    if(ret.Length > 1)
                    {
                        xd.AppendChild(xd.CreateElement("StartupData"));
                    }
                    foreach(XmlElement elem in ret)
                    {
                        // ImportNode with a deep copy is needed because the elements belong to
                        // another document.
                        xdf.AppendChild(xd.ImportNode(elem,true));
                    }
                    if(xd.DocumentElement != null)
                    {
                        xd.DocumentElement.AppendChild(xdf);
                    }
                    else
                    {
                        xd.AppendChild(xdf);
                    }
   
                    System.IO.StringReader sr =
                        new System.IO.StringReader(xd.OuterXml);
                    ds.ReadXml(sr);
                }
                // A null reply also counts as success and returns the empty DataSet created above.
                tsw.errorCode = "0";
                tsw.errorMessage = "OK";
            }
            catch(Exception ex)
            {
                tsw.errorCode="-1";
                tsw.errorMessage=ex.Message;
                ds=null;
            }
            return ds;
        }

    }
}
