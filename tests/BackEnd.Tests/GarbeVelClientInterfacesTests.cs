/*
 * Every test builds its target typed DataSet by hand and passes the two parts from LookedUpParts
 * to DataUtil.AddItems or AddCustomerPriceRows. It then checks the copied columns, the parent
 * links and the row counts. The last test reads ClientEnums.GetLookupData instead.
 */
using System.Data;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using Xunit;

// GarbeVelClientInterfaces: DataUtil's copies of looked-up parts into detail lines and part locations, the customer price
// rows, and the enum lookup tables.
public class GarbeVelClientInterfacesTests
{
  // Two parts for customer C1: P1 has an RO price (20) and a counter price (10); P2 has no price row.
  static Parts.PartRow[] LookedUpParts()
  {
    // Each call builds a new Parts set, so no two tests share rows.
    Parts ds = new Parts();
    Parts.PartRow p1 = NewPart(ds, "P1", 2), p2 = NewPart(ds, "P2", 1);
    AddPrice(ds, p1, "RepairOrder", "RO", 20m);
    // Stored with TransactionType "Unknown"; the invoice test expects this price of 10 rather than
    // the RO price of 20.
    AddPrice(ds, p1, "Unknown", "CHG", 10m);
    return new Parts.PartRow[] { p1, p2 };
  }

  static Parts.PartRow NewPart(Parts ds, string num, int qty)
  {
    Parts.PartRow p = ds.Part.NewPartRow();
    p.ContextId = "FD";
    p.PartNum = num;
    p.Description = "DESC " + num;
    p.Cost = 5m;
    p.Qty = qty;
    ds.Part.AddPartRow(p);
    return p;
  }

  static void AddPrice(Parts ds, Parts.PartRow part, string transType, string saleType, decimal price)
  {
    Parts.PartCustomerPriceRow r = ds.PartCustomerPrice.NewPartCustomerPriceRow();
    r.CustomerId = "C1";
    r.TransactionType = transType;
    r.ProviderSaleType = saleType;
    r.Price = price;
    // Links the price row to its part through the dataset relation, so it counts as that part's
    // price.
    r.PartRowParent = part;
    ds.PartCustomerPrice.AddPartCustomerPriceRow(r);
  }

  [Fact]
  public void RoLinesTakeTheRoPriceAndTheLaborLine()
  {
    ROs ro = new ROs();
    ROs.RORow head = ro.RO.NewRORow();
    head.ROId = "44455";
    // The customer id has a trailing space, yet the RO price of 20 is still expected, so the match
    // to the C1 price rows has to survive it.
    head.CustomerId = "C1 ";
    ro.RO.AddRORow(head);
    foreach (string line in new string[] { "A", "B" })
    {
      ROs.ROLaborDetailRow labor = ro.ROLaborDetail.NewROLaborDetailRow();
      labor.LaborLineNum = line;
      labor.RORowParent = head;
      ro.ROLaborDetail.AddROLaborDetailRow(labor);
    }
    // This is the generated key of the second labor line; passing it makes every added part carry
    // labor line "B".
    int idB = (int)ro.ROLaborDetail[1]["ROLaborDetail_Id"];
    int n = 0;

    // The numbering callback counts up from 1, so P1 gets line "1" and P2 gets line "2".
    ROs.ROPartDetailRow[] rows = DataUtil.AddItems(LookedUpParts(), ro, idB, "55", delegate { return (++n).ToString(); });

    Assert.Equal(2, rows.Length);
    // Expected, in order: line number 1, part P1, RO price 20, quantity 2, labor line B, employee
    // 55, cost 5.
    Assert.Equal(new object[] { "1", "P1", 20m, 2, "B", "55", 5m }, new object[] { rows[0].PartLineNum, rows[0].PartNum,
      rows[0].SalePrice, rows[0].QtyOrdered, rows[0].LaborLineNum, rows[0].EmployeeId, rows[0].Cost });
    Assert.Equal(0m, rows[1].SalePrice);               // no price row: sale price 0
    Assert.Same(head, rows[1].RORowParent);
    Assert.Equal(2, head.GetROPartDetailRows().Length);
    // unknown labor id: the parts still go on, with no labor line and the placeholder line number
    rows = DataUtil.AddItems(LookedUpParts(), ro, -1, null, null);
    Assert.Equal(new object[] { "", DataUtil.NEWROWNUM }, new object[] { rows[0].LaborLineNum, rows[0].PartLineNum });
    // Both calls add to the same RO, so 2 + 2 = 4 part detail rows.
    Assert.Equal(4, ro.ROPartDetail.Count);
  }

