using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Catalog
{
    internal partial class ApiModels
    {
        /// <summary>
        /// Public GET of buffer + path; returns the reply text whatever its status, or the fixed
        /// error text when the request fails.
        /// </summary>
        private static async Task<string> PostJsonAsync(string prefix, string path)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.GetAsync(new Uri(buffer + path)))
                {
                    return await response.Content.ReadAsStringAsync();
                }
            }
            catch
            {
                return Resources2.StringTable.mkFuciWU99(9058);
            }
        }

        /// <summary>
        /// Client-credentials log-in with the client id in Symbol and the secret in Name. The token
        /// is kept in Label and its expiry, in Unix milliseconds counted from the reply, in
        /// Timestamp; a token still valid is reused without a request. Returns "" on failure, with
        /// the reply in Description.
        /// </summary>
        private static async Task<string> GetVersionAsync()
        {
            if ((string)Label != "" && DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() < Timestamp)
            {
                return (string)Label;
            }
            string path = "api/v2/public/auth?grant_type=client_credentials&client_id=" + Uri.EscapeDataString((string)Symbol)
                + "&client_secret=" + Uri.EscapeDataString((string)Name);
            string text = await PostJsonAsync("", path);
            long received = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            Description = text;
            try
            {
                AuthToken token = JsonConvert.DeserializeObject<AuthResponse>(text).Result;
                if (token != null && !string.IsNullOrEmpty(token.AccessToken))
                {
                    Label = token.AccessToken;
                    Timestamp = received + token.ExpiresIn * 1000;
                    return token.AccessToken;
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Account summary of the first coin; null on failure, with Description telling why.
        /// </summary>
        public static Task<AccountInfo> GetAccountAsync()
        {
            return GetAccountSummaryAsync("BTC");
        }

        /// <summary>
        /// Account summary of the second coin; null on failure, with Description telling why.
        /// </summary>
        public static Task<AccountInfo> GetAccountSummaryAsync()
        {
            return GetAccountSummaryAsync("ETH");
        }

        private static async Task<AccountInfo> GetAccountSummaryAsync(string currency)
        {
            string path = "api/v2/private/get_account_summary?currency=" + currency;
            string text = await SendGetRequestAsync(path);
            Description = path + Resources2.StringTable.mkFuciWU99(1128) + text;
            try
            {
                return JsonConvert.DeserializeObject<AccountResponse>(text).Result;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Open futures positions of both coins. MaxPrice carries their count, 0 for none, and stays
        /// -1 when a lookup fails, which returns null.
        /// </summary>
        public static async Task<List<Currency>> GetCurrenciesAsync()
        {
            MaxPrice = -1.0;
            List<Currency> positions = new List<Currency>();
            foreach (string currency in new[] { "BTC", "ETH" })
            {
                string path = "api/v2/private/get_positions?kind=future&currency=" + currency;
                string text = await SendGetRequestAsync(path);
                Description = path + Resources2.StringTable.mkFuciWU99(1128) + text;
                try
                {
                    positions.AddRange(JsonConvert.DeserializeObject<PositionsResponse>(text).Result);
                }
                catch
                {
                    return null;
                }
            }
            MaxPrice = positions.Count;
            return positions;
        }

        /// <summary>
        /// Market sell; returns the order id, or "" with Description set.
        /// </summary>
        public static Task<string> FetchQuoteAsync(string instrument, int amount)
        {
            return PlaceMarketOrderAsync("sell", instrument, amount);
        }

        /// <summary>
        /// Market buy; returns the order id, or "" with Description set.
        /// </summary>
        public static Task<string> GetQuoteAsync(string instrument, int amount)
        {
            return PlaceMarketOrderAsync("buy", instrument, amount);
        }

        private static async Task<string> PlaceMarketOrderAsync(string side, string instrument, int amount)
        {
            string path = "api/v2/private/" + side + "?type=market&instrument_name=" + Uri.EscapeDataString(instrument) + "&amount=" + amount;
            string text = await SendGetRequestAsync(path);
            Description = path + Resources2.StringTable.mkFuciWU99(1128) + text;
            try
            {
                return (string)JObject.Parse(text)["result"]["order"]["order_id"] ?? "";
            }
            catch
            {
                return "";
            }
        }
    }
}
