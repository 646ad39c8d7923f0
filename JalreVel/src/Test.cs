/*
 * Hand-run checks for the integration service, the EO-API request path and XSLT error handling.
 * TestGetPartByKey sets a group header on the service and looks up two part keys. TestTransforms
 * runs an embedded stylesheet over an embedded sample, with an extension object that collects
 * errors and warnings. TestMessages sends two GetSet requests at once and reads their replies in
 * order. Exceptions are swallowed, so failures show only as null or unchanged results.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using JalreVel;
using GarbeVelServices;

namespace JalreVel
{
	public class Test
	{
        public static Part[] TestGetPartByKey( PRIRORIOIntgService service )
        {
            Part[] part = null;

            try
            {
                PartKey[] partKeys = new PartKey[2];
                partKeys[0] = new PartKey();
                partKeys[0].PartNum = "123456";
                partKeys[0].PartMfg = "";
                partKeys[0].Source = "102" ;

                partKeys[1] = new PartKey();
                partKeys[1].PartNum = "F5TZ*2C026*A";
                partKeys[1].PartMfg = "";
                partKeys[1].Source = "";

                // The header is assigned on the service before the call, so getPartByKey runs with
                // group TEST2.
                PRIRORIOGroupHeader ghdr = service.groupHeader = new PRIRORIOGroupHeader();
                ghdr.Group = "TEST2";
                ghdr.MfgCode = "FD";
                ghdr.LocList = "1";

                // Any exception leaves part null, which is then returned.
                part = service.getPartByKey( partKeys, "100052", CustomerTypeEnum.Unknown, false, null, "RO");
            }
            catch ( Exception )
            {
            }

            return part;
        }


		public static void TestSynchronization()
		{
			Test test = new Test();
			test.TestMessages();
		}

		public static void TestTransforms()
		{
			try
			{
				// build xslt
				XslCompiledTransform xslt = new XslCompiledTransform();
				// Resources are looked up relative to Test's namespace, so these names must match
				// the embedded files within it.
				xslt.Load( new XPathDocument( typeof( Test).Assembly.GetManifestResourceStream( typeof(Test), "TestErrorChecking.xslt" ) ) );

				// input xml
				XPathDocument input = new XPathDocument( typeof( Test).Assembly.GetManifestResourceStream( typeof(Test), "TestTransactions.ErrorTest.xml" ) );

				// build outputs
				XmlDocument output = new XmlDocument();

				// build parameters and transform
				XsltArgumentList arglist = new XsltArgumentList();
				arglist.AddParam("ErrorAction", "", "AddWarning" );
				PRIRORIOExtension ext = new PRIRORIOExtension();
				// The stylesheet must declare this namespace, urn: plus the full type name, to
				// call the extension's methods.
				arglist.AddExtensionObject("urn:"+typeof(PRIRORIOExtension).ToString(), ext );

				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				xslt.Transform( input, arglist, ms );
				// Rewinds so Load reads the transform output from its start.
				ms.Position = 0;
				output.Load( ms );

				if ( ext.HasErrors )
					foreach( string err in ext.Errors )
					{
					}

				if ( ext.HasWarnings )
					foreach( string warn in ext.Warnings )
					{
					}
			}
			catch ( System.Xml.Xsl.XsltException xe)
			{
				xe.GetBaseException().GetType().Equals( typeof(PRIRORIOConnectionException) );
			}
			catch ( Exception )
			{
			}
		}

		public void TestMessages()
		{
			JalreVel.ConnectionParams connection = new JalreVel.ConnectionParams( "BHPOS", "TESTSRV", "PASSWORD_PLACEHOLDER" );
		
			// create request
			XmlDocument doc1 = PRIRORIORequestBuilder.CreateGetSet("ServiceSalesOpen", "TEST2", null, null, connection);
			// Two GetSets to the same host, product and server: the named mutex in SyncRequest
			// makes them run one after the other even though both start at once.
			XmlDocument docCount = PRIRORIORequestBuilder.CreateGetSet("EOName", "TEST2", "verb=like?key=STI", null, connection);
		
			// send it
			string host = "203.0.113.10";
			System.IAsyncResult ar1 = PRIRORIORequestManager.BeginSendRequest(this, host, connection.Product, connection.Server, true, doc1, null);
			System.IAsyncResult ar1count = PRIRORIORequestManager.BeginSendRequest(this, host, connection.Product, connection.Server, true, docCount, null);


			// Waits for the first request; the second may still be running and is collected next.
			SyncRequest rer1 = PRIRORIORequestManager.EndSendRequest( ar1 );
			
			if (! rer1.ErrorOccurred  )
			{
				XmlElement root = rer1.Response.DocumentElement;
			}

			rer1 = PRIRORIORequestManager.EndSendRequest( ar1count );

			if (! rer1.ErrorOccurred  )
			{
				XmlElement root = rer1.Response.DocumentElement;
			}
		}
	}
}