  [Fact]
  public void InvoiceLinesTakeTheNonRoPrice()
  {
    Invoices inv = new Invoices();
    Invoices.InvoiceRow head = inv.Invoice.NewInvoiceRow();
    head.InvoiceId = "555666";
    head.CustomerId = "C1";
    inv.Invoice.AddInvoiceRow(head);

    Invoices.InvoiceDetailRow[] rows = DataUtil.AddItems(LookedUpParts(), inv, "43", null);

    // Invoice lines take the Unknown price of 10, not the RO price of 20. With no numbering
    // callback, SeqNum gets the placeholder.
    Assert.Equal(new object[] { 10m, "P1", "43", DataUtil.NEWROWNUM }, new object[] { rows[0].CustomerPrice, rows[0].PartNum,
      rows[0].EmployeeId, rows[0].SeqNum });
    Assert.Equal(0m, rows[1].CustomerPrice);
    Assert.Equal(2, head.GetInvoiceDetailRows().Length);
    // A new Invoices set has no invoice header row to attach lines to, so AddItems throws.
    Assert.Throws<System.ArgumentException>(() => DataUtil.AddItems(LookedUpParts(), new Invoices(), "43", null));
  }

  [Fact]
  public void SpecialOrderLinesCopyTheParts()
  {
    SpecialOrders sor = new SpecialOrders();
    SpecialOrders.SORRow head = sor.SOR.NewSORRow();
    // The header gets no key or customer; the test checks only that the parts and the employee id
    // are copied and linked to it.
    sor.SOR.AddSORRow(head);

    SpecialOrders.SORDetailRow[] rows = DataUtil.AddItems(LookedUpParts(), sor, "7", null);

    Assert.Equal(new object[] { "P2", 1, "DESC P2", "7" }, new object[] { rows[1].PartNum, rows[1].QtyOrdered,
      rows[1].Description, rows[1].EmployeeId });
    Assert.Same(head, rows[0].SORRowParent);
  }

  [Fact]
  public void PartLocationsAreAddedThenTheirQtyUpdated()
  {
    PartLocations loc = new PartLocations();
    Parts.PartRow[] parts = LookedUpParts();

    PartLocations.PartLocationRow[] rows = DataUtil.AddItems(parts, loc);
    // Changes the source quantity after the first copy, so the second call must update the
    // existing location rows instead of adding new ones.
    parts[0].Qty = 9;
    PartLocations.PartLocationRow[] again = DataUtil.AddItems(parts, loc);

    Assert.Equal(2, loc.PartLocation.Count);
    Assert.Same(rows[0], again[0]);
    // A location is keyed by context, part number and manufacturer, and the manufacturer is empty
    // for these parts.
    Assert.Equal(9, loc.PartLocation.FindByContextIdPartNumPartMfg("FD", "P1", "").Qty);
    // An empty part array yields null rather than an empty array.
    Assert.Null(DataUtil.AddItems(new Parts.PartRow[0], loc));
  }

  [Fact]
  public void CustomerPriceRowsAreAddedOncePerPartOfTheContext()
  {
    Parts ds = LookedUpParts()[0].Table.DataSet as Parts;
    // P3 is in context GM, so the FD calls below skip it.
    NewPart(ds, "P3", 1).ContextId = "GM";

    Parts.PartCustomerPriceRow[] added = DataUtil.AddCustomerPriceRows(ds, "FD", "C2", PriceContextEnum.RepairOrder, true);
    // The repeat call for C2 adds nothing, because each FD part already has a C2 RepairOrder row
    // from the first call.
    Parts.PartCustomerPriceRow[] none = DataUtil.AddCustomerPriceRows(ds, "FD", "C2", PriceContextEnum.RepairOrder, true);
    // P1 already has a C1 "Unknown" row; Invoice counts as Unknown, so only P2 gets one
    Parts.PartCustomerPriceRow[] c1 = DataUtil.AddCustomerPriceRows(ds, "FD", "C1", PriceContextEnum.Invoice, false);

    Assert.Equal(2, added.Length);
    Assert.Equal(new object[] { "RO", "RepairOrder", "FD", "C2" }, new object[] { added[0].ProviderSaleType,
      added[0].TransactionType, added[0].PartRowParent.ContextId, added[0].CustomerId });
    Assert.Empty(none);
    Assert.Single(c1);
    // With the last argument false the new row has no provider sale type, whereas true gave the
    // RepairOrder rows "RO".
    Assert.Equal(new object[] { "P2", "Unknown", true }, new object[] { c1[0].PartRowParent.PartNum, c1[0].TransactionType,
      c1[0].IsProviderSaleTypeNull() });
  }

  [Fact]
  public void LookupDataHasATablePerClientEnum()
  {
    DataSet ds = ClientEnums.GetLookupData();

    DataRow quote = ds.Tables["InvoiceTypeEnum"].Rows.Find("Quote");
    // Each enum table row holds the name, the numeric value and a display text, and the table is
    // keyed by name; Quote has value 2.
    Assert.Equal(new object[] { "Quote", 2, "Quote" }, quote.ItemArray);
    foreach (string name in new string[] { "MatchTypeEnum", "PriceContextEnum", "ReplacementTypeEnum", "RefIdTypeEnum",
      "CustomerTypeEnum", "ROStatusEnum", "ROCrossRefTypeEnum" })
      Assert.NotNull(ds.Tables[name]);
    // There is one row per ROStatusEnum member.
    Assert.Equal(System.Enum.GetNames(typeof(ROStatusEnum)).Length, ds.Tables["ROStatusEnum"].Rows.Count);
  }
}
