namespace App.Exchange
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    internal partial class PageLoader
    {
		/// <summary>
		/// Returns null on a rejection, error or empty reply, and a list only when parsing
		/// succeeds. An empty symbol means all symbols.
		/// </summary>
		public static async Task<List<Position3>> GetPositions(string symbol)
		{
			string host = "";
			if (symbol != "")
			{
				host = Resources2.StringTable.mkFuciWU99(9254) + symbol + Resources2.StringTable.mkFuciWU99(9486);
			}
			string path = Resources2.StringTable.mkFuciWU99(9768);
			string json = await PatchJsonAsync(host, path);
			// LastAsk stays -1 unless a list is parsed (count) or the specific reply on the next
			// check arrives (0).
			LastAsk = -1d;
			CachedState = host + Resources2.StringTable.mkFuciWU99(1128) + json;
			if (json == Resources2.StringTable.mkFuciWU99(9716))
			{
				LastAsk = 0d;
				return null;
			}
			// Replies shorter than five characters are treated as failures, which also keeps the
			// Substring(0, 5) below from throwing.
			if (json.Length < 5)
			{
				return null;
			}
			if (json.Substring(0, 5) == Resources2.StringTable.mkFuciWU99(9444))
			{
				CachedState = Resources2.StringTable.mkFuciWU99(9058);
				return null;
			}
			if (json.ToLower().Contains(Resources2.StringTable.mkFuciWU99(974)))
			{
				return null;
			}
			List<Position3> list2 = new List<Position3>();
			try
			{
				List<Position> list = JsonConvert.DeserializeObject<List<Position>>(json);
				if (list == null || list.Count <= 0)
				{
					return null;
				}
				for (int i = 0; i < list.Count; i++)
				{
					// Entries missing price, quantity or PnL are dropped, and the symbol is
					// checked again here.
					if (list[i].AvgEntryPrice.HasValue && list[i].CurrentQty.HasValue && list[i].UnrealisedPnl.HasValue && (symbol == "" || list[i].Symbol == symbol))
					{
						Position3 position = new Position3();
						position.Symbol = list[i].Symbol;
						position.UnrealisedPnl = list[i].UnrealisedPnl.Value;
						position.AvgEntryPrice = list[i].AvgEntryPrice.Value;
						position.CurrentQty = list[i].CurrentQty.Value;
						list2.Add(position);
					}
				}
				LastAsk = list2.Count;
				return list2;
			}
			catch
			{
				return null;
			}
		}

		public static async Task<Order3> SubmitOrder(string symbol, string side, double quantity)
		{
			// Rounds down to a multiple of the step, e.g. 1.27 with step 0.1 gives 1.2. A symbol
			// missing from LastPrices throws KeyNotFoundException.
			double roundedQuantity = quantity - quantity % LastPrices[symbol];
			// The comma is replaced so that cultures with a decimal comma still send a dot.
			string requestBody = Resources2.StringTable.mkFuciWU99(9254) + symbol + Resources2.StringTable.mkFuciWU99(9280) + side + Resources2.StringTable.mkFuciWU99(9308) + roundedQuantity.ToString().Replace(',', '.') + Resources2.StringTable.mkFuciWU99(9804);
			string apiPath = Resources2.StringTable.mkFuciWU99(9414);
			string responseText = await PutJsonAsync(requestBody, apiPath);
			CachedState = requestBody + Resources2.StringTable.mkFuciWU99(1128) + responseText;
			if (responseText.Length < 5)
			{
				return null;
			}
			if (responseText.Substring(0, 5) == Resources2.StringTable.mkFuciWU99(9444))
			{
				CachedState = Resources2.StringTable.mkFuciWU99(9058);
				return null;
			}
			if (responseText.ToLower().Contains(Resources2.StringTable.mkFuciWU99(974)))
			{
				return null;
			}
			try
			{
				return JsonConvert.DeserializeObject<Order3>(responseText);
			}
			catch
			{
				return null;
			}
		}
    }
}
