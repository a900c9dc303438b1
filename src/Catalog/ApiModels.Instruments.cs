/*
 * Fetches instrument listings from two public endpoints in turn and merges them into one list,
 * filling the shared ContractSizes and TickSizes lookups as it goes. Each reply passes the same
 * screen: a reply shorter than five characters, one whose first five characters match a set value,
 * or one whose lower-cased text contains a set value makes the method return null. A failure in
 * either stage returns null, so a caller gets both listings combined or nothing, though the
 * lookups may already hold entries from the first stage.
 */
using System;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Catalog
{
    internal partial class ApiModels
    {
        internal static async Task<List<CatalogItem>> GetInstrumentsAsync()
        {
            string prefix = "";
            string path = Resources2.StringTable.mkFuciWU99(10542);
            string text = await GetPublicAsync(prefix, path);
            // LastReply keeps the first request's path and reply text together.
            LastReply = string.Concat(path, Resources2.StringTable.mkFuciWU99(1128), text);
            if (text.Length < 5)
            {
                return null;
            }
            if (text.Substring(0, 5) == Resources2.StringTable.mkFuciWU99(9444))
            {
                return null;
            }
            if (text.ToLower().Contains(Resources2.StringTable.mkFuciWU99(974)))
            {
                return null;
            }
            // Cleared before parsing so the lookups hold only instruments from this call.
            if (ContractSizes != null)
            {
                ContractSizes.Clear();
            }
            if (TickSizes != null)
            {
                TickSizes.Clear();
            }
            List<CatalogItem> list = new List<CatalogItem>();
            // Any exception from parsing or from the lookup Add calls lands in the catch and
            // returns null.
            try
            {
                CatalogDocument document = JsonConvert.DeserializeObject<CatalogDocument>(text);
                // An empty Result list counts as a failure, the same as a null document.
                if (document == null || document.Result.Count <= 0)
                {
                    return null;
                }
                for (int i = 0; i < document.Result.Count; i++)
                {
                    list.Add(document.Result[i]);
                    // ContractSizes holds contract size and TickSizes holds tick size, both keyed by
                    // instrument name.
                    ContractSizes.Add(document.Result[i].InstrumentName, document.Result[i].ContractSize);
                    TickSizes.Add(document.Result[i].InstrumentName, document.Result[i].TickSize);
                }
            }
            catch
            {
                return null;
            }

            // The locals are reused, and the second stage's items are appended to the same list,
            // so the result holds the first endpoint's instruments followed by the second's.
            prefix = "";
            path = Resources2.StringTable.mkFuciWU99(10670);
            text = await GetPublicAsync(prefix, path);
            // Unlike the first stage, LastReply here records BaseUrl and path rather than the
            // reply text.
            LastReply = string.Concat(BaseUrl, path);
            if (text.Length < 5)
            {
                return null;
            }
            if (text.Substring(0, 5) == Resources2.StringTable.mkFuciWU99(9444))
            {
                return null;
            }
            if (text.ToLower().Contains(Resources2.StringTable.mkFuciWU99(974)))
            {
                return null;
            }
            try
            {
                CatalogDocument document = JsonConvert.DeserializeObject<CatalogDocument>(text);
                if (document == null || document.Result.Count <= 0)
                {
                    return null;
                }
                for (int i = 0; i < document.Result.Count; i++)
                {
                    list.Add(document.Result[i]);
                    ContractSizes.Add(document.Result[i].InstrumentName, document.Result[i].ContractSize);
                    TickSizes.Add(document.Result[i].InstrumentName, document.Result[i].TickSize);
                }
            }
            catch
            {
                return null;
            }
            // Reached only when both stages passed their checks and parsed at least one item each.
            return list;
        }
    }
}
