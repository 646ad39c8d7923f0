/*
 * Checks ProxySettings in two forms. Its text form is a run of key=value entries, each ended by a
 * bar, which must turn into WebProxy objects and back. It is also stored as one registry value
 * under the application id, and the tests cover how Load strips characters that do not belong and
 * writes the cleaned text back.
 */
using System;
using System.Net;
using COM.Dortatro.DALTETEC.Proxy.Helper;
using Microsoft.Win32;
using Xunit;

namespace BackEnd.Tests
{
    public class ProxyHelperTests
    {
        private const string Key = @"SOFTWARE\Dortatro Business Solutions\ProxySettings\";

        [Fact]
        public void SettingsStringTurnsIntoProxiesAndBack()
        {
            var settings = new ProxySettings();
            settings.ConvertFromString("http=proxy.local:8080|https=secure.local:8443|bypass=a.local;b.local|auth="
                + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("ann:pw")) + "|");

            var http = (WebProxy)settings.HttpProxy;
            Assert.Equal(new Uri("http://proxy.local:8080/"), http.Address);
            // The bypass value is split at the semicolon into two entries.
            Assert.Equal(2, http.BypassList.Length);
            Assert.Equal("pw", ((NetworkCredential)http.Credentials).Password);
            Assert.Equal(new Uri("http://secure.local:8443/"), ((WebProxy)settings.HttpsProxy).Address);
            // Serializing gives back the input exactly, credentials in the same Base64 form they
            // came in.
            Assert.Equal("http=proxy.local:8080|https=secure.local:8443|bypass=a.local;b.local|auth=YW5uOnB3|", settings.ConvertToString());
            // With nothing configured, HttpProxy is the framework's default proxy itself.
            Assert.Same(WebRequest.DefaultWebProxy, new ProxySettings().HttpProxy);
        }

        [Fact]
        public void SaveAndLoadThroughTheRegistryCleaningBadCharacters()
        {
            string appId = "test-" + Guid.NewGuid().ToString("N");
            try
            {
                var saved = new ProxySettings { HttpProxyAddress = "proxy.local", HttpProxyPort = "3128" };
                saved.Save(appId);
                var loaded = new ProxySettings();
                loaded.Load(appId);
                Assert.Equal("http=proxy.local:3128|", loaded.ConvertToString());

                // A value with bad characters is written straight to the key, bypassing Save.
                using (var key = Registry.LocalMachine.CreateSubKey(Key + appId))
                    key.SetValue("ProxySettings", "http=pro<xy>.local:31a28|bypass=x/y|");
                var cleaned = new ProxySettings();
                cleaned.Load(appId);
                // The angle brackets, the letter inside the port and the slash in the bypass list
                // are removed.
                Assert.Equal("http=proxy.local:3128|bypass=xy|", cleaned.ConvertToString());
                // Load also replaces the stored value with the cleaned one.
                using (var key = Registry.LocalMachine.OpenSubKey(Key + appId))
                    Assert.Equal("http=proxy.local:3128|bypass=xy|", key.GetValue("ProxySettings"));
            }
            finally
            {
                // Runs even when an assertion fails, and does not throw if the key was never made.
                Registry.LocalMachine.DeleteSubKeyTree(Key + appId, false);
            }
        }
    }
}
