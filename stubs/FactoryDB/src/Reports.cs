// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the report catalogue (each type's category, inputs, columns and chart) and the computing of each report from the
// store's tables (licences read with RenmeRel's LicenseScript). Input values: dates as yyyy-MM-dd (any parsable date is taken), ids as numbers, HaspID and
// KeyIdentifier as the key's number, LastReoccurrence / TillReoccurrence as a number of days.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Aladdin.HaspSrm.RenmeRel;

namespace Aladdin.VendorCenter.FactoryDB
{
    internal sealed class ReportDefinition
    {
        public ReportType Type;
        public ReportCategory Category;
        public InputName[] Inputs;
        public ReportRepresentationType Chart;
        public OutputName[] Table;
        public OutputName[] ChartColumns = new OutputName[0];
        public OutputName Multiplicable;
        /// <summary>The summary's one total: of column SummaryOf, or the count of rows when that is Unknown.</summary>
        public OutputName SummaryName;
        public OutputName SummaryOf;

        private static readonly InputName[] Dates = { InputName.VendorId, InputName.FromDate, InputName.ToDate };
        private static readonly InputName[] VendorOnly = { InputName.VendorId };

        private static readonly OutputName[] KeyTypeColumns =
        {
            OutputName.HASP_HL_Pro, OutputName.HASP_HL_Max, OutputName.HASP_HL_Time, OutputName.HASP_HL_Net_10,
            OutputName.HASP_HL_Net_50, OutputName.HASP_HL_Net_250P, OutputName.HASP_HL_NetTime_10, OutputName.HASP_HL_NetTime_50,
            OutputName.HASP_HL_NetTime_250P, OutputName.HASP_SL
        };

