/*
 * Fetches open orders with a signed GET request, records the raw reply, and filters the parsed
 * list. An empty symbol uses one fixed path and keeps orders of any symbol; otherwise the symbol
 * is placed between two table strings to form the path, and only orders for that symbol are kept.
 * Each call overwrites the shared LastReply and OpenOrderCount values.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Resources2;

namespace App.Exchange
{
    internal partial class PageLoader
    {
        private static async Task<List<Order3>> GetOpenOrdersAsync(string symbol)
        {
            // The empty body is sent with the request and also starts the text stored in
            // LastReply.
            string body = "";
            string path;
            if (symbol == "")
            {
                path = StringTable.mkFuciWU99(9542);
            }
            else
            {
                path = StringTable.mkFuciWU99(9620) + symbol + StringTable.mkFuciWU99(9666);
            }

            string response = await SendSignedGetAsync(body, path);
            LastReply = body + StringTable.mkFuciWU99(1128) + response;
            // -1 means no count was established, and it stays -1 on every null return after the
            // first check.
            OpenOrderCount = -1.0;

            if (response == StringTable.mkFuciWU99(9716))
            {
                OpenOrderCount = 0.0;
                return null;
            }
            // Replies shorter than five characters are rejected here, since Substring(0, 5) would
            // throw on them.
            if (response.Length < 5)
            {
                return null;
            }
            if (response.Substring(0, 5) == StringTable.mkFuciWU99(9444))
            {
                return null;
            }
            // The reply is lowercased before the search, so letter case in the reply does not
            // affect the match.
            if (response.ToLower().Contains(StringTable.mkFuciWU99(974)))
            {
                return null;
            }

            List<Order3> orders = new List<Order3>();
            try
            {
                List<Order3> items = JsonConvert.DeserializeObject<List<Order3>>(response);
                if (items != null && items.Count > 0)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        Order3 order = items[i];
                        bool isOpen = order.OrdStatus == StringTable.mkFuciWU99(9724)
                            || order.OrdStatus == StringTable.mkFuciWU99(9734);
                        // Orders without a price or remaining quantity are dropped; three open
                        // items, one with a null LeavesQty, keep two.
                        if (isOpen
                            && order.Price.HasValue
                            && order.LeavesQty.HasValue
                            && (symbol == "" || order.Symbol == symbol))
                        {
                            orders.Add(order);
                        }
                    }
                }
                // OpenOrderCount carries the kept order count here; before this it stays -1 for an
                // error reply, or 0 for the one reply matched at the first check.
                OpenOrderCount = orders.Count;
            }
            catch
            {
                // A reply that cannot be deserialized returns null, leaving OpenOrderCount at -1.
                return null;
            }
            return orders;
        }
    }
}
