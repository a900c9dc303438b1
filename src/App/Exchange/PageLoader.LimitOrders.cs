using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Exchange;

namespace App.Exchange
{
    partial class PageLoader
    {
        async static Task<Order3> PlaceLimitOrder(string symbol, string side, double quantity, double price)
        {
            // Truncates down to a multiple of the step held in LotSizes for this symbol, e.g.
            // quantity 1.237 with step 0.01 gives 1.23; a zero step makes % return NaN and the
            // quantity NaN.
            var orderQuantity = quantity - (quantity % LotSizes[symbol]);
            // Rounds to the nearest multiple of TickSizes for this symbol, e.g. price 101.37
            // with size 0.5 gives 101.5.
            var orderPrice = Math.Round(price / TickSizes[symbol]) * TickSizes[symbol];
            // Replace turns a comma decimal separator from the current culture into a dot, so the
            // body parses the same on any Windows locale.
            var requestBody = $"category=linear&symbol={symbol}&side={side}&orderType=Limit&qty={orderQuantity.ToString().Replace(',', '.')}&price={orderPrice.ToString().Replace(',', '.')}&timeInForce=GTC";
            var path = Strings.ResourceLookup.Get(9414);
            var reply = await SendSignedPostAsync(requestBody, path);
            LastReply = requestBody + Strings.ResourceLookup.Get(1128) + reply;
            // Too short to hold the five-character prefix checked below, so Substring would throw.
            if (reply.Length < 5)
            {
                return null;
            }
            if (reply.Substring(0, 5) == Strings.ResourceLookup.Get(9444))
            {
                LastReply = Strings.ResourceLookup.Get(9058);
                return null;
            }
            if (reply.ToLower().Contains(Strings.ResourceLookup.Get(974)))
            {
                return null;
            }
            try
            {
                // Parse failures fall to the catch and yield null, like every other rejected
                // reply.
                var orderResult = JsonConvert.DeserializeObject<Order3>(reply);
                return orderResult;
            }
            catch
            {
                // Yanıt beklenen formatta değilse (örneğin HTML sayfası), hata oluşur.
                return null;
            }
        }
        async static Task<string> CancelOrder(string orderId)
        {
            var body = Strings.ResourceLookup.Get(9458) + orderId + Strings.ResourceLookup.Get(9486);
            var url = Strings.ResourceLookup.Get(9494) + orderId;
            var responseText = await SendSignedDeleteAsync(body, url);
            LastReply = body + Strings.ResourceLookup.Get(1128) + responseText;
            if (responseText.Length < 5)
            {
                return "";
            }
            if (responseText.Substring(0, 5) == Strings.ResourceLookup.Get(9444))
            {
                return "";
            }
            if (responseText.ToLower().Contains(Strings.ResourceLookup.Get(974)))
            {
                return "";
            }
            try
            {
                List<Order3> orders = JsonConvert.DeserializeObject<List<Order3>>(responseText);
                // An empty list throws here and is caught, returning an empty string.
                return orders[0].OrderId;
            }
            catch
            {
                // Yanıt beklenen formatta değilse (örneğin HTML sayfası), hata oluşur.
                return "";
            }
        }
    }
}
