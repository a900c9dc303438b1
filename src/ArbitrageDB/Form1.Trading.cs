using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Exchange;
using Catalog;

namespace ArbitrageDB
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One trading pass over the groups that Run enabled. IsRunning is true while it runs and
        /// false when it ends, however it ends; an exception is logged, not let out.
        /// </summary>
        internal async Task TradingPassAsync()
        {
            IsRunning = true;
            try
            {
                if (IsBtcGroupOn)
                {
                    await TradeGroupAsync(BtcBitmexSymbols, BtcDeribitSymbols, BtcPanelGrid, BtcBitmexQuantity, BtcDeribitAmount, BtcOpenAt, BtcCloseAt, BtcMostEntries);
                }
                if (IsEthGroupOn)
                {
                    await TradeGroupAsync(EthBitmexSymbols, EthDeribitSymbols, EthPanelGrid, EthBitmexQuantity, EthDeribitAmount, EthOpenAt, EthCloseAt, EthMostEntries);
                }
            }
            catch (Exception ex)
            {
                Savelog("Trading pass: " + ex.Message + "\n", Color.Red);
            }
            finally
            {
                IsRunning = false;
            }
        }

        /// <summary>
        /// Shows the group's spreads between its first BitMEX and first Deribit symbol, then opens
        /// (sell BitMEX, buy Deribit) at or above openAt while entries are below mostEntries, or
        /// closes (buy back, sell) at or below closeAt while an entry is open. Skipped while a price
        /// is 0.
        /// </summary>
        private async Task TradeGroupAsync(List<string> bitmexSymbols, List<string> deribitSymbols, DataGridView panel,
            int bitmexQuantity, int deribitAmount, double openAt, double closeAt, int mostEntries)
        {
            if (bitmexSymbols.Count == 0 || deribitSymbols.Count == 0) return;
            string bitmex = bitmexSymbols[0];
            string deribit = deribitSymbols[0];
            double bitmexBid = BidPrices[bitmex], bitmexAsk = AskPrices[bitmex];
            double deribitBid = BidPrices[deribit], deribitAsk = AskPrices[deribit];
            if (bitmexBid == 0 || bitmexAsk == 0 || deribitBid == 0 || deribitAsk == 0) return;

            double openSpread = bitmexBid - deribitAsk;
            double closeSpread = bitmexAsk - deribitBid;
            EntryCounts.TryGetValue(bitmex, out int entries);
            SetPanelCell(panel, 0, openSpread.ToString());
            SetPanelCell(panel, 1, closeSpread.ToString());
            if (openSpread >= openAt && entries < mostEntries)
            {
                if (await TradePairAsync(bitmex, (string)DecodeValue(15258), bitmexQuantity, deribit, true, deribitAmount)) entries++;
            }
            else if (closeSpread <= closeAt && entries > 0)
            {
                if (await TradePairAsync(bitmex, (string)DecodeValue(15062), bitmexQuantity, deribit, false, deribitAmount)) entries--;
            }
            EntryCounts[bitmex] = entries;
            SetPanelCell(panel, 2, entries.ToString());
        }

        /// <summary>
        /// A market order on BitMEX, then the opposite one on Deribit. Each is logged; a failed one
        /// is logged with the client's last reply and sets IsStopWanted, so that the next tick
        /// stops everything.
        /// </summary>
        private async Task<bool> TradePairAsync(string bitmex, string side, int quantity, string deribit, bool deribitBuys, int amount)
        {
            PageLoader.Order3 order = await PageLoader.PlaceMarketOrderAsync(bitmex, side, quantity);
            if (order == null)
            {
                Savelog("BitMEX " + side + " " + quantity + " " + bitmex + " failed: " + PageLoader.LastReply + "\n", Color.Red);
                IsStopWanted = true;
                return false;
            }
            Savelog("BitMEX " + side + " " + quantity + " " + bitmex + ": " + order.OrderId + "\n", Color.Green);
            string deribitSide = deribitBuys ? "buy" : "sell";
            string orderId = deribitBuys ? await ApiModels.BuyAsync(deribit, amount) : await ApiModels.SellAsync(deribit, amount);
            if (orderId == "")
            {
                Savelog("Deribit " + deribitSide + " " + amount + " " + deribit + " failed: " + ApiModels.LastReply + "\n", Color.Red);
                IsStopWanted = true;
                return false;
            }
            Savelog("Deribit " + deribitSide + " " + amount + " " + deribit + ": " + orderId + "\n", Color.Green);
            return true;
        }

        /// <summary>
        /// Writes column 1 of a panel grid row; from another thread the write is handed to the UI
        /// thread, as SetGridBTC does.
        /// </summary>
        private void SetPanelCell(DataGridView panel, int row, string value)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<DataGridView, int, string>(SetPanelCell), panel, row, value);
                return;
            }
            panel.Rows[row].Cells[1].Value = value;
        }
    }
}
