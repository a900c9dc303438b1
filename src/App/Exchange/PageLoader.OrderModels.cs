/*
 * Defines the data classes, nested in PageLoader, that Newtonsoft.Json fills from the exchange's
 * JSON for positions, orders, order references, instruments, referral data, page timestamps and
 * candles. Each property's JsonProperty attribute fixes its JSON key, so renaming a C# property
 * does not change how it is serialized. Nullable properties take a JSON null as null, while
 * non-nullable numeric ones keep their default when the key is absent.
 */
namespace App.Exchange {
    using System;
    using Newtonsoft.Json;
    internal partial class PageLoader {
    public partial class Position3 {
/// <summary>
/// Non-nullable, so a missing currentQty leaves 0, and Json.NET fails on a JSON null instead of
/// storing it, unlike the nullable Position.CurrentQty below.
/// </summary>
[JsonProperty("currentQty")] public double CurrentQty
{ get { return currentQty; }
set { currentQty = value; } }
    }
    public class ReferralInfo {
private int? referrerAccount;
[JsonProperty("referrerAccount")] public int? ReferrerAccount
{ get { return referrerAccount; }
set { referrerAccount = value; } }
    }
    public class Position {
private string symbol; private double? unrealisedPnl; private double? avgEntryPrice; private double? currentQty;
[JsonProperty("symbol")] public string Symbol
{ get { return symbol; }
set { symbol = value; } }
[JsonProperty("unrealisedPnl")] public double? UnrealisedPnl
{ get { return unrealisedPnl; }
set { unrealisedPnl = value; } }
[JsonProperty("avgEntryPrice")] public double? AvgEntryPrice
{ get { return avgEntryPrice; }
set { avgEntryPrice = value; } }
[JsonProperty("currentQty")] public double? CurrentQty
{ get { return currentQty; }
set { currentQty = value; } }
    }
    public class Order3 {
private string symbol; private string orderID; private string side; private int? leavesQty; private double? price; private string ordType; private string ordStatus;
[JsonProperty("symbol")] public string Symbol
{ get { return symbol; }
set { symbol = value; } }
/// <summary>
/// The JSON key orderID differs in case from the property name, and the attribute keeps that exact
/// casing when serializing.
/// </summary>
[JsonProperty("orderID")] public string OrderId
{ get { return orderID; }
set { orderID = value; } }
[JsonProperty("side")] public string Side
{ get { return side; }
set { side = value; } }
/// <summary>
/// The remaining quantity is held as int?, so a JSON null or an absent key reads as null rather
/// than 0.
/// </summary>
[JsonProperty("leavesQty")] public int? LeavesQty
{ get { return leavesQty; }
set { leavesQty = value; } }
[JsonProperty("price")] public double? Price
{ get { return price; }
set { price = value; } }
[JsonProperty("ordType")] public string OrdType
{ get { return ordType; }
set { ordType = value; } }
[JsonProperty("ordStatus")] public string OrdStatus
{ get { return ordStatus; }
set { ordStatus = value; } }
    }
    public class OrderReference {
private string symbol; private string orderID;
[JsonProperty("symbol")] public string Symbol
{ get { return symbol; }
set { symbol = value; } }
[JsonProperty("orderID")] public string OrderId
{ get { return orderID; }
set { orderID = value; } }
    }
    public class Instrument {
private string symbol; private double lotSize; private double tickSize;
[JsonProperty("symbol")] public string Symbol
{ get { return symbol; }
set { symbol = value; } }
/// <summary>
/// Lot and tick sizes are plain doubles, and an absent key leaves 0, so any division or rounding by
/// them has to handle zero.
/// </summary>
[JsonProperty("lotSize")] public double LotSize
{ get { return lotSize; }
set { lotSize = value; } }
[JsonProperty("tickSize")] public double TickSize
{ get { return tickSize; }
set { tickSize = value; } }
    }
    public class PageMetrics {
private double timestamp;
/// <summary>
/// This timestamp is a JSON number, unlike Candle.Timestamp, which Json.NET reads as a DateTime.
/// </summary>
[JsonProperty("timestamp")] public double Timestamp
{ get { return timestamp; }
set { timestamp = value; } }
    }
    public partial class Candle {
[JsonProperty("timestamp")] public DateTime Timestamp
{ get { return timestamp; }
set { timestamp = value; } } private DateTime timestamp; private double open; private double high; private double low; private double close; private long volume;     }
}
}
