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
    // =====================================================================
    // BƯỚC 3: LỚP NẠP NẾN REST API (NON-BLOCKING ASYNC) - TÁCH RIÊNG
    // =====================================================================
    partial class PageLoader
    {
        /// <summary>
        /// Returns the bars parsed from the reply, or null on a short, flagged or unparsable reply.
        /// </summary>
        public static async Task<List<Candle>> GetCandles(string symbol, string tf, int count = 300)
        {
            string baseUrl = "";
            string path = Strings.ResourceLookup.mkFuciWU99(10068) + tf + Strings.ResourceLookup.mkFuciWU99(10134) + symbol + Strings.ResourceLookup.mkFuciWU99(10154) + count.ToString() + Strings.ResourceLookup.mkFuciWU99(10172);
            string responseText = await PostJsonAsync(baseUrl, path);
            // CachedState is overwritten on every call, so it only reflects the latest request.
            CachedState = path + Strings.ResourceLookup.mkFuciWU99(1128) + responseText;
            // Replies shorter than five characters are rejected here, which also keeps the
            // Substring(0, 5) below from throwing.
            if (responseText.Length < 5) return null;
            if (responseText.Substring(0, 5) == Strings.ResourceLookup.mkFuciWU99(9444)) return null;
            // The whole reply is lowercased first, so the marker matches anywhere in it, in any
            // letter case.
            if (responseText.ToLower().Contains(Strings.ResourceLookup.mkFuciWU99(974))) return null;
            List<Candle> items = new List<Candle>();
            try
            {
                items = JsonConvert.DeserializeObject<List<Candle>>(responseText);
                // An empty array gives null, just like a failed request, so callers cannot tell
                // "no bars" from an error.
                if (items != null && items.Count > 0) return items;
                return null;
            } 
            catch { return null; }
        }

        /// <summary>
        /// Returns null on any rejected or unparsable reply; otherwise levels whose Side matches
        /// the first marker go to SetBids, and the rest matching the second marker go to SetAsks.
        /// </summary>
        public static async Task<AccountInfo> GetAccount(string symbol)
        {
            string baseUrl = "";
            string requestUrl = Strings.ResourceLookup.mkFuciWU99(10202) + symbol + Strings.ResourceLookup.mkFuciWU99(10262);
            string responseText = await PostJsonAsync(baseUrl, requestUrl);
            CachedState = requestUrl + Strings.ResourceLookup.mkFuciWU99(1128) + responseText;
            if (responseText.Length < 5) return null;
            if (responseText.Substring(0, 5) == Strings.ResourceLookup.mkFuciWU99(9444)) return null;
            if (responseText.ToLower().Contains(Strings.ResourceLookup.mkFuciWU99(974))) return null;
            try
            {
                List<Order2> pageItems = JsonConvert.DeserializeObject<List<Order2>>(responseText);
                if (pageItems == null || pageItems.Count <= 0) return null;

                List<PageEntry> pages = new List<PageEntry>();
                for (int index = 0; index < pageItems.Count; index++)
                {
                    // A level with a null Side throws here; the catch then discards the whole
                    // snapshot, not just that level.
                    if (pageItems[index].Side.ToLower() != Strings.ResourceLookup.mkFuciWU99(10284)) continue;
                    PageEntry page = new PageEntry();
                    page.Size = pageItems[index].Size;
                    page.Price = pageItems[index].Price;
                    pages.Add(page);
                }

                List<PageEntry> entries = new List<PageEntry>();
                // Walking the reply from its end means entries hold the matching levels in the
                // reverse of their reply order, while pages keep reply order.
                for (int entryIndex = pageItems.Count - 1; entryIndex >= 0; entryIndex--)
                {
                    if (pageItems[entryIndex].Side.ToLower() != Strings.ResourceLookup.mkFuciWU99(10294)) continue;
                    PageEntry entry = new PageEntry();
                    entry.Size = pageItems[entryIndex].Size;
                    entry.Price = pageItems[entryIndex].Price;
                    entries.Add(entry);
                }

                AccountInfo result = new AccountInfo();
                result.SetBids(pages);
                result.SetAsks(entries);
                return result;
            }
            catch 
            { 
                return null; 
            }
        }
    }
}
