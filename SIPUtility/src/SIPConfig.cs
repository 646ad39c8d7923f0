/*
 * Finds the program's install and shared data folders, and reads or writes the XML config files
 * kept under them. Each path is built by joining a base folder to a constant from
 * PELiteServiceConstants. updateRegistryPath passes one StringBuilder first to readRegistryPath
 * and then to writeRegistryPath. Both of those hold the same static lock, so a read and a rewrite
 * of the locator config do not interleave. The port and application-ID readers return 0 or an
 * empty string when their file is missing.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Reflection;
using System.Security.Principal;

namespace SIPUtility
{
    public class SIPConfig
    {
        /// <summary>
        /// Shared lock object for readRegistryPath and writeRegistryPath, set once by the static
        /// constructor before any member is used.
        /// </summary>
        private static String loggerLock;
        static SIPConfig()
        {
            loggerLock = "lock";
        }

        public static string getInstalledAppLocationPath()
        {
            // Goes two levels up from the assembly file, e.g. C:\App\bin\X.dll gives C:\App\bin,
            // then C:\App.
            return Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
        }
        public static string getConfigLocationPath()
        {
            // Shared data folder, e.g. C:\ProgramData\DortaTro Business Solutions\Dortatro
            // Integration - Professional.
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + PELiteServiceConstants.SERVICE_DIRECTORY + PELiteServiceConstants.SERVICE_NAME;
        }
        /// <summary>
        /// When the file is absent, the result is an empty document whose DocumentElement is null.
        /// </summary>
        public static XmlDocument getOEMSettingsXmlDoc()
        {
            XmlDocument oem = new XmlDocument();
            string oemSettingsPath = getConfigLocationPath() + PELiteServiceConstants.OEMSETTINGS_CONFIG_PATH;
            if (File.Exists(oemSettingsPath))
                oem.Load(oemSettingsPath);
            return oem;
        }

        /// <summary>
        /// Reads the port from the config under the shared data folder. If the file exists, it must
        /// hold at least one Port element with a text child, which Convert.ToInt32 parses.
        /// </summary>
        public int getPELitePortFromConfig()
        {
            int port = 0;
            XmlDocument xmlDoc = new XmlDocument();
            string configPath = getConfigLocationPath() + PELiteServiceConstants.CONFIG_PATH;
            if (File.Exists(configPath))
            {
                xmlDoc.Load(configPath);
                port = Convert.ToInt32(xmlDoc.GetElementsByTagName(PELiteServiceConstants.PORT)[0].FirstChild.Value);
            }
            return port;
        }

        public int getPELitePort()
        {
            int port = 0;
            XmlDocument xmlDoc = new XmlDocument();
            string configPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).Replace(PELiteServiceConstants.BIN_PATH, "") + PELiteServiceConstants.CONFIG_PATH;
            if (File.Exists(configPath))
            {
                xmlDoc.Load(configPath);
                port = Convert.ToInt32(xmlDoc.GetElementsByTagName(PELiteServiceConstants.PORT)[0].FirstChild.Value);
            }
            return port;
        }


        /// <summary>
        /// Builds the full locator config text, with registry_path pointing at the usercfg folder
        /// under the shared data folder.
        /// </summary>
        public String getLocatorConfig()
        {
            return "<configuration><assemblySettings><add key=\"" + PELiteServiceConstants.REGISTRY_TAG + "\" value=\"" + getConfigLocationPath()
                                                        + "\\usercfg\"/><add key=\"registry_filename\" value=\"PQGarbeVelRegistry.xml\"/></assemblySettings></configuration>";
        }

        /// <summary>
        /// Rewrites ServiceLocator.dll.config beside the assembly so its registry_path entry points
        /// at the shared data folder.
        /// </summary>
        public void updateRegistryPath()
        {
            StringBuilder sb = new StringBuilder();
            string configPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + PELiteServiceConstants.SERVICE_LOCATOR_CONFIG;
            if (!File.Exists(configPath))
            {
                sb.Append(getLocatorConfig());
                return;
            }
            readRegistryPath(sb);
            // An empty buffer means the read failed and was rolled back, so the existing file is
            // left as it was.
            if (sb.Length > 0)
                writeRegistryPath(sb);
        }
        public void readRegistryPath(StringBuilder sb)
        {
            lock (loggerLock)
            {
                StreamReader objReader = null;
                // Recorded so a failed read can be undone without losing text the caller had
                // already put into sb.
                int startLength = sb.Length;
                try
                {
                    objReader = File.OpenText(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + PELiteServiceConstants.SERVICE_LOCATOR_CONFIG);
                    String sLine;

                    while ((sLine = objReader.ReadLine()) != null)
                    {
                        // Trimming drops the file's original indentation from every line written
                        // back.
                        sLine = sLine.Trim();
                        // Any line containing registry_path anywhere is replaced whole by a fresh
                        // add element, so other attributes on that line are dropped.
                        if (sLine.IndexOf(PELiteServiceConstants.REGISTRY_TAG) > -1)
                            sLine = sLine.Replace(sLine, "<add key=\"" + PELiteServiceConstants.REGISTRY_TAG + "\" value=\"" + getConfigLocationPath() + "\\usercfg\"/>");
                        // Each line is written back ending in \n, whatever line endings the file
                        // had before.
                        sb.Append(sLine + "\n");
                    }
                }
                catch (Exception)
                {
                    // On a read failure the buffer is restored to its length before the read, so
                    // updateRegistryPath writes nothing back.
                    sb.Length = startLength;
                    return;
                }
                finally
                {
                    if (objReader != null)
                        objReader.Close();
                }
            }
        }
        /// <summary>
        /// File.CreateText truncates an existing file, so sb must hold the complete config text.
        /// </summary>
        public void writeRegistryPath(StringBuilder sb)
        {
            lock (loggerLock)
            {
                StreamWriter sw = null;
                try
                {
                    sw = File.CreateText(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + PELiteServiceConstants.SERVICE_LOCATOR_CONFIG);
                    sw.Write(sb.ToString());
                }
                catch (Exception e)
                {
                    e.Message.ToString();
                }
                finally
                {
                    // Flushing and closing in finally releases the file handle even if Write
                    // throws.
                    if (sw != null)
                    {
                        sw.Flush();
                        sw.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the default registry only when no registry file exists, so an existing registry
        /// is left untouched. The usercfg folder must already exist, because this code does not
        /// create it.
        /// </summary>
        public void createRegistryTemplate()
        {
            XmlDocument xmlDoc = new XmlDocument();
            String registryPath = getConfigLocationPath();
            if (!File.Exists(registryPath + PELiteServiceConstants.REGISTRY_PATH))
            {
                // A null encoding makes XmlTextWriter write UTF-8.
                XmlTextWriter writer = new XmlTextWriter(registryPath + PELiteServiceConstants.REGISTRY_PATH, null);
                xmlDoc.LoadXml(getRegistryTemplate());
                xmlDoc.WriteContentTo(writer);
                writer.Close();
            }
        }
        public String getRegistryTemplate()
        {
            // The template has one Service element whose Settings text is escaped XML, and one
            // CatByService row per Category linking it to that service with priority 0.
            return "<Registry><Category id=\"DMS\" name=\"DMS\" /><Category id=\"PartLocate\" name=\"PartLocate\" /><Category id=\"PRIRORIOServer\" name=\"PRIRORIOServer\" /><Category id=\"Bootstrap\" name=\"Bootstrap\" /><Category id=\"PartInfo\" name=\"PartInfo\" /><Category id=\"Customers\" name=\"Customers\" /><Category id=\"VehicleProvider\" name=\"VehicleProvider\" /><Category id=\"ASYNC\" name=\"ASYNC\" /><Category id=\"ServiceProvider\" name=\"ServiceProvider\" /><Category id=\"SOR\" name=\"SOR\" /><Service id=\"uuid:46681254-0709-4905-9BB3-815141066586\" handler=\"JalreVel.PRIRORIOIntgService, JalreVel\" endpoint=\"203.0.113.10\"><Settings>&lt;?xml version=\"1.0\" encoding=\"utf-16\"?&gt;&lt;PRIRORIOConfig&gt;&lt;ProductServer Product=\"BHPOS\" Server=\"BSNOB\" Password=\"PASSWORD_PLACEHOLDER\" /&gt;&lt;ProductServer Product=\"BHPOS\" Server=\"POS\" Password=\"PASSWORD_PLACEHOLDER\" /&gt;&lt;PRIRORIOTrace machine=\"\" on=\"\" path=\"\" /&gt;&lt;/PRIRORIOConfig&gt;</Settings></Service><CatByService categoryId=\"DMS\" serviceId=\"uuid:46681254-0709-4905-9BB3-815141066586\" priority=\"0\" /><CatByService categoryId=\"PartLocate\" serviceId=\"uuid:46681254-0709-4905-9BB3-815141066586\" priority=\"0\" /><CatByService categoryId=\"PRIRORIOServer\" serviceId=\"uuid:46681254-0709-4905-9BB3-815141066586\" priority=\"0\" /><CatByService categoryId=\"Bootstrap\" serviceId=\"uuid:46681254-0709-4905-9BB3-815141066586\" priority=\"0\" /><CatByService categoryId=\"PartInfo\" serviceId=\"uuid:46681254-0709-4905-9BB3-815141066586\" priority=\"0\" /><CatByService categoryId=\"Customers\" serviceId=\"uuid:46681254-0709-4905-9BB3-815141066586\" priority=\"0\" /><CatByService categoryId=\"VehicleProvider\" serviceId=\"uuid:46681254-0709-4905-9BB3-815141066586\" priority=\"0\" /><CatByService categoryId=\"ASYNC\" serviceId=\"uuid:46681254-0709-4905-9BB3-815141066586\" priority=\"0\" /><CatByService categoryId=\"ServiceProvider\" serviceId=\"uuid:46681254-0709-4905-9BB3-815141066586\" priority=\"0\" /><CatByService categoryId=\"SOR\" serviceId=\"uuid:46681254-0709-4905-9BB3-815141066586\" priority=\"0\" /><Version value=\"1.0\" /></Registry>";
        }

        /// <summary>
        /// Returns the text of the first ApplicationID element, or an empty string when the file,
        /// the element or its text child is missing.
        /// </summary>
        public String getApplicationID()
        {
            String applicationID = "";
            XmlDocument xmlDoc = new XmlDocument();
            String appIDConfigPath = getConfigLocationPath();

            if (File.Exists(appIDConfigPath + PELiteServiceConstants.APPLICATION_ID_CONFIG_PATH))
            {
                xmlDoc.Load(appIDConfigPath + PELiteServiceConstants.APPLICATION_ID_CONFIG_PATH);
                XmlNodeList nodeList = xmlDoc.GetElementsByTagName(PELiteServiceConstants.APPLICATION_ID_TAG);
                // Checking each step for null lets an element with no children yield an empty
                // string instead of throwing.
                if (nodeList != null && nodeList.Item(0) != null && nodeList.Item(0).FirstChild != null)
                {
                    applicationID = nodeList.Item(0).FirstChild.Value;
                }
                
            }
            return applicationID;
        }
    }
}
