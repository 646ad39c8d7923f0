/*
 * Runs SIPConfig against a config root written per test. It writes the service registry template
 * only when no registry file exists, and reads the PE Lite port and application id from their
 * usercfg files. When those files are absent it returns 0 and an empty id, and it rejects a port
 * that is not a number.
 */
using System.IO;
using System.Xml;
using SIPUtility;
using Xunit;

namespace BackEnd.Tests
{
    public class SIPUtilityTests
    {
        [Fact]
        public void WritesRegistryTemplateAndReadsPortAndApplicationId()
        {
            using (var root = new ConfigRoot())
            {
                root.Write("usercfg/PELiteConfig.xml", "<PELiteConfig><Port>8123</Port></PELiteConfig>");
                root.Write("usercfg/AppIDConfig.xml", "<AppIDConfiguration><ApplicationID>APP-7</ApplicationID></AppIDConfiguration>");
                var config = new SIPConfig();

                // With no registry file present, a template is written whose service handler names
                // the JalreVel adapter type.
                config.createRegistryTemplate();

                var registry = new XmlDocument();
                registry.Load(ConfigRoot.Path + "/usercfg/PQGarbeVelRegistry.xml");
                Assert.Equal("JalreVel.PRIRORIOIntgService, JalreVel", registry.SelectSingleNode("/Registry/Service/@handler").Value);
                Assert.Equal(8123, config.getPELitePortFromConfig());
                Assert.Equal("APP-7", config.getApplicationID());
            }
        }

        [Fact]
        public void KeepsAnExistingRegistryAndToleratesMissingFiles()
        {
            using (var root = new ConfigRoot())
            {
                // An existing registry is left exactly as it was.
                string registry = root.Write("usercfg/PQGarbeVelRegistry.xml", "<Registry/>");
                var config = new SIPConfig();

                config.createRegistryTemplate();

                Assert.Equal("<Registry/>", File.ReadAllText(registry));
                Assert.Equal(0, config.getPELitePortFromConfig());
                Assert.Equal("", config.getApplicationID());
                // A missing OEM settings file gives an empty document rather than null.
                Assert.Null(SIPConfig.getOEMSettingsXmlDoc().DocumentElement);
            }
        }

        [Fact]
        public void PortFileWithoutPortIsRefused()
        {
            using (var root = new ConfigRoot())
            {
                root.Write("usercfg/PELiteConfig.xml", "<PELiteConfig><Port>eighty</Port></PELiteConfig>");
                // A non-numeric port is not defaulted to 0 but throws FormatException.
                Assert.Throws<System.FormatException>(() => new SIPConfig().getPELitePortFromConfig());
            }
        }
    }
}
