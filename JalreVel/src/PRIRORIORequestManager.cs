using System;
using System.Xml;
using AsyncUIHelper;

namespace JalreVel
{
    /// <summary>
    /// Provides methods to manage the sending of an PRIRORIO request to a remote
    /// PRIRORIO EO-API server over the HTTP protocol.
    /// </summary>
    public class PRIRORIORequestManager
    {
        /// <summary>
        /// Creates a Web request to the selected URL and uses it
        /// to send the given XML document and
        /// wait for a response.
        /// </summary>
        /// <param name="serverUrl"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static SyncRequest SendRequest( object sender, string serverUrl, string product, string server, bool pooled, XmlDocument data)
        {
            // The constructor throws for an empty or unparsable URL. Failures while sending are
            // not thrown; they are reported through ErrorOccurred and ErrorMessage on the returned
            // request.
            SyncRequest request = new SyncRequest( sender, serverUrl, data, product, server, "" );
            request.StartRequest();
            return request;
        }


        /// <summary>
        /// Creates a Web request to the selected URL and uses it
        /// to send the given XML document in a separate thread
        /// which creates an IAsyncResult object to represent the asynchronous
        /// thread so a caller can check on its status or block while waiting
        /// for it to complete.
        /// </summary>
        /// <param name="serverUrl"></param>
        /// <param name="data"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public static IAsyncResult BeginSendRequest( object sender, string serverUrl, string product, string server, bool pooled, XmlDocument data, AsyncCallback callback )
        {
            SyncRequest request = new SyncRequest( sender, serverUrl, data, product, server, "" );
            // EndSendRequest casts AsyncState to SyncRequest, so it must only be given an
            // IAsyncResult returned by this method.
            return new Asynchronizer( callback, request ).BeginInvoke( new System.Threading.ThreadStart( request.StartRequest ), null);
        }


        /// <summary>
        /// Completes an asynchronous sending of a request to the PRIRORIO host
        /// by blocking until the request is complete and returning the
        /// response document.
        /// </summary>
        /// <param name="ar"></param>
        public static SyncRequest EndSendRequest( IAsyncResult ar )
        {
            // Waits with no timeout.
            ar.AsyncWaitHandle.WaitOne();
            return (SyncRequest)ar.AsyncState;
        }
    }
}
