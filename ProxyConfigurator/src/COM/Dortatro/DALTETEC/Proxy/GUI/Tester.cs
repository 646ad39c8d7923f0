/*
 * Checks whether a proxy configuration, given as a string, can reach two echo services: one over
 * HTTPS and one over HTTP. Test parses the string into a ProxySettings object, then downloads each
 * service's URL through the matching proxy. It then calls each service's SOAP Echo method and
 * compares the reply with the text it sent. Returning normally means success; any failure surfaces
 * as a plain Exception carrying only the original message.
 */
using COM.Dortatro.DALTETEC.Proxy.Helper;
using System;
using System.IO;
using System.Net;

namespace COM.Dortatro.DALTETEC.Proxy.GUI
{
    public class Tester
    {
        /// <summary>
        /// Test
        /// </summary>
        /// <param name="proxySettingsString">Proxy settings as a string</param>
        public static void Test(string proxySettingsString)
        {
            string echo = "test echo";
            ProxySettings proxySettings = new ProxySettings();
            // The HttpsProxy and HttpProxy properties used below come from this parse, so it must
            // run before any request.
            proxySettings.ConvertFromString(proxySettingsString);
            try
            {
                // DefaultWebProxy is process-wide, so each WebClient created afterwards uses it,
                // and it stays set to the HTTP proxy after this block.
                WebRequest.DefaultWebProxy = proxySettings.HttpsProxy;
                WebClient w = new WebClient();
                Stream stream = w.OpenRead(new ProxyConfigurator.com.garvanor.echoHTTPS.EchoService().Url);
                StreamReader myReader = new StreamReader(stream);
                string text;
                
                // Reads and discards lines until the end of the stream, since reaching the end
                // without error is all that counts.
                do
                {
                    text = myReader.ReadLine();
                } while (text != null);

                stream.Close();

                WebRequest.DefaultWebProxy = proxySettings.HttpProxy;
                w = new WebClient();
                stream = w.OpenRead(new ProxyConfigurator.com.garvanor.echoHTTP.EchoService().Url);
                myReader = new StreamReader(stream);

                do
                {
                    text = myReader.ReadLine();
                } while (text != null);

                stream.Close();

            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            try
            {
                ProxyConfigurator.com.garvanor.echoHTTP.EchoService echoHTTP = new ProxyConfigurator.com.garvanor.echoHTTP.EchoService();
                echoHTTP.Proxy = proxySettings.HttpProxy;
                string retStr = echoHTTP.Echo( echo );
                // Any reply that differs from the sent text, including null, fails with the
                // message "mismatched.http".
                if (echo.Equals(retStr) == false)
                {
                    throw new Exception("mismatched.http");
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            try
            {
                ProxyConfigurator.com.garvanor.echoHTTPS.EchoService echoHTTPS = new ProxyConfigurator.com.garvanor.echoHTTPS.EchoService();
                echoHTTPS.Proxy = proxySettings.HttpsProxy;
                string retStr = echoHTTPS.Echo(echo);
                if (echo.Equals(retStr) == false)
                {
                    throw new Exception("mismatched.https");
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
