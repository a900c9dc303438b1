using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace App.Exchange
{
    internal partial class PageLoader
    {
        /// <summary>
        /// Replaces both symbol caches from one service reply; any failed check returns false
        /// before either cache is cleared, so stale entries survive a bad reply.
        /// </summary>
        public static async Task<bool> LoadInstrumentsAsync()
        {
            string directory = "";
            string fileName = (string)Strings.ResourceLookup.mkFuciWU99(9852);
            string contents = await PostJsonAsync(directory, fileName);
            CachedState = directory + (string)Strings.ResourceLookup.mkFuciWU99(1128) + contents;

            if (contents.Length < 5)
            {
                return false;
            }
            // A reply shorter than five characters is rejected above, so this prefix check cannot
            // throw.
            if (contents.Substring(0, 5) == (string)Strings.ResourceLookup.mkFuciWU99(9444))
            {
                return false;
            }
            if (contents.ToLower().Contains((string)Strings.ResourceLookup.mkFuciWU99(974)))
            {
                return false;
            }

            List<Instrument> entries;
            try
            {
                entries = JsonConvert.DeserializeObject<List<Instrument>>(contents);
            }
            catch
            {
                return false;
            }
            if (entries == null || entries.Count <= 0) return false;

            // Clearing before the loop lets Add run without duplicate-key errors from an earlier
            // load; a duplicate symbol within one reply still throws.
            if (LastPrices != null) LastPrices.Clear();
            if (PositionSizes != null) PositionSizes.Clear();

            for (int index = 0; index < entries.Count; index++)
            {
                // LotSize is stored under LastPrices and TickSize under PositionSizes; readers of
                // these caches must expect those values.
                LastPrices.Add(entries[index].Symbol, entries[index].LotSize);
                PositionSizes.Add(entries[index].Symbol, entries[index].TickSize);
            }

            return true;
        }

        public static async Task<string> GetLastPriceAsync(string symbol)
        {
            string url = "";
            if (symbol != "")
            {
                url = (string)Strings.ResourceLookup.mkFuciWU99(9906) + symbol + (string)Strings.ResourceLookup.mkFuciWU99(9486);
            }
            string extension = (string)Strings.ResourceLookup.mkFuciWU99(9936);
            string body = await PatchJsonAsync(url, extension);
            CachedState = url + (string)Strings.ResourceLookup.mkFuciWU99(1128) + body;

            if (body.Length < 5)
            {
                return "";
            }
            if (body.Substring(0, 5) == (string)Strings.ResourceLookup.mkFuciWU99(9444))
            {
                return "";
            }
            if (body.ToLower().Contains((string)Strings.ResourceLookup.mkFuciWU99(974)))
            {
                return "";
            }

            // The price arrives as a JSON string, so surrounding quotes are stripped.
            return body.Trim('"');
        }
    }
}
