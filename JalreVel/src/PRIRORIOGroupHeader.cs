/*
 * Declares a SOAP header that carries six public string fields alongside web service messages.
 */
using System.Web.Services.Protocols;

namespace JalreVel
{
    public class PRIRORIOGroupHeader : SoapHeader
    {
        public string Group;
        public string MfgCode;
        public string LocList;
        public string PartMaster;
        public string LabelPrintQueue;
        public string Source;
    }
}
