/*
 * Closes open positions on two accounts in turn and logs each step in colour. PageLoader supplies
 * the first account's positions, and each one that passes both symbol filters gets a market order
 * of the same size on the opposite side. ApiModels then supplies the second account's holdings,
 * and each one is flattened by a sell or a buy. Each lookup reports failure through its
 * PositionCount and LastReply, which the code reads right after the awaited call. Calls run one
 * after another, so the second account is only queried after every first-account order has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Exchange;
using Catalog;
using Resources2;

namespace ArbitrageDB
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts the async void run without awaiting it, so the click handler returns at once and
        /// cannot see its exceptions.
        /// </summary>
        private void OnCloseAllClick(object sender, EventArgs e)
        {
            CloseAllPositions();
        }

        private async void CloseAllPositions()
        {
            Savelog(StringTable.Get(17506), Color.Black);

            List<PageLoader.Position3> positions = await PageLoader.GetPositionsAsync("");
            // A negative PositionCount marks a failed position lookup; the run stops before touching the
            // second account. Zero skips the loop but still goes on to the currencies.
            if (PageLoader.PositionCount < 0)
            {
                Savelog(StringTable.Get(13432) + PageLoader.LastReply + StringTable.Get(1128), Color.Red);
                IsRunning = false;
                return;
            }

            if (PageLoader.PositionCount > 0)
            {
                for (int i = 0; i < positions.Count; i++)
                {
                    // A position is closed only if its symbol is listed in BitmexSymbols and also
                    // contains the text of StringTable.Get(1048); failing either check skips it
                    // silently.
                    if (!BitmexSymbols.Contains(positions[i].Symbol))
                        continue;
                    if (!positions[i].Symbol.Contains(StringTable.Get(1048)))
                        continue;

                    // A zero quantity sends no order.
                    if (positions[i].CurrentQty > 0)
                    {
                        // The size is cast to int and made positive, so a CurrentQty of 150 sends
                        // 150 on side 15258, and -150 sends 150 on side 15062.
                        PageLoader.Order3 order = await PageLoader.PlaceMarketOrderAsync(positions[i].Symbol, StringTable.Get(15258), Math.Abs((int)positions[i].CurrentQty));
                        // A null order means the placement failed; LastReply carries the reason
                        // into the red log line.
                        if (order == null)
                            Savelog(StringTable.Get(17568) + PageLoader.LastReply + StringTable.Get(1128), Color.Red);
                        else
                            Savelog(StringTable.Get(17642) + order.OrderId + StringTable.Get(15234), Color.Green);
                    }
                    else if (positions[i].CurrentQty < 0)
                    {
                        PageLoader.Order3 order = await PageLoader.PlaceMarketOrderAsync(positions[i].Symbol, StringTable.Get(15062), Math.Abs((int)positions[i].CurrentQty));
                        if (order == null)
                            Savelog(StringTable.Get(17728) + PageLoader.LastReply + StringTable.Get(1128), Color.Red);
                        else
                            Savelog(StringTable.Get(17642) + order.OrderId + StringTable.Get(15234), Color.Green);
                    }
                }
            }

            List<ApiModels.Currency> currencies = await ApiModels.GetPositionsAsync();
            // Same rule as above: negative PositionCount aborts, zero only skips the closing loop.
            // Orders already placed on the first account stay placed.
            if (ApiModels.PositionCount < 0)
            {
                Savelog(StringTable.Get(13528) + ApiModels.LastReply + StringTable.Get(1128), Color.Red);
                IsRunning = false;
                return;
            }

            if (ApiModels.PositionCount > 0)
            {
                for (int i = 0; i < currencies.Count; i++)
                {
                    if (!DeribitSymbols.Contains(currencies[i].InstrumentName))
                        continue;

                    // Direction is lowercased before the compare, so case in the reply does not
                    // matter; a zero Size sends nothing.
                    if (currencies[i].Direction.ToLower() == StringTable.Get(10284) && currencies[i].Size != 0)
                    {
                        // Size is cast to int and passed as it stands, without Math.Abs.
                        string result = await ApiModels.SellAsync(currencies[i].InstrumentName, (int)currencies[i].Size);
                        // An empty result is read as failure; any other result is logged as the
                        // order's identifier.
                        if (result == "")
                            Savelog(StringTable.Get(17802) + ApiModels.LastReply + StringTable.Get(1128), Color.Red);
                        else
                            Savelog(StringTable.Get(17878) + result + StringTable.Get(15594), Color.Green);
                    }

                    if (currencies[i].Direction.ToLower() == StringTable.Get(10294) && currencies[i].Size != 0)
                    {
                        // Success on this side is logged in blue rather than green.
                        string result = await ApiModels.BuyAsync(currencies[i].InstrumentName, (int)currencies[i].Size);
                        if (result == "")
                            Savelog(StringTable.Get(17962) + ApiModels.LastReply + StringTable.Get(1128), Color.Red);
                        else
                            Savelog(StringTable.Get(18038) + result + StringTable.Get(15594), Color.Blue);
                    }
                }
            }
        }
    }
}
