/*
 * Fetches public market data with a GET through SendPublicGetAsync and turns the JSON reply into
 * candles or an order book. Both methods build the request path by joining looked-up string
 * fragments with their arguments, store the path and reply in the shared LastReply, and reject
 * short replies or replies matching looked-up markers before deserializing with Json.NET. Every
 * rejection, empty result or deserialization exception gives null rather than an exception. The
 * order book is split out of a single reply list by each level's lowercased Side.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Http;
using System.Threading.Tasks;
using System.Linq;
using WebSocketSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace App.Exchange
{
    partial class PageLoader
    {
        /// <summary>
        /// count goes into the path as plain decimal text, so the default asks for 300 candles.
        /// </summary>
        public static async Task<List<Candle>> GetCandles(string symbol, string tf, int count = 300)
        {
            string body = "";
            string path = Strings.ResourceLookup.mkFuciWU99(10068) + tf + Strings.ResourceLookup.mkFuciWU99(10134) + symbol + Strings.ResourceLookup.mkFuciWU99(10154) + count.ToString() + Strings.ResourceLookup.mkFuciWU99(10172);
            string responseText = await SendPublicGetAsync(body, path);
            // LastReply is overwritten on every call, so it only reflects the latest request.
            LastReply = path + Strings.ResourceLookup.mkFuciWU99(1128) + responseText;
            // This length check must come before Substring(0, 5), which would throw on a reply
            // shorter than five characters.
            if (responseText.Length < 5) return null;
            if (responseText.Substring(0, 5) == Strings.ResourceLookup.mkFuciWU99(9444)) return null;
            // The reply is lowercased before the search, so the marker is matched without regard
            // to case in the reply.
            if (responseText.ToLower().Contains(Strings.ResourceLookup.mkFuciWU99(974))) return null;
            List<Candle> items = new List<Candle>();
            try
            {
                items = JsonConvert.DeserializeObject<List<Candle>>(responseText);
                // A JSON null and an empty array both give null, so callers cannot tell "no
                // candles" apart from a failed request.
                if (items != null && items.Count > 0) return items;
                return null;
            } 
            catch { return null; }
        }

        public static async Task<AccountInfo> GetOrderBook(string symbol)
        {
            string body = "";
            string path = Strings.ResourceLookup.mkFuciWU99(10202) + symbol + Strings.ResourceLookup.mkFuciWU99(10262);
            string responseText = await SendPublicGetAsync(body, path);
            LastReply = path + Strings.ResourceLookup.mkFuciWU99(1128) + responseText;
            if (responseText.Length < 5) return null;
            if (responseText.Substring(0, 5) == Strings.ResourceLookup.mkFuciWU99(9444)) return null;
            if (responseText.ToLower().Contains(Strings.ResourceLookup.mkFuciWU99(974))) return null;
            try
            {
                List<Order2> levels = JsonConvert.DeserializeObject<List<Order2>>(responseText);
                if (levels == null || levels.Count <= 0) return null;

                List<PageEntry> bids = new List<PageEntry>();
                for (int index = 0; index < levels.Count; index++)
                {
                    // A level with a null Side would throw here, and the catch below would then
                    // turn the whole book into null.
                    if (levels[index].Side.ToLower() != Strings.ResourceLookup.mkFuciWU99(10284)) continue;
                    PageEntry bid = new PageEntry();
                    bid.Size = levels[index].Size;
                    bid.Price = levels[index].Price;
                    bids.Add(bid);
                }

                List<PageEntry> asks = new List<PageEntry>();
                // Walking the reply from its end means asks hold the matching levels in the
                // reverse of their reply order, while bids keep reply order.
                for (int levelIndex = levels.Count - 1; levelIndex >= 0; levelIndex--)
                {
                    if (levels[levelIndex].Side.ToLower() != Strings.ResourceLookup.mkFuciWU99(10294)) continue;
                    PageEntry ask = new PageEntry();
                    ask.Size = levels[levelIndex].Size;
                    ask.Price = levels[levelIndex].Price;
                    asks.Add(ask);
                }

                // Either list may be empty when no level matches its side, and the book is still
                // returned.
                AccountInfo result = new AccountInfo();
                result.SetBids(bids);
                result.SetAsks(asks);
                return result;
            }
            catch 
            { 
                return null; 
            }
        }
    }
}