        public static readonly List<ReportDefinition> All = new List<ReportDefinition>
        {
            new ReportDefinition { Type = ReportType.ActivationInfoByDate, Category = ReportCategory.Activation, Inputs = Dates,
                Table = new[] { OutputName.ActivationDate, OutputName.ProductKey, OutputName.OrderId, OutputName.CustomerName,
                                OutputName.KeyIdentifier, OutputName.ActivationNumber },
                SummaryName = OutputName.NumberOfActivations },
            new ReportDefinition { Type = ReportType.AssignedProductsPerChannel, Category = ReportCategory.DistributionChannel,
                Inputs = new[] { InputName.VendorId, InputName.ChannelId },
                Table = new[] { OutputName.ChannelName, OutputName.ProductName, OutputName.ProductDescription, OutputName.ProductType,
                                OutputName.ProductStatus },
                SummaryName = OutputName.NumberOfProducts },
            new ReportDefinition { Type = ReportType.CountProductTypesBurntByDate, Category = ReportCategory.Production, Inputs = Dates,
                Chart = ReportRepresentationType.StackedBar, Table = new[] { OutputName.TimePeriod }.Concat(KeyTypeColumns).ToArray(),
                ChartColumns = new[] { OutputName.TimePeriod }.Concat(KeyTypeColumns).ToArray(), Multiplicable = OutputName.NumberOfKeys,
                SummaryName = OutputName.NumberOfKeys, SummaryOf = OutputName.NumberOfKeys },
            new ReportDefinition { Type = ReportType.InfoOrdersPertainingHaspID, Category = ReportCategory.LicenseKey,
                Inputs = new[] { InputName.VendorId, InputName.HaspID },
                Table = new[] { OutputName.OrderId, OutputName.OrderRef, OutputName.OrderType, OutputName.OrderStatus,
                                OutputName.CustomerName, OutputName.CreationDate, OutputName.OrderComment },
                SummaryName = OutputName.NumberofOrders },
            new ReportDefinition { Type = ReportType.KeyDistributionPerCustomer, Category = ReportCategory.Customer, Inputs = Dates,
                Chart = ReportRepresentationType.Pie, Table = new[] { OutputName.CustomerId, OutputName.CustomerName, OutputName.NumberOfKeys },
                ChartColumns = new[] { OutputName.CustomerName, OutputName.NumberOfKeys },
                SummaryName = OutputName.NumberOfKeys, SummaryOf = OutputName.NumberOfKeys },
            new ReportDefinition { Type = ReportType.KeyWithLicensesAboutToExpire, Category = ReportCategory.License,
                Inputs = new[] { InputName.VendorId, InputName.TillReoccurrence },
                Table = new[] { OutputName.KeyIdentifier, OutputName.CustomerName, OutputName.ProductName, OutputName.FeatureName,
                                OutputName.ExpirationDate, OutputName.DaysUntilExpiration },
                SummaryName = OutputName.NumberOfLicenses },
            new ReportDefinition { Type = ReportType.KeysBurntByDate, Category = ReportCategory.Production, Inputs = Dates,
                Table = new[] { OutputName.KeyIdentifier, OutputName.Hardware, OutputName.OrderId, OutputName.CustomerName,
                                OutputName.CreationDate, OutputName.NumberOfTimesBurnt },
                SummaryName = OutputName.NumberOfKeys },
            new ReportDefinition { Type = ReportType.KeysWithExpiredLicenses, Category = ReportCategory.License,
                Inputs = new[] { InputName.VendorId, InputName.LastReoccurrence },
                Table = new[] { OutputName.KeyIdentifier, OutputName.CustomerName, OutputName.ProductName, OutputName.FeatureName,
                                OutputName.ExpirationDate, OutputName.DaysSinceExpiration },
                SummaryName = OutputName.NumberOfLicenses },
            new ReportDefinition { Type = ReportType.LicenseInformationPerMasterKey, Category = ReportCategory.LicenseKey, Inputs = VendorOnly,
                Table = new[] { OutputName.HaspID, OutputName.CreationDate, OutputName.ActivationsLeft, OutputName.SeatsLeft,
                                OutputName.AnnualLicenseAllowed, OutputName.ProvisionalLicense, OutputName.Reports },
                SummaryName = OutputName.NumberOfKeys },
            new ReportDefinition { Type = ReportType.LicenseTypeDistributionByDate, Category = ReportCategory.License, Inputs = Dates,
                Chart = ReportRepresentationType.Pie, Table = new[] { OutputName.LicenseType, OutputName.NumberOfLicenses },
                ChartColumns = new[] { OutputName.LicenseType, OutputName.NumberOfLicenses },
                SummaryName = OutputName.NumberOfLicenses, SummaryOf = OutputName.NumberOfLicenses },
            new ReportDefinition { Type = ReportType.OrderActivitiesPerDate, Category = ReportCategory.History, Inputs = Dates,
                Chart = ReportRepresentationType.StackedBar,
                Table = new[] { OutputName.ActivityDate, OutputName.Activities_Saved, OutputName.Activities_Production_Finalized,
                                OutputName.Activities_Production_Produced, OutputName.NumberOfActivities },
                ChartColumns = new[] { OutputName.ActivityDate, OutputName.Activities_Saved, OutputName.Activities_Production_Finalized,
                                       OutputName.Activities_Production_Produced },
                Multiplicable = OutputName.NumberOfActivities,
                SummaryName = OutputName.NumberOfActivities, SummaryOf = OutputName.NumberOfActivities },
            new ReportDefinition { Type = ReportType.OrderTypeDistributionCustomer, Category = ReportCategory.Customer,
                Inputs = new[] { InputName.VendorId, InputName.CustomerId, InputName.FromDate, InputName.ToDate },
                Chart = ReportRepresentationType.Pie, Table = new[] { OutputName.OrderType, OutputName.NumberofOrders },
                ChartColumns = new[] { OutputName.OrderType, OutputName.NumberofOrders },
                SummaryName = OutputName.NumberofOrders, SummaryOf = OutputName.NumberofOrders },
            new ReportDefinition { Type = ReportType.OrdersByChannel, Category = ReportCategory.DistributionChannel, Inputs = Dates,
                Chart = ReportRepresentationType.Bar, Table = new[] { OutputName.ChannelId, OutputName.ChannelName, OutputName.NumberofOrders },
                ChartColumns = new[] { OutputName.ChannelName, OutputName.NumberofOrders },
                SummaryName = OutputName.NumberofOrders, SummaryOf = OutputName.NumberofOrders },
            new ReportDefinition { Type = ReportType.OrdersPerProductOnDate, Category = ReportCategory.Orders, Inputs = Dates,
                Chart = ReportRepresentationType.Bar, Table = new[] { OutputName.ProductName, OutputName.NumberofOrders },
                ChartColumns = new[] { OutputName.ProductName, OutputName.NumberofOrders },
                SummaryName = OutputName.NumberOfProducts },
            new ReportDefinition { Type = ReportType.ProductDistributionPerChannel, Category = ReportCategory.DistributionChannel,
                Inputs = VendorOnly, Chart = ReportRepresentationType.Bar,
                Table = new[] { OutputName.ProductName, OutputName.NumberOfChannels, OutputName.ChannelsNames },
                ChartColumns = new[] { OutputName.ProductName, OutputName.NumberOfChannels },
                SummaryName = OutputName.NumberOfProducts },
            new ReportDefinition { Type = ReportType.ProductTypeDistribution, Category = ReportCategory.Product, Inputs = VendorOnly,
                Chart = ReportRepresentationType.Pie, Table = new[] { OutputName.ProductType, OutputName.NumberOfProducts },
                ChartColumns = new[] { OutputName.ProductType, OutputName.NumberOfProducts },
                SummaryName = OutputName.NumberOfProducts, SummaryOf = OutputName.NumberOfProducts },
            new ReportDefinition { Type = ReportType.SeatsDistributionPerKey, Category = ReportCategory.LicenseKey, Inputs = VendorOnly,
                Chart = ReportRepresentationType.StackedBar,
                Table = new[] { OutputName.HaspID, OutputName.Seats, OutputName.SeatsConsumed, OutputName.SeatsLeft, OutputName.PercentageOfSeats },
                ChartColumns = new[] { OutputName.HaspID, OutputName.SeatsConsumed, OutputName.SeatsLeft }, Multiplicable = OutputName.Seats,
                SummaryName = OutputName.Seats, SummaryOf = OutputName.Seats },
        };

