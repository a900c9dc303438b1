/*
 * Drives Form1 end to end on the shared UI thread through the Window harness: log-in against
 * served instrument lists, Run with a filled parameter grid, quotes fed straight into the stream
 * handlers, and trading passes, exports and status ticks invoked directly or through reflection.
 * The helpers build on one another: ServeInstruments sets the replies, LoggedIn adds a window with
 * its saved settings deleted, and Running ticks instruments, fills the grid, runs and stops the
 * timers, so a pass or tick happens only when a test calls it. Assertions read private fields,
 * grid cells and the log box.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Exchange;
using Catalog;
using WebSocketSharp;
using Xunit;
using static ArbitrageDB.Tests.Hidden;

namespace ArbitrageDB.Tests
{
    public class FormTests
    {
        // Names that carry the group markers, as the log-in requires while the table is hidden.
        private static readonly string Xbt = "XBT" + S(1048) + "USD", Eth = "ETH" + S(1058) + "USD";
        private static readonly string BtcPerpetual = "BTC-" + S(1166) + "PERPETUAL", EthPerpetual = "ETH-" + S(1058) + "PERPETUAL";

        // Run cuts three characters off a list item, so its symbol keeps two of the suffix.
        private static readonly string RunXbt = Xbt + S(2774).Substring(0, 2), RunBtc = BtcPerpetual + S(2784).Substring(0, 2);
        /// <summary>
        /// RunEth is the BitMEX ETH symbol as Run keeps it, used when both groups run.
        /// </summary>
        private static readonly string RunEth = Eth + S(2774).Substring(0, 2);

        /// <summary>
        /// XRPUSD and ETH-29DEC carry no group marker, and the log-in test shows only the marked
        /// names in the symbol lists.
        /// </summary>
        private static void ServeInstruments()
        {
            Server.Serve(
                S(9852), "[{\"symbol\":\"" + Xbt + "\",\"lotSize\":100,\"tickSize\":0.5},{\"symbol\":\"" + Eth + "\",\"lotSize\":1,\"tickSize\":0.05},"
                    + "{\"symbol\":\"XRPUSD\",\"lotSize\":1,\"tickSize\":0.0001}]",
                S(10542), "{\"jsonrpc\":\"2.0\",\"result\":[{\"instrument_name\":\"" + BtcPerpetual + "\",\"tick_size\":0.5,\"contract_size\":10}]}",
                S(10670), "{\"jsonrpc\":\"2.0\",\"result\":[{\"instrument_name\":\"" + EthPerpetual + "\",\"tick_size\":0.05,\"contract_size\":1},"
                    + "{\"instrument_name\":\"ETH-29DEC\",\"tick_size\":0.05,\"contract_size\":1}]}");
        }

        /// <summary>A new window logged in against the test server, with no settings saved before.</summary>
        private static Window LoggedIn()
        {
            ServeInstruments();
            Window window = new Window();
            // Deleting both settings files makes each log-in start from nothing; File.Delete does
            // nothing when a file is missing.
            File.Delete(window.Get<string>("IniFilePath"));
            File.Delete(window.Get<string>("GridFilePath"));
            Ui.Await(() => window.Form.LogInAsync());
            return window;
        }

        /// <summary>
        /// Ticks the first group and its two instruments (with bothGroups the second group and its
        /// two too), fills the parameter grid (row 0: BitMEX quantity 100, Deribit amount 10, open
        /// at 20, close at 5, at most 3 entries) and runs; the timers are stopped again so that no
        /// tick runs beside the test.
        /// </summary>
        private static Window Running(string badCell = null, bool bothGroups = false)
        {
            Window window = LoggedIn();
            Ui.Do(() =>
            {
                window.Get<CheckBox>("btcGroupCheckBox").Checked = true;
                CheckedListBox list = window.Get<CheckedListBox>("btcSymbolList");
                // Ticking every item checks the group's BitMEX name and its Deribit name alike.
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, true);
                window.Get<CheckBox>("ethGroupCheckBox").Checked = bothGroups;
                list = window.Get<CheckedListBox>("ethSymbolList");
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, bothGroups);
                string[] cells = { "100", "10", "20", "5", "3", "0", "1", "1", "2", "1", "3", badCell ?? "0" };
                // Cells go row by row over six columns: i % 6 is the column and i / 6 the row, so
                // index 11 lands at column 5, row 1, the one cell badCell replaces.
                for (int i = 0; i < cells.Length; i++) window.Get<DataGridView>("ParameterGrid")[i % 6, i / 6].Value = cells[i];
                window.Get<Button>("runButton").PerformClick();
                // Run starts these timers; stopping them keeps passes and status ticks from
                // running while the test drives them by hand.
                foreach (string timer in new[] { "tradingTimer", "bitmexStatusTimer", "deribitStatusTimer" }) window.Get<Timer>(timer).Stop();
            });
            return window;
        }

        /// <summary>
        /// BitMEX quotes carry their prices as strings, under the table and action values S(1006)
        /// and S(1020).
        /// </summary>
        private static string BitmexQuote(string symbol, string bid, string ask) =>
            "{\"table\":\"" + S(1006) + "\",\"action\":\"" + S(1020) + "\",\"data\":[{\"symbol\":\"" + symbol + "\",\"bidPrice\":\"" + bid + "\",\"askPrice\":\"" + ask + "\"}]}";

        /// <summary>
        /// Deribit book updates carry their prices as bare JSON numbers, built by concatenating the
        /// doubles.
        /// </summary>
        private static string DeribitQuote(string instrument, double bid, double ask) =>
            "{\"jsonrpc\":\"2.0\",\"method\":\"subscription\",\"params\":{\"channel\":\"book\",\"data\":{\"instrument_name\":\"" + instrument
            + "\",\"best_bid_price\":" + bid + ",\"best_ask_price\":" + ask + ",\"change_id\":1}}}";

        [Fact]
        public void StartShowsTheFormWithItsFixedRows()
        {
            using (Window window = new Window())
            {
                // The panels and the status grid get their fixed rows at construction, before any
                // log-in.
                Assert.Equal(8, window.Get<DataGridView>("BtcPanelGrid").RowCount);
                Assert.Equal(8, window.Get<DataGridView>("EthPanelGrid").RowCount);
                Assert.Equal(7, window.Get<DataGridView>("StatusGrid").RowCount);
                Assert.Equal(2, window.Get<DataGridView>("ParameterGrid").RowCount);
                Assert.Equal("", window.Get<TextBox>("BitmexKeyTextBox").Text);
            }
        }

        [Fact]
        public void LogInFillsTheListsAndRestoresWhatRunSaved()
        {
            using (Window first = Running())
            {
                // The list items are the marked names with the suffix S(2774) for BitMEX and
                // S(2784) for Deribit.
                Assert.Equal(new object[] { Xbt + S(2774), BtcPerpetual + S(2784) }, first.Get<CheckedListBox>("btcSymbolList").Items.Cast<object>());
                Assert.Equal(new object[] { Eth + S(2774), EthPerpetual + S(2784) }, first.Get<CheckedListBox>("ethSymbolList").Items.Cast<object>());
            }
            // This window logs in without deleting the files Run wrote, and the instrument replies
            // served for the first window are still in place.
            using (Window next = new Window())
            {
                Ui.Await(() => next.Form.LogInAsync());

                Assert.True(next.Get<CheckBox>("btcGroupCheckBox").Checked);
                Assert.False(next.Get<CheckBox>("ethGroupCheckBox").Checked);
                Assert.Equal(new object[] { Xbt + S(2774), BtcPerpetual + S(2784) }, next.Get<CheckedListBox>("btcSymbolList").CheckedItems.Cast<object>());
                Assert.Empty(next.Get<CheckedListBox>("ethSymbolList").CheckedItems);
                // Cell (2, 0) is open at and (4, 1) the fifth value of row 1, both restored from
                // what Run saved.
                Assert.Equal("20", next.Cell("ParameterGrid", 2, 0));
                Assert.Equal("3", next.Cell("ParameterGrid", 4, 1));
                Assert.True(Ui.Do(() => next.Get<GroupBox>("settingsGroupBox").Enabled && next.Get<Button>("closeAllButton").Enabled && next.Get<DataGridView>("ParameterGrid").Enabled));
            }
        }

        [Fact]
        public void AFailedInstrumentListIsLoggedAndLeavesThePanelsLocked()
        {
            // With no replies the instrument request gets the server's 404 body, Not Found, which
            // the log line repeats.
            Server.Serve();
            using (Window window = new Window())
            {
                Ui.Await(() => window.Form.LogInAsync());

                Assert.Contains("BitMEX instruments not loaded: " + S(1128) + "Not Found", window.Log);
                Assert.False(Ui.Do(() => window.Get<GroupBox>("settingsGroupBox").Enabled || window.Get<Button>("closeAllButton").Enabled));
                Assert.Empty(window.Get<CheckedListBox>("btcSymbolList").Items);
            }
        }

        [Fact]
        public void RunWithABadCellLogsAndLeavesTheSettingsUnlocked()
        {
            // An x in row 1, column 5 makes Run log S(4538) and return before any stream opens, so
            // the socket field stays null.
            using (Window window = Running(badCell: "x"))
            {
                Assert.Contains(S(4538), window.Log);
                Assert.True(Ui.Do(() => window.Get<Button>("runButton").Enabled && window.Get<DataGridView>("ParameterGrid").Enabled));
                Assert.Null(window.Get<WebSocket>("BitmexSocket"));
            }
        }

        [Fact]
        public void RunOpensBothStreamsAndLocksTheForm()
        {
            using (Window window = Running())
            {
                // Each stream URL ends with its prefix, S(4826) or S(570), and the symbol as Run
                // cut it.
                Assert.Contains("ws://127.0.0.1:18090/realtime?" + S(4826) + RunXbt, Server.StreamUrls);
                Assert.Contains("ws://127.0.0.1:18090/ws/api/v2?" + S(570) + RunBtc, Server.StreamUrls);
                Assert.True(window.Get<WebSocket>("BitmexSocket").IsAlive && window.Get<WebSocket>("DeribitSocket").IsAlive);
                Assert.False(Ui.Do(() => window.Get<Button>("runButton").Enabled || window.Get<Button>("logInButton").Enabled || window.Get<DataGridView>("ParameterGrid").Enabled));
                Assert.True(Ui.Do(() => window.Get<Button>("stopButton").Enabled));
            }
        }

        [Fact]
        public void QuotesFillTheirSymbolsCellsAndAnUnreadableMessageBlanksTheVenue()
        {
            using (Window window = Running())
            {
                // The handlers are called directly, as the sockets would call them, with the
                // symbols Run subscribed.
                window.Form.onReceiveBitmex(BitmexQuote(RunXbt, "50010.5", "50020"));
                window.Form.onReceiveDeribit(DeribitQuote(RunBtc, 49950, 49960.5));

                // Row 0 of BtcGrid holds the BitMEX symbol and row 1 the Deribit one; the columns
                // are symbol, bid and ask.
                Assert.Equal(new object[] { RunXbt, "50010.5", "50020" }, new[] { 0, 1, 2 }.Select(column => window.Cell("BtcGrid", column, 0)));
                Assert.Equal(new object[] { RunBtc, "49950", "49960.5" }, new[] { 0, 1, 2 }.Select(column => window.Cell("BtcGrid", column, 1)));
                Assert.Equal(50020, window.Get<Dictionary<string, double>>("AskPrices")[RunXbt]);

                // A message holding the table and action text but no JSON is an error for the
                // BitMEX side only.
                window.Form.onReceiveBitmex(S(1006) + S(1020) + " is no quote");

                Assert.Equal("", window.Cell("BtcGrid", 1, 0));
                // The BitMEX bid cell is blanked and its ask zeroed, while the Deribit row keeps
                // 49950.
                Assert.Equal(0, window.Get<Dictionary<string, double>>("AskPrices")[RunXbt]);
                Assert.Equal("49950", window.Cell("BtcGrid", 1, 1));
                Assert.Contains("bitmex error", window.Log);
            }
        }

        [Fact]
        public void StopClosesTheStreamsZeroesThePricesAndUnlocksTheSettings()
        {
            using (Window window = Running())
            {
                window.Form.onReceiveBitmex(BitmexQuote(RunXbt, "50010", "50020"));
                Ui.Do(() => window.Get<Button>("stopButton").PerformClick());

                // The sockets close asynchronously, so the test polls until both are dead.
                Ui.Until(() => !window.Get<WebSocket>("BitmexSocket").IsAlive && !window.Get<WebSocket>("DeribitSocket").IsAlive);
                Assert.Equal(0, window.Get<Dictionary<string, double>>("AskPrices")[RunXbt]);
                // Stopping also empties the quote grid and zeroes the kept ask prices.
                Assert.Equal(0, window.Get<DataGridView>("BtcGrid").RowCount);
                Assert.True(Ui.Do(() => window.Get<Button>("runButton").Enabled && window.Get<Button>("logInButton").Enabled && window.Get<DataGridView>("ParameterGrid").Enabled));
                Assert.False(Ui.Do(() => window.Get<Button>("stopButton").Enabled));
            }
        }

        [Fact]
        public void ExportWritesTheQuoteLinesIntoTheRunsFile()
        {
            using (Window window = Running())
            {
                window.Form.onReceiveBitmex(BitmexQuote(RunXbt, "50010.5", "50020"));
                window.Form.onReceiveDeribit(DeribitQuote(RunBtc, 49950, 49960));
                // The export handler is called through reflection with a null sender.
                window.Call("ExportGridToFile", null, System.EventArgs.Empty);

                string line = File.ReadAllLines(window.Get<string>("BtcQuotesFile")).Single();
                // Each quoted row becomes one object with the bid as amt and the ask as clientId,
                // all on one line; the bid 50010.5 appears as 50010,5.
                Assert.Equal("{\"tgtCcy\":\"margin\",\"ccy\":\"BNB\",\"amt\":\"50010,5\",\"clientId\":\"50020\"},"
                    + "{\"tgtCcy\":\"margin\",\"ccy\":\"BNB\",\"amt\":\"49950\",\"clientId\":\"49960\"},", line);
            }

            // A row with no quote yet is left out, and the second group is still written.
            using (Window window = Running(bothGroups: true))
            {
                window.Form.onReceiveBitmex(BitmexQuote(RunXbt, "50010", "50020"));
                window.Form.onReceiveBitmex(BitmexQuote(RunEth, "3002", "3003"));
                // Deleting the file first means Single sees only this export's line.
                File.Delete(window.Get<string>("BtcQuotesFile"));
                window.Call("ExportGridToFile", null, System.EventArgs.Empty);

                // The Deribit row has no quote yet, so only the BitMEX object is written.
                Assert.Equal("{\"tgtCcy\":\"margin\",\"ccy\":\"BNB\",\"amt\":\"50010\",\"clientId\":\"50020\"},", File.ReadAllLines(window.Get<string>("BtcQuotesFile")).Single());
                Assert.Equal("{\"tgtCcy\":\"margin\",\"ccy\":\"BNB\",\"amt\":\"3002\",\"clientId\":\"3003\"},", File.ReadAllLines(window.Get<string>("EthQuotesFile")).Single());
            }
        }

        [Fact]
        public void StatusTimersMarkADeadStreamAndFillTheAccountRows()
        {
            Window window = Running();
            using (window)
            {
                // These replies replace the instrument lists with an auth token and an account
                // summary; clearing AccessToken forces a fresh auth.
                Server.Serve("api/v2/public/auth", "{\"result\":{\"access_token\":\"T\",\"expires_in\":900}}",
                    "api/v2/private/get_account_summary", "{\"result\":{\"balance\":1.25}}");
                ApiModels.AccessToken = "";
                // Both streams are closed directly so the status ticks find them dead.
                Ui.Do(() => { window.Form.stop(); window.Form.stopDeribit(); });
                Ui.Until(() => !window.Get<WebSocket>("BitmexSocket").IsAlive);

                string[] marks = new string[5];
                // Five ticks of each status handler; after each, the mark in row 0 must equal the
                // one in row 1.
                for (int tick = 0; tick < 5; tick++)
                {
                    window.Call("OnBitmexStatusTick", null, System.EventArgs.Empty);
                    window.Call("OnDeribitStatusTick", null, System.EventArgs.Empty);
                    marks[tick] = (string)window.Cell("StatusGrid", 1, 0);
                    Assert.Equal(marks[tick], window.Cell("StatusGrid", 1, 1));
                }

                // The mark grows by one S(2894) per tick for four ticks, then the fifth tick shows
                // S(2894) without its first four characters.
                Assert.Equal(new[] { 1, 2, 3, 4 }.Select(n => string.Concat(Enumerable.Repeat(S(2894), n))).Concat(new[] { S(2894).Substring(4) }), marks);
                // Row 1's account cells fill asynchronously, so the test waits for S(12638) in
                // column 4 and 1.25 in column 6; column 5 holds 1.25 as well.
                Ui.Until(() => S(12638).Equals(window.Cell("StatusGrid", 1, 4)) && 1.25.Equals(window.Cell("StatusGrid", 1, 6)));
                Assert.Equal(1.25, window.Cell("StatusGrid", 1, 5));
                // The margin request ends with the same error text as the signed calls in the
                // client tests, and the log names its path.
                Assert.Contains(S(12656) + "api/v1/user/margin" + S(1128) + S(9058), window.Log);
            }
        }

        [Fact]
        public void APassOpensAtTheOpenSpreadAndStopsOnAFailedOrder()
        {
            using (Window window = Running())
            {
                // The lot size is kept under the symbol as Run cut it.
                PageLoader.LotSizes[RunXbt] = 100;
                // BitMEX bid 50010, ask 50020; Deribit bid 49950, ask 49980.
                window.Form.onReceiveBitmex(BitmexQuote(RunXbt, "50010", "50020"));
                window.Form.onReceiveDeribit(DeribitQuote(RunBtc, 49950, 49980));

                Ui.Await(() => window.Form.TradingPassAsync());

                // Column 1 holds 30 = 50010 − 49980 (BitMEX bid less Deribit ask), 70 = 50020 −
                // 49950 (BitMEX ask less Deribit bid) and 0 entries; 30 reaches open at 20.
                Assert.Equal(new object[] { "30", "70", "0" }, new[] { 0, 1, 2 }.Select(row => window.Cell("BtcPanelGrid", 1, row)));
                // The BitMEX market order for the row 0 quantity 100 fails, and the log shows the
                // S(9254) query start the client builds for market orders.
                Assert.Contains("BitMEX " + S(15258) + " 100 " + RunXbt + " failed: " + S(9254) + RunXbt, window.Log);
                // A failed order asks the loop to stop and clears IsRunning.
                Assert.True(window.Get<bool>("IsStopWanted"));
                Assert.False(window.Get<bool>("IsRunning"));
            }
        }

        [Fact]
        public void APassTradesNothingBelowOpenAtOrWithoutAPriceAndClosesAnOpenEntry()
        {
            using (Window window = Running())
            {
                PageLoader.LotSizes[RunXbt] = 100;
                window.Form.onReceiveBitmex(BitmexQuote(RunXbt, "50010", "50020"));
                Ui.Await(() => window.Form.TradingPassAsync());
                // Without a Deribit price the pass writes no spread.
                Assert.Null(window.Cell("BtcPanelGrid", 1, 0));

                window.Form.onReceiveDeribit(DeribitQuote(RunBtc, 49950, 49995));
                Ui.Await(() => window.Form.TradingPassAsync());
                // 50010 − 49995 = 15 stays below open at 20, so no order is sent and no stop is
                // asked.
                Assert.Equal("15", window.Cell("BtcPanelGrid", 1, 0));
                Assert.DoesNotContain("BitMEX ", window.Log);
                Assert.False(window.Get<bool>("IsStopWanted"));

                // One entry is marked open so the pass takes the closing side.
                window.Get<Dictionary<string, int>>("EntryCounts")[RunXbt] = 1;
                window.Form.onReceiveBitmex(BitmexQuote(RunXbt, "49990", "50000"));
                window.Form.onReceiveDeribit(DeribitQuote(RunBtc, 49998, 50010));
                Ui.Await(() => window.Form.TradingPassAsync());

                // −20 = 49990 − 50010 and 2 = 50000 − 49998; with 1 entry open and 2 below close
                // at 5, the pass sends the S(15062) order, which fails and asks for a stop.
                Assert.Equal(new object[] { "-20", "2", "1" }, new[] { 0, 1, 2 }.Select(row => window.Cell("BtcPanelGrid", 1, row)));
                Assert.Contains("BitMEX " + S(15062) + " 100 " + RunXbt + " failed: ", window.Log);
                Assert.True(window.Get<bool>("IsStopWanted"));
            }
        }

        [Fact]
        public void CloseAllPositionsLogsAFailedLookupAndClearsIsRunning()
        {
            using (Window window = new Window())
            {
                // IsRunning is set by hand on a window that never logged in.
                window.Set("IsRunning", true);
                window.Call("OnCloseAllClick", null, System.EventArgs.Empty);

                Ui.Until(() => !window.Get<bool>("IsRunning"));
                // The position lookup fails and its error text is logged after S(13432); IsRunning
                // is still cleared.
                Assert.Contains(S(13432) + S(1128) + S(9058) + S(1128), window.Log);
            }
        }
    }
}
