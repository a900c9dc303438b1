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
        /// Public GET of BaseUrl + path; returns the reply text whatever its status, or the fixed
        /// error text when the request fails.
        /// </summary>
        private static async Task<string> GetPublicAsync(string prefix, string path)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.GetAsync(new Uri(BaseUrl + path)))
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
        /// Client-credentials log-in with the client id in ClientId and the secret in ClientSecret. The token
        /// is kept in AccessToken and its expiry, in Unix milliseconds counted from the reply, in
        /// TokenExpiry; a token still valid is reused without a request. Returns "" on failure, with
        /// the reply in LastReply.
        /// </summary>
        private static async Task<string> GetTokenAsync()
        {
            if ((string)AccessToken != "" && DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() < TokenExpiry)
            {
                return (string)AccessToken;
            }
            string path = "api/v2/public/auth?grant_type=client_credentials&client_id=" + Uri.EscapeDataString((string)ClientId)
                + "&client_secret=" + Uri.EscapeDataString((string)ClientSecret);
            string text = await GetPublicAsync("", path);
            long received = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            LastReply = text;
            try
            {
                AuthToken token = JsonConvert.DeserializeObject<AuthResponse>(text).Result;
                if (token != null && !string.IsNullOrEmpty(token.AccessToken))
                {
                    AccessToken = token.AccessToken;
                    TokenExpiry = received + token.ExpiresIn * 1000;
                    return token.AccessToken;
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Account summary of the first coin; null on failure, with LastReply telling why.
        /// </summary>
        public static Task<AccountInfo> GetBtcAccountAsync()
        {
            return GetAccountSummaryAsync("BTC");
        }

        /// <summary>
        /// Account summary of the second coin; null on failure, with LastReply telling why.
        /// </summary>
        public static Task<AccountInfo> GetEthAccountAsync()
        {
            return GetAccountSummaryAsync("ETH");
        }

        private static async Task<AccountInfo> GetAccountSummaryAsync(string currency)
        {
            string path = "api/v2/private/get_account_summary?currency=" + currency;
            string text = await SendGetRequestAsync(path);
            LastReply = path + Resources2.StringTable.mkFuciWU99(1128) + text;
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
        /// Open futures positions of both coins. PositionCount carries their count, 0 for none, and stays
        /// -1 when a lookup fails, which returns null.
        /// </summary>
        public static async Task<List<Currency>> GetPositionsAsync()
        {
            PositionCount = -1.0;
            List<Currency> positions = new List<Currency>();
            foreach (string currency in new[] { "BTC", "ETH" })
            {
                string path = "api/v2/private/get_positions?kind=future&currency=" + currency;
                string text = await SendGetRequestAsync(path);
                LastReply = path + Resources2.StringTable.mkFuciWU99(1128) + text;
                try
                {
                    positions.AddRange(JsonConvert.DeserializeObject<PositionsResponse>(text).Result);
                }
                catch
                {
                    return null;
                }
            }
            PositionCount = positions.Count;
            return positions;
        }

        /// <summary>
        /// Market sell; returns the order id, or "" with LastReply set.
        /// </summary>
        public static Task<string> SellAsync(string instrument, int amount)
        {
            return PlaceMarketOrderAsync("sell", instrument, amount);
        }

        /// <summary>
        /// Market buy; returns the order id, or "" with LastReply set.
        /// </summary>
        public static Task<string> BuyAsync(string instrument, int amount)
        {
            return PlaceMarketOrderAsync("buy", instrument, amount);
        }

        private static async Task<string> PlaceMarketOrderAsync(string side, string instrument, int amount)
        {
            string path = "api/v2/private/" + side + "?type=market&instrument_name=" + Uri.EscapeDataString(instrument) + "&amount=" + amount;
            string text = await SendGetRequestAsync(path);
            LastReply = path + Resources2.StringTable.mkFuciWU99(1128) + text;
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
