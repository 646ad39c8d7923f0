/*
 * Exercises the PRIRORIOIntgService invoice and special-order (SOR) calls end to end. Each test
 * opens a PrirorioFixture in a using block, so the fixture's data file is made fresh for that test
 * and disposed after it. It then asks the fixture for an adapter of the category under test: DMS
 * for invoices and quotes, SOR for special orders. Reads check header fields and line order.
 * Creates and updates pass the document by ref and check the id, line numbers, prices and error
 * codes the adapter writes back, then read the document again to confirm what was stored. Refusals
 * surface as ApplicationException with a bracketed code such as [100] in the message.
 */
using System;
using System.Linq;
using GarbeVelServices;
using JalreVel;
using ServiceLocator;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>The adapter's invoice and special order jobs against the PRIRORIO stand-in (its data file, fresh per test).</summary>
    public class AdapterInvoiceSORTests
    {
        /// <summary>
        /// Builds the key that the get, print, close, void and convert calls take. The type
        /// defaults to Invoice, so every quote lookup (500101) passes InvoiceTypeEnum.Quote
        /// explicitly.
        /// </summary>
        static InvoiceKey Key(string id, InvoiceTypeEnum type = InvoiceTypeEnum.Invoice)
        {
            return new InvoiceKey { InvoiceId = id, InvoiceType = type };
        }

        /// <summary>
        /// Builds an invoice line with fixed salesman and employee ids. seq stays null for new
        /// lines so the adapter numbers them (1 and 2 in the create test); LineErrors passes its
        /// own 1, 2 and 3.
        /// </summary>
        static InvoiceDetail Line(string part, int qty, string seq = null)
        {
            return new InvoiceDetail { SeqNum = seq, PartNum = part, QtyOrdered = qty, SalesmanId = "S01", EmployeeId = "E07" };
        }

        /// <summary>
        /// Special-order counterpart of Line, with priority STOCK. line stays null unless given,
        /// and the adapter then assigns LineNum on create.
        /// </summary>
        static SORDetail SorLine(string part, int qty, string line = null)
        {
            return new SORDetail { LineNum = line, PartNum = part, QtyOrdered = qty, Priority = "STOCK", EmployeeId = "E07", SalesmanId = "S01" };
        }

        [Fact]
        public void GetInvoiceByKey_ReadsHeaderAndEveryLine()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.DMS);
                // getInvoiceByKey returns the header together with every detail line. The second
                // line (index 1, SeqNum 2) is the one checked field by field below.
                Invoice inv = a.getInvoiceByKey(Key("100101"));
                Assert.Equal(InvoiceTypeEnum.Invoice, inv.InvoiceType);
                Assert.Equal("1001", inv.CustomerId);
                Assert.Equal("PO-881", inv.PO);
                Assert.Equal("62701", inv.CustomerZip);
                Assert.Equal(new[] { "1", "2" }, inv.InvoiceDetail.Select(d => d.SeqNum));
                InvoiceDetail plug = inv.InvoiceDetail[1];
                Assert.Equal("SP-3001", plug.PartNum);
                Assert.Equal(8, plug.QtyOrdered);
                Assert.Equal(4.00m, plug.CustomerPrice);
                Assert.Equal("SET OF 8", plug.Comments);
                // A line read without trouble has a null ErrorCode. LineErrors shows that a
                // failing line carries "101" instead.
                Assert.Null(plug.ErrorCode);
                // The header-only and detail-only calls still fill InvoiceDetail: two lines for
                // 100101. The detail call also works with a quote key.
                Assert.Equal(2, a.getInvoiceHeaderByKey(Key("100101")).InvoiceDetail.Length);
                Assert.Equal("BR-2001", a.getInvoiceDetailsByKey(Key("500101", InvoiceTypeEnum.Quote)).InvoiceDetail[0].PartNum);
            }
        }

        [Fact]
        public void UnknownDocument_RaisesTheServersMessage()
        {
            using (var f = new PrirorioFixture())
            {
                // An unknown id makes the adapter throw rather than return null or an empty
                // document. The test relies only on the server's code [100] appearing in the
                // message, for both the invoice and the SOR lookup.
                var e = Assert.Throws<ApplicationException>(() => f.Adapter(CategoryEnum.DMS).getInvoiceByKey(Key("999999")));
                Assert.Contains("[100]", e.Message);
                e = Assert.Throws<ApplicationException>(() => f.Adapter(CategoryEnum.SOR).getSORByKey("799999"));
                Assert.Contains("[100]", e.Message);
            }
        }

        [Fact]
        public void CreateInvoiceByValue_TakesTheNextNumberAndAddsTheLines()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.DMS);
                var inv = new Invoice { InvoiceType = InvoiceTypeEnum.Invoice, CustomerId = "1001", PO = "PO-900", SaleType = "R",
                    InvoiceDetail = new[] { Line("AB-1001", 2), Line("SP-3001", 4) } };
                // createInvoiceByValue writes the new InvoiceId, the line SeqNums and the prices
                // back into the same object through ref. That is why the assertions read inv
                // rather than a return value.
                a.createInvoiceByValue(ref inv);
                // On a fresh data file the next invoice number is 100103. The header-failure test
                // below depends on that same starting point.
                Assert.Equal("100103", inv.InvoiceId);
                Assert.Null(inv.ErrorCode);
                Assert.Equal(new[] { "1", "2" }, inv.InvoiceDetail.Select(d => d.SeqNum));
                Assert.Equal(11.00m, inv.InvoiceDetail[0].CustomerPrice);   // the customer's price for sale type R
                // Reading back through a separate call confirms that the header and both lines
                // were stored, not just echoed in the reply.
                Invoice read = a.getInvoiceByKey(Key("100103"));
                Assert.Equal("PO-900", read.PO);
                Assert.Equal(4, read.InvoiceDetail[1].QtyOrdered);
            }
        }

        [Fact]
        public void CreateInvoiceByValue_HeaderFailure_RecyclesTheNumber()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.DMS);
                // Customer 9999 is refused at the header step with code [110], and the exception
                // propagates out of the create.
                var bad = new Invoice { InvoiceType = InvoiceTypeEnum.Invoice, CustomerId = "9999", InvoiceDetail = new[] { Line("AB-1001", 1) } };
                var e = Assert.Throws<ApplicationException>(() => a.createInvoiceByValue(ref bad));
                Assert.Contains("[110]", e.Message);
                // After the failure the ref object is left without an id.
                Assert.Null(bad.InvoiceId);
                var good = new Invoice { InvoiceType = InvoiceTypeEnum.Invoice, CustomerId = "1001" };
                a.createInvoiceByValue(ref good);
                // The next successful create still receives 100103, the same number a clean create
                // gets. So the refused header consumed no number.
                Assert.Equal("100103", good.InvoiceId);

                // Special orders keep the same rule: after a refused header, the next order is
                // still 700102.
                SOR badSor = new SOR { CustomerId = "9999" };
                e = Assert.Throws<ApplicationException>(() => a.createSORByValue(ref badSor));
                Assert.Contains("[110]", e.Message);
                SOR sor = new SOR { CustomerId = "1001" };
                a.createSORByValue(ref sor);
                Assert.Equal("700102", sor.SORId);
            }
        }

        [Fact]
        public void LineErrors_AreReportedOnTheirLine()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.DMS);
                // Three lines with caller-chosen SeqNums, where only the middle part number is not
                // on file.
                var inv = new Invoice { InvoiceType = InvoiceTypeEnum.Invoice, CustomerId = "1001",
                    InvoiceDetail = new[] { Line("AB-1001", 1, "1"), Line("NOPE-1", 1, "2"), Line("SP-3001", 1, "3") } };
                // The create does not throw for a bad line. The header and the good lines are
                // stored, and the failure is reported on the offending line itself.
                a.createInvoiceByValue(ref inv);
                InvoiceDetail bad = inv.InvoiceDetail.Single(d => d.PartNum == "NOPE-1");
                Assert.Equal("101", bad.ErrorCode);
                Assert.Contains("NOPE-1", bad.ErrorMessage);
                // Exactly two lines keep a null ErrorCode, and only those two are stored, so
                // reading the invoice back yields two lines.
                Assert.Equal(2, inv.InvoiceDetail.Count(d => d.ErrorCode == null));
                Assert.Equal(2, a.getInvoiceByKey(Key(inv.InvoiceId)).InvoiceDetail.Length);

                Invoice read = a.getInvoiceByKey(Key("100101"));
                // A line added during an update is reported the same way. It is found afterwards
                // by its caller-chosen SeqNum X1.
                read.InvoiceDetail = new[] { new InvoiceDetail { SeqNum = "X1", PartNum = "NOPE-2", QtyOrdered = 1, UpdateAction = UpdateActionTypeEnum.add } };
                a.updateInvoiceByValue(ref read);
                Assert.Equal("101", read.InvoiceDetail.Single(d => d.SeqNum == "X1").ErrorCode);

                // Here the bad line comes first. The good line, sent as 2, is expected back as
                // LineNum 1.
                SOR sor = new SOR { CustomerId = "1001", SORDetail = new[] { SorLine("NOPE-3", 1, "1"), SorLine("FL-4001", 1, "2") } };
                a.createSORByValue(ref sor);
                Assert.Equal("101", sor.SORDetail.Single(d => d.PartNum == "NOPE-3").ErrorCode);
                Assert.Equal("1", sor.SORDetail.Single(d => d.PartNum == "FL-4001").LineNum);
            }
        }

        [Fact]
        public void UpdateInvoiceByValue_ChangesHeaderAndLinesAndAddsLines()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.DMS);
                // An update sends only what each level marks. The header needs UpdateAction
                // update, UpdateActionSpecified true and ModifiedFields naming PO.
                Invoice inv = a.getInvoiceByKey(Key("100101"));
                inv.PO = "PO-999";
                inv.ModifiedFields = "PO";
                inv.UpdateAction = UpdateActionTypeEnum.update;
                inv.UpdateActionSpecified = true;
                inv.InvoiceDetail[1].QtyOrdered = 10;
                // The second line is marked the same way, naming QtyOrdered as its changed field.
                inv.InvoiceDetail[1].ModifiedFields = "QtyOrdered";
                inv.InvoiceDetail[1].UpdateAction = UpdateActionTypeEnum.update;
                // A new line has no SeqNum and the add action. Appending it after the existing
                // lines lets the reply number it 3.
                InvoiceDetail added = Line("AB-1002A", 1);
                added.UpdateAction = UpdateActionTypeEnum.add;
                inv.InvoiceDetail = inv.InvoiceDetail.Concat(new[] { added }).ToArray();
                a.updateInvoiceByValue(ref inv);
                Assert.Equal("PO-999", inv.PO);
                // The ref object comes back with all three lines in order, the added one numbered
                // 3.
                Assert.Equal(new[] { "1", "2", "3" }, inv.InvoiceDetail.Select(d => d.SeqNum));
                Assert.Equal(10, inv.InvoiceDetail[1].QtyOrdered);
                Assert.Equal("AB-1002A", inv.InvoiceDetail[2].PartNum);
                // A fresh read confirms the new PO, the new quantity and the third line were all
                // stored.
                Invoice read = a.getInvoiceByKey(Key("100101"));
                Assert.Equal("PO-999", read.PO);
                Assert.Equal(10, read.InvoiceDetail[1].QtyOrdered);
                Assert.Equal(3, read.InvoiceDetail.Length);
            }
        }

        [Fact]
        public void HeaderUpdate_ReadsTheLinesCountedByTheUpdateReply()
        {
            // The lines read after a header update are those that the Update reply's DetailLineCount names.
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.SOR);
                SOR sor = a.getSORByKey("700101");
                sor.Comment2 = "CALL FIRST";
                sor.ModifiedFields = "Comment2";
                sor.UpdateAction = UpdateActionTypeEnum.update;
                sor.UpdateActionSpecified = true;
                // With SORDetail null only the header change is sent. The ref object still comes
                // back holding both existing lines.
                sor.SORDetail = null;
                a.updateSORByValue(ref sor);
                Assert.Equal("CALL FIRST", sor.Comment2);
                Assert.Equal(new[] { "1", "2" }, sor.SORDetail.Select(d => d.LineNum));
            }
        }

        [Fact]
        public void PrintAndCloseInvoiceByKey_CloseTheDocument()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.DMS);
                // Printing closes the invoice: CloseDate is set when it is read afterwards.
                Assert.True(a.printInvoiceByKey(Key("100101"), "Q1", false));
                Assert.NotNull(a.getInvoiceByKey(Key("100101")).CloseDate);
                // Closing a quote without printing also sets its CloseDate.
                Assert.True(a.closeInvoiceByKey(Key("500101", InvoiceTypeEnum.Quote), "Q1"));
                Assert.NotNull(a.getInvoiceByKey(Key("500101", InvoiceTypeEnum.Quote)).CloseDate);
            }
        }

        [Fact]
        public void VoidInvoiceByKey_VoidsAndRefusesFurtherPrints()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.DMS);
                // Voiding sets VoidDate. After that, printing the same invoice is refused with
                // code [103].
                Assert.True(a.voidInvoiceByKey(Key("100101"), "Q1"));
                Assert.NotNull(a.getInvoiceByKey(Key("100101")).VoidDate);
                Assert.Contains("[103]", Assert.Throws<ApplicationException>(() => a.printInvoiceByKey(Key("100101"), "Q1", false)).Message);
            }
        }

        [Fact]
        public void PrintPickListFromInvoice_PrintsOnceForNewPartsOnly()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.DMS);
                // With the flag true, the first call prints. A second call with the flag true has
                // nothing to select and throws with the plain message "No data selected.", while a
                // call with false prints again.
                Assert.True(a.printPickListFromInvoice("100101", "Q1", true));
                var e = Assert.Throws<ApplicationException>(() => a.printPickListFromInvoice("100101", "Q1", true));
                Assert.Equal("No data selected.", e.Message);
                Assert.True(a.printPickListFromInvoice("100101", "Q1", false));
            }
        }

        [Fact]
        public void ConvertQuoteToInvoice_CreatesAnInvoiceWithTheQuotesLines()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.DMS);
                // Conversion creates a new invoice that takes the next invoice number, 100103. It
                // keeps the quote's customer and its lines in the quote's order.
                Invoice inv = a.convertQuoteToInvoice(Key("500101", InvoiceTypeEnum.Quote));
                Assert.Equal("100103", inv.InvoiceId);
                Assert.Equal(InvoiceTypeEnum.Invoice, inv.InvoiceType);
                Assert.Equal("1003", inv.CustomerId);
                Assert.Equal(new[] { "BR-2001", "AB-1002A" }, inv.InvoiceDetail.Select(d => d.PartNum));
                Assert.Equal(1m, inv.InvoiceDetail[0].QtyFilled);   // filled from stock now (a quote fills none)
            }
        }

        [Fact]
        public void GetSORByKey_ReadsHeaderAndEveryLine()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.SOR);
                // getSORByKey returns the header and every line. NotifyDate comes back as a
                // yyyy-MM-dd string.
                SOR sor = a.getSORByKey("700101");
                Assert.Equal("1001", sor.CustomerId);
                Assert.Equal("V100", sor.VehicleId);
                Assert.Equal("W02", sor.ServiceAdvisorId);
                Assert.Equal("2026-12-09", sor.NotifyDate);
                Assert.Equal(new[] { "BR-2001X", "FL-4001" }, sor.SORDetail.Select(d => d.PartNum));
                Assert.Equal(2, sor.SORDetail[1].QtyOrdered);
                // Each line carries its own reference: the second line is a RepairOrder reference.
                Assert.Equal(RefIdTypeEnum.RepairOrder, sor.SORDetail[1].RefType);
                Assert.Equal("S01", sor.SORDetail[0].SalesmanId);
                // As with invoices, the header-only call and the detail-only call both return the
                // two lines. The first line's RefId is 100101.
                Assert.Equal(2, a.getSORHeaderByKey("700101").SORDetail.Length);
                Assert.Equal("100101", a.getSORDetailsByKey("700101").SORDetail[0].RefId);
            }
        }

        [Fact]
        public void CreateSORByValue_TakesTheNextNumberAndAddsTheLines()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.SOR);
                // No SORId is sent. The create fills SORId, the customer's name and LineNums 1 and
                // 2 into the ref object.
                SOR sor = new SOR { CustomerId = "1003", PO = "PO-77", Comment1 = "RUSH", SORDetail = new[] { SorLine("BR-2001X", 1), SorLine("SP-3001B", 4) } };
                a.createSORByValue(ref sor);
                Assert.Equal("700102", sor.SORId);
                Assert.Equal("STIRLING, ANNE", sor.CustomerName);
                Assert.Equal(new[] { "1", "2" }, sor.SORDetail.Select(d => d.LineNum));
                SOR read = a.getSORByKey("700102");
                Assert.Equal("PO-77", read.PO);
                Assert.Equal(4, read.SORDetail[1].QtyOrdered);
            }
        }

        [Fact]
        public void UpdateSORByValue_ChangesHeaderAndLinesAndAddsLines()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.SOR);
                SOR sor = a.getSORByKey("700101");
                // The header and the first line are each marked update, with ModifiedFields naming
                // the field that changed.
                sor.Comment1 = "SHIP TO HOME";
                sor.ModifiedFields = "Comment1";
                sor.UpdateAction = UpdateActionTypeEnum.update;
                sor.UpdateActionSpecified = true;
                sor.SORDetail[0].QtyOrdered = 3;
                sor.SORDetail[0].ModifiedFields = "QtyOrdered";
                sor.SORDetail[0].UpdateAction = UpdateActionTypeEnum.update;
                sor.SORDetail[0].UpdateActionSpecified = true;
                // The new line carries the add action and is numbered 3 in the reply.
                SORDetail added = SorLine("WB-5001", 2);
                added.UpdateAction = UpdateActionTypeEnum.add;
                added.UpdateActionSpecified = true;
                sor.SORDetail = sor.SORDetail.Concat(new[] { added }).ToArray();
                a.updateSORByValue(ref sor);
                Assert.Equal("SHIP TO HOME", sor.Comment1);
                Assert.Equal(new[] { "1", "2", "3" }, sor.SORDetail.Select(d => d.LineNum));
                Assert.Equal(3, sor.SORDetail[0].QtyOrdered);
                // A fresh read confirms the header comment, the new quantity and the added part at
                // index 2.
                SOR read = a.getSORByKey("700101");
                Assert.Equal("SHIP TO HOME", read.Comment1);
                Assert.Equal(3, read.SORDetail[0].QtyOrdered);
                Assert.Equal("WB-5001", read.SORDetail[2].PartNum);
            }
        }

        [Fact]
        public void PrintAndCloseSORByKey_CloseTheDocument()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.SOR);
                // Printing a special order closes it, as printing does for invoices.
                Assert.True(a.printSORByKey("700101", "Q1"));
                Assert.NotNull(a.getSORByKey("700101").CloseDate);
                // The close is tried on an order created within the test, so its id comes from the
                // create rather than the data file.
                SOR sor = new SOR { CustomerId = "1001" };
                a.createSORByValue(ref sor);
                Assert.True(a.closeSORByKey(sor.SORId, "Q1"));
                Assert.NotNull(a.getSORByKey(sor.SORId).CloseDate);
            }
        }

        [Fact]
        public void VoidSORByKey_VoidsTheDocument()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.SOR);
                // Voiding sets VoidDate. Voiding the same order a second time is refused with
                // [103].
                Assert.True(a.voidSORByKey("700101"));
                Assert.NotNull(a.getSORByKey("700101").VoidDate);
                Assert.Contains("[103]", Assert.Throws<ApplicationException>(() => a.voidSORByKey("700101")).Message);
            }
        }

        [Fact]
        public void QuerySORByRefId_FindsOrdersByTheirLinesReference()
        {
            using (var f = new PrirorioFixture())
            {
                PRIRORIOIntgService a = f.Adapter(CategoryEnum.SOR);
                // Orders are found through the RefId on their lines. The returned order includes
                // both its lines.
                SOR[] found = a.querySORByRefId("300101", RefIdTypeEnum.RepairOrder, 10);
                Assert.Equal("700101", found.Single().SORId);
                Assert.Equal(2, found[0].SORDetail.Length);
                // The same id with the Invoice reference type finds nothing, so the type is part
                // of the match.
                Assert.Empty(a.querySORByRefId("300101", RefIdTypeEnum.Invoice, 10));
            }
        }
    }
}
