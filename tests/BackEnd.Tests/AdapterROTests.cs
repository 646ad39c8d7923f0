/*
 * Exercises the repair order calls of the PRIRORIO integration adapter against a PrirorioFixture
 * that each test builds and disposes. The expected values, such as the next order number 300103,
 * assume every fixture starts from the same seeded orders: 300101 open and 300102 closed in group
 * MAIN, and 400101 in WEST. Each test gets an adapter through Adapter and calls it. Results are
 * checked either through the adapter's own reads or through Stored, which sends a raw Get to the
 * fixture's server handler to see the attributes exactly as the server keeps them. Writes are
 * verified by reading back, so the update tests also rely on the read calls.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using GarbeVelServices;
using JalreVel;
using ServiceLocator;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>The adapter's repair order jobs against the PRIRORIO stand-in.</summary>
    public class AdapterROTests
    {
        /// <summary>
        /// Formatted as yyyy-MM-dd so it compares directly with the adapter's date strings such as
        /// OpenDate, CloseDate and VoidDate. It is taken once, when the type is initialized, not
        /// once per test.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

        /// <summary>
        /// The group decides which orders the adapter can reach. MAIN holds 300101 and 300102, and
        /// 400101 is only found with WEST, as PrintROAndCloseROByKeyCloseTheRO shows.
        /// </summary>
        static PRIRORIOIntgService Adapter(PrirorioFixture f, string group = "MAIN")
        {
            return f.Adapter(CategoryEnum.ServiceProvider, group);
        }

        static string Ids(RO[] ros)
        {
            // Joins the ids with '|' so a whole result compares as one string. A null array gives
            // an empty string, so a null reply and an empty one compare the same.
            return string.Join("|", (ros ?? new RO[0]).Select(r => r.ROId));
        }

        // The repair order as the stand-in keeps it, to see the attributes the adapter sent.
        static XElement Stored(PrirorioFixture f, string ro)
        {
            // Goes around the adapter, so the test sees the server's own attribute names, such as
            // LineCode and LastPrintQueue, rather than the adapter's mapped fields. The group is
            // fixed to MAIN, so only MAIN orders can be read this way.
            string reply = f.Server.Handler.Handle("<eoapi:Request xmlns:eoapi=\"http://www.prirorio.com/eoapi\"><Session><Connection><Product>BHPOS</Product>" +
                "<Server>BSNOB</Server><Password>PASSWORD_PLACEHOLDER</Password></Connection><Get><Object>RepairOrderDetail</Object><Group>MAIN</Group>" +
                "<ItemId>" + ro + "</ItemId></Get></Session></eoapi:Request>");
            // Single throws unless the reply holds exactly one RepairOrderDetail, so an unknown id
            // fails here rather than giving null.
            return XDocument.Parse(reply).Descendants("RepairOrderDetail").Single();
        }

        static ROPartDetail Add(string part, int qty, string laborLine)
        {
            // UpdateActionSpecified is set together with UpdateAction, following the XmlSerializer
            // pattern where the Specified flag marks an optional value as present.
            return new ROPartDetail { PartNum = part, QtyOrdered = qty, LaborLineNum = laborLine, UpdateAction = UpdateActionTypeEnum.add, UpdateActionSpecified = true };
        }

        [Fact]
        public void GetROByKeyGivesTheHeaderWithLaborAndPartLines()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = Adapter(f);
                // The key is passed with a space on each side, yet ROId comes back as 300101, so
                // the adapter trims the key before the lookup.
                RO ro = a.getROByKey(" 300101 ");
                Assert.Equal("300101|1001|SMITH, JOHN|V100|1FTEX15N0SKA12345|2019|F150|T-17|PO-890|W02|2026-12-10|2026-12-14", string.Join("|", ro.ROId, ro.CustomerId,
                    ro.CustomerName, ro.VehicleId, ro.VIN, ro.Year, ro.Model, ro.Tag, ro.PO, ro.ServiceAdvisorId, ro.OpenDate, ro.PromiseDate));
                Assert.Equal(67.35m, ro.TotalParts);
                Assert.Equal(307.35m, ro.TotalRO);
                // Each labor line is rendered as number:code:tech:hours:value.
                Assert.Equal("A-1:BRK1:T11:1.5:180.00|B-1:LOF:T12:0.5:60.00", string.Join("|", ro.ROLaborDetail.Select(l =>
                    l.LaborLineNum + ":" + l.LaborCode + ":" + l.ServiceTech + ":" + l.TotalHours + ":" + l.LaborValue)));
                ROPartDetail p = ro.ROPartDetail[0];
                Assert.Equal("1|A-2|BR-2001|FD|BRAKE PAD SET|1|1|1|59.90|31.00|FILLED", string.Join("|", p.PartLineNum, p.LaborLineNum, p.PartNum, p.PartMfg,
                    p.Description, p.QtyOrdered, p.QtyFilled, p.QtySold, p.SalePrice, p.Cost, p.LineStatus));
                Assert.Equal("2|B-2", ro.ROPartDetail[1].PartLineNum + "|" + ro.ROPartDetail[1].LaborLineNum);

                // getROHeaderByKey still carries both part lines.
                Assert.Equal(2, a.getROHeaderByKey("300101").ROPartDetail.Length);
                // 300102 is the closed order, so its details include a CloseDate.
                Assert.Equal("STIRLING, ANNE|2026-11-29", a.getRODetailsByKey("300102").CustomerName + "|" + a.getRODetailsByKey("300102").CloseDate);
            }
        }

        [Fact]
        public void AnUnknownROIsNotFound()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = Adapter(f);
                // An unknown id throws with the id in the message, while a null id throws
                // ArgumentException naming ROId.
                Assert.Equal("ROId 399999 was not found.", Assert.Throws<ApplicationException>(() => a.getROByKey("399999")).Message);
                Assert.Equal("ROId", Assert.Throws<ArgumentException>(() => a.getROByKey(null)).ParamName);
                // The query form gives an empty result for the same unknown id instead of
                // throwing.
                Assert.Empty(a.queryROHeaderByCrossRef("399999", ROCrossRefTypeEnum.RO, 10));
                Assert.Contains("not found", Assert.Throws<ApplicationException>(() => a.voidROByKey("399999", "Q1")).Message);
                // A line of an unknown order gets the server's error.
                RO ro = new RO { ROId = "399999", ROPartDetail = new[] { Add("AB-1001", 1, null) } };
                // Update does not throw for an unknown order. The error lands on the line as code
                // 100, the same code a missing line number gets in
                // UpdateROByValueGivesALineErrorToTheFailingLineOnly.
                a.updateROByValue(ref ro);
                Assert.Equal("100", ro.ROPartDetail[0].ErrorCode);
            }
        }

        [Fact]
        public void QueryROHeaderByCrossRefSearchesEachCrossReferenceType()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = Adapter(f);
                // Each cross reference type searches its own field: customer id, license, RO id,
                // sticker, tag, vehicle id and VIN. Each call allows up to 10 results.
                Assert.Equal("300101", Ids(a.queryROHeaderByCrossRef("1001", ROCrossRefTypeEnum.Customer, 10)));
                Assert.Equal("300102", Ids(a.queryROHeaderByCrossRef("STIRL1", ROCrossRefTypeEnum.License, 10)));
                Assert.Equal("300102", Ids(a.queryROHeaderByCrossRef("300102", ROCrossRefTypeEnum.RO, 10)));
                Assert.Equal("300101", Ids(a.queryROHeaderByCrossRef("ST5501", ROCrossRefTypeEnum.Sticker, 10)));
                Assert.Equal("300102", Ids(a.queryROHeaderByCrossRef("T-31", ROCrossRefTypeEnum.Tag, 10)));
                Assert.Equal("300101", Ids(a.queryROHeaderByCrossRef("V100", ROCrossRefTypeEnum.VehicleId, 10)));
                Assert.Equal("300102", Ids(a.queryROHeaderByCrossRef("2MPDK4AB6HR998877", ROCrossRefTypeEnum.VIN, 10)));
                // The typed search looks in that field only; All looks in each.
                Assert.Empty(a.queryROHeaderByCrossRef("1001", ROCrossRefTypeEnum.RO, 10));
                // All finds the order through its own RO id field.
                RO[] all = a.queryROHeaderByCrossRef("300101", ROCrossRefTypeEnum.All, 10);
                Assert.Equal("300101|V100|307.35", all[0].ROId + "|" + all[0].VehicleId + "|" + all[0].TotalRO);
                // Headers from a query come without part lines.
                Assert.Null(all[0].ROPartDetail);
            }
        }

        [Fact]
        public void UpdateROByValueAddsAndUpdatesLinesAndRefusesDelete()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = Adapter(f);
                RO ro = new RO { ROId = "300101", ROPartDetail = new[] {
                    Add("SP-3001", 4, "A-2"),
                    new ROPartDetail { PartLineNum = "2", QtyOrdered = 3, Comments = "TWO MORE", ModifiedFields = "QtyOrdered Comments",
                        UpdateAction = UpdateActionTypeEnum.update, UpdateActionSpecified = true },
                    new ROPartDetail { PartLineNum = "1", UpdateAction = UpdateActionTypeEnum.delete, UpdateActionSpecified = true } } };
                a.updateROByValue(ref ro);
                Assert.Equal("||-2", string.Join("|", ro.ROPartDetail.Select(p => p.ErrorCode)));

                RO read = a.getROByKey("300101");
                // The added line takes the next sequence, 3, after the two seeded lines.
                Assert.Equal("1:BR-2001:1|2:AB-1002A:3|3:SP-3001:4", string.Join("|", read.ROPartDetail.Select(p => p.PartLineNum + ":" + p.PartNum + ":" + p.QtyOrdered)));
                // QtyFilled follows the new QtyOrdered of 3 on the updated line.
                Assert.Equal("3|TWO MORE", read.ROPartDetail[1].QtyFilled + "|" + read.ROPartDetail[1].Comments);
                // The add sent no price, yet the line comes back filled to 4 with a sale price of
                // 4.00 set by the server.
                Assert.Equal("4|4.00", read.ROPartDetail[2].QtyFilled + "|" + read.ROPartDetail[2].SalePrice.ToString("0.00"));
            }
        }

        [Fact]
        public void UpdateROByValueGivesALineErrorToTheFailingLineOnly()
        {
            using (var f = new PrirorioFixture())
            {
                RO ro = new RO { ROId = "300101", ROPartDetail = new[] {
                    Add("ZZ-9999", 1, null),
                    Add("AB-1001", 1, null),
                    new ROPartDetail { PartLineNum = "9", Comments = "X", ModifiedFields = "Comments", UpdateAction = UpdateActionTypeEnum.update, UpdateActionSpecified = true },
                    new ROPartDetail { PartLineNum = "1", Comments = "CHECKED", ModifiedFields = "Comments", UpdateAction = UpdateActionTypeEnum.update, UpdateActionSpecified = true } } };
                Adapter(f).updateROByValue(ref ro);
                // Only the failing lines carry codes: 101 for the unknown part and 100 for the
                // missing line. The other two still go through in the same call.
                Assert.Equal("101||100|", string.Join("|", ro.ROPartDetail.Select(p => p.ErrorCode)));
                // The message ends with its code in brackets.
                Assert.Equal("Part ZZ-9999 not found. [101]", ro.ROPartDetail[0].ErrorMessage);
                Assert.Null(ro.ROPartDetail[1].ErrorMessage);
                RO read = Adapter(f).getROByKey("300101");
                Assert.Equal("BR-2001:CHECKED|AB-1002A:|AB-1001:", string.Join("|", read.ROPartDetail.Select(p => p.PartNum + ":" + p.Comments)));
            }
        }

        [Fact]
        public void AddedLinesSendLaborLineNumAsLineCodeAndLineSeqCutToTheServerLengths()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = Adapter(f);
                // Builds an add line whose text fields are longer than the server allows: 40, 12,
                // 12, 30 and 100 characters.
                Func<string, ROPartDetail> line = laborLine =>
                {
                    ROPartDetail p = Add("AB-1001", 1, laborLine);
                    p.Description = new string('D', 40);
                    p.EmployeeId = new string('E', 12);
                    p.SalesmanId = new string('S', 12);
                    p.LineStatus = new string('L', 30);
                    p.Comments = new string('C', 100);
                    return p;
                };
                RO ro = new RO { ROId = "300101", ROPartDetail = new[] { line("A-2") } };
                // One line goes through updateROByValue and the other through addPartsToRO, so
                // both paths are checked for the same mapping.
                a.updateROByValue(ref ro);
                ro = new RO { ROId = "300101", ROPartDetail = new[] { line("B-3") } };
                a.addPartsToRO(ref ro);

                // Skip(2) passes over the two seeded lines, leaving the two lines added here in
                // the order they were sent.
                XElement[] added = Stored(f, "300101").Elements("RepairOrderParts").Skip(2).ToArray();
                // The labor line is split at the hyphen: A-2 becomes LineCode A with LineSeq 2,
                // and B-3 becomes B with 3.
                Assert.Equal("A:2|B:3", string.Join("|", added.Select(p => (string)p.Attribute("LineCode") + ":" + (string)p.Attribute("LineSeq"))));
                foreach (XElement p in added)
                    Assert.Equal("30 10 10 25 80", string.Join(" ", new[] { "PartDesc", "EmployeeNumber", "Salesman", "LineStatusDesc", "Comment" }.Select(n => ((string)p.Attribute(n)).Length)));
            }
        }

        [Fact]
        public void AddPartsToROAddsTheLinesAndGivesThemBack()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = Adapter(f);
                // The first line overrides the customer price with 9.99, the second sends no
                // price, and the third names a part the server lacks. None of them sets an
                // UpdateAction.
                RO ro = new RO { ROId = "300101", ROPartDetail = new[] {
                    new ROPartDetail { PartNum = "AB-1001", QtyOrdered = 2, LaborLineNum = "B-2", OverrideCustomerPrice = true, SalePrice = 9.99m, SalePriceSpecified = true },
                    new ROPartDetail { PartNum = "WB-5001", QtyOrdered = 1, Comments = "LEFT SIDE" },
                    new ROPartDetail { PartNum = "ZZ-404", QtyOrdered = 1 } } };
                a.addPartsToRO(ref ro);
                // The result comes back through ref, and the order id is unchanged.
                Assert.Equal("300101", ro.ROId);
                // The lines as the server holds them: their sequence, a filled-in price, and the error of a line it refused.
                Assert.Equal("3:AB-1001:2:B-2:9.99:|4:WB-5001:1::10.40:|:ZZ-404:1::0:101", string.Join("|", ro.ROPartDetail.Select(p =>
                    p.PartLineNum.Trim() + ":" + p.PartNum + ":" + p.QtyOrdered + ":" + p.LaborLineNum + ":" + p.SalePrice + ":" + p.ErrorCode)));

                RO read = a.getROByKey("300101");
                Assert.Equal("3:AB-1001:9.99:2|4:WB-5001:10.40:1", string.Join("|", read.ROPartDetail.Skip(2).Select(p =>
                    p.PartLineNum + ":" + p.PartNum + ":" + p.SalePrice + ":" + p.QtyFilled)));
                Assert.Equal("LEFT SIDE", read.ROPartDetail[3].Comments);
            }
        }

        [Fact]
        public void PrintPickListFromROPrintsTheLinesThenHasNoNewOnes()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = Adapter(f);
                // The first print returns true.
                Assert.True(a.printPickListFromRO("300101", "P1", false));
                // The same call again, with true as its last argument, finds nothing and throws.
                Assert.Equal("No data selected.", Assert.Throws<ApplicationException>(() => a.printPickListFromRO("300101", "P1", true)).Message);
            }
        }

        [Fact]
        public void CreateROByValueOpensANumberedROWithItsLines()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = Adapter(f);
                // Only customer, vehicle and PO are given. The name, VIN and open date in the
                // read-back come from the server.
                RO ro = new RO { CustomerId = "1003", VehicleId = "V102", PO = "PO-900", ROPartDetail = new[] { new ROPartDetail { PartNum = "SP-3001B", QtyOrdered = 2 } } };
                a.createROByValue(ref ro);
                // The server numbers the new order 300103, after the seeded 300101 and 300102.
                Assert.Equal("300103", ro.ROId);

                RO read = a.getROByKey("300103");
                Assert.Equal("STIRLING, ANNE|2MPDK4AB6HR998877|PO-900|" + Today, read.CustomerName + "|" + read.VIN + "|" + read.PO + "|" + read.OpenDate);
                Assert.Equal("SP-3001B:2", string.Join("|", read.ROPartDetail.Select(p => p.PartNum + ":" + p.QtyFilled)));
            }
        }

        [Fact]
        public void PrintROAndCloseROByKeyCloseTheRO()
        {
            using (var f = new PrirorioFixture())
            {
                // Printing with false closes the order: its CloseDate becomes today.
                Assert.True(Adapter(f).printRO("300101", "Q1", false));
                Assert.Equal(Today, Adapter(f).getROByKey("300101").CloseDate);
                // Closing 400101 works only through an adapter for group WEST.
                Assert.True(Adapter(f, "WEST").closeROByKey("400101", "Q2"));
                Assert.Equal(Today, Adapter(f, "WEST").getROByKey("400101").CloseDate);
            }
        }

        [Fact]
        public void VoidROByKeyVoidsTheROWhichThenCannotBePrinted()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = Adapter(f);
                Assert.True(a.voidROByKey("300101", "Q1"));
                Assert.Equal(Today, a.getROByKey("300101").VoidDate);
                // The voided order now shows up in the Void status query.
                Assert.Equal("300101", Ids(a.queryROByStatus(TransStatusEnum.Void, 10)));
                // Printing a void order throws with code 103.
                Assert.Equal("RepairOrder is void. [103]", Assert.Throws<ApplicationException>(() => a.printRO("300101", "Q1", true)).Message);
            }
        }

        [Fact]
        public void QueryROByStatusFindsTheROsOfTheStatusCutToMaxResults()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = Adapter(f);
                // Before any change, 300101 is the only open order and 300102 the only closed one.
                Assert.Equal("300101", Ids(a.queryROByStatus(TransStatusEnum.Open, 10)));
                Assert.Equal("300102", Ids(a.queryROByStatus(TransStatusEnum.Closed, 10)));
                Assert.True(a.printRO("300101", "Q1", false));
                // Once printRO closes 300101, both orders are closed. A limit of 1 keeps only
                // 300101, so it comes first.
                Assert.Equal("300101", Ids(a.queryROByStatus(TransStatusEnum.Closed, 1)));
            }
        }

        [Fact]
        public void PrintPartLabelPrintsOneLineOfTheRO()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = Adapter(f);
                Assert.True(a.printPartLabel("300101", "2", "LBL1"));
                Assert.Equal("LBL1", (string)Stored(f, "300101").Elements("RepairOrderParts").ElementAt(1).Attribute("LastPrintQueue"));
                // A line number the order lacks, 9, throws with "not found".
                Assert.Contains("not found", Assert.Throws<ApplicationException>(() => a.printPartLabel("300101", "9", "LBL1")).Message);
            }
        }
    }
}
