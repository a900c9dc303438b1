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
			string body = "";
			if (symbol != "")
			{
				body = Resources2.StringTable.mkFuciWU99(9254) + symbol + Resources2.StringTable.mkFuciWU99(9486);
			}
			string path = Resources2.StringTable.mkFuciWU99(9768);
			string reply = await SendSignedGetAsync(body, path);
			// PositionCount stays -1 unless a list is parsed (count) or the specific reply on the next
			// check arrives (0).
			PositionCount = -1d;
			LastReply = body + Resources2.StringTable.mkFuciWU99(1128) + reply;
			if (reply == Resources2.StringTable.mkFuciWU99(9716))
			{
				PositionCount = 0d;
				return null;
			}
			// Replies shorter than five characters are treated as failures, which also keeps the
			// Substring(0, 5) below from throwing.
			if (reply.Length < 5)
			{
				return null;
			}
			if (reply.Substring(0, 5) == Resources2.StringTable.mkFuciWU99(9444))
			{
				LastReply = Resources2.StringTable.mkFuciWU99(9058);
				return null;
			}
			if (reply.ToLower().Contains(Resources2.StringTable.mkFuciWU99(974)))
			{
				return null;
			}
			List<Position3> positions = new List<Position3>();
			try
			{
				List<Position> entries = JsonConvert.DeserializeObject<List<Position>>(reply);
				if (entries == null || entries.Count <= 0)
				{
					return null;
				}
				for (int i = 0; i < entries.Count; i++)
				{
					// Entries missing price, quantity or PnL are dropped, and the symbol is
					// checked again here.
					if (entries[i].AvgEntryPrice.HasValue && entries[i].CurrentQty.HasValue && entries[i].UnrealisedPnl.HasValue && (symbol == "" || entries[i].Symbol == symbol))
					{
						Position3 position = new Position3();
						position.Symbol = entries[i].Symbol;
						position.UnrealisedPnl = entries[i].UnrealisedPnl.Value;
						position.AvgEntryPrice = entries[i].AvgEntryPrice.Value;
						position.CurrentQty = entries[i].CurrentQty.Value;
						positions.Add(position);
					}
				}
				PositionCount = positions.Count;
				return positions;
			}
			catch
			{
				return null;
			}
		}

		public static async Task<Order3> PlaceMarketOrder(string symbol, string side, double quantity)
		{
			// Rounds down to a multiple of the step, e.g. 1.27 with step 0.1 gives 1.2. A symbol
			// missing from LotSizes throws KeyNotFoundException.
			double roundedQuantity = quantity - quantity % LotSizes[symbol];
			// The comma is replaced so that cultures with a decimal comma still send a dot.
			string requestBody = Resources2.StringTable.mkFuciWU99(9254) + symbol + Resources2.StringTable.mkFuciWU99(9280) + side + Resources2.StringTable.mkFuciWU99(9308) + roundedQuantity.ToString().Replace(',', '.') + Resources2.StringTable.mkFuciWU99(9804);
			string path = Resources2.StringTable.mkFuciWU99(9414);
			string responseText = await SendSignedPostAsync(requestBody, path);
			LastReply = requestBody + Resources2.StringTable.mkFuciWU99(1128) + responseText;
			if (responseText.Length < 5)
			{
				return null;
			}
			if (responseText.Substring(0, 5) == Resources2.StringTable.mkFuciWU99(9444))
			{
				LastReply = Resources2.StringTable.mkFuciWU99(9058);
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
