/*
 * Appends lines stamped with DateTime.Now to a given file. Each instance loads PELiteConfig.xml
 * once in its constructor, which throws if the file cannot be loaded. A line is written only while
 * the first Logger element's text compares at or above "ON", so "OFF" is skipped. Writes are
 * serialized across all instances by one static lock and ASCII-encoded, so other characters are
 * replaced, and any write error is swallowed.
 */
using System;using System.Configuration;using System.Xml;using System.Web;using System.Globalization;using System.Security.Cryptography;using System.Resources;using WSConstants;using System.IO;using System.Text;using System.Web.Hosting;using System.Web.Services.Protocols;using System.Xml.Serialization;using System.Web.SessionState;using SIPUtility;using System.Threading;using PWDModulus;    namespace WSLogger{    public class PERWebServiceLogger    {
	 private string LogFilePath= null;
        private XmlDocument xDoc;
        private static string loggerLock = "lock";
        public PERWebServiceLogger(string filePathValue)
        {
            xDoc = new XmlDocument();
            xDoc.Load(SIPConfig.getConfigLocationPath() + "\\usercfg\\PELiteConfig.xml");
            LogFilePath = filePathValue;


        }
        public void CreateLogEntry(string logText)
        {
            SaveTextToFile(logText);
        }
 
        private void SaveTextToFile(string newText)
        {            if (string.Compare(xDoc.GetElementsByTagName("Logger").Item(0).FirstChild.Value, "ON", false) > -1)
            {
                lock (loggerLock)
                {
                    try
                    {
                        StreamWriter writer = new StreamWriter(LogFilePath, true, Encoding.ASCII);
                        writer.WriteLine(DateTime.Now + "::" + newText);
                        writer.Close();
                        writer = null;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }     }}