        public static ReportDefinition Of(ReportType inType)
        {
            return All.FirstOrDefault(d => d.Type == inType);
        }

        /// <summary>A report object of this type with its inputs at their defaults and its columns.</summary>
        public void Fill(IReport outReport, int inVendorId)
        {
            outReport.Type = Type;
            outReport.Category = Category;
            outReport.ChartType = Chart;
            outReport.TableColumns = Table.ToList();
            outReport.ChartColumns = ChartColumns.ToList();
            outReport.MultiplicableColumn = Multiplicable;
            Dictionary<InputName, string> old = outReport.Inputs ?? new Dictionary<InputName, string>();
            outReport.Inputs = new Dictionary<InputName, string>();
            foreach (InputName input in Inputs)
            {
                string value;
                outReport.Inputs[input] = old.TryGetValue(input, out value) && value != null ? value : Default(input, inVendorId);
            }
        }

        private static string Default(InputName inInput, int inVendorId)
        {
            switch (inInput)
            {
                case InputName.VendorId: return inVendorId.ToString(CultureInfo.InvariantCulture);
                case InputName.FromDate: return DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case InputName.ToDate: return DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case InputName.LastReoccurrence:
                case InputName.TillReoccurrence: return "30";
                default: return string.Empty;
            }
        }
    }

    /// <summary>The input values of one run, read and checked.</summary>
    internal sealed class ReportScope
    {
        public List<int> Vendors;
        public DateTime From = DateTime.MinValue, To = DateTime.MaxValue;
        public int CustomerId, ChannelId, Days;
        public ulong HaspId;

        public bool InDates(string inStamp)
        {
            DateTime date;
            return HaspSrmDB.ParseDate(inStamp, out date) && date.Date >= From && date.Date <= To;
        }
    }

    public partial class HaspSrmDB
    {
        private static readonly string[] OrderTypeNames = { "", "Keys", "Product keys", "Update", "Initial", "Provisional", "Provisional renewal" };
        private static readonly string[] OrderStatusNames =
            { "", "Open", "Finalized", "In production", "Produced", "Keys generated", "Completed", "Depleted", "Obsolete", "Rejected", "Rejected", "Rejected" };
        private static readonly string[] ProductTypeNames =
            { "", "Base", "Modification", "Cancellation", "Provisional", "Vendor", "Master", "Enabling", "Managed", "OEM vendor key", "Web access", "From file" };
        private static readonly string[] StatusNames = { "", "New", "Active", "Obsolete", "Expiring", "For expiration", "To be purged", "Sales only" };

        private static string Name(string[] inNames, int inValue)
        {
            return inValue > 0 && inValue < inNames.Length ? inNames[inValue] : inValue.ToString(CultureInfo.InvariantCulture);
        }

