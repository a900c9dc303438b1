/*
 * Wraps an exchange REST API in static methods. Each query method builds a relative path and sends
 * it through one of the verb wrappers (public GET, or signed GET, POST and DELETE). It then stores
 * the path, a looked-up separator and the raw reply in LastReply, screens the reply with
 * IsRejected, and only after that parses the JSON, returning "" or null when screening or parsing
 * fails. All state is static and shared: the static constructor gives every field its start value
 * and reads the base URL from the app settings. NextNonce, BytesToHex and ComputeHmacSha256 are
 * helpers for increasing nonces, hex text and HMAC-SHA256 digests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace App.Exchange
{
    internal partial class PageLoader
    {
        /// <summary>
        /// Shared by all callers. The static constructor sets each of these fields to an empty
        /// dictionary, "", zero or a new Quote2 before first use, so none starts null.
        /// </summary>
        public static Dictionary<string, double> LotSizes;
        public static Dictionary<string, double> TickSizes;
        public static object ApiKey;
        public static object ApiSecret;
        /// <summary>
        /// Every query method below overwrites this with the path, lookup entry 1128 and the raw
        /// reply before the reply is screened, so after a failure it still holds what came back.
        /// Concurrent calls leave whichever wrote last.
        /// </summary>
        public static object LastReply;
        public static double OpenOrderCount;
        public static double PositionCount;
        public static double LastBid;
        /// <summary>
        /// GetMarginAsync replaces this whole, and only after a reply parses, so a failed read
        /// keeps the previous value.
        /// </summary>
        public static Quote2 AccountMargin;
        /// <summary>
        /// Holds the last nonce handed out by NextNonce. Only NextNonce writes it, one caller at a
        /// time, and it must never decrease while requests are being signed.
        /// </summary>
        public static long LastNonce;

        /// <summary>
        /// Read once in the static constructor from the BitmexRestUrl app setting;
        /// ConfigurationManager yields null when that key is absent.
        /// </summary>
        private static object baseUrl;

        /// <summary>
        /// Writes each byte of data with the format string at lookup index 0, after reserving two
        /// characters per byte. An argument that is not a byte array throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BytesToHex(object data)
        {
            StringBuilder builder = new StringBuilder(((Array)data).Length * 2);
            byte[] array = (byte[])data;
            for (int i = 0; i < array.Length; i++)
            {
                byte b = array[i];
                builder.AppendFormat((string)ToObject(0), b);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Synchronized makes a static method lock on the type, so two callers cannot both read the
        /// same LastNonce and hand out the same value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        private static long NextNonce()
        {
            DateTime epoch = new DateTime(1990, 1, 1);
            DateTime utcNow = DateTime.UtcNow;
            // Ticks are 100 ns each, so dividing by 1000 counts tenths of a millisecond since the
            // epoch above.
            long nonce = utcNow.Ticks / 1000 - epoch.Ticks / 1000;
            // Two calls within the same tenth of a millisecond, or a clock set back, would repeat
            // or lower the nonce. For example, LastNonce 500 and a computed 500 give 501.
            if (nonce <= LastNonce)
            {
                nonce = LastNonce + 1;
            }
            LastNonce = nonce;
            return nonce;
        }

        /// <summary>
        /// The using block disposes the HMAC after a single hash. Key and data must both be byte
        /// arrays, and any key length is accepted because HMAC hashes long keys down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ComputeHmacSha256(object key, object data)
        {
            using (HMACSHA256 hmac = new HMACSHA256((byte[])key))
            {
                return hmac.ComputeHash((byte[])data);
            }
        }

        /// <summary>
        /// The json argument is not passed on here; only the path reaches GetPublicAsync.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        private static System.Threading.Tasks.Task<string> SendPublicGetAsync(object json, object url)
        {
            // Each HTTP-verb wrapper below hands its arguments to the method that does the work
            // and returns that method's task, which completes when the request has ended.
            return GetPublicAsync((string)url);
        }

        /// <summary>
        /// The wrappers take (json, url) but pass (url, json) on to the workers, so keep that swap
        /// when adding another verb.
        /// </summary>
        [DebuggerStepThrough]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static System.Threading.Tasks.Task<string> SendSignedPostAsync(object json, object url)
        {
            return PostSignedAsync((string)url, (string)json);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        private static System.Threading.Tasks.Task<string> SendSignedDeleteAsync(object json, object url)
        {
            return DeleteSignedAsync((string)url, (string)json);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        private static System.Threading.Tasks.Task<string> SendSignedGetAsync(object json, object url)
        {
            return GetSignedAsync((string)url, (string)json);
        }

        /// <summary>
        /// These wrappers are not async, so the string casts run before any task exists. A
        /// non-string argument therefore throws InvalidCastException at the call itself, not inside
        /// the returned task.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<Order3> PlaceLimitOrderAsync(object symbol, object side, double quantity, double price)
        {
            return PlaceLimitOrder((string)symbol, (string)side, quantity, price);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<string> CancelOrderAsync(object orderId)
        {
            return CancelOrder((string)orderId);
        }

        [DebuggerStepThrough]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Threading.Tasks.Task<List<Order3>> GetOpenOrdersAsync(object symbol)
        {
            return GetOpenOrdersAsync((string)symbol);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<List<Position3>> GetPositionsAsync(object symbol)
        {
            return GetPositions((string)symbol);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<Order3> PlaceMarketOrderAsync(object symbol, object side, double quantity)
        {
            return PlaceMarketOrder((string)symbol, (string)side, quantity);
        }

        /// <summary>
        /// True when the server time came back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async System.Threading.Tasks.Task<bool> CheckConnectionAsync()
        {
            // Any non-empty reply counts as connected, because GetServerTimeAsync maps both
            // rejection and parse failure to "".
            return await GetServerTimeAsync() != "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<string> GetLastPriceAsync(object symbol)
        {
            return GetLastPriceAsync((string)symbol);
        }

        /// <summary>
        /// The symbol's mark price as text, or "" on a rejected or unparsable reply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async System.Threading.Tasks.Task<string> GetMarkPriceAsync(object symbol)
        {
            // For symbol ABC the path is api/v1/instrument?symbol=ABC&columns=markPrice; the
            // symbol is inserted as given.
            string path = "api/v1/instrument?symbol=" + (string)symbol + "&columns=markPrice";
            string reply = await SendPublicGetAsync("", path);
            LastReply = path + (string)ToObject(1128) + reply;
            if (IsRejected(reply)) return "";
            // The reply is read as a JSON array and the first element's markPrice is taken. An
            // empty array makes [0] throw, which the catch turns into "".
            try { return (string)Newtonsoft.Json.Linq.JArray.Parse(reply)[0]["markPrice"]; }
            catch { return ""; }
        }

        /// <summary>
        /// The server's timestamp as text, or "" on a rejected or unparsable reply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async System.Threading.Tasks.Task<string> GetServerTimeAsync()
        {
            // Queries the bare API root; its reply is mapped onto PageMetrics and only Timestamp
            // is kept.
            string path = "api/v1";
            string reply = await SendPublicGetAsync("", path);
            LastReply = path + (string)ToObject(1128) + reply;
            if (IsRejected(reply)) return "";
            try { return JsonConvert.DeserializeObject<PageMetrics>(reply).Timestamp.ToString(); }
            catch { return ""; }
        }

        [DebuggerStepThrough]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Threading.Tasks.Task<List<Candle>> GetCandlesAsync(object symbol, object timeframe, int count)
        {
            return GetCandles((string)symbol, (string)timeframe, count);
        }

        [DebuggerStepThrough]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Threading.Tasks.Task<AccountInfo> GetOrderBookAsync(object symbol)
        {
            return GetOrderBook((string)symbol);
        }

        /// <summary>
        /// The account's orders, of one symbol or of all when it is "", or null on a rejected or
        /// unparsable reply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async System.Threading.Tasks.Task<List<Order3>> GetOrderHistoryAsync(object symbol)
        {
            // Passing "" requests the bare path for every symbol's orders, while "ABC" gives
            // api/v1/order?symbol=ABC.
            string path = (string)symbol == "" ? "api/v1/order" : "api/v1/order?symbol=" + (string)symbol;
            // This request goes through the signed GET wrapper, unlike the instrument and root
            // queries, which use the public one.
            string reply = await SendSignedGetAsync("", path);
            LastReply = path + (string)ToObject(1128) + reply;
            if (IsRejected(reply)) return null;
            try { return JsonConvert.DeserializeObject<List<Order3>>(reply); }
            catch { return null; }
        }

        /// <summary>
        /// The contract details of the active instruments, or null on a rejected or unparsable
        /// reply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async System.Threading.Tasks.Task<List<Balance>> GetBalancesAsync()
        {
            string path = "api/v1/instrument/active";
            string reply = await SendPublicGetAsync("", path);
            LastReply = path + (string)ToObject(1128) + reply;
            if (IsRejected(reply)) return null;
            // The reply list is mapped straight onto Balance, one element per instrument in the
            // reply.
            try { return JsonConvert.DeserializeObject<List<Balance>>(reply); }
            catch { return null; }
        }

        /// <summary>
        /// Reads the account margin into AccountMargin (wallet, then margin balance) and returns
        /// the reply; "" on a rejected or unparsable reply, with LastReply telling why.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async System.Threading.Tasks.Task<string> GetMarginAsync()
        {
            string path = "api/v1/user/margin";
            string reply = await SendSignedGetAsync("", path);
            LastReply = path + (string)ToObject(1128) + reply;
            if (IsRejected(reply)) return "";
            try
            {
                // The values go into a fresh Quote2 that is assigned only at the end. An exception
                // from deserializing, or a null result, therefore lands in the catch and leaves
                // AccountMargin untouched.
                AccountBalance balance = JsonConvert.DeserializeObject<AccountBalance>(reply);
                Quote2 session = new Quote2();
                session.SetPrimary(balance.WalletBalance);
                session.SetSecondary(balance.MarginBalance);
                AccountMargin = session;
                return reply;
            }
            catch
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async System.Threading.Tasks.Task<int?> GetLeverageAsync()
        {
            string path = "api/v1/user";
            string reply = await SendSignedGetAsync("", path);
            LastReply = path + (string)ToObject(1128) + reply;
            if (IsRejected(reply)) return null;
            // Returns the ReferrerAccount field of the user reply; null stands for both rejection
            // and a parse failure.
            try { return JsonConvert.DeserializeObject<ReferralInfo>(reply).ReferrerAccount; }
            catch { return null; }
        }

        /// <summary>
        /// The checks every reply passes first: too short to hold the five-character prefix, the
        /// prefix itself, or the marker anywhere in it in any letter case.
        /// </summary>
        private static bool IsRejected(string reply)
        {
            // The length test must come first, because Substring(0, 5) on a shorter reply would
            // throw ArgumentOutOfRangeException. The marker test lower-cases the reply, so the
            // marker entry only matches if it is itself lower case.
            return reply.Length < 5
                || reply.Substring(0, 5) == (string)ToObject(9444)
                || reply.ToLower().Contains((string)ToObject(974));
        }

        /// <summary>
        /// Runs once, before the type is first used. Because LastNonce starts at 0, the first
        /// NextNonce returns the plain time count.
        /// </summary>
        static PageLoader()
        {
            LotSizes = new Dictionary<string, double>();
            TickSizes = new Dictionary<string, double>();
            ApiKey = "";
            ApiSecret = "";
            LastReply = "";
            OpenOrderCount = 0.0;
            PositionCount = 0.0;
            LastBid = 0.0;
            AccountMargin = new Quote2();
            LastNonce = 0L;
            baseUrl = System.Configuration.ConfigurationManager.AppSettings["BitmexRestUrl"];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageLoader()
        {
            // Constructing an instance runs InitializeRuntime. The members shown here are all
            // static and need no instance.
            InitializeRuntime();
        }

        /// <summary>
        /// Returns the entry stored at index in Strings.ResourceLookup, which callers cast to
        /// string; index 1128 is the piece written between path and reply in LastReply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToObject(int index)
        {
            return Strings.ResourceLookup.mkFuciWU99(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            Bootstrap2.Startup.CmjZTCezJeSSd();
        }

        public partial class Position3
        {
            /// <summary>
            /// The backing fields are hidden from debugger windows, so only the JSON-mapped
            /// properties show when a position is inspected.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string symbol;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private double unrealisedPnl;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private double avgEntryPrice;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private double currentQty;

            /// <summary>
            /// Json.NET binds the reply keys named in JsonProperty. A key missing from the reply
            /// leaves its field at null or 0.
            /// </summary>
            [JsonProperty("symbol")]
            public string Symbol
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return symbol;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    symbol = value;
                }
            }

            [JsonProperty("unrealisedPnl")]
            public double UnrealisedPnl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return unrealisedPnl;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    unrealisedPnl = value;
                }
            }

            [JsonProperty("avgEntryPrice")]
            public double AvgEntryPrice
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return avgEntryPrice;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    avgEntryPrice = value;
                }
            }
        }
    }
}
