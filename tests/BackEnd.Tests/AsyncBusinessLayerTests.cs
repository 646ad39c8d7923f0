/*
 * Drives the client library's components end to end through the service locator and the adapter to
 * the fixture's server: bootstrap, customer, part, location, vehicle, RO, invoice and special
 * order. Each test builds typed dataset rows under context C1, passes them with a Hashtable from
 * Ctx, and checks the returned dataset together with the TransactionState. Ok requires that state
 * to show code 0 and no error. Stored and Lines read the server's saved document directly, so
 * tests can see exactly what a component sent. Update tests first read a dataset and call
 * AcceptChanges, so only the edits made afterwards count as changes. The last two tests cover the
 * progress event raised during a slow request and the asynchronous call that completes through an
 * event.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using AsyncBusinessLayer;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using ServiceLocator;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The client library's jobs through its public components, the locator and JalreVel.PRIRORIOIntgService against the
    /// PRIRORIO stand-in.
    /// </summary>
    public class AsyncBusinessLayerTests
    {
        /// <summary>
        /// Rows that name a provider carry this id, and the returned price and location rows are
        /// expected to carry it back.
        /// </summary>
        const string Provider = "uuid:46681254-0709-4905-9BB3-815141066586";

        // The request context a caller passes: its context id and the SOAP header fields (Group is required by the provider).
        static Hashtable Ctx(params string[] more)
        {
            var ctx = new Hashtable { { "ContextId", "C1" }, { "Group", "MAIN" } };
            // Extra arguments must come in name/value pairs: Ctx("LocList", "D") sets LocList to
            // D.
            for (int i = 0; i < more.Length; i += 2) ctx[more[i]] = more[i + 1];
            return ctx;
        }

        static void Ok(TransactionState ts)
        {
            // Both conditions must hold. On failure the assertion message shows the code and the
            // message.
            Assert.True(ts.ErrorCode == "0" && !ts.HasError, ts.ErrorCode + " " + ts.ErrorMessage);
        }

        static string Col(DataTable t, string column)
        {
            // Deleted rows are skipped because reading a field of a deleted DataRow throws.
            return string.Join("|", t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => Convert.ToString(r[column])));
        }

        // A document as the stand-in keeps it, to see what the adapter sent.
        static XElement Stored(PrirorioFixture f, string obj, string id)
        {
            // Single fails unless the reply holds exactly one element with the object's name.
            return XDocument.Parse(f.Server.Handler.Handle(Request("<Get><Object>" + obj + "</Object><Group>MAIN</Group><ItemId>" + id + "</ItemId></Get>")))
                .Descendants(obj).Single();
        }

        static string Request(string body)
        {
            // Wraps any body, whether a Get or an Execute, in the same connection envelope for the
            // server handler.
            return "<eoapi:Request xmlns:eoapi=\"http://www.prirorio.com/eoapi\"><Session><Connection><Product>BHPOS</Product><Server>BSNOB</Server>" +
                "<Password>PASSWORD_PLACEHOLDER</Password></Connection>" + body + "</Session></eoapi:Request>";
        }

        static Invoices.InvoiceRow Invoice(string id, string type)
        {
            var ds = new Invoices();
            // Each helper makes a new dataset, so the row is its only header. ContextId C1 matches
            // the context from Ctx, and a null id asks the server to number a new document.
            return Add(ds.Invoice, ds.Invoice.NewInvoiceRow(), r => { r.ContextId = "C1"; r.InvoiceId = id; r.InvoiceType = type; });
        }

        static SpecialOrders.SORRow SOR(string id)
        {
            var ds = new SpecialOrders();
            return Add(ds.SOR, ds.SOR.NewSORRow(), r => { r.ContextId = "C1"; r.SORId = id; });
        }

        static string Lines(XElement document, string line, params string[] attributes)
        {
            // Gives one "a:b" piece per line element and joins the lines with '|'. A missing
            // attribute yields an empty piece.
            return string.Join("|", document.Elements(line).Select(l => string.Join(":", attributes.Select(a => (string)l.Attribute(a)))));
        }

        static ROs.RORow RO(string id)
        {
            var ds = new ROs();
            return Add(ds.RO, ds.RO.NewRORow(), r => { r.ContextId = "C1"; r.ROId = id; });
        }

        /// <summary>
        /// The row is filled before Rows.Add, so its key columns, such as ContextId, are already
        /// set when the table checks them. The row is returned for further use.
        /// </summary>
        static T Add<T>(DataTable table, T row, Action<T> fill) where T : DataRow { fill(row); table.Rows.Add(row); return row; }

        [Fact]
        public void GetStartupDataGivesTheGroupsAndNeedsUpdateComparesTheEndpoint()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                DataSet ds = new BootstrapComponent().getStartupData(Ctx(), out ts);
                Ok(ts);
                // The Group table lists MAIN and WEST.
                Assert.Equal("MAIN|WEST", Col(ds.Tables["Group"], "Name"));
                Assert.False(BootstrapComponent.NeedsUpdate(ds));
                // Changing the Source row's endpoint away from the fixture's own makes NeedsUpdate
                // true.
                ds.Tables["Source"].Rows[0]["Endpoint"] = "127.0.0.1:1";
                Assert.True(BootstrapComponent.NeedsUpdate(ds));
            }
        }

        [Fact]
        public void GetCustomerByKeyGivesTheProvidersCustomerAndMarksAKeyItDoesNotKnow()
        {
            using (var f = new PrirorioFixture())
            {
                var keys = new Customers();
                var rows = new[] { "1002", "9999" }.Select(id => Add(keys.Customer, keys.Customer.NewCustomerRow(),
                    r => { r.ContextId = "C1"; r.ProviderId = Provider; r.CustomerId = id; r.CustomerType = "Unknown"; })).ToArray();
                TransactionState ts;
                Customers found = new CustomerInfoComponent().getCustomerByKey(Ctx(), rows, out ts);
                Ok(ts);
                Customers.CustomerRow c = found.Customer.FindByContextIdProviderIdCustomerId("C1", Provider, "1002");
                Assert.Equal("SMITHSON AUTO BODY|Fleet|EX-4471", c.CustomerName + "|" + c.CustomerType + "|" + c.TaxNum);
                Customers.CustomerRow missing = found.Customer.FindByContextIdProviderIdCustomerId("C1", Provider, "9999");
                // The unknown key 9999 comes back as a row marked with -1 and a message, rather
                // than being dropped.
                Assert.Equal("-1|Provider did not return data for this key", missing.ErrorCode + "|" + missing.ErrorMessage);
            }
        }

        [Fact]
        public void CustomerSearchesFindByNamePhoneAndCrossReference()
        {
            using (var f = new PrirorioFixture())
            {
                var cc = new CustomerInfoComponent();
                TransactionState ts1, ts2, ts3;
                // A Like match on SMITH finds 1001 and 1002, phone 0103 finds 1003, and cross
                // reference SV1004 finds 1004.
                Assert.Equal("1001|1002", Col(cc.queryCustomerByName(Ctx(), "SMITH", MatchTypeEnum.Like, 10, out ts1).Customer, "CustomerId"));
                Assert.Equal("1003", Col(cc.queryCustomerByPhone(Ctx(), "0103", MatchTypeEnum.Unknown, 10, out ts2).Customer, "CustomerId"));
                Assert.Equal("1004", Col(cc.queryCustomerByCrossRef(Ctx(), "SV1004", 10, out ts3).Customer, "CustomerId"));
                Ok(ts1); Ok(ts2); Ok(ts3);
            }
        }

        [Fact]
        public void GetPartByKeyMergesTheProvidersPartAndCustomerPrice()
        {
            using (var f = new PrirorioFixture())
            {
                var parts = new Parts();
                var part = Add(parts.Part, parts.Part.NewPartRow(), r => { r.ContextId = "C1"; r.PartNum = "AB-1001"; r.Qty = 2; });
                // ZZ-9 is a part the provider does not know.
                var nof = Add(parts.Part, parts.Part.NewPartRow(), r => { r.ContextId = "C1"; r.PartNum = "ZZ-9"; });
                var price = Add(parts.PartCustomerPrice, parts.PartCustomerPrice.NewPartCustomerPriceRow(),
                    r => { r.PartRowParent = part; r.CustomerId = "1001"; r.CustomerType = "Unknown"; r.TransactionType = "Unknown"; });
                TransactionState ts;
                Parts got = new PartInfoComponent().getPartByKey(Ctx(), new[] { part, nof }, price, false, out ts);
                Ok(ts);
                Parts.PartRow p = got.Part.FindByContextIdPartNumPartMfg("C1", "AB-1001", "");
                // Qty 2 stays as the caller set it, while on hand, cost, bin, manufacturer and
                // description come from the provider.
                Assert.Equal("2|12|8.50|A-01-1|FD|AIR FILTER", string.Join("|", p.Qty, p.OnHand, p.Cost, p.BinSummary, p.ProviderPartMfg, p.ProviderDescription));
                Assert.Equal("1001:12.00:" + Provider, string.Join("|", p.GetPartCustomerPriceRows().Select(c => c.CustomerId + ":" + c.Price + ":" + c.ProviderId)));
                // The unknown part comes back with code 101.
                Assert.Equal("101", got.Part.FindByContextIdPartNumPartMfg("C1", "ZZ-9", "").ErrorCode);
            }
        }

        [Fact]
        public void GetCustomerPriceByKeyPricesTheCallersRowsAsCashMarksRefusedPartsAndPricesInvoiceLines()
        {
            using (var f = new PrirorioFixture())
            {
                var parts = new Parts();
                foreach (string n in new[] { "AB-1001", "BR-2001", "ZZ-9" })
                    Add(parts.Part, parts.Part.NewPartRow(), p => { p.ContextId = "C1"; p.PartNum = n; p.Description = n; p.Qty = 1; });
                // The price rows as a caller makes them: no customer type, so the customer is priced as Cash.
                Parts.PartCustomerPriceRow[] prices = DataUtil.AddCustomerPriceRows(parts, "C1", "1001", PriceContextEnum.Invoice, false);
                TransactionState ts;
                Parts priced = new PartInfoComponent().getCustomerPriceByKey(Ctx(), prices, false, out ts);
                Ok(ts);
                // Results follow the part order: AB-1001 at 12.00 and BR-2001 at 50.00 with
                // ErrorNum 0, then ZZ-9 at 0 with ErrorNum 1. The code 101 is appended only for
                // the row in error.
                Assert.Equal("12.00:0|50.00:0|0:1:101", string.Join("|", priced.PartCustomerPrice.Cast<Parts.PartCustomerPriceRow>().Select(r => r.Price + ":" + r.ErrorNum + (r.ErrorNum == 1 ? ":" + r.ErrorCode : ""))));

                // Invoice lines take the part's non repair order price row.
                Invoices.InvoiceRow invoice = Invoice("I1", "Invoice");
                invoice.CustomerId = "1001";
                // Only the first two parts, the ones that were priced, become invoice lines.
                Invoices.InvoiceDetailRow[] lines = DataUtil.AddItems(priced.Part.Cast<Parts.PartRow>().Take(2).ToArray(), invoice, null, null);
                Assert.Equal("12.00|50.00", string.Join("|", lines.Select(l => l.CustomerPrice)));
            }
        }

        [Fact]
        public void AddPartsRegistersNewPartsAndMarksThoseTheProviderRefusesNotOnFile()
        {
            using (var f = new PrirorioFixture())
            {
                var parts = new Parts();
                var known = Add(parts.Part, parts.Part.NewPartRow(), r => { r.ContextId = "C1"; r.PartNum = "FL-4001"; });
                var onFile = Add(parts.Part, parts.Part.NewPartRow(), r => { r.ContextId = "C1"; r.PartNum = "AB-1001"; });
                TransactionState ts;
                Parts added = new PartInfoComponent().addParts(Ctx(), new[] { known, onFile }, out ts);
                Ok(ts);
                // FL-4001 is new, so the provider registers it and gives back its provider part
                // number.
                Assert.Equal("FL-4001", added.Part.FindByContextIdPartNumPartMfg("C1", "FL-4001", "").ProviderPartNum);
                Parts.PartRow nof = added.Part.FindByContextIdPartNumPartMfg("C1", "AB-1001", "");
                // AB-1001 is already on file, so the provider refuses it. That refusal marks the
                // row NOF with ErrorNum and ErrorCode 102.
                Assert.Equal("True|102|102", nof.NOF + "|" + nof.ErrorNum + "|" + nof.ErrorCode);
            }
        }

        [Fact]
        public void GetPartLocationByKeyGivesTheLocationsOfTheList()
        {
            using (var f = new PrirorioFixture())
            {
                var ds = new PartLocations();
                var key = Add(ds.PartLocation, ds.PartLocation.NewPartLocationRow(), r => { r.ContextId = "C1"; r.PartNum = "AB-1001"; r.PartMfg = "FD"; r.Qty = 2; });
                TransactionState ts;
                // The location list and the manufacturer code travel in the context, not in the
                // rows.
                PartLocations found = new PartLocateComponent().getPartLocationByKey(Ctx("LocList", "D", "MfgCode", "FD"), new[] { key }, out ts);
                Ok(ts);
                // Locations come back as child rows of the key row, one per store, each with its
                // on hand count.
                Assert.Equal("CAPITAL CITY MOTORS:20|PRAIRIE AUTO GROUP:2|NORTH STREET STORE:5", string.Join("|", found.PartLocation[0].GetLocationDetailRows()
                    .Select(d => d.BusinessName + ":" + d.OnHand)));
                Assert.Equal(Provider, found.LocationDetail[0].ProviderId);
            }
        }

        [Fact]
        public void GetVehicleByKeyGivesTheVehicleAndMarksAKeyWithNoProviderData()
        {
            using (var f = new PrirorioFixture())
            {
                var ds = new Vehicles();
                var keys = new[] { "V100", "V999" }.Select(id => Add(ds.Vehicle, ds.Vehicle.NewVehicleRow(), r => { r.ContextId = "C1"; r.ProviderId = Provider; r.VehicleId = id; })).ToArray();
                TransactionState ts;
                Vehicles found = new VehicleInfoComponent().getVehicleByKey(Ctx(), keys, out ts);
                Ok(ts);
                Vehicles.VehicleRow v = found.Vehicle.FindByContextIdProviderIdVehicleId("C1", Provider, "V100");
                Assert.Equal("1FTEX15N0SKA12345|F150|1001", v.VIN + "|" + v.Model + "|" + v.CustomerId);
                Vehicles.VehicleRow none = found.Vehicle.FindByContextIdProviderIdVehicleId("C1", Provider, "V999");
                // A key with no data gives ErrorNum 1 and ErrorCode -1.
                Assert.Equal("1|-1", none.ErrorNum + "|" + none.ErrorCode);
            }
        }

        [Fact]
        public void QueryVehicleByTemplateFindsTheCustomersVehicles()
        {
            using (var f = new PrirorioFixture())
            {
                var ds = new Vehicles();
                // An empty VehicleId with CustomerId 1001 works as a template and finds every
                // vehicle of that customer.
                var template = Add(ds.Vehicle, ds.Vehicle.NewVehicleRow(), r => { r.ContextId = "C1"; r.ProviderId = Provider; r.VehicleId = ""; r.CustomerId = "1001"; });
                TransactionState ts;
                Vehicles found = new VehicleInfoComponent().queryVehicleByTemplate(Ctx(), new[] { template }, out ts);
                Ok(ts);
                Assert.Equal("V100|V101", Col(found.Vehicle, "VehicleId"));
            }
        }

        [Fact]
        public void GetROByKeyGivesTheHeaderWithItsLines()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                ROs ro = new ROComponent().getROByKey(Ctx(), new[] { RO("300101") }, out ts);
                Ok(ts);
                Assert.Equal("300101|1001|V100|307.35", string.Join("|", ro.RO[0].ROId, ro.RO[0].CustomerId, ro.RO[0].VehicleId, ro.RO[0].TotalRO));
                Assert.Equal("A-1|B-1", string.Join("|", ro.RO[0].GetROLaborDetailRows().Select(l => l.LaborLineNum)));
                Assert.Equal("1:BR-2001:59.90|2:AB-1002A:7.45", string.Join("|", ro.RO[0].GetROPartDetailRows().Select(l => l.PartLineNum + ":" + l.PartNum + ":" + l.SalePrice)));
            }
        }

        [Fact]
        public void QueryROByStatusListsTheOpenOrders()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                // The component takes ROStatusEnum, while the adapter's own query takes
                // TransStatusEnum.
                Assert.Equal("300101", Col(new ROComponent().queryROByStatus(Ctx(), ROStatusEnum.Open, 10, out ts).RO, "ROId"));
                Ok(ts);
            }
        }

        [Fact]
        public void QueryROHeaderByCrossRefFindsByTag()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Assert.Equal("300102", Col(new ROComponent().queryROHeaderByCrossRef(Ctx(), "T-31", ROCrossRefTypeEnum.Tag, 10, out ts).RO, "ROId"));
                Ok(ts);
            }
        }

        [Fact]
        public void UpdateROByValueSendsOnlyTheChangedLinesAndFields()
        {
            using (var f = new PrirorioFixture())
            {
                var rc = new ROComponent();
                TransactionState ts;
                ROs ro = rc.getROByKey(Ctx(), new[] { RO("300101") }, out ts);
                // AcceptChanges marks the read as unchanged, so only the quantity edit below
                // counts as a change.
                ro.AcceptChanges();
                // Changed at the server meanwhile: both lines' descriptions.
                foreach (string seq in new[] { "1", "2" })
                    f.Server.Handler.Handle(Request("<Execute><RepairOrderParts Action=\"UPDATE\" GroupName=\"MAIN\" OrderNumber=\"300101\" PartSeq=\"" + seq + "\" PartDesc=\"ELSEWHERE\"/></Execute>"));
                ro.ROPartDetail[0].QtyOrdered = 2;
                rc.updateROByValue(Ctx(), new[] { ro.RO[0] }, out ts);
                Ok(ts);
                Assert.Equal("1:2:ELSEWHERE|2:1:ELSEWHERE", Lines(Stored(f, "RepairOrderDetail", "300101"), "RepairOrderParts", "PartSeq", "OrderQty", "PartDesc"));

                // One RO of a dataset that holds another RO too takes a new line.
                var two = new ROs();
                ROs.RORow picked = null;
                foreach (string id in new[] { "300101", "300102" })
                    picked = Add(two.RO, two.RO.NewRORow(), r => { r.ContextId = "C1"; r.ROId = id; });
                two.AcceptChanges();
                Add(two.ROPartDetail, two.ROPartDetail.NewROPartDetailRow(), l => { l.RORowParent = picked; l.PartNum = "AB-1001"; l.QtyOrdered = 1; });
                // After AcceptChanges, the new detail row under 300102 is the dataset's only
                // change, and only 300102 is passed.
                rc.updateROByValue(Ctx(), new[] { picked }, out ts);
                Ok(ts);
                // The new line lands last on 300102.
                Assert.EndsWith(":AB-1001", Lines(Stored(f, "RepairOrderDetail", "300102"), "RepairOrderParts", "PartSeq", "PartNumber"));
            }
        }

        [Fact]
        public void AddPartsToROAddsTheNewLines()
        {
            using (var f = new PrirorioFixture())
            {
                var rc = new ROComponent();
                TransactionState ts;
                ROs ro = rc.getROByKey(Ctx(), new[] { RO("300101") }, out ts);
                ro.AcceptChanges();
                Add(ro.ROPartDetail, ro.ROPartDetail.NewROPartDetailRow(), l => { l.RORowParent = ro.RO[0]; l.PartNum = "AB-1001"; l.QtyOrdered = 3; l.LaborLineNum = "A-1"; });
                rc.addPartsToRO(Ctx(), new[] { ro.RO[0] }, out ts);
                Ok(ts);
                // Labor line A-1 goes out as LineCode A. The line takes sequence 3, and the server
                // fills the description in.
                Assert.EndsWith("|3:AB-1001:3:A:AIR FILTER", Lines(Stored(f, "RepairOrderDetail", "300101"), "RepairOrderParts", "PartSeq", "PartNumber", "OrderQty", "LineCode", "PartDesc"));
            }
        }

        [Fact]
        public void CreateROByValueGivesTheNewOrderItsNumberAndLines()
        {
            using (var f = new PrirorioFixture())
            {
                var ds = new ROs();
                // No VIN is given; the stored VIN comes from vehicle V100.
                var ro = Add(ds.RO, ds.RO.NewRORow(), r => { r.ContextId = "C1"; r.CustomerId = "1001"; r.VehicleId = "V100"; });
                Add(ds.ROPartDetail, ds.ROPartDetail.NewROPartDetailRow(), l => { l.RORowParent = ro; l.PartNum = "SP-3001"; l.QtyOrdered = 4; });
                TransactionState ts;
                ROs created = new ROComponent().createROByValue(Ctx(), new[] { ro }, out ts);
                Ok(ts);
                // The server numbers the new order 300103, after the seeded orders.
                Assert.Equal("300103", created.RO[0].ROId);
                XElement stored = Stored(f, "RepairOrderDetail", "300103");
                Assert.Equal("1001|1FTEX15N0SKA12345|SP-3001:4", stored.Attribute("CustomerNumber").Value + "|" + stored.Attribute("VIN").Value + "|"
                    + Lines(stored, "RepairOrderParts", "PartNumber", "OrderQty"));
            }
        }

        [Fact]
        public void PrintROByKeyPrintsOnTheQueue()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Assert.True(new ROComponent().printROByKey(Ctx(), new[] { RO("300101") }, "Q7", false, out ts));
                Ok(ts);
                // The print records its queue on the order.
                Assert.Equal("Q7", Stored(f, "RepairOrderDetail", "300101").Attribute("LastPrintQueue").Value);
            }
        }

        [Fact]
        public void CloseROByKeyClosesTheOrder()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Assert.True(new ROComponent().closeROByKey(Ctx(), new[] { RO("300101") }, "Q1", out ts));
                Ok(ts);
                // Closing sets the stored status to C.
                Assert.Equal("C", Stored(f, "RepairOrderDetail", "300101").Attribute("Status").Value);
            }
        }

        [Fact]
        public void VoidROByKeyVoidsTheOrder()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Assert.True(new ROComponent().voidROByKey(Ctx(), new[] { RO("300101") }, "Q1", out ts));
                Ok(ts);
                // Voiding sets the stored status to V.
                Assert.Equal("V", Stored(f, "RepairOrderDetail", "300101").Attribute("Status").Value);
            }
        }

        [Fact]
        public void PrintPickListFromROPrintsTheUnpickedLinesOnce()
        {
            using (var f = new PrirorioFixture())
            {
                var rc = new ROComponent();
                TransactionState ts;
                Assert.True(rc.printPickListFromRO(Ctx(), "300101", "Q1", false, out ts));
                Ok(ts);
                // The print marks both lines Picked Y.
                Assert.Equal("Y|Y", Lines(Stored(f, "RepairOrderDetail", "300101"), "RepairOrderParts", "Picked"));
                // With nothing new to pick, the component returns false, where the adapter's call
                // throws "No data selected.".
                Assert.False(rc.printPickListFromRO(Ctx(), "300101", "Q1", true, out ts));
            }
        }

        [Fact]
        public void PrintPartLabelPrintsTheLineOnTheQueue()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Assert.True(new ROComponent().printPartLabel(Ctx(), "300101", "2", "L3", out ts));
                Ok(ts);
                Assert.Equal("|L3", Lines(Stored(f, "RepairOrderDetail", "300101"), "RepairOrderParts", "LastPrintQueue"));
            }
        }

        [Fact]
        public void GetInvoiceByKeyGivesTheHeaderWithItsLines()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Invoices inv = new InvoiceComponent().getInvoiceByKey(Ctx(), new[] { Invoice("100101", "Invoice") }, out ts);
                Ok(ts);
                Assert.Equal("100101|Invoice|1001", inv.Invoice[0].InvoiceId + "|" + inv.Invoice[0].InvoiceType + "|" + inv.Invoice[0].CustomerId);
                // Lines come back as child rows in line order.
                Assert.Equal("AB-1001:2|SP-3001:8", string.Join("|", inv.Invoice[0].GetInvoiceDetailRows().Select(d => d.PartNum + ":" + d.QtyOrdered)));
            }
        }

        [Fact]
        public void UpdateInvoiceByValueSendsTheChangedLine()
        {
            using (var f = new PrirorioFixture())
            {
                var ic = new InvoiceComponent();
                TransactionState ts;
                Invoices inv = ic.getInvoiceByKey(Ctx(), new[] { Invoice("100101", "Invoice") }, out ts);
                inv.AcceptChanges();
                inv.InvoiceDetail[0].QtyOrdered = 3;
                ic.updateInvoiceByValue(Ctx(), new[] { inv.Invoice[0] }, out ts);
                Ok(ts);
                Assert.Equal("1:3|2:8", Lines(Stored(f, "PartsInvoice", "100101"), "PartsInvoiceDetail", "LineNumber", "OrderQty"));
            }
        }

        [Fact]
        public void CreateInvoiceByValueGivesTheNewInvoiceItsNumberAndLines()
        {
            using (var f = new PrirorioFixture())
            {
                Invoices.InvoiceRow inv = Invoice(null, "Invoice");
                inv.CustomerId = "1001";
                // The header's own dataset is reached through Table.DataSet, so the detail row
                // joins the same dataset as its parent.
                var ds = (Invoices)inv.Table.DataSet;
                Add(ds.InvoiceDetail, ds.InvoiceDetail.NewInvoiceDetailRow(), d => { d.InvoiceRowParent = inv; d.PartNum = "AB-1001"; d.QtyOrdered = 1; });
                TransactionState ts;
                Invoices created = new InvoiceComponent().createInvoiceByValue(Ctx(), new[] { inv }, out ts);
                Ok(ts);
                // The server numbers the new invoice 100103.
                Assert.Equal("100103", created.Invoice[0].InvoiceId);
                XElement stored = Stored(f, "PartsInvoice", "100103");
                Assert.Equal("1001|AB-1001:1", stored.Attribute("CustomerNumber").Value + "|" + Lines(stored, "PartsInvoiceDetail", "PartNumber", "OrderQty"));
            }
        }

        [Fact]
        public void CloseInvoiceByKeyClosesTheInvoice()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Assert.True(new InvoiceComponent().closeInvoiceByKey(Ctx(), new[] { Invoice("100101", "Invoice") }, "Q1", out ts));
                Ok(ts);
                Assert.Equal("C", Stored(f, "PartsInvoice", "100101").Attribute("Status").Value);
            }
        }

        [Fact]
        public void VoidInvoiceByKeyVoidsTheInvoice()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Assert.True(new InvoiceComponent().voidInvoiceByKey(Ctx(), new[] { Invoice("100101", "Invoice") }, "Q1", out ts));
                Ok(ts);
                Assert.Equal("V", Stored(f, "PartsInvoice", "100101").Attribute("Status").Value);
            }
        }

        [Fact]
        public void PrintInvoiceByKeyPrintsOnTheQueue()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Assert.True(new InvoiceComponent().printInvoiceByKey(Ctx(), new[] { Invoice("100101", "Invoice") }, "Q7", false, out ts));
                Ok(ts);
                Assert.Equal("Q7", Stored(f, "PartsInvoice", "100101").Attribute("LastPrintQueue").Value);
            }
        }

        [Fact]
        public void ConvertQuoteToInvoiceMakesAnInvoiceOfTheQuotesLines()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Invoices inv = new InvoiceComponent().convertQuoteToInvoice(Ctx(), new[] { Invoice("500101", "Quote") }, out ts);
                Ok(ts);
                // Converting quote 500101 makes a new invoice, 100103, rather than changing the
                // quote.
                Assert.Equal("100103|Invoice", inv.Invoice[0].InvoiceId + "|" + inv.Invoice[0].InvoiceType);
                XElement stored = Stored(f, "PartsInvoice", "100103");
                Assert.Equal("I|1003|BR-2001|AB-1002A", stored.Attribute("InvoiceType").Value + "|" + stored.Attribute("CustomerNumber").Value + "|" + Lines(stored, "PartsInvoiceDetail", "PartNumber"));
            }
        }

        [Fact]
        public void PrintPickListFromInvoiceMarksTheLinesPicked()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Assert.True(new InvoiceComponent().printPickListFromInvoice(Ctx(), "100101", "Q1", false, out ts));
                Ok(ts);
                // Picking marks both invoice lines Y.
                Assert.Equal("Y|Y", Lines(Stored(f, "PartsInvoice", "100101"), "PartsInvoiceDetail", "Picked"));
            }
        }

        [Fact]
        public void GetSORByKeyGivesTheSpecialOrderWithItsLines()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                SpecialOrders so = new SORComponent().getSORByKey(Ctx(), new[] { SOR("700101") }, out ts);
                Ok(ts);
                Assert.Equal("700101|1001", so.SOR[0].SORId + "|" + so.SOR[0].CustomerId);
                // The special order's lines come back as child rows.
                Assert.Equal("BR-2001X:1|FL-4001:2", string.Join("|", so.SOR[0].GetSORDetailRows().Select(d => d.PartNum + ":" + d.QtyOrdered)));
            }
        }

        [Fact]
        public void QuerySORByRefIdFindsTheOrdersOfTheDocument()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                // The special order 700101 is found by the repair order id 300101 it refers to.
                Assert.Equal("700101", Col(new SORComponent().querySORByRefId(Ctx(), "300101", 10, out ts).SOR, "SORId"));
                Ok(ts);
            }
        }

        [Fact]
        public void UpdateSORByValueSendsTheChangedLine()
        {
            using (var f = new PrirorioFixture())
            {
                var sc = new SORComponent();
                TransactionState ts;
                SpecialOrders so = sc.getSORByKey(Ctx(), new[] { SOR("700101") }, out ts);
                so.AcceptChanges();
                // Only the second line's quantity changes.
                so.SORDetail[1].QtyOrdered = 5;
                sc.updateSORByValue(Ctx(), new[] { so.SOR[0] }, out ts);
                Ok(ts);
                Assert.Equal("1:1|2:5", Lines(Stored(f, "PartsSpecialOrder", "700101"), "PartsSpecialOrderDetail", "LineNumber", "QuantityOrdered"));
            }
        }

        [Fact]
        public void CreateSORByValueGivesTheNewOrderItsNumberAndLines()
        {
            using (var f = new PrirorioFixture())
            {
                SpecialOrders.SORRow so = SOR(null);
                so.CustomerId = "1001";
                var ds = (SpecialOrders)so.Table.DataSet;
                Add(ds.SORDetail, ds.SORDetail.NewSORDetailRow(), d => { d.SORRowParent = so; d.PartNum = "FL-4001"; d.QtyOrdered = 1; });
                TransactionState ts;
                SpecialOrders created = new SORComponent().createSORByValue(Ctx(), new[] { so }, out ts);
                Ok(ts);
                // The server numbers the new special order 700102.
                Assert.Equal("700102", created.SOR[0].SORId);
                XElement stored = Stored(f, "PartsSpecialOrder", "700102");
                Assert.Equal("1001|FL-4001:1", stored.Attribute("CustomerNumber").Value + "|" + Lines(stored, "PartsSpecialOrderDetail", "PartNumber", "QuantityOrdered"));
            }
        }

        [Fact]
        public void CloseSORByKeyClosesTheOrder()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Assert.True(new SORComponent().closeSORByKey(Ctx(), new[] { SOR("700101") }, "Q1", out ts));
                Ok(ts);
                Assert.Equal("C", Stored(f, "PartsSpecialOrder", "700101").Attribute("Status").Value);
            }
        }

        [Fact]
        public void VoidSORByKeyVoidsTheOrder()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                // Voiding a special order takes no queue argument.
                Assert.True(new SORComponent().voidSORByKey(Ctx(), new[] { SOR("700101") }, out ts));
                Ok(ts);
                Assert.Equal("V", Stored(f, "PartsSpecialOrder", "700101").Attribute("Status").Value);
            }
        }

        [Fact]
        public void PrintSORByKeyPrintsOnTheQueue()
        {
            using (var f = new PrirorioFixture())
            {
                TransactionState ts;
                Assert.True(new SORComponent().printSORByKey(Ctx(), new[] { SOR("700101") }, "Q7", false, out ts));
                Ok(ts);
                // The print records its queue on the special order.
                Assert.Equal("Q7", Stored(f, "PartsSpecialOrder", "700101").Attribute("LastPrintQueue").Value);
            }
        }

        [Fact]
        public void ASlowRequestRaisesStillWorkingOnRequestUntilItEnds()
        {
            using (var f = new PrirorioFixture())
            {
                // A server that takes the request and answers nothing for 2.5 seconds.
                var slow = new TcpListener(IPAddress.Loopback, 0);
                // Binds a free loopback port; port 0 lets the system choose one.
                slow.Start();
                // Accepts one connection, holds it for 2.5 seconds without answering, then stops
                // listening.
                new Thread(() => { using (slow.AcceptSocket()) Thread.Sleep(2500); slow.Stop(); }) { IsBackground = true }.Start();
                string registry = ConfigRoot.Path + "/usercfg/PQGarbeVelRegistry.xml";
                // Points the registry file's endpoint at the silent port and reloads the locator,
                // so the component's next call goes there.
                File.WriteAllText(registry, File.ReadAllText(registry).Replace(f.Endpoint, "127.0.0.1:" + ((IPEndPoint)slow.LocalEndpoint).Port));
                Locator.GetInstance().RefreshRegistry(true);

                var cc = new CustomerInfoComponent();
                int raised = 0;
                // Interlocked keeps the count exact even if the handler runs off the test thread.
                cc.StillWorkingOnRequest += (sender, e) => Interlocked.Increment(ref raised);
                TransactionState ts;
                cc.queryCustomerByName(Ctx(), "SMITH", MatchTypeEnum.Like, 10, out ts);
                int atEnd = raised;
                // With no answer from the server, the call ends with ErrorCode 1.
                Assert.Equal("1", ts.ErrorCode);
                // Over roughly 2.5 seconds, the event fires between one and three times.
                Assert.InRange(atEnd, 1, 3);
                Thread.Sleep(1500);
                // After another 1.5 seconds the count has not moved, so the event stops once the
                // call returns.
                Assert.Equal(atEnd, raised);
            }
        }

        [Fact]
        public void GetROByKeyAsyncReturnsTheStatusAtOnceAndCompletesThroughTheEvent()
        {
            using (var f = new PrirorioFixture())
            {
                var rc = new ROComponent();
                var done = new ManualResetEvent(false);
                ROComponent.GetROByKeyEventArgs result = null;
                // The handler stores the event arguments and signals the wait.
                rc.GetROByKeyCompleteEvent += (sender, e) => { result = e; done.Set(); };
                object state = new object();
                TransactionState ts = rc.getROByKeyAsync(Ctx(), new[] { RO("300101") }, state);
                // The call returns at once with a TransactionState whose TransId starts with
                // uuid:.
                Assert.StartsWith("uuid:", ts.TransId);
                Assert.True(done.WaitOne(30000));
                // The event hands back that same TransactionState object and the caller's state
                // object.
                Assert.Same(ts, result.TransState);
                Assert.Same(state, result.State);
                // ts is only checked after the event fires, since the result arrives through the
                // event.
                Ok(ts);
                Assert.Equal("300101", result.RetVal.RO[0].ROId);
            }
        }
    }
}
