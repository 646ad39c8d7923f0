using System;
using System.IO;
using System.Net;
using System.ServiceModel.Web;
using SIPUtility;

namespace PERWebServices
{
    /// <summary>
    /// /usercfg/{file}: returns that file of the config root's usercfg folder as text/xml, 404 when it is absent.
    /// </summary>
    public class GetSipConfiguration : IGetSipConfiguration
    {
        public Stream GetConfigurationFile(string file)
        {
            string path = SIPConfig.getConfigLocationPath() + "\\usercfg\\" + file;
            if (!File.Exists(path))
            {
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NotFound;
                return null;
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = "text/xml";
            return new MemoryStream(File.ReadAllBytes(path));
        }
    }
}
