/*
 * Loads instrument data and last prices over HTTP GET requests. The instrument load uses a public
 * request and refills the static LotSizes and TickSizes caches, keyed by symbol. The price query
 * uses a signed request and returns the reply text. Both methods store the request body and reply
 * in LastReply. Both treat a reply as a failure if it is under five characters, starts with a set
 * prefix, or contains a set marker in any case.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace App.Exchange
{
    internal partial class PageLoader
    {
        public static async Task<bool> LoadInstrumentsAsync()
        {
            string body = "";
            string path = Strings.ResourceLookup.mkFuciWU99(9852);
            string reply = await SendPublicGetAsync(body, path);
            // LastReply is set before any checks, so it holds the exchange even when the load
            // fails.
            LastReply = body + Strings.ResourceLookup.mkFuciWU99(1128) + reply;

            // This also keeps the Substring(0, 5) below from throwing on short replies.
            if (reply.Length < 5)
            {
                return false;
            }
            if (reply.Substring(0, 5) == Strings.ResourceLookup.mkFuciWU99(9444))
            {
                return false;
            }
            if (reply.ToLower().Contains(Strings.ResourceLookup.mkFuciWU99(974)))
            {
                return false;
            }

            List<Instrument> entries;
            try
            {
                entries = JsonConvert.DeserializeObject<List<Instrument>>(reply);
            }
            catch
            {
                return false;
            }
            // A null or empty list fails the load before the caches are cleared, so they keep
            // their previous contents.
            if (entries == null || entries.Count <= 0) return false;

            if (LotSizes != null) LotSizes.Clear();
            if (TickSizes != null) TickSizes.Clear();

            for (int index = 0; index < entries.Count; index++)
            {
                // LotSize is stored under LotSizes and TickSize under TickSizes; readers of
                // these caches must expect those values.
                LotSizes.Add(entries[index].Symbol, entries[index].LotSize);
                TickSizes.Add(entries[index].Symbol, entries[index].TickSize);
            }

            return true;
        }

        public static async Task<string> GetLastPriceAsync(string symbol)
        {
            string body = "";
            // An empty symbol sends an empty body instead of a symbol-specific one.
            if (symbol != "")
            {
                body = Strings.ResourceLookup.mkFuciWU99(9906) + symbol + Strings.ResourceLookup.mkFuciWU99(9486);
            }
            string path = Strings.ResourceLookup.mkFuciWU99(9936);
            string reply = await SendSignedGetAsync(body, path);
            LastReply = body + Strings.ResourceLookup.mkFuciWU99(1128) + reply;

            if (reply.Length < 5)
            {
                return "";
            }
            if (reply.Substring(0, 5) == Strings.ResourceLookup.mkFuciWU99(9444))
            {
                return "";
            }
            if (reply.ToLower().Contains(Strings.ResourceLookup.mkFuciWU99(974)))
            {
                return "";
            }

            // Trim strips every leading and trailing double quote, so a reply of "12.5" in quotes
            // becomes 12.5.
            return reply.Trim('"');
        }
    }
}
