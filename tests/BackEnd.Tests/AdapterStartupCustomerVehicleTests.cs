/*
 * Exercises the PRIRORIO adapter end to end. Each test opens a PrirorioFixture, asks it for an
 * adapter bound to a category (and sometimes a group), calls one service operation and checks the
 * records that come back. Some tests rewrite PQGarbeVelRegistry.xml under ConfigRoot.Path and then
 * call Locator.GetInstance().RefreshRegistry(true), so the next adapter is built from the changed
 * endpoint or password rather than the old one. Server failures are checked as
 * ApplicationException messages that carry the server's text followed by a bracketed code.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using GarbeVelServices;
using JalreVel;
using ServiceLocator;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>The adapter's startup data, customer and vehicle jobs against the PRIRORIO stand-in.</summary>
    public class AdapterStartupCustomerVehicleTests
    {
        /// <summary>
        /// Joins the customer ids with '|' in array order, so one assertion checks both which
        /// customers came back and their order; an empty array gives an empty string.
        /// </summary>
        static string Names(Customer[] customers)
        {
            return string.Join("|", customers.Select(c => c.CustomerId));
        }

        [Fact]
        public void GetStartupDataGivesTheGroupsDataSetWithTheEndpointAndLocatorSetup()
        {
            using (var f = new PrirorioFixture())
            {
                // The registry endpoint is a closed port; the Bootstrap override in the settings points at the stand-in.
                string registry = ConfigRoot.Path + "/usercfg/PQGarbeVelRegistry.xml";
                // Makes two replacements in one write. The service's own endpoint becomes a free
                // port that nothing listens on, and a Bootstrap element with the working endpoint
                // is added inside the settings text, which is stored XML-escaped, hence the &lt;
                // and &gt; forms. The call below can only reach the server through that Bootstrap
                // override.
                File.WriteAllText(registry, File.ReadAllText(registry).Replace("endpoint=\"" + f.Endpoint + "\"", "endpoint=\"127.0.0.1:" + PrirorioFixture.FreePort() + "\"")
                    .Replace("&lt;/PRIRORIOConfig&gt;", "&lt;Bootstrap endpoint=\"" + f.Endpoint + "\" /&gt;&lt;/PRIRORIOConfig&gt;"));
                // Makes the locator reread the file just written, so the adapter built next sees
                // the changed settings.
                Locator.GetInstance().RefreshRegistry(true);
                XmlElement[] any = null;
                // The result comes back through the ref array, which starts as null; Single()
                // below requires it to hold exactly one element.
                f.Adapter(CategoryEnum.Bootstrap).getStartupData(ref any);

                // Read as AsyncBusinessLayer's BootstrapSyncSimple reads it; PELiteConfiguration takes the Group elements' Name attributes.
                var ds = new DataSet();
                // DataSet.ReadXml infers one table per repeated element name, which is how the
                // Source, Group, LocList and MfgCode tables read below come about.
                ds.ReadXml(new StringReader(any.Single().OuterXml));
                Assert.Equal(f.Endpoint, ds.Tables["Source"].Rows[0]["Endpoint"]);
                // Date must parse and, once converted to UTC, lie within five minutes of now, so a
                // stale or unparseable stamp fails.
                Assert.True(DateTime.UtcNow - DateTime.Parse((string)ds.Tables["Source"].Rows[0]["Date"]).ToUniversalTime() < TimeSpan.FromMinutes(5));
                // Reads the Group Name attributes straight from the XML in document order, without
                // going through the DataSet.
                Assert.Equal("MAIN|WEST", string.Join("|", any[0].GetElementsByTagName("Group").Cast<XmlElement>().Select(g => g.GetAttribute("Name"))));
                Assert.Equal("Main street store", ds.Tables["Group"].Rows[0]["Description"]);
                // Rows come in document order, MAIN's locations then WEST's, each tagged with its
                // group.
                Assert.Equal("MAIN:L MAIN:D WEST:L WEST:D", string.Join(" ", ds.Tables["LocList"].Rows.Cast<DataRow>().Select(r => r["GroupName"] + ":" + r["Name"])));
                // WEST lists only MP, so the manufacturer codes are checked per group rather than
                // as one shared list.
                Assert.Equal("MAIN:FD MAIN:MP WEST:MP", string.Join(" ", ds.Tables["MfgCode"].Rows.Cast<DataRow>().Select(r => r["GroupName"] + ":" + r["Code"])));
            }
        }

        [Fact]
        public void QueryCustomerByNameMatchesExactLikeAndTryAndCutsToMaxResults()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.Customers);
                // Exact matching here ignores case: the lowercase "smith, john" finds 1001, whose
                // name reads back as "SMITH, JOHN".
                Customer[] exact = a.queryCustomerByName("smith, john", CustomerTypeEnum.Unknown, MatchTypeEnum.Exact, 10);
                Assert.Equal("1001", Names(exact));
                Assert.Equal("SMITH, JOHN|JOHN|SMITH|5 ELM ST|SPRINGFIELD|62701|217-555-0191|T1", string.Join("|", exact[0].CustomerName, exact[0].FirstName,
                    exact[0].LastName, exact[0].AddressLine1, exact[0].City, exact[0].PostalCode, exact[0].AlternatePhone, exact[0].TaxCode));
                // 1001 reports type Unknown while 1002 below is Fleet, so passing Unknown as the
                // type argument does not filter either of them out.
                Assert.Equal(CustomerTypeEnum.Unknown, exact[0].CustomerType);

                // Like finds "SMITH" at the start of both "SMITH, JOHN" and "SMITHSON AUTO BODY".
                Customer[] like = a.queryCustomerByName("SMITH", CustomerTypeEnum.Unknown, MatchTypeEnum.Like, 10);
                Assert.Equal("1001|1002", Names(like));
                Assert.Equal(CustomerTypeEnum.Fleet, like[1].CustomerType);
                // A maximum of 1 keeps only the first of the two matches, 1001.
                Assert.Equal("1001", Names(a.queryCustomerByName("SMITH", CustomerTypeEnum.Unknown, MatchTypeEnum.Like, 1)));
                // Exact needs the whole name, so "SMITH" on its own finds nothing.
                Assert.Empty(a.queryCustomerByName("SMITH", CustomerTypeEnum.Unknown, MatchTypeEnum.Exact, 10));
                // TRY: exact, else prefix, else contains.
                Assert.Equal("1003", Names(a.queryCustomerByName("ANNE", CustomerTypeEnum.Unknown, MatchTypeEnum.Unknown, 10)));
            }
        }

        [Fact]
        public void QueryCustomerByPhoneAndCrossRefFindTheGroupsCustomers()
        {
            using (var f = new PrirorioFixture())
            {
                Assert.Equal("1003", Names(f.Adapter(CategoryEnum.Customers).queryCustomerByPhone("555-0133", CustomerTypeEnum.Unknown, MatchTypeEnum.Exact, 10)));
                // The cross-reference SV2002 is found only through the WEST adapter.
                Customer[] west = f.Adapter(CategoryEnum.Customers, "WEST").queryCustomerByCrossRef("SV2002", CustomerTypeEnum.Unknown, 10);
                Assert.Equal("2002|WEST END TAXI", west.Single().CustomerId + "|" + west[0].CustomerName);
                // The adapter built without a group name does not see WEST's customer, so results
                // are scoped to the adapter's group.
                Assert.Empty(f.Adapter(CategoryEnum.Customers).queryCustomerByCrossRef("SV2002", CustomerTypeEnum.Unknown, 10));
            }
        }

        [Fact]
        public void GetCustomerByKeyReadsEachKeyLeavesAnUnknownKeyOutAndRaisesOtherErrors()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.Customers);
                // Results follow the order of the keys given, 1004 before 1002, not the order of
                // the ids.
                Customer[] found = a.getCustomerByKey(new[] { new CustomerKey { CustomerId = "1004" }, new CustomerKey { CustomerId = "1002" } });
                Assert.Equal("1004|1002", Names(found));
                Assert.Equal("JONES, MARY|SMITHSON AUTO BODY|EX-4471", found[0].CustomerName + "|" + found[1].CustomerName + "|" + found[1].TaxNum);

                // The unknown key 9999 is dropped from the result instead of failing the whole
                // call.
                Assert.Equal("1001", Names(a.getCustomerByKey(new[] { new CustomerKey { CustomerId = "1001" }, new CustomerKey { CustomerId = "9999" } })));
                // An unknown group is treated differently from an unknown key: it raises
                // ApplicationException carrying the server's message and its bracketed code.
                var e = Assert.Throws<ApplicationException>(() => f.Adapter(CategoryEnum.Customers, "NOSUCH").getCustomerByKey(new[] { new CustomerKey { CustomerId = "1001" } }));
                Assert.Equal("Group 'NOSUCH' not found. [104]", e.Message);
            }
        }

        [Fact]
        public void VehiclesByKeyAndByCustomerTemplate()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.VehicleProvider);
                // The blank key yields no vehicle, and the results come back as V100 then V102,
                // not in the order requested.
                Vehicle[] byKey = a.getVehicleByKey(new[] { "V102", " ", "V100" });
                Assert.Equal("V100|V102", string.Join("|", byKey.Select(v => v.VehicleId)));
                Vehicle v0 = byKey[0];
                // Compares every field of V100 in one joined string; string.Join formats Year and
                // Mileage, and LastServiceDate must render in year-month-day form.
                Assert.Equal("1FTEX15N0SKA12345|1001|FD|F150|2019|ABC123|IL|T-17|5.0L V8|BLUE|48210|2026-10-02", string.Join("|", v0.VIN, v0.CustomerId,
                    v0.Make, v0.Model, v0.Year, v0.RegNum, v0.RegState, v0.TagNum, v0.EngineSummary, v0.Color, v0.Mileage, v0.LastServiceDate));

                Vehicle[] template = { new Vehicle { CustomerId = "1001" } };
                // Through ref, the one-element filter on CustomerId 1001 is replaced by the
                // matching vehicles, V100 and V101.
                a.queryVehicleByTemplate(ref template);
                Assert.Equal("V100|V101", string.Join("|", template.Select(v => v.VehicleId)));
                template = new[] { new Vehicle { CustomerId = "1004" } };
                // A customer with no vehicles leaves an empty array, not null, which Assert.Empty
                // requires.
                a.queryVehicleByTemplate(ref template);
                Assert.Empty(template);
            }
        }

        /// <summary>The server contracts of the startup and vehicle services describe their in/out operations.</summary>
        [Fact]
        public void StartupAndVehicleServiceContractsCanBeDescribed()
        {
            // Each contract type is reflected into a WSDL service description; a non-empty
            // Messages collection shows that its operations could be described.
            foreach (Type contract in new[] { typeof(BootstrapServiceSoap), typeof(VehicleInfoServiceSoap) })
            {
                var reflector = new System.Web.Services.Description.ServiceDescriptionReflector();
                reflector.Reflect(contract, "http://localhost/" + contract.Name + ".asmx");
                Assert.NotEmpty(reflector.ServiceDescriptions[0].Messages);
            }
        }

        [Fact]
        public void ServerErrorsReachTheCallerWithTheServersMessage()
        {
            using (var f = new PrirorioFixture())
            {
                // A GetSet error: the group is unknown to the server.
                var e = Assert.Throws<ApplicationException>(() => f.Adapter(CategoryEnum.VehicleProvider, "NOPE").getVehicleByKey(new[] { "V100" }));
                // The unknown-group error has the same shape for vehicles as for customers.
                Assert.Equal("Group 'NOPE' not found. [104]", e.Message);

                // A wrong password in the registry: the server refuses the login.
                string registry = ConfigRoot.Path + "/usercfg/PQGarbeVelRegistry.xml";
                // Swaps the BSNOB password in the registry for a wrong one, so the server refuses
                // the next login once the locator rereads the file.
                File.WriteAllText(registry, File.ReadAllText(registry).Replace("Server=\"BSNOB\" Password=\"PASSWORD_PLACEHOLDER\"", "Server=\"BSNOB\" Password=\"wrong\""));
                Locator.GetInstance().RefreshRegistry(true);
                e = Assert.Throws<ApplicationException>(() => f.Adapter(CategoryEnum.Customers).queryCustomerByName("SMITH", CustomerTypeEnum.Unknown, MatchTypeEnum.Like, 5));
                Assert.Equal("Invalid password for BHPOS/BSNOB. [902]", e.Message);
                XmlElement[] any = null;
                e = Assert.Throws<ApplicationException>(() => f.Adapter(CategoryEnum.Bootstrap).getStartupData(ref any));
                // Startup data wraps the failure in an outer exception: the inner one is a
                // PRIRORIOConnectionException, while the outer message still carries the server's
                // text.
                Assert.IsType<PRIRORIOConnectionException>(e.InnerException);
                Assert.Equal("Invalid password for BHPOS/BSNOB. [902]", e.Message);

                // Nothing listening: the send fails before any template runs.
                f.Server.Stop();
                // With the fixture's server stopped, the send fails; only the start of the message
                // is fixed, so just that prefix is asserted.
                e = Assert.Throws<ApplicationException>(() => f.Adapter(CategoryEnum.Customers).queryCustomerByPhone("0101", CustomerTypeEnum.Unknown, MatchTypeEnum.Exact, 5));
                Assert.StartsWith("Communication error during GetSet.EOName.", e.Message);
            }
        }
    }
}
