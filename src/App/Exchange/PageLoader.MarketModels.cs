/*
 * Plain data models nested in PageLoader hold candles, price levels, orders, contract tick sizes,
 * wallet balances and a pair of numbers. Classes with JsonProperty attributes let Newtonsoft.Json
 * map lowercase keys onto their properties. AccountInfo and Quote2 keep private fields behind
 * Get/Set methods, which the serializer does not fill by default, so callers must set them in
 * code.
 */
using System.Net.Http;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Net.WebSockets;
using Newtonsoft.Json;
using System.Drawing;
using System.Windows.Forms;
using WebSocketSharp;

namespace App.Exchange{
    partial class PageLoader{
        #region Models

            // K-line (candle)
            public partial class Candle
            {
                /// <summary>
                /// Each Candle property reads and writes its lowercase field directly, with no
                /// check that Low and High bound Open and Close.
                /// </summary>
                [JsonProperty("open")] public double Open { get { return open; } set { open = value; } }        // Open price
                [JsonProperty("high")] public double High { get { return high; } set { high = value; } }        // High price
                [JsonProperty("low")] public double Low { get { return low; } set { low = value; } }        // Low price
                [JsonProperty("close")] public double Close { get { return close; } set { close = value; } }       // Close price
                [JsonProperty("volume")] public long Volume { get { return volume; } set { volume = value; } }       // Volume
            }

            // Depth entry
            public class PageEntry
            {
                /// <summary>
                /// Price and Size stay 0 when the JSON omits their keys.
                /// </summary>
                [JsonProperty("price")] public double Price { get; set; }
                [JsonProperty("size")] public double Size { get; set; }
            }

            // Order
            public class Order2
            {
                /// <summary>
                /// Side is free text that stays null if the key is absent.
                /// </summary>
                [JsonProperty("side")] public string Side { get; set; }
                [JsonProperty("price")] public double Price { get; set; }
                [JsonProperty("size")] public double Size { get; set; }
            }

            // Depth snapshot
            public class AccountInfo
            {
                /// <summary>
                /// Both lists are null until SetBids or SetAsks runs. The setters keep the caller's
                /// own list, so later changes the caller makes show through GetBids and GetAsks.
                /// </summary>
                private List<PageEntry> bidsList;
                private List<PageEntry> asksList;

                public List<PageEntry> GetBids() { return bidsList; }
                public void SetBids(List<PageEntry> e) { bidsList = e; }
                public List<PageEntry> GetAsks() { return asksList; }
                public void SetAsks(List<PageEntry> e) { asksList = e; }
            }

            // Contract details
            public class Balance
            {
                [JsonProperty("symbol")] public string Symbol { get; set; }
                /// <summary>
                /// TickSize is stored as read, and no rounding happens here.
                /// </summary>
                [JsonProperty("tickSize")] public double TickSize { get; set; }
            }

            // Account balance
            public class AccountBalance
            {
                [JsonProperty("walletBalance")] public double WalletBalance { get; set; }
                [JsonProperty("marginBalance")] public double MarginBalance { get; set; }
            }

            // Pair of values
            public class Quote2
            {
                /// <summary>
                /// Both values start at 0 and can be reached only through the Get/Set pairs below.
                /// </summary>
                private double primaryValue;
                private double secondaryValue;

                public double GetPrimary() { return primaryValue; }
                public void SetPrimary(double e) { primaryValue = e; }
                public double GetSecondary() { return secondaryValue; }
                public void SetSecondary(double e) { secondaryValue = e; }
            }

        #endregion
    }
}
