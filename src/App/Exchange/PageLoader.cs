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
        /// These static fields are shared process-wide by every caller. There is no per-instance
        /// copy.
        /// </summary>
        public static Dictionary<string, double> LastPrices;
        public static Dictionary<string, double> PositionSizes;
        public static object SyncRoot;
        public static object SharedState;
        public static object CachedState;
        public static double MaxLeverage;
        public static double LastAsk;
        public static double LastBid;
        public static object ActiveSession;
        /// <summary>
        /// Holds the last nonce handed out by NextNonce. Only NextNonce writes it, and it must
        /// never decrease while requests are being signed.
        /// </summary>
        public static long LastNonce;

        private static object instanceSlot;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BytesToHex(object data)
        {
            // Capacity is two characters per input byte. A 32-byte HMAC digest becomes a
            // 64-character string. A null argument throws here, before the loop.
            StringBuilder builder = new StringBuilder(((Array)data).Length * 2);
            // The argument must really be a byte[]. Any other array type passes the Array cast
            // above but throws InvalidCastException here.
            byte[] array = (byte[])data;
            for (int i = 0; i < array.Length; i++)
            {
                byte b = array[i];
                // Each byte is formatted with the pattern at resource index 0, so the output
                // depends on that pattern.
                builder.AppendFormat((string)ToObject(0), b);
            }
            return builder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static long NextNonce()
        {
            // Nonces count from this fixed start date, so every request signed afterwards gets a
            // positive value that keeps rising.
            DateTime epoch = new DateTime(1990, 1, 1);
            DateTime utcNow = DateTime.UtcNow;
            // One tick is 100 ns, so dividing by 1000 gives 100-microsecond units. Two calls 1 ms
            // apart differ by 10. Both operands are divided before subtracting, so the result is
            // in the same units.
            long nonce = utcNow.Ticks / 1000 - epoch.Ticks / 1000;
            // If two calls land in the same 100 µs slot, or the system clock steps backwards, the
            // time-based value would repeat or drop. Bumping to LastNonce + 1 keeps the sequence
            // strictly increasing.
            if (nonce <= LastNonce)
            {
                nonce = LastNonce + 1;
            }
            // Stored before returning, so the next call compares against this value even if the
            // request that uses it fails.
            LastNonce = nonce;
            return nonce;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ComputeHmacSha256(object key, object data)
        {
            // The key bytes are the secret. The using block disposes the HMAC instance and its key
            // material after one hash, so no instance is shared between calls.
            using (HMACSHA256 hmac = new HMACSHA256((byte[])key))
            {
                // The result is the raw digest bytes. Callers that need text pass it to
                // BytesToHex.
                return hmac.ComputeHash((byte[])data);
            }
        }

        [AsyncStateMachine(typeof(FetchOperation))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        private static System.Threading.Tasks.Task<string> PostJsonAsync(object json, object url)
        {
            // Each HTTP-verb wrapper below follows the same pattern. It fills the state machine's
            // fields, sets State to -1 (not started) and calls Start. Start runs the machine
            // synchronously on the calling thread up to its first incomplete await. The returned
            // task completes when the machine finishes.
            FetchOperation machine = new FetchOperation();
            machine.json = (string)json;
            machine.url = (string)url;
            machine.Builder = AsyncTaskMethodBuilder<string>.Create();
            machine.State = -1;
            // The builder is copied to a local so Start can be called on it with the machine
            // passed by ref. The task is still read from machine.Builder.
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [AsyncStateMachine(typeof(PostStateMachine))]
        [DebuggerStepThrough]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static System.Threading.Tasks.Task<string> PutJsonAsync(object json, object url)
        {
            PostStateMachine machine = new PostStateMachine();
            machine.json = (string)json;
            machine.url = (string)url;
            machine.Builder = AsyncTaskMethodBuilder<string>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [AsyncStateMachine(typeof(DeleteJsonMachine))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        private static System.Threading.Tasks.Task<string> DeleteJsonAsync(object json, object url)
        {
            DeleteJsonMachine machine = new DeleteJsonMachine();
            machine.json = (string)json;
            machine.url = (string)url;
            machine.Builder = AsyncTaskMethodBuilder<string>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [AsyncStateMachine(typeof(FetchStateMachine))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        private static System.Threading.Tasks.Task<string> PatchJsonAsync(object json, object url)
        {
            FetchStateMachine machine = new FetchStateMachine();
            machine.json = (string)json;
            machine.url = (string)url;
            machine.Builder = AsyncTaskMethodBuilder<string>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [AsyncStateMachine(typeof(PlaceOrderStateMachine))]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<Order3> PlaceLimitOrderAsync(object symbol, object side, double quantity, double price)
        {
            PlaceOrderStateMachine machine = new PlaceOrderStateMachine();
            machine.symbol = (string)symbol;
            machine.side = (string)side;
            machine.quantity = quantity;
            machine.price = price;
            machine.Builder = AsyncTaskMethodBuilder<Order3>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [AsyncStateMachine(typeof(CancelOrderMachine))]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<string> CancelOrderAsync(object orderId)
        {
            CancelOrderMachine machine = new CancelOrderMachine();
            // The machine's field names differ in case here (builder, state), but the startup
            // sequence is the same as the other wrappers.
            machine.OrderId = (string)orderId;
            machine.builder = AsyncTaskMethodBuilder<string>.Create();
            machine.state = -1;
            var builder = machine.builder;
            builder.Start(ref machine);
            return machine.builder.Task;
        }

        [AsyncStateMachine(typeof(GetOpenOrdersMachine))]
        [DebuggerStepThrough]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Threading.Tasks.Task<List<Order3>> GetOpenOrdersAsync(object symbol)
        {
            GetOpenOrdersMachine machine = new GetOpenOrdersMachine();
            machine.symbol = (string)symbol;
            machine.Builder = AsyncTaskMethodBuilder<List<Order3>>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [AsyncStateMachine(typeof(GetPositionsMachine))]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<List<Position3>> GetPositionsAsync(object symbol)
        {
            GetPositionsMachine machine = new GetPositionsMachine();
            machine.symbol = (string)symbol;
            machine.Builder = AsyncTaskMethodBuilder<List<Position3>>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [AsyncStateMachine(typeof(OrderSubmitter))]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<Order3> PlaceMarketOrderAsync(object symbol, object side, double quantity)
        {
            OrderSubmitter machine = new OrderSubmitter();
            machine.symbol = (string)symbol;
            machine.side = (string)side;
            machine.quantity = quantity;
            machine.Builder = AsyncTaskMethodBuilder<Order3>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        [AsyncStateMachine(typeof(CheckConnectionMachine))]
        public static System.Threading.Tasks.Task<bool> CheckConnectionAsync()
        {
            CheckConnectionMachine machine = new CheckConnectionMachine();
            machine.Builder = AsyncTaskMethodBuilder<bool>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [AsyncStateMachine(typeof(GetLastPriceMachine))]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<string> GetLastPriceAsync(object symbol)
        {
            GetLastPriceMachine machine = new GetLastPriceMachine();
            machine.symbol = (string)symbol;
            machine.Builder = AsyncTaskMethodBuilder<string>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [AsyncStateMachine(typeof(GetMarkPriceMachine))]
        [DebuggerStepThrough]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Threading.Tasks.Task<string> GetMarkPriceAsync(object symbol)
        {
            GetMarkPriceMachine machine = new GetMarkPriceMachine();
            machine.symbol = (string)symbol;
            machine.Builder = AsyncTaskMethodBuilder<string>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [AsyncStateMachine(typeof(FetchMetricsStateMachine))]
        [DebuggerStepThrough]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Threading.Tasks.Task<string> GetServerTimeAsync()
        {
            FetchMetricsStateMachine machine = new FetchMetricsStateMachine();
            machine.Builder = AsyncTaskMethodBuilder<string>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [AsyncStateMachine(typeof(GetCandlesMachine))]
        [DebuggerStepThrough]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Threading.Tasks.Task<List<Candle>> GetCandlesAsync(object symbol, object timeframe, int count)
        {
            GetCandlesMachine machine = new GetCandlesMachine();
            machine.symbol = (string)symbol;
            // The timeframe argument is stored in the machine field named Category.
            machine.Category = (string)timeframe;
            // Count passes through unchecked. Zero or a negative value reaches the request as
            // given.
            machine.count = count;
            machine.Builder = AsyncTaskMethodBuilder<List<Candle>>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [AsyncStateMachine(typeof(GetAccountMachine))]
        [DebuggerStepThrough]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Threading.Tasks.Task<AccountInfo> GetAccountAsync(object symbol)
        {
            GetAccountMachine machine = new GetAccountMachine();
            machine.symbol = (string)symbol;
            machine.builder = AsyncTaskMethodBuilder<AccountInfo>.Create();
            machine.state = -1;
            var builder = machine.builder;
            builder.Start(ref machine);
            return machine.builder.Task;
        }

        [AsyncStateMachine(typeof(GetOrderHistoryMachine))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<List<Order3>> GetOrderHistoryAsync(object symbol)
        {
            GetOrderHistoryMachine machine = new GetOrderHistoryMachine();
            machine.symbol = (string)symbol;
            machine.Builder = AsyncTaskMethodBuilder<List<Order3>>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [AsyncStateMachine(typeof(GetBalancesMachine))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<List<Balance>> GetBalancesAsync()
        {
            GetBalancesMachine machine = new GetBalancesMachine();
            machine.Builder = AsyncTaskMethodBuilder<List<Balance>>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [AsyncStateMachine(typeof(GetListenKeyMachine))]
        [DebuggerStepThrough]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Threading.Tasks.Task<string> GetListenKeyAsync()
        {
            GetListenKeyMachine machine = new GetListenKeyMachine();
            machine.Builder = AsyncTaskMethodBuilder<string>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        /// <summary>
        /// Returns int?, so a null result is distinct from a leverage of 0. Callers must handle the
        /// null case.
        /// </summary>
        [AsyncStateMachine(typeof(GetLeverageMachine))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        public static System.Threading.Tasks.Task<int?> GetLeverageAsync()
        {
            GetLeverageMachine machine = new GetLeverageMachine();
            machine.Builder = AsyncTaskMethodBuilder<int?>.Create();
            machine.State = -1;
            var builder = machine.Builder;
            builder.Start(ref machine);
            return machine.Builder.Task;
        }

        /// <summary>
        /// Every instance construction runs InitializeRuntime, which calls the static startup
        /// routine again each time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageLoader()
        {
            InitializeRuntime();
        }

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
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string symbol;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private double unrealisedPnl;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private double avgEntryPrice;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private double currentQty;

            /// <summary>
            /// The JsonProperty names must match the exchange's response field names exactly.
            /// Newtonsoft.Json leaves a property at its default (null or 0) when the name is
            /// absent, and no error is raised.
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

            /// <summary>
            /// Stays at 0 if the field is missing from the response, so 0 does not prove a flat
            /// position.
            /// </summary>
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

            /// <summary>
            /// Stays at 0 when the field is missing, for example on a position with no entry.
            /// </summary>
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