        internal static bool ParseDate(string inText, out DateTime outDate)
        {
            return DateTime.TryParseExact(inText, new[] { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss" },
                       CultureInfo.InvariantCulture, DateTimeStyles.None, out outDate)
                || DateTime.TryParse(inText, CultureInfo.CurrentCulture, DateTimeStyles.None, out outDate)
                || DateTime.TryParse(inText, CultureInfo.InvariantCulture, DateTimeStyles.None, out outDate);
        }

        /// <summary>Reads the report's inputs; null when one does not parse or names a vendor the user does not work for.</summary>
        private ReportScope ScopeOf(IReport inReport)
        {
            ReportScope scope = new ReportScope { Vendors = VendorIdsOf(CurrentUser) };
            foreach (KeyValuePair<InputName, string> input in inReport.Inputs ?? new Dictionary<InputName, string>())
            {
                string text = (input.Value ?? string.Empty).Trim();
                if (text.Length == 0)
                    continue;
                int number;
                bool isNumber = int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
                switch (input.Key)
                {
                    case InputName.VendorId:
                        if (!isNumber || !scope.Vendors.Contains(number))
                            return null;
                        scope.Vendors = new List<int> { number };
                        break;
                    case InputName.FromDate:
                    case InputName.ToDate:
                        DateTime date;
                        if (!ParseDate(text, out date))
                            return null;
                        if (input.Key == InputName.FromDate)
                            scope.From = date.Date;
                        else
                            scope.To = date.Date;
                        break;
                    case InputName.HaspID:
                    case InputName.KeyIdentifier:
                        if (!ulong.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out scope.HaspId))
                            return null;
                        break;
                    case InputName.CustomerId:
                    case InputName.ChannelId:
                    case InputName.LastReoccurrence:
                    case InputName.TillReoccurrence:
                        if (!isNumber || number < 0)
                            return null;
                        if (input.Key == InputName.CustomerId)
                            scope.CustomerId = number;
                        else if (input.Key == InputName.ChannelId)
                            scope.ChannelId = number;
                        else
                            scope.Days = number;
                        break;
                }
            }
            return scope;
        }

        #region What the reports read (the tables the catalogue, order and production members write)

        private IEnumerable<XElement> OfVendors(string inTable, ReportScope inScope)
        {
            return _store.Rows(inTable).Where(r => inScope.Vendors.Contains(Store.Int(r, "VendorID")));
        }

        private string RowName(string inTable, int inId)
        {
            XElement row = _store.Row(inTable, inId);
            return row == null ? string.Empty : Store.Str(row, "Name");
        }

        /// <summary>The product ids of an order, in sequence.</summary>
        private static List<int> OrderProducts(XElement inOrder)
        {
            return inOrder.Elements("Product").OrderBy(p => Store.Int(p, "Seq")).Select(p => Store.Int(p, "ID")).ToList();
        }

        /// <summary>One production of a key by an order (the key's row, the order, the date).</summary>
        private sealed class Burn
        {
            public XElement Key, Order;
            public string Date;
        }

        /// <summary>The productions of the vendors' orders, dated by the key's record (the date the server met the key).</summary>
        private List<Burn> Burns(ReportScope inScope)
        {
            List<Burn> burns = new List<Burn>();
            foreach (XElement order in OfVendors("Orders", inScope))
                foreach (XElement entry in order.Elements("Key").Where(k => Store.Bool(k, "Produced")))
                {
                    XElement key = _store.Row("Keys", Store.Int(entry, "ID"));
                    if (key != null)
                        burns.Add(new Burn { Key = key, Order = order, Date = Store.Str(key, "Date") });
                }
            return burns;
        }

        private static string KeyTypeName(int inKeyType)
        {
            KeyValuePair<string, string> model;
            return KeyModels.TryGetValue(inKeyType, out model) ? model.Value : Cell(inKeyType);
        }

        /// <summary>The report column of a key model ("HASP HL Net 250+" is HASP_HL_Net_250P).</summary>
        private static OutputName KeyTypeColumn(int inKeyType)
        {
            string name = KeyTypeName(inKeyType).Replace("+", "P").Replace(' ', '_');
            OutputName column;
            return System.Enum.TryParse(name, out column) && name.StartsWith("HASP_", StringComparison.Ordinal) ? column : OutputName.Unknown;
        }

