/*
 * Declares a WCF web contract that answers an HTTP GET with a requested file's contents as an XML
 * stream.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.IO;

namespace PERWebServices
{
  /// <summary>
  /// Sessions are not allowed, so each call stands alone.
  /// </summary>
  [ServiceContract( SessionMode = SessionMode.NotAllowed )]
  public interface IGetSipConfiguration
  {
    /// <summary>
    /// The single path segment after the base address binds to the file parameter, and the Bare
    /// style sends the stream unwrapped.
    /// </summary>
    [OperationContract]
    [WebGet( UriTemplate = "{file}", ResponseFormat = WebMessageFormat.Xml ,BodyStyle= WebMessageBodyStyle.Bare)]
    Stream GetConfigurationFile ( string file );
  }
}
