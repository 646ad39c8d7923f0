// Stand-in for the PRIRORIO EO-API DMS server: computes the eoapi:Response to an eoapi:Request from the data file
// (PrirorioData.xml) and applies ADD, UPDATE, VOID, PRINT and document-number actions to it in memory.
//
// Reply shapes (attribute names are the data file's; only the root is namespaced, http://www.prirorio.com/eoapi):
//   <eoapi:Response><Session> one Reply per Get/GetSet/Execute, in request order </Session></eoapi:Response>
//   Login (Product, Server, Password) unknown or wrong: the Session holds only
//     <Reply type="Connection"><ErrorCode>901|902</ErrorCode><ErrorMessage>text [901]</ErrorMessage></Reply>
//   Errors: <ErrorCode>n</ErrorCode><ErrorMessage>text [n]</ErrorMessage> (the code repeated in brackets), placed
//     inside the PROC element (Execute) or inside the Reply (Get/GetSet, no RecordSet then). Codes: 100 record not
//     found, 101 part not found, 102 already exists, 103 document is void, 104 group or locator list not found,
//     105 unknown document/object, 106 unknown action, 107 bad request or selection, 108 number in use, 110 customer.
//   Execute: <Reply type="Execute"> one element per PROC: the PROC element with every request attribute, then the
//     record's attributes (overwriting), then computed ones. Actions (any case): READ, ADD, UPDATE, VOID, PRINT.
//     PartsInvoice (keys InvoiceNumber, InvoiceType)  lines PartsInvoiceDetail (LineNumber)
//     PartsSpecialOrder (SpecialOrderNumber)           lines PartsSpecialOrderDetail (LineNumber)
//     RepairOrder = RepairOrderDetail (OrderNumber)    lines RepairOrderParts (PartSeq), RepairOrderLabor (LineCode LineSeq)
//     CustomerProc (CustomerId), PartNumber (PartNumber MfgCode; + <Bin Name=""/> children), Vehicle (VEHID)
//       A line request carries its document's keys. Empty keys after the first are not compared.
//       Document headers get DetailLineCount, TotalParts (sum SalePrice*OrderQty|QuantityOrdered), and for repair
//       orders TotalLabor (sum LaborValue) and TotalRO. Header ADD: Status="O", OpenDate, CustomerName from
//       CustomerNumber (unknown customer: 110), on repair orders VIN Year Make Model License Tag from VehidID. Line ADD: LineNumber/PartSeq = last + 1 (the sent one is replaced);
//       unknown part: 101; missing PartDesc, MfgCode, Cost, ListPrice, CompPrice, SalePrice filled from the part and
//       the document's customer; FillQty=SaleQty=min(OrderQty, on hand), taken from stock (0 on quotes).
//       UPDATE copies the sent attributes (not keys, Action, GroupName, PrintQueue, LabelPrintQueue, DetailLineCount,
//       TotalParts/Labor/RO); FillQty="" refills. VOID: Status="V", VoidDate. PRINT: LastPrintQueue (PrintQueue or
//       LabelPrintQueue), and on a document Status="C", CloseDate (printing closes it).
//       UPDATE/VOID/PRINT/line ADD on a void document: 103.
//     PartMaster READ (PartNumber, MfgCode = catalog or empty): catalog attributes Description Classification Cost
//       List Trade Comp [Exchange NewPartNumber SupersedeCode] MfgCode; also parts no group stocks.
//     PartsPricing (GroupName CustomerNumber SaleType PartNumber Source): + MfgCode Description Cost List Trade Comp
//       [Exchange UnitPrice6-10] Price PriceSource (CUSTOMER = customer price for the sale type or any sale type,
//       else the customer's PriceLevel column TRADE|COMP|LIST) [TaxCode].
//     PartDocNumber Next (GroupName DocumentType I|Q|S|R): + DocumentNumber. Recycle (+ DocumentNumber): handed out again.
//     PartsPickTicketPrint (GroupName OrderNumber [PrintQueue] [NewPartsOnly="YES"]) for an invoice or RO:
//       + ReturnCode="0|1" LineCount, <RecordSet><PartsPickTicketPrint><Text>..</Text></PartsPickTicketPrint></RecordSet>
//       ("No data selected." with 1 when no (new) lines; printed lines get Picked="Y").
//   Get/GetSet: <Reply type="Get|GetSet"><RecordSet> object elements named after Object </RecordSet></Reply>
//     GetSet Group (Group ADMIN: all)        <Group Name Description/>
//     GetSet PartsLocatorSetup (ADMIN: all)  <PartsLocatorSetup GroupName><LocList Name Description Locations/>*<MfgCode Code Description/>*
//     GetSet EOName  verb=EXACT|LIKE|TRY?key=name (TRY: exact, else prefix, else contains), verb=PHONE?key=digits
//                    (Phone/AlternatePhone/MobilePhone ending in them), SVCX=crossref:  <EOName CustomerId CustomerName
//                    FirstName LastName AddressLine1 City State PostalCode Country Phone ... TaxCode CrossRef .../>
//     GetSet Vehicle / any document: WITH <attr> EQ "v1" "v2"[||n] (attr of the record or of one of its lines), or
//                    refid[|INVOICE|QUOTE|CREDITMEMO|PREPAID|REPAIRORDER|SPECIALORDER|OTHER] (RefId and RefType I|Q|C|P|R|S|O
//                    of the record or a line): <Vehicle VEHID VIN CUSTNO Make Model Year RegNum RegState TagNum .../>,
//                    documents as in Get (e.g. <PartsSpecialOrder SpecialOrderNumber ...><PartsSpecialOrderDetail/>*).
//     GetSet VinFromRO  value[|CUST|LIC|RO|STICK|TAG|VEHID|VIN|STATUS] (no suffix: any of them; VIN also by its
//                    ending; STATUS O|C|V|H or OPEN|CLOSED|VOID|HOLD; VEHID is VehidID): <VinFromRO ...RepairOrder header attributes + totals/>
//     GetSet PartsLocator  LocList|p1,p2|q1,q2|MfgCode (LocList "" = L; MfgCode required unless L): per part
//                    <PartsLocator PartNumber Qty MfgCode LocList Found><Location Id BusinessName ContactName ContactTitle
//                    Phone AddressLine1 City State PostalCode Country MfgCode OnHand LocatedPartNumber/>*</PartsLocator>
//                    (locations of the list holding at least Qty)
//     Get RepairOrderDetail (ItemId = OrderNumber), or any document by its first key: <RepairOrderDetail ...header
//                    + totals><RepairOrderLabor .../>*<RepairOrderParts .../>*</RepairOrderDetail>; unknown: empty RecordSet
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace PrirorioStandIn
{
    public class PrirorioHandler
    {
        static readonly XNamespace Eo = "http://www.prirorio.com/eoapi";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly XElement data;
        readonly object gate = new object();

        class EoError : Exception
        {
            public readonly int Code;
            public EoError(int code, string message) : base(message) { Code = code; }
        }

        class Kind { public string Element, Parent, Detail; public string[] Keys; public bool Numbered; }

        static readonly Dictionary<string, Kind> Kinds = new Dictionary<string, Kind>(StringComparer.OrdinalIgnoreCase)
        {
            { "PartsInvoice", new Kind { Element = "PartsInvoice", Keys = new[] { "InvoiceNumber", "InvoiceType" }, Detail = "PartsInvoiceDetail" } },
            { "PartsInvoiceDetail", new Kind { Element = "PartsInvoiceDetail", Keys = new[] { "LineNumber" }, Parent = "PartsInvoice", Numbered = true } },
            { "PartsSpecialOrder", new Kind { Element = "PartsSpecialOrder", Keys = new[] { "SpecialOrderNumber" }, Detail = "PartsSpecialOrderDetail" } },
            { "PartsSpecialOrderDetail", new Kind { Element = "PartsSpecialOrderDetail", Keys = new[] { "LineNumber" }, Parent = "PartsSpecialOrder", Numbered = true } },
            { "RepairOrder", new Kind { Element = "RepairOrder", Keys = new[] { "OrderNumber" }, Detail = "RepairOrderParts" } },
            { "RepairOrderParts", new Kind { Element = "RepairOrderParts", Keys = new[] { "PartSeq" }, Parent = "RepairOrder", Numbered = true } },
            { "RepairOrderLabor", new Kind { Element = "RepairOrderLabor", Keys = new[] { "LineCode", "LineSeq" }, Parent = "RepairOrder" } },
            { "CustomerProc", new Kind { Element = "Customer", Keys = new[] { "CustomerId" } } },
            { "PartNumber", new Kind { Element = "Part", Keys = new[] { "PartNumber", "MfgCode" } } },
            { "Vehicle", new Kind { Element = "Vehicle", Keys = new[] { "VEHID" } } },
        };

        static readonly Dictionary<string, string[]> RoRefs = new Dictionary<string, string[]>
        {
            { "CUST", new[] { "CustomerNumber" } }, { "LIC", new[] { "License" } }, { "RO", new[] { "OrderNumber" } },
            { "STICK", new[] { "Sticker" } }, { "TAG", new[] { "Tag" } }, { "VEHID", new[] { "VehidID" } }, { "VIN", new[] { "VIN" } },
            { "STATUS", new[] { "Status" } },
        };

        static readonly Dictionary<string, string> Statuses = new Dictionary<string, string>
        {
            { "OPEN", "O" }, { "CLOSED", "C" }, { "VOID", "V" }, { "HOLD", "H" },
        };

        static PrirorioHandler()
        {
            Kinds["RepairOrderDetail"] = Kinds["RepairOrder"];
            Kinds["Customer"] = Kinds["CustomerProc"];
        }

        public PrirorioHandler(string dataFile)
        {
            data = XDocument.Load(dataFile).Root;
        }

        /// <summary>Answers one eoapi:Request document; FormatException/XmlException for anything else.</summary>
        public string Handle(string body)
        {
            XElement request = XDocument.Parse(body).Root;
            if (request.Name != Eo + "Request") throw new FormatException("The document is not an eoapi:Request.");
            var response = new XElement(Eo + "Response", new XAttribute(XNamespace.Xmlns + "eoapi", Eo.NamespaceName));
            lock (gate)
                foreach (XElement session in request.Elements("Session"))
                {
                    var replies = new XElement("Session");
                    response.Add(replies);
                    XElement refused = Login(session.Element("Connection"));
                    if (refused != null) { replies.Add(refused); continue; }
                    foreach (XElement op in session.Elements().Where(e => e.Name != "Connection"))
                        replies.Add(Reply(op));
                }
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + response.ToString(SaveOptions.DisableFormatting);
        }

        XElement Login(XElement c)
        {
            string product = Text(c, "Product"), server = Text(c, "Server");
            XElement known = data.Elements("Connection").FirstOrDefault(k => Attr(k, "Product") == product && Attr(k, "Server") == server);
            if (known != null && Attr(known, "Password") == Text(c, "Password")) return null;
            var e = known == null ? new EoError(901, "Unknown product/server " + product + "/" + server + ".")
                                  : new EoError(902, "Invalid password for " + product + "/" + server + ".");
            return new XElement("Reply", new XAttribute("type", "Connection"), ErrorOf(e));
        }

        XElement Reply(XElement op)
        {
            string type = op.Name.LocalName;
            var reply = new XElement("Reply", new XAttribute("type", type));
            if (type == "Execute")
            {
                foreach (XElement proc in op.Elements()) reply.Add(Execute(proc));
                return reply;
            }
            try
            {
                if (type == "Get") reply.Add(new XElement("RecordSet", Get(Text(op, "Object"), Group(Text(op, "Group")), Text(op, "ItemId"))));
                else if (type == "GetSet") reply.Add(new XElement("RecordSet", GetSet(Text(op, "Object"), Text(op, "Group"), Text(op, "Selection"))));
                else throw new EoError(107, "Unknown operation " + type + ".");
            }
            catch (EoError e) { reply.Add(ErrorOf(e)); }
            return reply;
        }

        // ---- Execute ----

        XElement Execute(XElement proc)
        {
            var echo = new XElement(proc.Name, proc.Attributes());
            try
            {
                string name = proc.Name.LocalName, action = (Attr(proc, "Action") ?? "").ToUpperInvariant();
                XElement group = Group(Attr(proc, "GroupName"));
                if (name == "PartDocNumber") DocNumber(group, action, proc, echo);
                else if (name == "PartsPricing") Pricing(group, proc, echo);
                else if (name == "PartsPickTicketPrint") PickTicket(group, proc, echo);
                else if (name == "PartMaster")
                {
                    if (action != "READ") throw new EoError(106, "Unknown action " + action + " for PartMaster.");
                    Copy(echo, Master(Attr(proc, "PartNumber"), Attr(proc, "MfgCode")) ?? throw PartNotFound(proc));
                }
                else Document(group, KindOf(name), action, proc, echo);
            }
            catch (EoError e) { echo.Add(ErrorOf(e)); }
            return echo;
        }

        void Document(XElement group, Kind kind, string action, XElement req, XElement echo)
        {
            Kind parent = kind.Parent == null ? null : Kinds[kind.Parent];
            XElement container = parent == null ? group : Find(group, parent, req);
            XElement record;
            if (action == "ADD")
            {
                if (parent != null) CheckNotVoid(container);
                record = new XElement(kind.Element, req.Attributes().Where(a => !Skipped(a.Name.LocalName) && (parent == null || !parent.Keys.Contains(a.Name.LocalName))));
                if (kind.Numbered)
                    record.SetAttributeValue(kind.Keys[0], container.Elements(kind.Element).Select(e => Num(e, kind.Keys[0])).DefaultIfEmpty(0).Max() + 1);
                else if (string.IsNullOrEmpty(Attr(req, kind.Keys[0])))
                    throw new EoError(107, kind.Keys[0] + " is required.");
                else if (Match(container, kind, req) != null)
                    throw new EoError(102, kind.Element + " " + Attr(req, kind.Keys[0]) + " already exists.");
                Defaults(group, kind, container, record);
                container.Add(record);
            }
            else
            {
                record = Find(container, kind, req);
                switch (action)
                {
                    case "READ":
                        break;
                    case "UPDATE":
                        CheckNotVoid(parent == null ? record : container);
                        string oldFill = Attr(record, "FillQty");
                        foreach (XAttribute a in req.Attributes())
                            if (!Skipped(a.Name.LocalName) && !kind.Keys.Contains(a.Name.LocalName) && (parent == null || !parent.Keys.Contains(a.Name.LocalName)))
                                record.SetAttributeValue(a.Name, a.Value);
                        if (record.Attribute("OrderQty") != null && Attr(record, "FillQty") == "") Fill(group, container, record, oldFill);
                        break;
                    case "VOID":
                        CheckNotVoid(record);
                        record.SetAttributeValue("Status", "V");
                        record.SetAttributeValue("VoidDate", Today);
                        break;
                    case "PRINT":   // a document is closed by printing it; a line (part label) is only printed
                        CheckNotVoid(parent == null ? record : container);
                        if (kind.Detail != null) record.SetAttributeValue("Status", "C");
                        if (kind.Detail != null && string.IsNullOrEmpty(Attr(record, "CloseDate"))) record.SetAttributeValue("CloseDate", Today);
                        string queue = Attr(req, "PrintQueue") ?? Attr(req, "LabelPrintQueue");
                        if (!string.IsNullOrEmpty(queue)) record.SetAttributeValue("LastPrintQueue", queue);
                        break;
                    default:
                        throw new EoError(106, "Unknown action " + action + " for " + req.Name.LocalName + ".");
                }
            }
            Copy(echo, record);
            Computed(kind, record, echo);
            if (kind.Element == "Part") echo.Add(record.Elements("Bin").Select(b => new XElement(b)));
        }

        // New records: header status, date and customer; line number, part defaults, price and fill.
        void Defaults(XElement group, Kind kind, XElement container, XElement record)
        {
            if (kind.Detail != null)
            {
                if (record.Attribute("Status") == null) record.SetAttributeValue("Status", "O");
                if (record.Attribute("OpenDate") == null) record.SetAttributeValue("OpenDate", Today);
                XElement customer = Customer(group, Attr(record, "CustomerNumber"));
                if (customer != null && string.IsNullOrEmpty(Attr(record, "CustomerName"))) record.SetAttributeValue("CustomerName", Attr(customer, "CustomerName"));
                XElement vehicle = kind.Element != "RepairOrder" || string.IsNullOrEmpty(Attr(record, "VehidID")) ? null
                    : group.Elements("Vehicle").FirstOrDefault(v => Same(Attr(v, "VEHID"), Attr(record, "VehidID")));
                if (vehicle != null)
                    foreach (var f in new[] { "VIN:VIN", "Year:Year", "Make:Make", "Model:Model", "License:RegNum", "Tag:TagNum" })
                    {
                        string[] to = f.Split(':');
                        if (string.IsNullOrEmpty(Attr(record, to[0])) && vehicle.Attribute(to[1]) != null) record.SetAttributeValue(to[0], Attr(vehicle, to[1]));
                    }
            }
            if (kind.Parent == null || string.IsNullOrEmpty(Attr(record, "PartNumber"))) return;
            XElement part = GroupPart(group, Attr(record, "PartNumber"), Attr(record, "MfgCode"))
                            ?? Master(Attr(record, "PartNumber"), Attr(record, "MfgCode")) ?? throw PartNotFound(record);
            foreach (var f in new[] { "MfgCode:MfgCode", "PartDesc:Description", "Cost:Cost", "ListPrice:List", "CompPrice:Comp" })
            {
                string[] to = f.Split(':');
                if (string.IsNullOrEmpty(Attr(record, to[0])) && part.Attribute(to[1]) != null) record.SetAttributeValue(to[0], Attr(part, to[1]));
            }
            if (record.Attribute("OrderQty") == null) return;
            if (string.IsNullOrEmpty(Attr(record, "SalePrice")))
            {
                string source;
                record.SetAttributeValue("SalePrice", PriceOf(part, Customer(group, Attr(container, "CustomerNumber")), Attr(container, "SaleType"), out source));
            }
            if (string.IsNullOrEmpty(Attr(record, "FillQty"))) Fill(group, container, record, null);
        }

        // Fills a line from the group's stock (none on quotes), giving back what it held before.
        void Fill(XElement group, XElement container, XElement line, string oldFill)
        {
            XElement part = GroupPart(group, Attr(line, "PartNumber"), Attr(line, "MfgCode"));
            decimal have = part == null ? 0 : Num(part, "OnHandQty") + Num(oldFill);
            decimal fill = Attr(container, "InvoiceType") == "Q" ? 0 : Math.Max(0, Math.Min(Num(line, "OrderQty"), have));
            if (part != null) part.SetAttributeValue("OnHandQty", (have - fill).ToString(Inv));
            line.SetAttributeValue("FillQty", fill.ToString(Inv));
            line.SetAttributeValue("SaleQty", fill.ToString(Inv));
        }

        static void Computed(Kind kind, XElement record, XElement target)
        {
            if (kind.Detail == null) return;
            var lines = record.Elements(kind.Detail).ToList();
            decimal parts = lines.Sum(l => Num(l, "SalePrice") * (Num(l, "OrderQty") + Num(l, "QuantityOrdered")));
            target.SetAttributeValue("DetailLineCount", lines.Count);
            target.SetAttributeValue("TotalParts", Money(parts));
            if (kind.Element != "RepairOrder") return;
            decimal labor = record.Elements("RepairOrderLabor").Sum(l => Num(l, "LaborValue"));
            target.SetAttributeValue("TotalLabor", Money(labor));
            target.SetAttributeValue("TotalRO", Money(parts + labor));
        }

        void DocNumber(XElement group, string action, XElement proc, XElement echo)
        {
            string type = (Attr(proc, "DocumentType") ?? "").ToUpperInvariant();
            XAttribute next = type == "" ? null : group.Attribute("Next" + type);
            if (next == null) throw new EoError(107, "Unknown document type '" + type + "'.");
            var recycled = (Attr(group, "Recycled" + type) ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (action == "NEXT")
            {
                string number = recycled.FirstOrDefault() ?? next.Value;
                if (recycled.Count > 0) recycled.RemoveAt(0);
                else next.Value = (long.Parse(next.Value, Inv) + 1).ToString(Inv);
                echo.SetAttributeValue("DocumentNumber", number);
            }
            else if (action == "RECYCLE")
            {
                string number = Attr(proc, "DocumentNumber");
                if (string.IsNullOrEmpty(number)) throw new EoError(107, "DocumentNumber is required.");
                if (group.Elements().Any(e => new[] { "InvoiceNumber", "SpecialOrderNumber", "OrderNumber" }.Any(k => Attr(e, k) == number)))
                    throw new EoError(108, "Document number " + number + " is in use.");
                if (!recycled.Contains(number)) recycled.Add(number);
            }
            else throw new EoError(106, "Unknown action " + action + " for PartDocNumber.");
            group.SetAttributeValue("Recycled" + type, recycled.Count == 0 ? null : string.Join(" ", recycled));
        }

        void Pricing(XElement group, XElement proc, XElement echo)
        {
            string number = Attr(proc, "PartNumber");
            XElement part = GroupPart(group, number, null) ?? Master(number, null) ?? throw PartNotFound(proc);
            XElement customer = Customer(group, Attr(proc, "CustomerNumber"));
            foreach (string a in new[] { "MfgCode", "Description", "Cost", "List", "Trade", "Comp", "Exchange", "UnitPrice6", "UnitPrice7", "UnitPrice8", "UnitPrice9", "UnitPrice10" })
                if (part.Attribute(a) != null) echo.SetAttributeValue(a, Attr(part, a));
            string source;
            echo.SetAttributeValue("Price", PriceOf(part, customer, Attr(proc, "SaleType"), out source));
            echo.SetAttributeValue("PriceSource", source);
            if (customer != null) echo.SetAttributeValue("TaxCode", Attr(customer, "TaxCode"));
        }

        static string PriceOf(XElement part, XElement customer, string saleType, out string source)
        {
            if (customer != null)
            {
                XElement price = part.Elements("CustomerPrice")
                    .Where(c => Same(Attr(c, "CustomerNumber"), Attr(customer, "CustomerId")) && (Same(Attr(c, "SaleType"), saleType) || Attr(c, "SaleType") == ""))
                    .OrderBy(c => Attr(c, "SaleType") == "").FirstOrDefault();
                if (price != null) { source = "CUSTOMER"; return Attr(price, "Price"); }
            }
            string level = customer == null ? null : Attr(customer, "PriceLevel");
            if (string.IsNullOrEmpty(level) || part.Attribute(level) == null) level = "List";
            source = level.ToUpperInvariant();
            return Attr(part, level);
        }

        void PickTicket(XElement group, XElement proc, XElement echo)
        {
            string order = Attr(proc, "OrderNumber");
            XElement doc = group.Elements("PartsInvoice").FirstOrDefault(e => Same(Attr(e, "InvoiceNumber"), order))
                           ?? group.Elements("RepairOrder").FirstOrDefault(e => Same(Attr(e, "OrderNumber"), order));
            bool newOnly = Same(Attr(proc, "NewPartsOnly"), "YES");
            var lines = doc == null || Attr(doc, "Status") == "V" ? new List<XElement>()
                : doc.Elements().Where(l => (l.Name == "PartsInvoiceDetail" || l.Name == "RepairOrderParts") && !(newOnly && Attr(l, "Picked") == "Y")).ToList();
            foreach (XElement l in lines) l.SetAttributeValue("Picked", "Y");
            string queue = Attr(proc, "PrintQueue");
            string text = lines.Count == 0 ? "No data selected."
                : lines.Count + " line(s) of " + order + " printed" + (string.IsNullOrEmpty(queue) ? "." : " on queue " + queue + ".");
            echo.SetAttributeValue("ReturnCode", lines.Count == 0 ? 1 : 0);
            echo.SetAttributeValue("LineCount", lines.Count);
            echo.Add(new XElement("RecordSet", new XElement("PartsPickTicketPrint", new XElement("Text", text))));
        }

        // ---- Get / GetSet ----

        IEnumerable<XElement> Get(string obj, XElement group, string itemId)
        {
            Kind kind = KindOf(obj);
            XElement record = group.Elements(kind.Element).FirstOrDefault(r => Same(Attr(r, kind.Keys[0]), itemId));
            return record == null ? new XElement[0] : new[] { Record(obj, kind, record, true) };
        }

        List<XElement> GetSet(string obj, string groupName, string selection)
        {
            IEnumerable<XElement> groups = Same(groupName, "ADMIN") ? data.Elements("Group") : new[] { Group(groupName) };
            switch (obj)
            {
                case "Group":
                    return groups.Select(g => new XElement("Group", g.Attributes().Where(a => !a.Name.LocalName.StartsWith("Next") && !a.Name.LocalName.StartsWith("Recycled")))).ToList();
                case "PartsLocatorSetup":
                    return groups.Select(g => new XElement("PartsLocatorSetup", new XAttribute("GroupName", Attr(g, "Name")),
                        g.Elements("LocList").Select(l => new XElement(l)), g.Elements("MfgCode").Select(m => new XElement(m)))).ToList();
                case "EOName":
                    return Customers(Group(groupName), selection ?? "").Select(c => new XElement("EOName", c.Attributes())).ToList();
                case "PartsLocator":
                    return Locate(Group(groupName), selection ?? "");
                case "VinFromRO":
                    return RepairOrders(Group(groupName), selection ?? "").Select(r => Record("VinFromRO", Kinds["RepairOrder"], r, false)).ToList();
                default:
                    Kind kind = KindOf(obj);
                    return With(Group(groupName), kind, selection).Select(r => Record(obj, kind, r, true)).ToList();
            }
        }

        static XElement Record(string obj, Kind kind, XElement record, bool lines)
        {
            var e = new XElement(obj, record.Attributes());
            Computed(kind, record, e);
            if (lines) e.Add(record.Elements().Select(l => new XElement(l)));
            return e;
        }

        static List<XElement> Customers(XElement group, string selection)
        {
            var all = group.Elements("Customer").ToList();
            if (selection.StartsWith("SVCX=", StringComparison.OrdinalIgnoreCase))
                return all.Where(c => Same(Attr(c, "CrossRef"), selection.Substring(5))).ToList();
            Match m = Regex.Match(selection, @"^verb=(\w+)\?key=(.*)$", RegexOptions.IgnoreCase);
            if (!m.Success) throw new EoError(107, "Bad EOName selection '" + selection + "'.");
            string key = m.Groups[2].Value.Trim();
            Func<XElement, string> name = c => Attr(c, "CustomerName") ?? "";
            switch (m.Groups[1].Value.ToUpperInvariant())
            {
                case "PHONE":
                    string digits = Digits(key);
                    return digits == "" ? new List<XElement>() : all.Where(c => new[] { "Phone", "AlternatePhone", "MobilePhone" }
                        .Any(p => Digits(Attr(c, p)) != "" && Digits(Attr(c, p)).EndsWith(digits))).ToList();
                case "EXACT":
                    return all.Where(c => Same(name(c), key)).ToList();
                case "LIKE":
                    return all.Where(c => name(c).StartsWith(key, StringComparison.OrdinalIgnoreCase)).ToList();
                case "TRY":
                    var found = all.Where(c => Same(name(c), key)).ToList();
                    if (found.Count == 0) found = all.Where(c => name(c).StartsWith(key, StringComparison.OrdinalIgnoreCase)).ToList();
                    if (found.Count == 0) found = all.Where(c => name(c).IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
                    return found;
                default:
                    throw new EoError(107, "Unknown EOName verb '" + m.Groups[1].Value + "'.");
            }
        }

        static List<XElement> RepairOrders(XElement group, string selection)
        {
            int bar = selection.LastIndexOf('|');
            string value = bar < 0 ? selection : selection.Substring(0, bar), type = bar < 0 ? null : selection.Substring(bar + 1).ToUpperInvariant();
            if (type != null && !RoRefs.ContainsKey(type)) throw new EoError(107, "Unknown cross-reference type '" + type + "'.");
            var fields = type == null ? RoRefs.Where(r => r.Key != "STATUS").SelectMany(r => r.Value).ToArray() : RoRefs[type];
            if (type == "STATUS" && Statuses.ContainsKey(value.ToUpperInvariant())) value = Statuses[value.ToUpperInvariant()];
            return group.Elements("RepairOrder").Where(r => fields.Any(f => Same(Attr(r, f), value)
                || (f == "VIN" && value.Length >= 6 && (Attr(r, f) ?? "").EndsWith(value, StringComparison.OrdinalIgnoreCase)))).ToList();
        }

        List<XElement> Locate(XElement group, string selection)
        {
            string[] p = selection.Split('|');
            if (p.Length < 3) throw new EoError(107, "Bad PartsLocator selection '" + selection + "'.");
            string listName = p[0] == "" ? "L" : p[0], mfg = p.Length > 3 ? p[3] : "";
            XElement list = group.Elements("LocList").FirstOrDefault(l => Same(Attr(l, "Name"), listName))
                            ?? throw new EoError(104, "Locator list " + listName + " is not set up for group " + Attr(group, "Name") + ".");
            if (mfg == "" && listName != "L") throw new EoError(107, "MfgCode is required for locator list " + listName + ".");
            string[] qtys = p[2].Split(',');
            var locations = Attr(list, "Locations").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => data.Elements("Location").FirstOrDefault(l => Same(Attr(l, "Id"), id))).Where(l => l != null).ToList();
            return p[1].Split(',').Select((part, i) =>
            {
                decimal qty = Math.Max(1, i < qtys.Length ? Num(qtys[i]) : 1);
                var found = locations.SelectMany(l => l.Elements("Stock")
                    .Where(s => Same(Attr(s, "PartNumber"), part) && (mfg == "" || Same(Attr(s, "MfgCode"), mfg)) && Num(s, "OnHand") >= qty)
                    .Select(s => new XElement("Location", l.Attributes(), new XAttribute("MfgCode", Attr(s, "MfgCode")),
                        new XAttribute("OnHand", Attr(s, "OnHand")), new XAttribute("LocatedPartNumber", Attr(s, "PartNumber"))))).ToList();
                return new XElement("PartsLocator", new XAttribute("PartNumber", part), new XAttribute("Qty", qty), new XAttribute("MfgCode", mfg),
                    new XAttribute("LocList", listName), new XAttribute("Found", found.Count), found);
            }).ToList();
        }

        // WITH <attr> EQ "v1" "v2"[||n]: records whose attribute, or one of whose lines' attribute, equals a value.
        static List<XElement> With(XElement group, Kind kind, string selection)
        {
            var records = group.Elements(kind.Element);
            if (string.IsNullOrWhiteSpace(selection)) return records.ToList();
            Match m = Regex.Match(selection, @"^\s*WITH\s+(\w+)\s+EQ\s+((?:""[^""]*""\s*)+)(\|\|.*)?$", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                // refid[|INVOICE|QUOTE|CREDITMEMO|PREPAID|REPAIRORDER|SPECIALORDER|OTHER]: RefId, RefType = the first letter
                string[] r = selection.Split('|');
                return records.Where(e => new[] { e }.Concat(e.Elements()).Any(l => Same(Attr(l, "RefId"), r[0])
                    && (r.Length < 2 || Same(Attr(l, "RefType"), r[1].Substring(0, Math.Min(1, r[1].Length)))))).ToList();
            }
            string field = m.Groups[1].Value;
            var values = Regex.Matches(m.Groups[2].Value, "\"([^\"]*)\"").Cast<Match>().Select(v => v.Groups[1].Value).ToList();
            return records.Where(r => new[] { r }.Concat(r.Elements()).Any(e =>
            {
                XAttribute a = e.Attributes().FirstOrDefault(x => string.Equals(x.Name.LocalName, field, StringComparison.OrdinalIgnoreCase));
                return a != null && values.Any(v => Same(a.Value, v));
            })).ToList();
        }

        // ---- lookups and helpers ----

        XElement Group(string name)
        {
            return data.Elements("Group").FirstOrDefault(g => Same(Attr(g, "Name"), name))
                   ?? throw new EoError(104, "Group '" + name + "' not found.");
        }

        static Kind KindOf(string name)
        {
            Kind kind;
            if (name == null || !Kinds.TryGetValue(name, out kind)) throw new EoError(105, "Unknown document or object '" + name + "'.");
            return kind;
        }

        static XElement Customer(XElement group, string number)
        {
            if (string.IsNullOrEmpty(number)) return null;
            return group.Elements("Customer").FirstOrDefault(c => Same(Attr(c, "CustomerId"), number))
                   ?? throw new EoError(110, "Customer " + number + " not found.");
        }

        static XElement GroupPart(XElement group, string number, string mfg)
        {
            return group.Elements("Part").FirstOrDefault(p => Same(Attr(p, "PartNumber"), number) && (string.IsNullOrEmpty(mfg) || Same(Attr(p, "MfgCode"), mfg)));
        }

        // A catalog part, as a copy carrying its catalog's MfgCode.
        XElement Master(string number, string mfg)
        {
            XElement master = data.Elements("PartMaster").Where(m => string.IsNullOrEmpty(mfg) || Same(Attr(m, "MfgCode"), mfg))
                .SelectMany(m => m.Elements("Part")).FirstOrDefault(p => Same(Attr(p, "PartNumber"), number));
            if (master == null) return null;
            var copy = new XElement(master);
            copy.SetAttributeValue("MfgCode", Attr(master.Parent, "MfgCode"));
            return copy;
        }

        static XElement Match(XElement container, Kind kind, XElement req)
        {
            return container.Elements(kind.Element).FirstOrDefault(r =>
                kind.Keys.Select((k, i) => i > 0 && string.IsNullOrEmpty(Attr(req, k)) || Same(Attr(r, k), Attr(req, k))).All(ok => ok));
        }

        static XElement Find(XElement container, Kind kind, XElement req)
        {
            return Match(container, kind, req) ?? throw new EoError(kind.Element == "Part" ? 101 : 100, kind.Element + " " + string.Join("/",
                kind.Keys.Select(k => Attr(req, k)).Where(v => !string.IsNullOrEmpty(v))) + " not found.");
        }

        static void CheckNotVoid(XElement record)
        {
            if (Attr(record, "Status") == "V") throw new EoError(103, record.Name.LocalName + " is void.");
        }

        static EoError PartNotFound(XElement req)
        {
            return new EoError(101, "Part " + Attr(req, "PartNumber") + " not found.");
        }

        static bool Skipped(string name)
        {
            return name == "Action" || name == "GroupName" || name == "PrintQueue" || name == "LabelPrintQueue" || name == "DetailLineCount"
                || name == "TotalParts" || name == "TotalLabor" || name == "TotalRO";
        }

        static void Copy(XElement target, XElement record)
        {
            foreach (XAttribute a in record.Attributes()) target.SetAttributeValue(a.Name, a.Value);
        }

        static object[] ErrorOf(EoError e)
        {
            return new object[] { new XElement("ErrorCode", e.Code), new XElement("ErrorMessage", e.Message + " [" + e.Code + "]") };
        }

        static string Attr(XElement e, string name) { return e == null ? null : (string)e.Attribute(name); }
        static string Text(XElement e, string name) { return e == null ? null : (string)e.Element(name); }
        static bool Same(string a, string b) { return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase); }
        static decimal Num(XElement e, string name) { return Num(Attr(e, name)); }
        static decimal Num(string s) { decimal d; return decimal.TryParse(s, NumberStyles.Number, Inv, out d) ? d : 0; }
        static string Money(decimal d) { return d.ToString("0.00", Inv); }
        static string Digits(string s) { return new string((s ?? "").Where(char.IsDigit).ToArray()); }
        static string Today { get { return DateTime.Today.ToString("yyyy-MM-dd", Inv); } }
    }
}