        private static string LicenseTypeName(LicenseScript inLicense)
        {
            switch (inLicense.LicensingType)
            {
                case LicensingTypes.Executions: return "Executions";
                case LicensingTypes.Expiration: return "Expiration date";
                case LicensingTypes.TimeSpan: return "Time period";
                default: return "Perpetual";
            }
        }

        /// <summary>Expiration of a licence burnt on inProduced: a timer's date, a trial's days on; null when it does not expire.</summary>
        private static DateTime? Expiration(LicenseScript inLicense, DateTime inProduced)
        {
            if (inLicense.LicensingType == LicensingTypes.Expiration && inLicense.ExpirationDate != DateTime.MinValue)
                return inLicense.ExpirationDate;
            if (inLicense.LicensingType == LicensingTypes.TimeSpan && inLicense.TimeSpan >= 0)
                return inProduced.Date.AddDays(inLicense.TimeSpan);
            return null;
        }

        /// <summary>Each licence a production put on a key: the production, the product, the feature's name, the licence
        /// (the product's licence script with the order's free parameters; excluded features left out).</summary>
        private IEnumerable<Tuple<Burn, XElement, string, LicenseScript>> BurntLicenses(ReportScope inScope)
        {
            foreach (Burn burn in Burns(inScope))
                foreach (XElement product in OrderProducts(burn.Order).Select(id => _store.Row("Products", id)).Where(p => p != null))
                {
                    int productId = Store.Int(product, "ID");
                    foreach (XElement feature in product.Elements("Feature").Where(f => Store.Str(f, "License").Length > 0))
                    {
                        int featureId = Store.Int(feature, "ID");
                        if (burn.Order.Elements("Exclude").Any(e => Store.Int(e, "Product") == productId && Store.Int(e, "Feature") == featureId))
                            continue;
                        LicenseScript license = new LicenseScript(Store.Str(feature, "License"), featureId);
                        XElement param = burn.Order.Elements("Param")
                            .FirstOrDefault(p => Store.Int(p, "Product") == productId && Store.Int(p, "Feature") == featureId);
                        if (param != null && license.IsFullFreeParams)
                            license = new LicenseScript(Store.Str(param, "Value"), featureId);
                        else if (param != null)
                            license.SetFreeParameters(Store.Str(param, "Value"));
                        yield return Tuple.Create(burn, product, RowName("Features", featureId), license);
                    }
                }
        }

        #endregion

        private static string Cell(object inValue)
        {
            return Convert.ToString(inValue, CultureInfo.InvariantCulture);
        }

        private static string Day(string inStamp)
        {
            DateTime date;
            return ParseDate(inStamp, out date) ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : inStamp;
        }

        /// <summary>A master key's count or expiry: "Unlimited" when not counted (-1) or without a date.</summary>
        private static string Limit(XElement inMaster, string inName)
        {
            string value = Store.Str(inMaster, inName);
            return value.Length == 0 || value == "-1" ? "Unlimited" : value;
        }

