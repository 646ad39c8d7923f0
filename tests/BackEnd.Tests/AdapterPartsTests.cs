/*
 * Exercises the PRIRORIOIntgService parts calls against a per-test PrirorioFixture. The areas
 * covered are part lookups with stock, bins, price levels and replacement parts; customer price
 * lookups; and adding parts, whose text fields are cut to the server's widths. The part locator is
 * opened with CategoryEnum.PartLocate and steered by the adapter's groupHeader LocList and
 * MfgCode. Results come back in key order, and an unknown part is reported on its own entry with
 * code 101 rather than by an exception. Bad arguments throw ArgumentException naming the
 * parameter, while server codes and communication failures throw ApplicationException.
 */
using System;
using System.IO;
using System.Linq;
using GarbeVelServices;
using JalreVel;
using ServiceLocator;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>The adapter's parts jobs against the PRIRORIO stand-in: lookups with prices and replacements, customer
    /// prices, adding parts and locating them.</summary>
    public class AdapterPartsTests
    {
        /// <summary>
        /// Wraps part numbers as lookup keys, keeping their order, which the results must follow.
        /// </summary>
        static PartKey[] Keys(params string[] parts)
        {
            return parts.Select(p => new PartKey { PartNum = p }).ToArray();
        }

        /// <summary>
        /// Builds locator keys that all ask for the same quantity.
        /// </summary>
        static PartLocateKey[] LocateKeys(int qty, params string[] parts)
        {
            return parts.Select(p => new PartLocateKey { PartNum = p, Qty = qty }).ToArray();
        }

        [Fact]
        public void GetPartByKeyGivesStockCatalogPartsAndCustomerPrices()
        {
            using (var f = new PrirorioFixture())
            {
                // Customer 1001 and sale type R drive the customer prices checked below.
                Part[] parts = f.Adapter(CategoryEnum.PartInfo).getPartByKey(Keys("AB-1001", "FL-4001"), "1001", CustomerTypeEnum.Retail, false, null, "R");

                Assert.Equal(new[] { "AB-1001", "FL-4001" }, parts.Select(p => p.PartNum));
                // AB-1001 is stocked: its record carries on-hand, two bins and one additional
                // manufacturer price.
                Part stocked = parts[0];
                Assert.Equal("AIR FILTER", stocked.Description);
                Assert.Equal("FD", stocked.PartMfg);
                Assert.Equal(12, stocked.OnHand);
                Assert.Equal(14.95m, stocked.List);
                Assert.Equal(new[] { "A-01-1", "A-01-2" }, stocked.Bin.Select(b => b.Name));
                Assert.Equal("1001", stocked.PartCustomerPrice.CustomerId);
                Assert.Equal(11.00m, stocked.PartCustomerPrice.Price);   // the customer's price for sale type R
                Assert.Equal("T1", stocked.PartCustomerPrice.TaxCode);
                Assert.Equal("Price6", stocked.MfgAddlPrice.Single().Name);
                Assert.Equal(13.25m, stocked.MfgAddlPrice.Single().Price);
                Part catalog = parts[1];                                   // not stocked by the group: the catalog's record
                Assert.Equal("FUEL FILTER", catalog.Description);
                Assert.Equal(0, catalog.OnHand);
                Assert.Equal(17.20m, catalog.PartCustomerPrice.Price);      // the customer's Trade level
                // A catalog-only part is still on file, so NOF stays false.
                Assert.False(catalog.NOF);
            }
        }

        [Fact]
        public void GetStdPricesByKeyReadsThePartWithoutPricing()
        {
            using (var f = new PrirorioFixture())
            {
                // getStdPricesByKey fills the standard price levels but leaves the customer price
                // and the additional price list null.
                Part part = f.Adapter(CategoryEnum.PartInfo).getStdPricesByKey(Keys("AB-1001")).Single();

                Assert.Equal(8.50m, part.Cost);
                Assert.Equal(14.95m, part.List);
                Assert.Equal(12.00m, part.Trade);
                Assert.Equal(11.50m, part.Comp);
                Assert.Null(part.PartCustomerPrice);
                Assert.Null(part.MfgAddlPrice);
            }
        }

        [Fact]
        public void GetCustomerPriceByKeyAnswersEachKeyUnderItsOwnValue()
        {
            using (var f = new PrirorioFixture())
            {
                // Keys are sent in mixed case. Each answer keeps its key's spelling, so ab-1001
                // comes back lower case yet is still priced at 11.00.
                CustomerPrice[] prices = f.Adapter(CategoryEnum.PartInfo).getCustomerPriceByKey(Keys("ab-1001", "BR-2001"), "1001", CustomerTypeEnum.Retail, false, null, "R");

                Assert.Equal(new[] { "ab-1001", "BR-2001" }, prices.Select(p => p.PartNum));
                Assert.Equal(new[] { 11.00m, 50.00m }, prices.Select(p => p.Price));
                // Every answer repeats the customer and sale type, carries tax code T1 and has no
                // error.
                Assert.All(prices, p => { Assert.Equal("1001", p.CustomerId); Assert.Equal("R", p.SaleType); Assert.Equal("T1", p.TaxCode); Assert.Null(p.ErrorCode); });
            }
        }

        [Fact]
        public void AddPartsCutsFieldsToTheServerWidthsAndStoresThePart()
        {
            using (var f = new PrirorioFixture())
            {
                // Every text field here is longer than the server accepts. The expected cuts below
                // are PartMfg to 2 characters (FDX to FD), Description 70 to 60, MfgClass to 10,
                // Source to 4, BinSummary 18 to 15 and Comments 90 to 80.
                var part = new Part
                {
                    PartNum = "NW-7001", PartMfg = "FDX", Description = new string('D', 70), MfgClass = "CLASSIFICATION", Source = "STOCK",
                    Cost = 5.5m, List = 9.99m, BinSummary = "Z-01-LONG-BIN-NAME", OnHand = 7, Comments = new string('C', 90),
                    ReplacementPart = new[] { new ReplacementPart { ReplacementPartNum = "NW-7001A", ReplacementType = ReplacementTypeEnum.Was } },
                    MfgAddlPrice = new[] { new MfgAddlPrice { Name = "Price7", Price = 8.5m } },
                };
                Part[] parts = { part };
                PRIRORIOIntgService adapter = f.Adapter(CategoryEnum.PartInfo);
                // addParts takes the array by ref and returns the parts as stored, so added shows
                // the cut values and no error.
                adapter.addParts(ref parts);

                Part added = parts.Single();
                Assert.Null(added.ErrorCode);
                Assert.Equal("FD", added.PartMfg);
                Assert.Equal(new string('D', 60), added.Description);
                Assert.Equal("CLASSIFICA", added.MfgClass);
                Assert.Equal("STOC", added.Source);
                Assert.Equal("Z-01-LONG-BIN-N", added.BinSummary);
                Assert.Equal(80, added.Comments.Length);
                Assert.Equal(9.99m, added.List);
                Assert.Equal(ReplacementTypeEnum.Was, added.ReplacementPart.Single().ReplacementType);
                Assert.Equal(8.5m, added.MfgAddlPrice.Single(p => p.Name == "Price7").Price);

                // Reading the part back confirms that the cut description and the on-hand count
                // were stored.
                Part read = adapter.getStdPricesByKey(Keys("NW-7001")).Single();
                Assert.Equal(added.Description, read.Description);
                Assert.Equal(7, read.OnHand);
            }
        }

        [Fact]
        public void GetPartLocationByKeyFindsTheStoresHoldingTheQuantity()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService adapter = f.Adapter(CategoryEnum.PartLocate);
                // An empty LocList is written back by the call as L.
                adapter.groupHeader.LocList = "";
                // Both keys ask for quantity 2, so only stores holding at least 2 are listed.
                PartLocation[] found = adapter.getPartLocationByKey(LocateKeys(2, "AB-1001", "SP-3001B"));

                Assert.Equal("L", adapter.groupHeader.LocList);                 // an empty list is the local one
                Assert.Equal(new[] { "AB-1001", "SP-3001B" }, found.Select(p => p.PartNum));
                Assert.Equal(2, found[0].Qty);
                LocationDetail north = found[0].LocationDetail.Single();          // SOUTH holds only one
                Assert.Equal("NORTH STREET STORE", north.BusinessName);
                Assert.Equal(5m, north.OnHand);
                Assert.Equal("AB-1001", north.LocatedPartNum);
                Assert.Equal("SOUTH SIDE STORE", found[1].LocationDetail.Single().BusinessName);
                // The locator call leaves partloc.lock in the folder of the assembly that holds
                // FileLock.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(FileLock).Assembly.Location), "partloc.lock")));
            }
        }

        [Fact]
        public void UnknownPartIsNotOnFileAndHasNoPrice()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService adapter = f.Adapter(CategoryEnum.PartInfo);
                Part[] parts = adapter.getPartByKey(Keys("ZZ-404", "AB-1001"), "1001", CustomerTypeEnum.Retail, false, null, "R");
                Assert.True(parts[0].NOF);
                Assert.Equal("101", parts[0].ErrorCode);
                Assert.Contains("ZZ-404", parts[0].ErrorMessage);
                Assert.Null(parts[0].PartCustomerPrice);
                Assert.Equal(11.00m, parts[1].PartCustomerPrice.Price);

                CustomerPrice price = adapter.getCustomerPriceByKey(Keys("ZZ-404"), "1001", CustomerTypeEnum.Retail, false, null, "R").Single();
                Assert.Equal("ZZ-404", price.PartNum);
                Assert.Equal("101", price.ErrorCode);
            }
        }

        [Fact]
        public void SupersededPartsCarryTheirReplacementsRead()
        {
            using (var f = new PrirorioFixture())
            {
                Part[] parts = f.Adapter(CategoryEnum.PartInfo).getStdPricesByKey(Keys("AB-1002", "BR-2001", "SP-3001"));

                // Single() also asserts that each of the three superseded parts carries exactly
                // one replacement.
                ReplacementPart[] r = parts.Select(p => p.ReplacementPart.Single()).ToArray();
                Assert.Equal(new[] { "ReplacedBy", "Was", "Delay" }, r.Select(x => x.ReplacementType.ToString()));
                Assert.Equal(new[] { "AB-1002A", "BR-2001X", "SP-3001B" }, r.Select(x => x.ReplacementPartNum));
                Assert.Equal(new[] { 40, 0, 6 }, r.Select(x => x.OnHand));         // BR-2001X only in the catalog
                Assert.Equal("BRAKE PAD SET HD", r[1].Description);
                Assert.Equal(7.45m, r[0].List);
            }
        }

        [Fact]
        public void LocatorRefusesMoreThanTenKeysAndNonLocalListsWithoutMfgCode()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService adapter = f.Adapter(CategoryEnum.PartLocate);
                // List L needs no MfgCode.
                adapter.groupHeader.LocList = "L";
                string[] eleven = Enumerable.Range(1, 11).Select(i => "AB-" + i).ToArray();
                // Eleven keys are refused before any lookup, with ParamName Keys. Ten keys are
                // accepted and give ten results.
                Assert.Equal("Keys", Assert.Throws<ArgumentException>(() => adapter.getPartLocationByKey(LocateKeys(1, eleven))).ParamName);
                Assert.Equal(10, adapter.getPartLocationByKey(LocateKeys(1, eleven.Take(10).ToArray())).Length);

                // List D without MfgCode is refused with ParamName MfgCode. Once FD is set, the
                // same key finds three stores in the order asserted.
                adapter.groupHeader.LocList = "D";
                Assert.Equal("MfgCode", Assert.Throws<ArgumentException>(() => adapter.getPartLocationByKey(LocateKeys(1, "AB-1001"))).ParamName);
                adapter.groupHeader.MfgCode = "FD";
                Assert.Equal(new[] { "CAPITAL CITY MOTORS", "PRAIRIE AUTO GROUP", "NORTH STREET STORE" },
                    adapter.getPartLocationByKey(LocateKeys(1, "AB-1001")).Single().LocationDetail.Select(l => l.BusinessName));

                adapter.groupHeader.LocList = "X";                                  // a list the group has not set up
                // This fails with [104] in an ApplicationException, not with an ArgumentException.
                Assert.Contains("[104]", Assert.Throws<ApplicationException>(() => adapter.getPartLocationByKey(LocateKeys(1, "AB-1001"))).Message);
            }
        }

        [Fact]
        public void LocatorUsesThePartLocateEndpointOverride()
        {
            using (var f = new PrirorioFixture())
            {
                // The registry endpoint points at a closed port; only the PartLocate setting points at the stand-in.
                string registry = ConfigRoot.Path + "/usercfg/PQGarbeVelRegistry.xml";
                // Rewrites the registry file. The shared endpoint moves to a free port with
                // nothing listening, and a PartLocate element carrying the fixture's endpoint is
                // inserted before the PRIRORIOTrace element. The markup is stored escaped, so the
                // replacements match the &lt; and &gt; forms.
                File.WriteAllText(registry, File.ReadAllText(registry)
                    .Replace("endpoint=\"" + f.Endpoint + "\"", "endpoint=\"127.0.0.1:" + PrirorioFixture.FreePort() + "\"")
                    .Replace("&lt;PRIRORIOTrace", "&lt;PartLocate endpoint=\"" + f.Endpoint + "\" /&gt;&lt;PRIRORIOTrace"));
                // Reloads the edited registry before the adapter is built, so the adapter sees the
                // new endpoints.
                Locator.GetInstance().RefreshRegistry(true);
                PRIRORIOIntgService adapter = f.Adapter(CategoryEnum.PartLocate);
                adapter.groupHeader.LocList = "L";

                // Locating uses the PartLocate endpoint and succeeds. A price lookup uses the
                // moved shared endpoint and fails with a communication error.
                Assert.Equal("NORTH STREET STORE", adapter.getPartLocationByKey(LocateKeys(5, "AB-1001")).Single().LocationDetail.Single().BusinessName);
                Assert.Contains("Communication error", Assert.Throws<ApplicationException>(() => adapter.getStdPricesByKey(Keys("AB-1001"))).Message);
            }
        }
    }
}
