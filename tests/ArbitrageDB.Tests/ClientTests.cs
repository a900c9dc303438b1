/*
 * Drives the two static exchange clients against the local test server: each test sets canned
 * replies by path with Server.Serve, calls PageLoader or ApiModels, and checks the result, the
 * caches and counters the client keeps in statics, and the requests the server recorded. Because
 * that static state lasts from one test to the next, each test loads or resets what it relies on
 * before asserting.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using App.Exchange;
using Catalog;
using Xunit;
using static ArbitrageDB.Tests.Hidden;

namespace ArbitrageDB.Tests
{
    public class BitmexClientTests
    {
        [Fact]
        public async Task LoadInstrumentsKeepsLotSizesAndTickSizes()
        {
            // The list is served under the path S(9852); LoadInstrumentsAsync reads it and keys
            // both caches by symbol.
            Server.Serve(S(9852), "[{\"symbol\":\"XBTUSD\",\"lotSize\":100,\"tickSize\":0.5},{\"symbol\":\"ETHUSD\",\"lotSize\":1,\"tickSize\":0.05}]");

            Assert.True(await PageLoader.LoadInstrumentsAsync());

            Assert.Equal(100, PageLoader.LotSizes["XBTUSD"]);
            Assert.Equal(0.5, PageLoader.TickSizes["XBTUSD"]);
            Assert.Equal(0.05, PageLoader.TickSizes["ETHUSD"]);
        }

        [Fact]
        public async Task ShortFlaggedOrEmptyRepliesAreRefusedAndTheCachesKept()
        {
            // A good load comes first, so the refusals below can be seen to leave this one-symbol
            // cache in place.
            Server.Serve(S(9852), "[{\"symbol\":\"KEPT\",\"lotSize\":1,\"tickSize\":1}]");
            Assert.True(await PageLoader.LoadInstrumentsAsync());
            // Four refused shapes: an object without a symbol, a reply prefixed with S(9444), a
            // symbol holding S(974), and an array of blanks only.
            foreach (string reply in new[] { "[{}]", S(9444) + "[{\"symbol\":\"A\"}]", "[{\"symbol\":\"" + S(974) + "\"}]", "[   ]" })
            {
                Server.Serve(S(9852), reply);
                Assert.False(await PageLoader.LoadInstrumentsAsync());
                // A refused reply returns false and neither clears nor merges the caches: only
                // KEPT stays.
                Assert.Equal(new[] { "KEPT" }, PageLoader.LotSizes.Keys);
            }

            // The signed order and position calls fail before they are sent while the media type
            // is hidden: an error, counted -1, with the fixed error text.
            Server.Serve();
            Assert.Null(await PageLoader.GetOpenOrdersAsync((object)""));
            Assert.Equal(-1, PageLoader.OpenOrderCount);
            Assert.Null(await PageLoader.GetPositionsAsync(""));
            Assert.Equal(-1, PageLoader.PositionCount);
            Assert.EndsWith(S(1128) + S(9058), (string)PageLoader.LastReply);
            // Every recorded path starts with a slash, so an empty result for the prefix "" means
            // no request reached the server at all.
            Assert.Empty(Server.Paths(""));
        }

        [Fact]
        public async Task OrdersRoundTheQuantityDownToTheLotAndThePriceToTheTick()
        {
            // One lot is 0.5 and one tick 0.25, so 1.75 is 3.5 lots and 101.3 is 405.2 ticks.
            PageLoader.LotSizes["R"] = 0.5;
            PageLoader.TickSizes["R"] = 0.25;

            Assert.Null(await PageLoader.PlaceLimitOrderAsync("R", "Buy", 1.75, 101.3));
            // The query shows qty 1.5 (3 whole lots) and price 101.25 (405 ticks); LastReply
            // carries the query text even though the call returns null.
            Assert.Contains("&qty=1.5&price=101.25&", (string)PageLoader.LastReply);

            // 1.99 is 3.98 lots, cut down to 3, so the market sell goes out for 1.5.
            Assert.Null(await PageLoader.PlaceMarketOrderAsync("R", "Sell", 1.99));
            Assert.StartsWith(S(9254) + "R" + S(9280) + "Sell" + S(9308) + "1.5" + S(9804), (string)PageLoader.LastReply);
        }

        [Fact]
        public void NoncesSignedFromTwoThreadsAtOnceNeverRepeat()
        {
            // NextNonce is private, so it is bound through reflection to a delegate that both
            // threads call with no locking of their own.
            Func<long> next = (Func<long>)typeof(PageLoader).GetMethod("NextNonce", BindingFlags.Static | BindingFlags.NonPublic).CreateDelegate(typeof(Func<long>));
            long[][] nonces = new long[2][];
            Thread[] threads = Enumerable.Range(0, 2).Select(t => new Thread(() => nonces[t] = Enumerable.Range(0, 200000).Select(i => next()).ToArray())).ToArray();
            foreach (Thread thread in threads) thread.Start();
            foreach (Thread thread in threads) thread.Join();

            // 400000 distinct values from 2 × 200000 calls means no nonce was handed out twice
            // while the threads raced.
            Assert.Equal(400000, nonces[0].Concat(nonces[1]).Distinct().Count());
        }
    }

    public class DeribitClientTests
    {
        private const string Instrument = "BTC-PERPETUAL";

        private static string Token(string token) => "{\"jsonrpc\":\"2.0\",\"result\":{\"access_token\":\"" + token + "\",\"expires_in\":900}}";

        private static string Order(string id) => "{\"jsonrpc\":\"2.0\",\"result\":{\"order\":{\"order_id\":\"" + id + "\",\"order_state\":\"filled\"}}}";

        private const string Refused = "{\"jsonrpc\":\"2.0\",\"error\":{\"code\":13004,\"message\":\"invalid_credentials\"}}";

        /// <summary>
        /// xUnit builds a new instance for each test, so this resets the static credentials and
        /// clears the token; an expiry of 0 lies in the past, so each test must authenticate first.
        /// </summary>
        public DeribitClientTests()
        {
            ApiModels.ClientId = "client";
            ApiModels.ClientSecret = "secret";
            ApiModels.AccessToken = "";
            ApiModels.TokenExpiry = 0;
        }

        [Fact]
        public async Task SellThenBuyAfterAuthenticationReturnTheOrderIds()
        {
            Server.Serve("api/v2/public/auth", Token("T1"), "api/v2/private/sell", Order("S-1"), "api/v2/private/buy", Order("B-2"));

            Assert.Equal("S-1", await ApiModels.SellAsync(Instrument, 10));
            Assert.Equal("B-2", await ApiModels.BuyAsync(Instrument, 20));

            // Assert.Single checks that the token was fetched once for both orders and that its
            // query carried the client id and secret.
            Assert.Contains("client_id=client&client_secret=secret", Assert.Single(Server.Paths("api/v2/public/auth")));
            Assert.Equal(new[] { "/api/v2/private/sell?type=market&instrument_name=" + Instrument + "&amount=10",
                "/api/v2/private/buy?type=market&instrument_name=" + Instrument + "&amount=20" }, Server.Paths("api/v2/private/"));
            // Each private request carries the token in the header S(10494), behind the prefix
            // S(10524).
            Assert.All(Server.Requests.FindAll(r => r.Key.StartsWith("/api/v2/private/")), r => Assert.Contains(S(10494) + ": " + S(10524) + "T1", r.Value));
        }

        [Fact]
        public async Task AWrongSecretReturnsTheAuthFailureAndSendsNoPrivateRequest()
        {
            Server.Serve("api/v2/public/auth", Refused, "api/v2/private/sell", Order("S-1"));

            // The raw sender returns the auth failure, prefixed with S(10464), in place of the
            // private call's reply.
            string reply = await ApiModels.SendGetRequestAsync("api/v2/private/sell?type=market&instrument_name=" + Instrument + "&amount=10");

            Assert.Equal(S(10464) + Refused, reply);
            Assert.Empty(Server.Paths("api/v2/private/"));
            // The order method turns the same failure into an empty id while LastReply keeps the
            // error text.
            Assert.Equal("", await ApiModels.SellAsync(Instrument, 10));
            Assert.Contains("invalid_credentials", (string)ApiModels.LastReply);
        }

        [Fact]
        public async Task AValidTokenIsReusedAndAnExpiredOneRenewed()
        {
            Server.Serve("api/v2/public/auth", Token("T1"), "api/v2/private/get_account_summary", "{\"jsonrpc\":\"2.0\",\"result\":{\"balance\":2.5}}");

            Assert.Equal(2.5, (await ApiModels.GetBtcAccountAsync()).Balance);
            Assert.Equal(2.5, (await ApiModels.GetEthAccountAsync()).Balance);
            // Two account calls and one auth request: the unexpired token is reused.
            Assert.Single(Server.Paths("api/v2/public/auth"));

            Server.Replies["api/v2/public/auth"] = Token("T2");
            // An expiry one millisecond in the past makes the next call authenticate again and
            // pick up T2.
            ApiModels.TokenExpiry = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - 1;
            await ApiModels.GetBtcAccountAsync();

            Assert.Equal(2, Server.Paths("api/v2/public/auth").Length);
            Assert.Equal("T2", ApiModels.AccessToken);
            Assert.Contains(S(10524) + "T2", Server.Requests[Server.Requests.Count - 1].Value);
        }

        [Fact]
        public async Task PositionCountIsZeroForNoneAndMinusOneOnAnError()
        {
            Server.Serve("api/v2/public/auth", Token("T1"), "api/v2/private/get_positions", "{\"jsonrpc\":\"2.0\",\"result\":[]}");
            // An empty result array gives an empty list and a count of 0.
            Assert.Empty(await ApiModels.GetPositionsAsync());
            Assert.Equal(0, ApiModels.PositionCount);

            Server.Replies["api/v2/private/get_positions"] = Refused;
            // An error reply gives null and -1, so failure stays distinct from having no
            // positions.
            Assert.Null(await ApiModels.GetPositionsAsync());
            Assert.Equal(-1, ApiModels.PositionCount);
        }
    }
}
