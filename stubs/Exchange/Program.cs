// Stand-in for the two exchanges that ArbitrageDB talks to, BitMEX and Deribit, which these
// machines can't reach. It serves both venues' REST paths and their two streams on one port of
// 127.0.0.1 (8090, the port App.config names), from a market file the user writes and it re-reads
// when it changes (see README.md). It answers only what the program sends. Paths, markers and sides
// that the program takes from its hidden string table come from the same stand-in table
// (HiddenStrings.cs), so they match what the program sends and reads. Signed BitMEX requests can't
// be sent while the media-type string is hidden, so they are not served.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Exchange
{
    internal class Instrument
    {
        public string Venue, Symbol;
        public double Bid, Ask, Size, Tick;

        public string Currency => Symbol.Split('-')[0];
    }

    internal class Position
    {
        public double Size, Average;
    }

    /// <summary>
    /// A stream connection: BitMEX quotes of the instruments named in its URL, or Deribit book
    /// notifications of every instrument, every second and when the market file changes.
    /// </summary>
    internal class Stream : WebSocketBehavior
    {
        private readonly bool bitmex;

        public Stream(bool bitmex)
        {
            this.bitmex = bitmex;
        }

        protected override void OnOpen()
        {
            lock (Program.Streams) Program.Streams.Add(this);
            Push();
        }

        protected override void OnClose(CloseEventArgs e)
        {
            lock (Program.Streams) Program.Streams.Remove(this);
        }

        internal void Push()
        {
            foreach (string message in Program.Messages(bitmex, Uri.UnescapeDataString(Context.RequestUri.ToString())))
            {
                Send(message);
            }
        }
    }

    internal static class Program
    {
        internal static readonly List<Stream> Streams = new List<Stream>();
        private static readonly object Sync = new object();
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        private static string marketFile;
        private static DateTime marketTime;
        private static List<Instrument> instruments = new List<Instrument>();
        private static string clientId = "", clientSecret = "";
        private static readonly Dictionary<string, double> Balances = new Dictionary<string, double>();
        private static readonly Dictionary<string, Position> Positions = new Dictionary<string, Position>();
        private static readonly Dictionary<string, DateTime> Tokens = new Dictionary<string, DateTime>();
        private static readonly Dictionary<string, List<KeyValuePair<DateTime, double>>> Seen = new Dictionary<string, List<KeyValuePair<DateTime, double>>>();
        private static int orders, changes;

        private static string L(int index) => Resources2.StringTable.mkFuciWU99(index);

        private static void Main(string[] args)
        {
            marketFile = args.Length > 0 ? args[0] : "market.txt";
            int port = args.Length > 1 ? int.Parse(args[1]) : 8090;
            Load();
            HttpServer server = new HttpServer(IPAddress.Loopback, port);
            server.OnGet += (sender, e) => Reply(e);
            server.AddWebSocketService("/realtime", () => new Stream(true));
            server.AddWebSocketService("/ws/api/v2", () => new Stream(false));
            server.Start();
            Console.WriteLine("Exchange stand-in on 127.0.0.1:" + port + ", market file " + Path.GetFullPath(marketFile));
            while (true)
            {
                Thread.Sleep(1000);
                lock (Sync)
                {
                    if (File.GetLastWriteTimeUtc(marketFile) != marketTime) Load();
                    foreach (Instrument instrument in instruments.Where(i => i.Venue == "bitmex"))
                    {
                        if (!Seen.ContainsKey(instrument.Symbol)) Seen[instrument.Symbol] = new List<KeyValuePair<DateTime, double>>();
                        List<KeyValuePair<DateTime, double>> quotes = Seen[instrument.Symbol];
                        quotes.Add(new KeyValuePair<DateTime, double>(DateTime.UtcNow, (instrument.Bid + instrument.Ask) / 2));
                        if (quotes.Count > 100000) quotes.RemoveAt(0);
                    }
                }
                Stream[] streams;
                lock (Streams) streams = Streams.ToArray();
                foreach (Stream stream in streams)
                {
                    try { stream.Push(); } catch (Exception ex) { Console.WriteLine("stream: " + ex.Message); }
                }
            }
        }

        /// <summary>
        /// Reads the market file: instrument lines (venue, symbol, bid, ask, size, tick), the Deribit
        /// client line (id, secret) and balance lines (currency, starting balance).
        /// </summary>
        private static void Load()
        {
            marketTime = File.GetLastWriteTimeUtc(marketFile);
            List<Instrument> read = new List<Instrument>();
            foreach (string line in File.ReadAllLines(marketFile))
            {
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#")) continue;
                try
                {
                    if (words[0] == "client")
                    {
                        clientId = words[1];
                        clientSecret = words[2];
                    }
                    else if (words[0] == "balance")
                    {
                        if (!Balances.ContainsKey(words[1])) Balances[words[1]] = double.Parse(words[2], Invariant);
                    }
                    else
                    {
                        read.Add(new Instrument
                        {
                            Venue = words[0].ToLowerInvariant(), Symbol = words[1], Bid = double.Parse(words[2], Invariant),
                            Ask = double.Parse(words[3], Invariant), Size = double.Parse(words[4], Invariant), Tick = double.Parse(words[5], Invariant)
                        });
                    }
                }
                catch (Exception)
                {
                    Console.WriteLine("market file: line skipped: " + line);
                }
            }
            instruments = read;
            changes++;
            Console.WriteLine("market file: " + read.Count + " instruments");
        }

        internal static List<string> Messages(bool bitmex, string url)
        {
            lock (Sync)
            {
                if (bitmex)
                {
                    return instruments.Where(i => i.Venue == "bitmex" && url.Contains(i.Symbol)).Select(i => JsonConvert.SerializeObject(new
                    {
                        table = L(1006), action = L(1020), data = new[] { new { symbol = i.Symbol, bidPrice = i.Bid, askPrice = i.Ask } }
                    })).ToList();
                }
                return instruments.Where(i => i.Venue == "deribit").Select(i => JsonConvert.SerializeObject(new
                {
                    jsonrpc = "2.0", method = "subscription", @params = new
                    {
                        channel = "book." + i.Symbol,
                        data = new
                        {
                            instrument_name = i.Symbol, best_bid_price = i.Bid, best_ask_price = i.Ask,
                            best_bid_amount = i.Size, best_ask_amount = i.Size, change_id = changes
                        }
                    }
                })).ToList();
            }
        }

        private static void Reply(HttpRequestEventArgs e)
        {
            string path = Uri.UnescapeDataString(e.Request.Url.AbsolutePath).TrimStart('/');
            int status = 200;
            object answer;
            lock (Sync) answer = Answer(path, e.Request.QueryString, e.Request.Headers[L(10494)], ref status);
            e.Response.StatusCode = status;
            e.Response.ContentType = "application/json";
            e.Response.WriteContent(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer)));
        }

        private static object Answer(string path, NameValueCollection query, string authorization, ref int status)
        {
            List<Instrument> bitmex = instruments.Where(i => i.Venue == "bitmex").ToList();
            List<string> currencies = instruments.Where(i => i.Venue == "deribit").Select(i => i.Currency).Distinct().ToList();
            if (path == L(9852)) return bitmex.Select(i => new { symbol = i.Symbol, lotSize = i.Size, tickSize = i.Tick });
            if (path == "api/v1") return new { timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            if (path == "api/v1/instrument/active") return bitmex.Select(i => new { symbol = i.Symbol, tickSize = i.Tick });
            if (path == "api/v1/instrument")
            {
                return bitmex.Where(i => i.Symbol == query["symbol"]).Select(i => new { symbol = i.Symbol, markPrice = (i.Bid + i.Ask) / 2 });
            }
            if (Part(path, L(10202), L(10262)) is string bookSymbol && bitmex.FirstOrDefault(i => i.Symbol == bookSymbol) is Instrument book)
            {
                return new[]
                {
                    new { symbol = book.Symbol, side = L(10294), size = book.Size, price = book.Ask },
                    new { symbol = book.Symbol, side = L(10284), size = book.Size, price = book.Bid }
                };
            }
            if (Part(path, L(10068), L(10134)) is string binSize && Part(path, L(10134), L(10154)) is string candleSymbol
                && int.TryParse(Part(path, L(10154), L(10172)), out int count))
            {
                return Candles(candleSymbol, binSize, count);
            }
            if (path == L(10542) || path == L(10670))
            {
                string currency = currencies.ElementAtOrDefault(path == L(10542) ? 0 : 1);
                return new
                {
                    jsonrpc = "2.0",
                    result = instruments.Where(i => i.Venue == "deribit" && i.Currency == currency)
                        .Select(i => new { instrument_name = i.Symbol, tick_size = i.Tick, contract_size = i.Size })
                };
            }
            if (path == "api/v2/public/auth")
            {
                if (query["grant_type"] != "client_credentials" || query["client_id"] != clientId || query["client_secret"] != clientSecret)
                {
                    return Error(ref status, 13004, "invalid_credentials");
                }
                string token = Guid.NewGuid().ToString("N");
                Tokens[token] = DateTime.UtcNow.AddSeconds(900);
                return new { jsonrpc = "2.0", result = new { access_token = token, expires_in = 900, refresh_token = Guid.NewGuid().ToString("N"), token_type = "bearer" } };
            }
            if (path.StartsWith("api/v2/private/"))
            {
                string presented = authorization != null && authorization.StartsWith(L(10524)) ? authorization.Substring(L(10524).Length) : "";
                if (!Tokens.TryGetValue(presented, out DateTime expiry) || expiry < DateTime.UtcNow) return Error(ref status, 13009, "unauthorized");
                return Private(path.Substring("api/v2/private/".Length), query, ref status);
            }
            status = 404;
            return new { error = new { message = "Not Found", name = "HTTPError" } };
        }

        private static object Private(string method, NameValueCollection query, ref int status)
        {
            string currency = query["currency"];
            if (method == "get_account_summary" && currency != null && Balances.ContainsKey(currency))
            {
                return new { jsonrpc = "2.0", result = new { currency, balance = Balances[currency], available_funds = Balances[currency] } };
            }
            if (method == "get_positions" && currency != null)
            {
                return new
                {
                    jsonrpc = "2.0",
                    result = instruments.Where(i => i.Venue == "deribit" && i.Currency == currency && Positions.ContainsKey(i.Symbol) && Positions[i.Symbol].Size != 0)
                        .Select(i => new
                        {
                            instrument_name = i.Symbol, size = Positions[i.Symbol].Size, average_price = Positions[i.Symbol].Average,
                            direction = Positions[i.Symbol].Size > 0 ? L(10284) : L(10294),
                            floating_profit_loss = Positions[i.Symbol].Size * (1 / Positions[i.Symbol].Average - 2 / (i.Bid + i.Ask))
                        })
                };
            }
            Instrument instrument = instruments.FirstOrDefault(i => i.Venue == "deribit" && i.Symbol == query["instrument_name"]);
            if ((method == "buy" || method == "sell") && instrument != null && query["type"] == "market"
                && double.TryParse(query["amount"], NumberStyles.Float, Invariant, out double amount) && amount > 0)
            {
                double price = method == "buy" ? instrument.Ask : instrument.Bid;
                Fill(instrument, method == "buy" ? amount : -amount, price);
                string id = instrument.Currency + "-" + (++orders);
                return new
                {
                    jsonrpc = "2.0",
                    result = new
                    {
                        order = new { order_id = id, order_state = "filled", order_type = "market", direction = method, amount, average_price = price, instrument_name = instrument.Symbol },
                        trades = new[] { new { trade_id = id, amount, price, direction = method, instrument_name = instrument.Symbol } }
                    }
                };
            }
            return Error(ref status, -32602, "Invalid params");
        }

        /// <summary>
        /// Fills a signed amount at price: a fill that adds to the position averages its price in, one
        /// that reduces it books the profit into the currency's balance, and one that turns it
        /// around starts at price.
        /// </summary>
        private static void Fill(Instrument instrument, double amount, double price)
        {
            if (!Positions.TryGetValue(instrument.Symbol, out Position position)) Positions[instrument.Symbol] = position = new Position();
            if (position.Size == 0 || Math.Sign(position.Size) == Math.Sign(amount))
            {
                position.Average = (Math.Abs(position.Size) * position.Average + Math.Abs(amount) * price) / (Math.Abs(position.Size) + Math.Abs(amount));
            }
            else
            {
                double closed = Math.Min(Math.Abs(amount), Math.Abs(position.Size));
                Balances.TryGetValue(instrument.Currency, out double balance);
                Balances[instrument.Currency] = balance + Math.Sign(position.Size) * closed * (1 / position.Average - 1 / price);
                if (Math.Abs(amount) > Math.Abs(position.Size)) position.Average = price;
            }
            position.Size += amount;
        }

        /// <summary>
        /// Bars of the quotes seen for the symbol (their mid prices, one a second), newest first.
        /// </summary>
        private static object Candles(string symbol, string binSize, int count)
        {
            TimeSpan span = binSize.EndsWith("d") ? TimeSpan.FromDays(1) : binSize.EndsWith("h") ? TimeSpan.FromHours(1) : TimeSpan.FromMinutes(1);
            if (int.TryParse(binSize.TrimEnd('m', 'h', 'd'), out int units)) span = TimeSpan.FromTicks(span.Ticks * units);
            List<KeyValuePair<DateTime, double>> quotes = Seen.ContainsKey(symbol) ? Seen[symbol] : new List<KeyValuePair<DateTime, double>>();
            return quotes.GroupBy(q => q.Key.Ticks / span.Ticks).OrderByDescending(g => g.Key).Take(Math.Max(count, 0)).Select(g => new
            {
                timestamp = new DateTime((g.Key + 1) * span.Ticks, DateTimeKind.Utc),
                symbol,
                open = g.First().Value,
                high = g.Max(q => q.Value),
                low = g.Min(q => q.Value),
                close = g.Last().Value,
                volume = g.Count()
            });
        }

        private static object Error(ref int status, int code, string message)
        {
            status = 400;
            return new { jsonrpc = "2.0", error = new { code, message } };
        }

        /// <summary>
        /// The text between start and the next end in path, or null.
        /// </summary>
        private static string Part(string path, string start, string end)
        {
            int from = path.IndexOf(start, StringComparison.Ordinal);
            int to = from < 0 ? -1 : path.IndexOf(end, from + start.Length, StringComparison.Ordinal);
            return to >= 0 ? path.Substring(from + start.Length, to - from - start.Length) : null;
        }
    }
}