        /// <summary>The rows of a report, one string per column of its table, in the report's own order.</summary>
        private List<string[]> ReportRows(ReportDefinition inDefinition, ReportScope inScope)
        {
            List<string[]> rows = new List<string[]>();
            switch (inDefinition.Type)
            {
                case ReportType.ActivationInfoByDate:
                    foreach (XElement order in OfVendors("Orders", inScope))
                        foreach (XElement productKey in order.Elements("ProductKey"))
                        {
                            int number = 0;
                            foreach (XElement activation in productKey.Elements("Activation"))
                            {
                                number++;
                                if (inScope.InDates(Store.Str(activation, "Date")))
                                    rows.Add(new[] { Store.Str(activation, "Date"), Store.Str(productKey, "Code"), Store.Str(order, "ID"),
                                                     RowName("Customers", Store.Int(order, "CustomerID")), Store.Str(activation, "Key"), Cell(number) });
                            }
                        }
                    rows.Sort((a, b) => string.CompareOrdinal(a[0], b[0]));
                    break;
                case ReportType.AssignedProductsPerChannel:
                    foreach (XElement channel in OfVendors("Channels", inScope)
                                 .Where(c => inScope.ChannelId == 0 || Store.Int(c, "ID") == inScope.ChannelId))
                        foreach (XElement product in Store.Ids(channel, "Products").Select(id => _store.Row("Products", id)).Where(p => p != null))
                            rows.Add(new[] { Store.Str(channel, "Name"), Store.Str(product, "Name"), Store.Str(product, "Description"),
                                             Name(ProductTypeNames, Store.Int(product, "Type")), Name(StatusNames, Store.Int(product, "Status")) });
                    break;
                case ReportType.CountProductTypesBurntByDate:
                {
                    List<OutputName> columns = inDefinition.Table.ToList();
                    foreach (IGrouping<string, Burn> day in Burns(inScope).Where(b => inScope.InDates(b.Date))
                                 .GroupBy(b => Day(b.Date)).OrderBy(g => g.Key, StringComparer.Ordinal))
                    {
                        string[] row = columns.Select((c, i) => i == 0 ? day.Key
                            : Cell(day.Count(b => KeyTypeColumn(Store.Int(b.Key, "KeyType")) == c))).ToArray();
                        rows.Add(row);
                    }
                    break;
                }
                case ReportType.InfoOrdersPertainingHaspID:
                    foreach (Burn burn in Burns(inScope).Where(b => Store.Str(b.Key, "Identifier") == Cell(inScope.HaspId)))
                        rows.Add(new[] { Store.Str(burn.Order, "ID"), Store.Str(burn.Order, "OrderRef"), Name(OrderTypeNames, Store.Int(burn.Order, "Type")),
                                         Name(OrderStatusNames, Store.Int(burn.Order, "Status")), RowName("Customers", Store.Int(burn.Order, "CustomerID")),
                                         burn.Date, Store.Str(burn.Key, "Comment") });
                    break;
                case ReportType.KeyDistributionPerCustomer:
                    foreach (IGrouping<int, Burn> customer in Burns(inScope).Where(b => inScope.InDates(b.Date))
                                 .GroupBy(b => Store.Int(b.Order, "CustomerID")).OrderBy(g => g.Key))
                        rows.Add(new[] { Cell(customer.Key), RowName("Customers", customer.Key), Cell(customer.Select(b => b.Key).Distinct().Count()) });
                    break;
                case ReportType.KeyWithLicensesAboutToExpire:
                case ReportType.KeysWithExpiredLicenses:
                {
                    bool expired = inDefinition.Type == ReportType.KeysWithExpiredLicenses;
                    foreach (var license in BurntLicenses(inScope))
                    {
                        DateTime produced;
                        ParseDate(license.Item1.Date, out produced);
                        DateTime? expires = Expiration(license.Item4, produced);
                        int days = expires.HasValue ? (int)(expires.Value.Date - DateTime.Today).TotalDays : int.MinValue;
                        if (expires.HasValue && (expired ? days < 0 && -days <= inScope.Days : days >= 0 && days <= inScope.Days))
                            rows.Add(new[] { Store.Str(license.Item1.Key, "Identifier"), RowName("Customers", Store.Int(license.Item1.Order, "CustomerID")),
                                             Store.Str(license.Item2, "Name"), license.Item3,
                                             expires.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), Cell(Math.Abs(days)) });
                    }
                    break;
                }
                case ReportType.KeysBurntByDate:
                {
                    List<Burn> burns = Burns(inScope);
                    foreach (Burn burn in burns.Where(b => inScope.InDates(b.Date)))
                        rows.Add(new[] { Store.Str(burn.Key, "Identifier"), KeyTypeName(Store.Int(burn.Key, "KeyType")), Store.Str(burn.Order, "ID"),
                                         RowName("Customers", Store.Int(burn.Order, "CustomerID")), burn.Date, Cell(burns.Count(b => b.Key == burn.Key)) });
                    break;
                }
                case ReportType.LicenseInformationPerMasterKey:
                    foreach (XElement master in OfVendors("Masters", inScope))
                        rows.Add(new[] { Store.Str(master, "HaspID"), Store.Str(master, "ProductionDate"), Limit(master, "ActivationsLeft"),
                                         Limit(master, "SeatsLeft"), Limit(master, "Expires"), Limit(master, "ProvisionalExpires"), Limit(master, "ReportsExpires") });
                    break;
                case ReportType.SeatsDistributionPerKey:
                    foreach (XElement master in OfVendors("Masters", inScope).Where(m => Store.Int(m, "SeatsLimit") > 0))
                    {
                        int seats = Store.Int(master, "SeatsLimit"), left = Math.Max(0, Store.Int(master, "SeatsLeft"));
                        rows.Add(new[] { Store.Str(master, "HaspID"), Cell(seats), Cell(seats - left), Cell(left), Cell((seats - left) * 100 / seats) });
                    }
                    break;
                case ReportType.LicenseTypeDistributionByDate:
                    foreach (var type in BurntLicenses(inScope).Where(l => inScope.InDates(l.Item1.Date))
                                 .GroupBy(l => LicenseTypeName(l.Item4)).OrderBy(g => g.Key, StringComparer.Ordinal))
                        rows.Add(new[] { type.Key, Cell(type.Count()) });
                    break;
                case ReportType.OrderActivitiesPerDate:
                {
                    // Saved: orders made that day; finalized: those of them finalized since; produced: keys produced that day.
                    List<KeyValuePair<string, int>> events = new List<KeyValuePair<string, int>>();
                    foreach (XElement order in OfVendors("Orders", inScope))
                    {
                        events.Add(new KeyValuePair<string, int>(Store.Str(order, "Date"), 1));
                        int status = Store.Int(order, "Status");
                        if (status > (int)OrderStatusType.kOrderStatusOpened && status < (int)OrderStatusType.Obsolete)
                            events.Add(new KeyValuePair<string, int>(Store.Str(order, "Date"), 2));
                    }
                    events.AddRange(Burns(inScope).Select(b => new KeyValuePair<string, int>(b.Date, 3)));
                    foreach (var day in events.Where(e => inScope.InDates(e.Key)).GroupBy(e => Day(e.Key)).OrderBy(g => g.Key, StringComparer.Ordinal))
                        rows.Add(new[] { day.Key, Cell(day.Count(e => e.Value == 1)), Cell(day.Count(e => e.Value == 2)),
                                         Cell(day.Count(e => e.Value == 3)), Cell(day.Count()) });
                    break;
                }
                case ReportType.OrderTypeDistributionCustomer:
                    foreach (var type in OfVendors("Orders", inScope)
                                 .Where(o => (inScope.CustomerId == 0 || Store.Int(o, "CustomerID") == inScope.CustomerId) && inScope.InDates(Store.Str(o, "Date")))
                                 .GroupBy(o => Store.Int(o, "Type")).OrderBy(g => g.Key))
                        rows.Add(new[] { Name(OrderTypeNames, type.Key), Cell(type.Count()) });
                    break;
                case ReportType.OrdersByChannel:
                {
                    // An order goes through each channel that sells one of its products.
                    List<XElement> orders = OfVendors("Orders", inScope).Where(o => inScope.InDates(Store.Str(o, "Date"))).ToList();
                    foreach (XElement channel in OfVendors("Channels", inScope))
                    {
                        List<int> products = Store.Ids(channel, "Products");
                        rows.Add(new[] { Store.Str(channel, "ID"), Store.Str(channel, "Name"), Cell(orders.Count(o => OrderProducts(o).Intersect(products).Any())) });
                    }
                    break;
                }
                case ReportType.OrdersPerProductOnDate:
                    foreach (var product in OfVendors("Orders", inScope).Where(o => inScope.InDates(Store.Str(o, "Date")))
                                 .SelectMany(o => OrderProducts(o).Distinct()).GroupBy(id => id).OrderBy(g => g.Key))
                        rows.Add(new[] { RowName("Products", product.Key), Cell(product.Count()) });
                    break;
                case ReportType.ProductDistributionPerChannel:
                {
                    List<XElement> channels = OfVendors("Channels", inScope).ToList();
                    foreach (XElement product in OfVendors("Products", inScope))
                    {
                        List<string> names = channels.Where(c => Store.Ids(c, "Products").Contains(Store.Int(product, "ID")))
                            .Select(c => Store.Str(c, "Name")).ToList();
                        rows.Add(new[] { Store.Str(product, "Name"), Cell(names.Count), string.Join(", ", names) });
                    }
                    break;
                }
                case ReportType.ProductTypeDistribution:
                    foreach (var type in OfVendors("Products", inScope).GroupBy(p => Store.Int(p, "Type")).OrderBy(g => g.Key))
                        rows.Add(new[] { Name(ProductTypeNames, type.Key), Cell(type.Count()) });
                    break;
            }
            return rows;
        }
    }
}
