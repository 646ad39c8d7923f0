/*
 * Copies part rows from a Parts dataset into other typed datasets: part location tables, repair
 * order part details, invoice details and special order details; it also creates placeholder
 * customer price rows. Each row-level AddItems walks the source parts in order, builds one target
 * row per part and returns an array parallel to the source, holding null wherever that part
 * failed, so one bad part never stops the rest. The dataset-level and id-based overloads only
 * choose the header row and labor row, then pass the work on. Line ids come from a
 * GetNextIdHandler, or DefaultNextId when none is given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using GarbeVel.ClientInterfaces;
using System.Diagnostics;

namespace GarbeVel.ClientDatasets
{
	/// <summary>
	/// Summary description for DataUtil.
	/// </summary>
	public class DataUtil
	{
    /// <summary>
    /// Adds a set of Parts to an existing part location table
    /// </summary>
    /// <param name="source">Parts to add</param>
    /// <param name="target">part locations</param>
    /// <returns>Copy of successfully added parts</returns>
    public static PartLocations.PartLocationRow[] AddItems(Parts.PartRow[] source, PartLocations target)
    {
      // A null or empty source returns null rather than an empty array, so callers must test for
      // null before reading the result.
      if(source == null || source.Length < 1)
        return null;
      // The result array has the same length as source, and slot i always answers for source[i]; a
      // failed part leaves null in its slot.
      PartLocations.PartLocationRow[] rows = new PartLocations.PartLocationRow[source.Length];
      int i = 0;
      foreach ( Parts.PartRow row in source )
      {
        try
        {
          // Find looks up the table's primary key with the three values in this order, so the key
          // must be defined on PartLocation as ContextId, PartNum, PartMfg; if no key is defined,
          // Find throws and the outer catch nulls the slot.
          rows[i] = (PartLocations.PartLocationRow) target.PartLocation.Rows.Find(new object[] { row.ContextId, row.PartNum, row.PartMfg});
          // An existing location row is reused, so a part already present is not duplicated; only
          // its quantity is overwritten with the source quantity, not added to it.
          if(rows[i] != null)
          {
            try
            {		// row already exists, check qty field
              // BeginEdit and EndEdit bracket the change, so a failed Qty assignment can be rolled
              // back with CancelEdit below.
              rows[i].BeginEdit();
              rows[i].Qty = row.Qty;
              rows[i].EndEdit();
            }
            catch(Exception)
            {
              // After CancelEdit the slot still holds the existing row with its old quantity, so
              // the caller sees it as found rather than as null.
              rows[i].CancelEdit();
            }
          }
          else
          {
            // create a new row
            rows[i] = target.PartLocation.NewPartLocationRow();
            // The new row is detached until AddPartLocationRow succeeds; any failure in setting
            // fields or adding leaves it out of the table and nulls the slot.
            try
            {
              rows[i].ContextId = row.ContextId;
              rows[i].PartNum = row.PartNum;
              rows[i].PartMfg = row.PartMfg;
              rows[i].Qty = row.Qty;
              // add the row
              target.PartLocation.AddPartLocationRow(rows[i]);
            }
            catch(Exception)
            {
              // Part Does not have the required information (PartMfg)
              rows[i] = null;
            }
          }
        }
        catch(Exception)
        {
          // Covers errors outside the inner blocks, such as Find throwing, so the loop always
          // reaches the increment and slots stay aligned with source.
          rows[i] = null;
        }
        // The index is advanced by hand because foreach gives no position; it must run on every
        // path, success or failure, to keep rows[i] paired with source[i].
        i++;
      }

      return rows;
    }
    /// <summary>
    /// NextId default handler
    /// </summary>
    /// <returns></returns>
    private static string DefaultNextId()
    {
      // With the default handler every new detail row gets the same line id, NEWROWNUM.
      return NEWROWNUM;
    }
    /// <summary>
    /// Used whenever a caller passes a null NextId; it only reads NEWROWNUM when invoked, so the
    /// declaration order of the two fields does not matter.
    /// </summary>
    private static GetNextIdHandler defaultNextIdHandler = new GetNextIdHandler(DefaultNextId);
    public static readonly string NEWROWNUM = "*";
    /// <summary>
    /// adds PartRows to RO(Work Order) dataset in the same RO row
    /// </summary>
    /// <param name="source">Rows to add</param>
    /// <param name="target">RO table, will add to first RO table of this set</param>
    /// <param name="LaborRow">Labor Row to add labor row to</param>
    /// <param name="EmployeeId">tech employee id of labor</param>
    /// <param name="NextId">Next Id handler</param>
    /// <returns>added rows</returns>
    public static ROs.ROPartDetailRow[] AddItems(Parts.PartRow[] source, 
      ROs.RORow target, ROs.ROLaborDetailRow LaborRow, string EmployeeId, GetNextIdHandler NextId)
    {
      // The empty-source check comes before the target check, so a null target with an empty
      // source returns null instead of throwing.
      if (source == null || source.Length < 1)
        return null;
      if (target == null)
        throw new System.ArgumentNullException();
      // NextId is called once per part; a caller's handler can hand out distinct line numbers,
      // while the default repeats the same one.
      if (NextId == null)
        NextId = DataUtil.defaultNextIdHandler;

      string PartLineNum;
      string LaborLineNum = "";
      // Reading LaborLineNum through a null LaborRow, or a null column, throws; the catch keeps
      // the empty string, which is then written into every new part row's LaborLineNum.
      try
      {
        LaborLineNum = LaborRow.LaborLineNum;
      }
      catch
      {
        Trace.WriteLine("GarbeVelClientDatasets.DataUtil.AddItems:  LaborRow is null, no labor row");
      }
      if ( target.IsCustomerIdNull() == false )
        target.CustomerId.Trim();
      // Result array parallel to source, as in the part location overload.
      ROs.ROPartDetailRow[] rows = new ROs.ROPartDetailRow[source.Length];
      int i = 0;
      foreach ( Parts.PartRow row in source )
      {
        // Sale price starts at zero and stays zero unless a matching customer price row is found
        // below.
        decimal partprice = new Decimal(0);
        try
        {	// see if their is part customer price
          // The lookup runs on the PartCustomerPrice table of the part row's own dataset, matching
          // part key, trimmed customer id, no transaction id, and either the repair order
          // transaction type name or a provider sale type of RO. A null CustomerId on the RO
          // throws when read, and the empty catch leaves the price at zero, as does a part whose
          // table is not in a Parts dataset.
          System.Data.DataRow[] drs = ((Parts) row.Table.DataSet).PartCustomerPrice.Select(
            "ContextId = '" + row.ContextId + "' and PartNum = '" + row.PartNum + "' and PartMfg = '" 
            + row.PartMfg + "' and CustomerId = '" + target.CustomerId.Trim() + "' and (TransactionId is null or TransactionId = '') "
            + " and (TransactionType = '" + Enum.GetName(typeof(PriceContextEnum), PriceContextEnum.RepairOrder) + "' or ProviderSaleType = 'RO') "
            );
          // When several price rows match, only the first one Select returns is used.
          if ( drs != null && drs.Length != 0 )
          {	// found the part transtype for this customer's part number, use it
            partprice = ((Parts.PartCustomerPriceRow) drs[0]).Price;
          }
        }
        catch
        {
        }
        try
        {
          // The id is fetched before the row exists, so a throwing handler nulls this slot and the
          // loop moves on to the next part.
          PartLineNum = (string) NextId();
          rows[i] = ((ROs) target.Table.DataSet).ROPartDetail.NewROPartDetailRow();
          rows[i].PartLineNum = PartLineNum;
          // The provider part number wins only when it is non-null and non-empty; for example
          // ProviderPartNum "" with PartNum "1234" stores "1234".
          rows[i].PartNum = ((row.IsProviderPartNumNull() == true || row.ProviderPartNum.Length < 1)
            ? row.PartNum : row.ProviderPartNum);
          rows[i].PartMfg = row.PartMfg;
          rows[i].Description = ((row.IsProviderDescriptionNull() == true || row.ProviderDescription.Length < 1)
            ? row.Description : row.ProviderDescription );
          // Cost, Comp and List copy nulls explicitly so a missing source value stays null in the
          // detail row instead of taking a column default.
          if ( row.IsCostNull() == true )
            rows[i].SetCostNull();
          else
            rows[i].Cost = row.Cost;
          if ( row.IsCompNull() == true )
            rows[i].SetCompNull();
          else
            rows[i].Comp = row.Comp;
          if ( row.IsListNull() == true )
            rows[i].SetListNull();
          else
            rows[i].List = row.List;
          // A null EmployeeId leaves the detail column untouched, keeping whatever default the
          // table supplies.
          if ( EmployeeId != null )
            rows[i].EmployeeId = EmployeeId;
          if ( LaborLineNum != null )
            rows[i].LaborLineNum = LaborLineNum;
          // Quantity ordered is the part's Qty; the optional stock fields after it are only copied
          // when the source has a value.
          rows[i].QtyOrdered = row.Qty;
          rows[i].SalePrice = partprice;
          if ( row.IsOnHandNull() == false )
            rows[i].OnHand = row.OnHand;
          if ( row.IsOnOrderNull() == false )
            rows[i].OnOrder = row.OnOrder;
          if ( row.IsNOFNull() == false )
            rows[i].NOF = row.NOF;
          if ( row.IsBinSummaryNull() == false )
            rows[i].BinSummary = row.BinSummary;
          if ( row.IsReplacementPartNumNull() == false )
            rows[i].ReplacementPart = row.ReplacementPartNum;
          if ( row.IsReplacementTypeNull() == false )
            rows[i].ReplacementType = row.ReplacementType;

          // The parent link must be set before the row is added so the relation ties it to this
          // RO; a constraint failure on add is caught and the slot becomes null.
          rows[i].RORowParent = target;
          ((ROs) target.Table.DataSet).ROPartDetail.AddROPartDetailRow(rows[i]);
        }
        catch(Exception ex)
        {
          Trace.WriteLine("GarbeVelClientDatasets.DataUtil.AddItems:  Error adding part, will continue with other parts.\r\n" + ex.Message );
          rows[i] = null;
        }
        i++;
      }
      // The caller gets every created row in source order, including nulls for parts that could
      // not be added.
      return rows;
    }
    /// <summary>
    /// add parts to the labor row with the given id of a RO
    /// </summary>
    /// <param name="source">parts to add</param>
    /// <param name="target">ro set</param>
    /// <param name="EmployeeId">labor tech id to use</param>
    /// <param name="NextId">next id handler</param>
    /// <returns>added rows</returns>
    public static ROs.ROPartDetailRow[] AddItems(Parts.PartRow[] source, 
      ROs.RORow target, int ROLaborDetail_Id, string EmployeeId, GetNextIdHandler NextId)
    {
      // This null check runs before any source check, so a null target throws here even when
      // source is empty.
      if (target == null)
        throw new System.ArgumentNullException();
      // The select searches every labor row in the target's dataset by id, not only those under
      // this RO, and the first match is used.
      System.Data.DataRow[] rows = ((ROs) target.Table.DataSet).ROLaborDetail.Select(
        "ROLaborDetail_Id = " + ROLaborDetail_Id.ToString());
      if ( rows != null && rows.Length != 0 )
        return AddItems(source, target, (ROs.ROLaborDetailRow) rows[0],EmployeeId, NextId);
        
      // An unknown id still adds the parts, just without a labor row, so they receive the empty
      // labor line number.
      return AddItems(source, target, null, EmployeeId, NextId);
    }
    /// <summary>
    /// add parts to the labor row with the given id of the first RO in the RO dataset
    /// </summary>
    /// <param name="source">parts to add</param>
    /// <param name="target">RO dataset</param>
    /// <param name="EmployeeId">tech id</param>
    /// <param name="NextId">next id handler</param>
    /// <returns>added rows</returns>
    public static ROs.ROPartDetailRow[] AddItems(Parts.PartRow[] source, 
      ROs target, int ROLaborDetail_Id, string EmployeeId, GetNextIdHandler NextId)
    {
      if (target == null)
        throw new System.ArgumentNullException();
      // Exactly one RO row is required; zero or several throw, since the parts would otherwise
      // have no clear header to attach to.
      if (target.RO.Count != 1)
        throw new System.ArgumentException("Target must have one RO", "target");
      System.Data.DataRow[] rows = target.ROLaborDetail.Select(
        "ROLaborDetail_Id = " + ROLaborDetail_Id.ToString());
      // Same id lookup as the row-level overload; an unknown id falls back to adding the parts to
      // the single RO with no labor row.
      if ( rows != null && rows.Length != 0 )
        return AddItems(source, (ROs.RORow) target.RO.Rows[0], (ROs.ROLaborDetailRow) rows[0], 
          EmployeeId, NextId);
      // just use first row
      return AddItems(source, target.RO[0], null, 
        EmployeeId, NextId);
    }
    /// <summary>
    /// add parts to ro set with given RO row and labor row
    /// </summary>
    /// <param name="source">parts to add</param>
    /// <param name="target">RO set</param>
    /// <param name="LaborRow">labor row to add to, if null, does not assume labor available</param>
    /// <param name="EmployeeId">tech id</param>
    /// <param name="NextId">next id handler</param>
    /// <returns>added rows</returns>
    public static ROs.ROPartDetailRow[] AddItems(Parts.PartRow[] source, 
      ROs target, ROs.ROLaborDetailRow LaborRow, string EmployeeId, GetNextIdHandler NextId)
    {
      if (target == null)
        throw new System.ArgumentNullException();
      // Same single-RO rule; the given LaborRow is passed on as is, without checking that it
      // belongs to this RO.
      if (target.RO.Count != 1)
        throw new System.ArgumentException("Target must have one RO", "target");
      return AddItems(source, (ROs.RORow) target.RO.Rows[0], LaborRow, 
        EmployeeId, NextId);
    }
    /// <summary>
    /// Adds the parts as invoice detail rows under one invoice, following the repair order path but
    /// without a labor link and storing the price in CustomerPrice.
    /// </summary>
    public static Invoices.InvoiceDetailRow[] AddItems(Parts.PartRow[] source, 
      Invoices.InvoiceRow target, string EmployeeId, GetNextIdHandler NextId)
    {
      // Null or empty source returns null before the target is checked.
      if (source == null || source.Length < 1)
        return null;
      if (target == null)
        throw new System.ArgumentNullException();
      if (NextId == null)
        NextId = DataUtil.defaultNextIdHandler;
      if ( target.IsCustomerIdNull() == false )
        target.CustomerId.Trim();
      string SeqNum;
      // Result array parallel to source, with null for each part that fails.
      Invoices.InvoiceDetailRow[] rows = new Invoices.InvoiceDetailRow[source.Length];
      int i = 0;
      foreach ( Parts.PartRow row in source )
      {
        // The price stays zero unless a non-repair-order customer price is found.
        decimal partprice = new Decimal(0);
        try
        {	// see if their is part customer price
          // This filter is the reverse of the repair order lookup: the transaction type must
          // differ from the repair order name and the provider sale type must differ from RO, so
          // repair order prices never reach an invoice.
          System.Data.DataRow[] drs = ((Parts) row.Table.DataSet).PartCustomerPrice.Select(
            "ContextId = '" + row.ContextId + "' and PartNum = '" + row.PartNum + "' and PartMfg = '" 
            + row.PartMfg + "' and CustomerId = '" + target.CustomerId.Trim() + "' and (TransactionId is null or TransactionId = '') "
            + " and (TransactionType <> '" + Enum.GetName(typeof(PriceContextEnum), PriceContextEnum.RepairOrder) 
            + "' and ProviderSaleType <> 'RO') "
            );
          // Only the first matching price row is used.
          if ( drs != null && drs.Length != 0 )
          {	// found the part transtype for this customer's part number, use it
            partprice = ((Parts.PartCustomerPriceRow) drs[0]).Price;
          }
        }
        catch
        {
        }
        try
        {
          // The handler's value becomes the detail SeqNum; with the default handler every added
          // line gets the same id.
          SeqNum = (string) NextId();
          // create a new row
          rows[i] = ((Invoices) target.Table.DataSet).InvoiceDetail.NewInvoiceDetailRow();
          rows[i].SeqNum = SeqNum;
          // Provider part number and description are preferred when present and non-empty, falling
          // back to the part's own values.
          rows[i].PartNum = ((row.IsProviderPartNumNull() == true || row.ProviderPartNum.Length < 1)
            ? row.PartNum : row.ProviderPartNum);
          rows[i].PartMfg = row.PartMfg;
          rows[i].Description = ((row.IsProviderDescriptionNull() == true || row.ProviderDescription.Length < 1)
            ? row.Description : row.ProviderDescription );
          // Nulls in Cost, Comp and List are copied as nulls rather than left to defaults.
          if ( row.IsCostNull() == true )
            rows[i].SetCostNull();
          else
            rows[i].Cost = row.Cost;
          if ( row.IsCompNull() == true )
            rows[i].SetCompNull();
          else
            rows[i].Comp = row.Comp;
          if ( row.IsListNull() == true )
            rows[i].SetListNull();
          else
            rows[i].List = row.List;
          if ( EmployeeId != null )
            rows[i].EmployeeId = EmployeeId;
          // The looked-up price, or zero, is stored as the customer price for this line.
          rows[i].QtyOrdered = row.Qty;
          rows[i].CustomerPrice = partprice;
          if ( row.IsOnHandNull() == false )
            rows[i].OnHand = row.OnHand;
          if ( row.IsOnOrderNull() == false )
            rows[i].OnOrder = row.OnOrder;
          if ( row.IsNOFNull() == false )
            rows[i].NOF = row.NOF;
          if ( row.IsBinSummaryNull() == false )
            rows[i].BinSummary = row.BinSummary;
          if ( row.IsReplacementPartNumNull() == false )
            rows[i].ReplacementPart = row.ReplacementPartNum;
          if ( row.IsReplacementTypeNull() == false )
            rows[i].ReplacementType = row.ReplacementType;
          // Linking to the invoice row before adding ties the detail to it; a failure on add nulls
          // this slot and the loop continues.
          rows[i].InvoiceRowParent = target;
          ((Invoices) target.Table.DataSet).InvoiceDetail.AddInvoiceDetailRow(rows[i]);
        }
        catch(Exception ex)
        {
          Trace.WriteLine("GarbeVelClientDatasets.DataUtil.AddItems:  Error adding part, will continue with other parts.\r\n" + ex.Message );
          rows[i] = null;
        }
        i++;
      }
      // Returned in source order with nulls for failed parts.
      return rows;
    }
    public static Invoices.InvoiceDetailRow[] AddItems(Parts.PartRow[] source, 
      Invoices target, string EmployeeId, GetNextIdHandler NextId)
    {
      if (target == null)
        throw new System.ArgumentNullException();
      // Exactly one invoice row must be present; any other count throws before any part is
      // touched.
      if (target.Invoice.Count != 1)
        throw new System.ArgumentException("Target must have one invoice", "target");
      return AddItems(source, target.Invoice[0], EmployeeId, NextId);
    }
    /// <summary>
    /// Adds parts as special order detail lines; unlike the invoice and repair order versions it
    /// does no price lookup and copies no Cost, Comp or List.
    /// </summary>
    public static SpecialOrders.SORDetailRow[] AddItems(Parts.PartRow[] source, 
      SpecialOrders.SORRow target, string EmployeeId, GetNextIdHandler NextId)
    {
      // Null or empty source returns null before target or handler checks.
      if (source == null || source.Length < 1)
        return null;
      if (target == null)
        throw new System.ArgumentNullException();
      if (NextId == null)
        NextId = DataUtil.defaultNextIdHandler;
      if ( target.IsCustomerIdNull() == false )
        target.CustomerId.Trim();
      string SeqNum;
      SpecialOrders.SORDetailRow[] rows = new SpecialOrders.SORDetailRow[source.Length];
      int i = 0;
      foreach ( Parts.PartRow row in source )
      {
        try
        {
          // Each part gets its line number from the handler before its row is created; a throwing
          // handler nulls only that part's slot.
          SeqNum = (string) NextId();
          // create a new row
          rows[i] = ((SpecialOrders) target.Table.DataSet).SORDetail.NewSORDetailRow();
          rows[i].LineNum = SeqNum;
          // Provider values win when non-empty, as in the other detail builders.
          rows[i].PartNum = ((row.IsProviderPartNumNull() == true || row.ProviderPartNum.Length < 1)
            ? row.PartNum : row.ProviderPartNum);
          rows[i].PartMfg = row.PartMfg;
          rows[i].Description = ((row.IsProviderDescriptionNull() == true || row.ProviderDescription.Length < 1)
            ? row.Description : row.ProviderDescription );
          if ( EmployeeId != null )
            rows[i].EmployeeId = EmployeeId;
          rows[i].QtyOrdered = row.Qty;
          if ( row.IsOnHandNull() == false )
            rows[i].OnHand = row.OnHand;
          if ( row.IsOnOrderNull() == false )
            rows[i].OnOrder = row.OnOrder;
          if ( row.IsNOFNull() == false )
            rows[i].NOF = row.NOF;
          if ( row.IsBinSummaryNull() == false )
            rows[i].BinSummary = row.BinSummary;
          if ( row.IsReplacementPartNumNull() == false )
            rows[i].ReplacementPart = row.ReplacementPartNum;
          if ( row.IsReplacementTypeNull() == false )
            rows[i].ReplacementType = row.ReplacementType;
          // The parent link is set before the add; a failed add is logged and its slot set to
          // null.
          rows[i].SORRowParent = target;
          ((SpecialOrders) target.Table.DataSet).SORDetail.AddSORDetailRow(rows[i]);
        }
        catch(Exception ex)
        {
          Trace.WriteLine("GarbeVelClientDatasets.DataUtil.AddItems:  Error adding part, will continue with other parts.\r\n" + ex.Message );
          rows[i] = null;
        }
        i++;
      }
      // Parallel to source, nulls marking failed parts.
      return rows;
    }
    public static SpecialOrders.SORDetailRow[] AddItems(Parts.PartRow[] source, 
      SpecialOrders target, string EmployeeId, GetNextIdHandler NextId)
    {
      if (target == null)
        throw new System.ArgumentNullException();
      // Exactly one SOR row is required, otherwise ArgumentException.
      if (target.SOR.Count != 1)
        throw new System.ArgumentException("Target must have one SOR", "target");
      return AddItems(source, target.SOR[0], EmployeeId, NextId);
    }
    /// <summary>
    /// Adds customer price rows to the parts in a parts dataset
    /// </summary>
    /// <param name="dsParts">the parts dataset</param>
    /// <param name="ContextId">context to add, null is treated as empty</param>
    /// <param name="CustomerId">customer id to add</param>
    /// <param name="TransType">transaction type to use</param>
    /// <returns>rows added</returns>
    public static Parts.PartCustomerPriceRow[] AddCustomerPriceRows(Parts dsParts, string ContextId, string CustomerId, PriceContextEnum TransType, bool bAcceptChanges)
    {
      // Collects the newly created price rows; the result is an empty array, not null, when
      // nothing is added.
      System.Collections.ArrayList tRows = new System.Collections.ArrayList();
      // Any transaction type other than RepairOrder is folded into Unknown, so only these two
      // names are ever written.
      if ( TransType != PriceContextEnum.RepairOrder)
        TransType = PriceContextEnum.Unknown;	// only repair order is acceptable for transtype for now
      // Null context and customer ids become empty strings so the row filters below still form
      // valid expressions.
      if (ContextId == null )
        ContextId = "";
      if ( CustomerId == null )
        CustomerId = "";
      string sTransType = Enum.GetName(typeof(PriceContextEnum), TransType);
      // The manager's filters restrict which parts are visited and which child price rows count as
      // existing for this customer and transaction type.
      DataViewManager vMngr = new DataViewManager(dsParts);
      vMngr.DataViewSettings["Part"].RowFilter = "ContextId = '" + ContextId + "'";
      vMngr.DataViewSettings["PartCustomerPrice"].RowFilter = "CustomerId = '" + CustomerId + "' and TransactionType = '" + sTransType + "'" ;
      // The view from the manager applies the Part filter, so only parts in the requested context
      // are walked.
      foreach ( DataRowView vRow in vMngr.CreateDataView(dsParts.Part) )
      {
        // The child view follows the part-to-price relation and applies the PartCustomerPrice
        // filter, so it only shows price rows for this customer and type.
        DataView v1 = vRow.CreateChildView("Parts_PartCustomerPrice");
        // A part that already has a matching price row is skipped; a repeat call with the same
        // arguments therefore adds nothing.
        if ( v1.Count < 1 )
        {
          // does not exists create pricerow
          DataRowView newrow = v1.AddNew();
          // The new row is added through the child view, so its link to the parent part is filled
          // in from the relation; only the filtered columns and extras are set here.
          newrow["CustomerId"] = CustomerId;
          newrow["TransactionType"] = sTransType;
          if ( vRow.Row.IsNull("Source") == false )
            newrow["Source"] = vRow["Source"];
          // set provider sale type for RO based on transtype
          if ( TransType == PriceContextEnum.RepairOrder )
            newrow["ProviderSaleType"] = "RO";
          // EndEdit commits the pending row into the table; it also now matches the child filter,
          // which is what makes the repeat call find it.
          newrow.EndEdit();
          tRows.Add((Parts.PartCustomerPriceRow) newrow.Row);
        }
      }
      // AcceptChanges commits every pending change in the whole dataset, not only the rows added
      // here.
      if ( bAcceptChanges )
        dsParts.AcceptChanges();
      return (Parts.PartCustomerPriceRow[]) tRows.ToArray(typeof(Parts.PartCustomerPriceRow));
    }

    /// <summary>
    /// Builds two parts in context FD and two in GM, then checks the add counts against
    /// AddCustomerPriceRows.
    /// </summary>
    public static void TestAddCustomerPrice()
    {
      Parts dsParts = new Parts();
      Parts.PartRow r = dsParts.Part.NewPartRow();
      // create test row
      r.ContextId = "FD";
      r.PartNum = "1234";
      r.Source = "100";
      dsParts.Part.AddPartRow(r);
      r = dsParts.Part.NewPartRow();
      // create test row
      r.ContextId = "FD";
      r.PartNum = "2222";
      r.Source = "200";
      dsParts.Part.AddPartRow(r);
      r = dsParts.Part.NewPartRow();
      // create test row
      r.ContextId = "GM";
      r.PartNum = "3333";
      r.Source = "400";
      dsParts.Part.AddPartRow(r);
      r = dsParts.Part.NewPartRow();
      // create test row
      r.ContextId = "GM";
      r.PartNum = "4444";
      r.Source = "500";
      dsParts.Part.AddPartRow(r);
      // Accepting the parts first leaves only the price rows as pending changes before each test
      // call.
      dsParts.AcceptChanges();

      // separate the table levels so see the customer rows added in xml
      DataViewManager vMngr = new DataViewManager(dsParts);
      vMngr.DataViewSettings["Part"].RowFilter = "ContextId = 'FD'";
      vMngr.DataViewSettings["PartCustomerPrice"].RowFilter = "CustomerId = '76589'";
      // Two FD parts with no price rows yet, so the first call should add one row for each.
      int shouldbeadded = 2;

      int rowsadded = AddCustomerPriceRows(dsParts, "FD", "76589", PriceContextEnum.Unknown, true).Length;

      if ( rowsadded != shouldbeadded )
        Trace.Fail("GarbeVel: KlDataUtil add customer rows error, should be adding 2 rows");
      // The same customer and Unknown type already have rows from the previous call, so nothing
      // new should be added.
      shouldbeadded = 0;

      rowsadded = AddCustomerPriceRows(dsParts, "FD", "76589", PriceContextEnum.Unknown, true).Length;

      if ( rowsadded != shouldbeadded )
        Trace.Fail("GarbeVel: KlDataUtil add customer rows error, should be adding 0 rows");

      // RepairOrder is a different transaction type, so the existing Unknown rows don't match the
      // filter and both FD parts get a new row.
      shouldbeadded = 2;
      rowsadded = AddCustomerPriceRows(dsParts, "FD", "76589", PriceContextEnum.RepairOrder, true).Length;
      if ( rowsadded != shouldbeadded )
        Trace.Fail("GarbeVel: KlDataUtil add customer rows error, should be adding 2 rows");

      // Dumps the resulting dataset as XML to the console for inspection.
      System.Xml.XmlTextWriter outxml = new System.Xml.XmlTextWriter(Console.Out);
      dsParts.WriteXml(outxml);
    }
    /// <summary>
    /// Builds four parts, each with two customer price rows, and one RO with two labor lines and an
    /// existing part line, then adds the parts twice through the labor overloads.
    /// </summary>
    public static void TestAddROParts()
    {
      Parts dsParts = new Parts();
      Parts.PartRow[] newrow = new Parts.PartRow[4];
      for ( int i = 1; i < 5; i++ )
      {
        Parts.PartRow prow = newrow[i-1]  = dsParts.Part.NewPartRow();
        // Part numbers come from the loop index, so each of the four parts gets a distinct number,
        // with Qty running 1 to 4.
        prow.PartNum = (i + 456722).ToString();
        prow.Description = "PART DESCRIPTION";
        prow.Cost = (decimal)10.99;
        prow.List = (decimal)20.99;
        prow.Qty = i;
        dsParts.Part.AddPartRow(prow);
        Parts.PartCustomerPriceRow trow = dsParts.PartCustomerPrice.NewPartCustomerPriceRow();
        trow.CustomerId = "12345";
        trow.TransactionType = "Unknown";
        trow.Price  = (decimal)20.99;
        trow.ProviderSaleType = "RO";
        trow.PartRowParent = prow;
        dsParts.PartCustomerPrice.AddPartCustomerPriceRow(trow);
        trow = dsParts.PartCustomerPrice.NewPartCustomerPriceRow();
        trow.CustomerId = "456";
        trow.TransactionType = "Unknown";
        trow.Price  = (decimal)10.99;
        trow.ProviderSaleType = "CHG";
        trow.PartRowParent = prow;
        dsParts.PartCustomerPrice.AddPartCustomerPriceRow(trow);
      }

      // The RO has no CustomerId, so the price lookup in the core overload throws on reading it
      // and each added part keeps a sale price of zero.
      ROs ds= new ROs();
      ROs.RORow ror = ds.RO.NewRORow();
      ror.ROId = "44455";
      ds.RO.AddRORow(ror);
      ROs.ROLaborDetailRow row= ds.ROLaborDetail.NewROLaborDetailRow();
      row.LaborLineNum = "A";
      row.LineCode = "A";
      row.LaborCode = "200";
      row.LaborDesc = "LABOR DESC";
      row.RORowParent = ror;
      ds.ROLaborDetail.AddROLaborDetailRow(row);
      row = ds.ROLaborDetail.NewROLaborDetailRow();
      row.LaborLineNum = "B";
      row.LineCode = "B";
      row.LaborCode = "100";
      row.LaborDesc = "LABOR DESC2";
      row.RORowParent = ror;
      ds.ROLaborDetail.AddROLaborDetailRow(row);
      // add a part
      ROs.ROPartDetailRow partrow = ds.ROPartDetail.NewROPartDetailRow();
      partrow.PartLineNum = "1";
      partrow.PartNum = "12345";
      partrow.LaborLineNum = "A";
      partrow.QtyOrdered = 1;
      partrow.QtyFilled = 1;
      partrow.QtySold = 1;
      partrow.EmployeeId = "1";
      partrow.Cost = (decimal)5;
      partrow.List = (decimal)10;
      partrow.Comp = (decimal)2;
      partrow.Description = "BRAKE PAD";
      partrow.ExtendedSale = (decimal) 10;
      partrow.SalePrice = (decimal)10;
      partrow.SalesmanId = "23";
      partrow.RORowParent = ror;
      ds.ROPartDetail.AddROPartDetailRow(partrow);
      // Accepting here makes the added part rows the only pending changes in the written output.
      ds.AcceptChanges();

      // Attaches the four parts to labor line A with employee "2"; a null NextId uses the default
      // id for every part line.
      AddItems(newrow, ds, ds.ROLaborDetail[0], "2", null);
      // By now row refers to labor line B, so this looks it up by its id column value and adds the
      // four parts again under B with employee "55".
      AddItems(newrow, ds, (int) row["ROLaborDetail_Id"], "55", null);
      try
      {
        // Any failure writing the file is ignored, so the test never fails on output.
        ds.WriteXml(@"e:\junk\ros.xml");
      }
      catch
      {
      }
    }
    /// <summary>
    /// Builds four parts whose price rows include one repair order entry and one non-repair entry
    /// for the same customer, then adds them to a one-invoice dataset.
    /// </summary>
    public static void TestAddInvoiceParts()
    {
      Parts dsParts = new Parts();
      Parts.PartRow[] newrow = new Parts.PartRow[4];
      for ( int i = 1; i < 5; i++ )
      {
        Parts.PartRow prow = newrow[i-1]  = dsParts.Part.NewPartRow();
        prow.PartNum = (i + 456722).ToString();
        prow.Description = "PART DESCRIPTION";
        prow.Cost = (decimal)10.99;
        prow.List = (decimal)20.99;
        prow.Qty = i;
        dsParts.Part.AddPartRow(prow);
        Parts.PartCustomerPriceRow trow = dsParts.PartCustomerPrice.NewPartCustomerPriceRow();
        trow.CustomerId = "12345";
        trow.TransactionType = "RepairOrder";
        trow.Price  = (decimal)20.99;
        trow.ProviderSaleType = "RO";
        trow.PartRowParent = prow;
        dsParts.PartCustomerPrice.AddPartCustomerPriceRow(trow);
        trow = dsParts.PartCustomerPrice.NewPartCustomerPriceRow();
        trow.CustomerId = "12345";
        trow.TransactionType = "Unknown";
        trow.Price  = (decimal)10.99;
        trow.ProviderSaleType = "CHG";
        trow.PartRowParent = prow;
        dsParts.PartCustomerPrice.AddPartCustomerPriceRow(trow);
      }

      // create and test invoice
      Invoices ds= new Invoices();
      Invoices.InvoiceRow ror = ds.Invoice.NewInvoiceRow();
      ror.InvoiceId = "555666";
      ror.InvoiceType = "Invoice";
      // The invoice carries the customer id that the price rows use, so the invoice price filter
      // has candidates to pick from.
      ror.CustomerId = "12345";
      ds.Invoice.AddInvoiceRow(ror);
      Invoices.InvoiceDetailRow row= ds.InvoiceDetail.NewInvoiceDetailRow();
      row.SeqNum = "1";
      row.PartNum = "9866";
      row.QtySold = 1;
      row.CustomerPrice = (decimal)10;
      row.Cost = (decimal)5;
      row.List = (decimal)10;
      row.Description = "PART DESCRIPTION";
      row.EmployeeId = "12";
      row.QtySold = 1;
      row.QtyFilled = 1;
      row.InvoiceRowParent = ror;
      ds.InvoiceDetail.AddInvoiceDetailRow(row);
      ds.AcceptChanges();
      // A null NextId gives every added detail line the default SeqNum.
      AddItems(newrow, ds, "43", null);

      try
      {
        // Write failures are swallowed, as in the repair order test.
        ds.WriteXml(@"e:\junk\inv.xml");
      }
      catch
      {
      }
    }
	}

  /// <summary>
  /// returns the next line id for a new detail row
  /// </summary>
  public delegate string GetNextIdHandler();
}
