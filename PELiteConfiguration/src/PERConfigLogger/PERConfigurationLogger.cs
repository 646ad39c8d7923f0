using System;
using System.IO;
using System.Text;
using System.Xml;

namespace PERConfigLogger {
    public class PERConfigurationLogger {
        // Private Data Fields
        private string LogFilePath;
        private XmlDocument xmlDoc;
        /// <summary>
        /// Constructs a new PERConfigurationLogger object
        /// </summary>
        /// <param name="FilePathValue">The path of the file that will be processed.</param>
        public PERConfigurationLogger(string FilePathValue) {
            xmlDoc = new XmlDocument();
            String filepath = SIPUtility.SIPConfig.getConfigLocationPath() + "//usercfg//PELiteConfig.xml"; ;
            if (File.Exists(filepath)) {
                // When the settings file is absent the document stays empty and no log entry is
                // ever written.
                xmlDoc.Load(filepath);
            }
            LogFilePath = FilePathValue;
        }
        /// <summary>
        /// It will create log entry if Logger is switched to ON in configuration XML file
        /// </summary>
        /// <param name="NewText">Text that needed to be logged</param>
        public void CreateLogEntry(String NewText) {
            XmlNodeList LoggerNode = xmlDoc.GetElementsByTagName("Logger");
            String LoggerValue = "";
            if (LoggerNode != null) {
                if (LoggerNode.Item(0) != null && LoggerNode.Item(0).FirstChild != null) {
                    LoggerValue = LoggerNode.Item(0).FirstChild.Value;
                }
                // Logging runs only when the first Logger element's first child is the text "ON"
                // in any letter case; a missing element or an empty element both leave this off.
                if (LoggerValue.ToUpper().Equals("ON")) {
                    // LogFile
                    StreamWriter LogFile = new StreamWriter(LogFilePath, true, Encoding.ASCII);
                    // Create Log entry
                    LogFile.WriteLine(DateTime.Now.ToString() + "::" + NewText);
                    // Close file
                    LogFile.Close();
                }
            }
        }
    }
}
