/*
 * Starts a monitoring run when the Run button is clicked. It first rebuilds the Bitmex and Deribit
 * symbol lists and the BtcGrid and EthGrid rows from the checked symbols of each enabled group. It
 * then records the checkbox and export settings in fields, names the export files and optionally
 * writes their header lines. Next it saves those settings and the parameter grid, and parses the
 * twelve trading parameters. If every parameter parses, it calls start() and startDeribit() with
 * their symbol sets and locks the controls while the timers run.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net.Http;
using WebSocketSharp;
using Newtonsoft.Json.Linq;

namespace ArbitrageDB
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The steps run in a fixed order: symbols, grids, settings, export, persistence,
        /// parameters, then streams. A parameter error or a stream exception returns early, which
        /// leaves the form unlocked so Run can be pressed again.
        /// </summary>
        private void OnRunClick(object sender, EventArgs e)
        {
            // Grids and symbol lists are emptied so that a second press of Run starts from the
            // current checkboxes instead of adding to the previous run's symbols.
            BtcGrid.Rows.Clear();
            EthGrid.Rows.Clear();
            if (BtcBitmexSymbols != null) { BtcBitmexSymbols.Clear(); }
            if (EthBitmexSymbols != null) { EthBitmexSymbols.Clear(); }
            if (BitmexSymbols != null) { BitmexSymbols.Clear(); }
            if (BtcDeribitSymbols != null) { BtcDeribitSymbols.Clear(); }
            if (EthDeribitSymbols != null) { EthDeribitSymbols.Clear(); }
            if (DeribitSymbols != null) { DeribitSymbols.Clear(); }

            // When a group is unchecked, only a log line is written and none of that group's items
            // reach the shared BitmexSymbols and DeribitSymbols lists, so that group gets no
            // stream subscriptions.
            if (!btcGroupCheckBox.Checked)
            {
                Savelog((string)DecodeValue(2722), Color.Green);
            }
            else
            {
                for (int i = 0; i < btcSymbolList.Items.Count; i++)
                {
                    if (btcSymbolList.GetItemCheckState(i) == CheckState.Checked)
                    {
                        string item = btcSymbolList.Items[i].ToString();
                        // The two Contains tests are independent, so an item that matches both
                        // markers is added to both venues' lists.
                        if (item.Contains((string)DecodeValue(2774)))
                        {
                            // The last three characters of the item are dropped to form the
                            // symbol. For example, a 9-character item keeps its first 6
                            // characters. The saved settings further down store the full item text
                            // instead.
                            string symbol = item.Substring(0, item.Length - 3);
                            BitmexSymbols.Add(symbol);
                            BtcBitmexSymbols.Add(symbol);
                        }
                        if (item.Contains((string)DecodeValue(2784)))
                        {
                            string symbol = item.Substring(0, item.Length - 3);
                            DeribitSymbols.Add(symbol);
                            BtcDeribitSymbols.Add(symbol);
                        }
                    }
                }
            }

            if (!ethGroupCheckBox.Checked)
            {
                Savelog((string)DecodeValue(2794), Color.Green);
            }
            else
            {
                for (int i = 0; i < ethSymbolList.Items.Count; i++)
                {
                    if (ethSymbolList.GetItemCheckState(i) == CheckState.Checked)
                    {
                        string item = ethSymbolList.Items[i].ToString();
                        if (item.Contains((string)DecodeValue(2774)))
                        {
                            string symbol = item.Substring(0, item.Length - 3);
                            BitmexSymbols.Add(symbol);
                            EthBitmexSymbols.Add(symbol);
                        }
                        if (item.Contains((string)DecodeValue(2784)))
                        {
                            string symbol = item.Substring(0, item.Length - 3);
                            DeribitSymbols.Add(symbol);
                            EthDeribitSymbols.Add(symbol);
                        }
                    }
                }
            }

            // One row counter runs across both BtcGrid loops, so the second group continues below
            // the first. BtcGridRows then maps each symbol to its row, for example two symbols from
            // each group give rows 0 to 3.
            int row = 0;
            // The row maps, the per-grid symbol lists and SymbolVenues are rebuilt here together
            // with the grids. This keeps a symbol's entry in each of them pointing at the same
            // row.
            if (BtcGridRows != null) { BtcGridRows.Clear(); }
            if (EthGridRows != null) { EthGridRows.Clear(); }
            if (BtcGridSymbols != null) { BtcGridSymbols.Clear(); }
            if (EthGridSymbols != null) { EthGridSymbols.Clear(); }
            if (SymbolVenues != null) { SymbolVenues.Clear(); }

            // SymbolVenues is filled from all four lists. A symbol that appears in more than one of
            // them produces a repeated key.
            if (BtcBitmexSymbols != null && BtcBitmexSymbols.Count > 0)
            {
                for (int i = 0; i < BtcBitmexSymbols.Count; i++)
                {
                    BtcGridRows.Add(BtcBitmexSymbols[i], row);
                    // Both Bitmex lists record the same venue tag, and both Deribit lists record a
                    // different shared tag. SymbolVenues therefore tells which stream a symbol
                    // belongs to, whatever its grid.
                    SymbolVenues.Add(BtcBitmexSymbols[i], (string)DecodeValue(2846));
                    BtcGridSymbols.Add(BtcBitmexSymbols[i]);
                    BtcGrid.Rows.Add();
                    // Column 0 of each row holds the symbol. The export header further down reads
                    // it back from there.
                    BtcGrid[0, row].Value = BtcBitmexSymbols[i];
                    row++;
                }
            }
            if (BtcDeribitSymbols != null && BtcDeribitSymbols.Count > 0)
            {
                for (int i = 0; i < BtcDeribitSymbols.Count; i++)
                {
                    BtcGridRows.Add(BtcDeribitSymbols[i], row);
                    SymbolVenues.Add(BtcDeribitSymbols[i], (string)DecodeValue(2862));
                    BtcGridSymbols.Add(BtcDeribitSymbols[i]);
                    BtcGrid.Rows.Add();
                    BtcGrid[0, row].Value = BtcDeribitSymbols[i];
                    row++;
                }
            }

            // EthGrid numbering starts again at zero because EthGridRows indexes a different grid.
            row = 0;
            if (EthBitmexSymbols != null && EthBitmexSymbols.Count > 0)
            {
                for (int i = 0; i < EthBitmexSymbols.Count; i++)
                {
                    EthGridRows.Add(EthBitmexSymbols[i], row);
                    SymbolVenues.Add(EthBitmexSymbols[i], (string)DecodeValue(2846));
                    EthGridSymbols.Add(EthBitmexSymbols[i]);
                    EthGrid.Rows.Add();
                    EthGrid[0, row].Value = EthBitmexSymbols[i];
                    row++;
                }
            }
            if (EthDeribitSymbols != null && EthDeribitSymbols.Count > 0)
            {
                for (int i = 0; i < EthDeribitSymbols.Count; i++)
                {
                    EthGridRows.Add(EthDeribitSymbols[i], row);
                    SymbolVenues.Add(EthDeribitSymbols[i], (string)DecodeValue(2862));
                    EthGridSymbols.Add(EthDeribitSymbols[i]);
                    EthGrid.Rows.Add();
                    EthGrid[0, row].Value = EthDeribitSymbols[i];
                    row++;
                }
            }

            // The checkbox states are copied into fields at this moment. The controls are disabled
            // at the end of a successful run, so these values stay fixed while streaming.
            IsBtcGroupOn = btcGroupCheckBox.Checked;
            IsEthGroupOn = ethGroupCheckBox.Checked;
            UseTestnet = showStatusCheckBox.Checked;
            IsSubscribed = deribitEnableCheckBox.Checked;
            AutoRebalance = autoScrollCheckBox.Checked;
            IsExportOn = exportCheckBox.Checked;
            // decimal.ToInt32 truncates toward zero, so a control value of 2.7 would give an
            // ExportInterval of 2.
            ExportInterval = decimal.ToInt32(GetNumericValue(intervalNumeric));
            ExportName = exportNameTextBox.Text;

            // Each export path is the startup folder, the export name, a per-file tag, then the
            // date and the time. The day, month and year are joined by one separator, and the
            // hour, minute and second by the same separator. The numbers are not padded, so 5
            // March gives 5 and 3. The four paths differ only in the tag after ExportName, and
            // only the two quotes files are written in this method.
            BtcQuotesFile = Application.StartupPath + (string)DecodeValue(1884) + ExportName + (string)DecodeValue(2880)
                + DateTime.Today.Day + (string)DecodeValue(1254) + DateTime.Today.Month + (string)DecodeValue(1254) + DateTime.Today.Year
                + (string)DecodeValue(2894) + DateTime.Now.Hour + (string)DecodeValue(1254) + DateTime.Now.Minute + (string)DecodeValue(1254) + DateTime.Now.Second
                + (string)DecodeValue(2900);
            BtcSpreadFile = Application.StartupPath + (string)DecodeValue(1884) + ExportName + (string)DecodeValue(2912)
                + DateTime.Today.Day + (string)DecodeValue(1254) + DateTime.Today.Month + (string)DecodeValue(1254) + DateTime.Today.Year
                + (string)DecodeValue(2894) + DateTime.Now.Hour + (string)DecodeValue(1254) + DateTime.Now.Minute + (string)DecodeValue(1254) + DateTime.Now.Second
                + (string)DecodeValue(2900);
            EthQuotesFile = Application.StartupPath + (string)DecodeValue(1884) + ExportName + (string)DecodeValue(2940)
                + DateTime.Today.Day + (string)DecodeValue(1254) + DateTime.Today.Month + (string)DecodeValue(1254) + DateTime.Today.Year
                + (string)DecodeValue(2894) + DateTime.Now.Hour + (string)DecodeValue(1254) + DateTime.Now.Minute + (string)DecodeValue(1254) + DateTime.Now.Second
                + (string)DecodeValue(2900);
            EthSpreadFile = Application.StartupPath + (string)DecodeValue(1884) + ExportName + (string)DecodeValue(2954)
                + DateTime.Today.Day + (string)DecodeValue(1254) + DateTime.Today.Month + (string)DecodeValue(1254) + DateTime.Today.Year
                + (string)DecodeValue(2894) + DateTime.Now.Hour + (string)DecodeValue(1254) + DateTime.Now.Minute + (string)DecodeValue(1254) + DateTime.Now.Second
                + (string)DecodeValue(2900);

            // ExportInterval is in seconds and the timer takes milliseconds, so 5 gives 5000. A value of
            // 0 would set Interval to 0, which a Windows Forms timer refuses.
            exportTimer.Interval = ExportInterval * 1000;

            if (IsExportOn)
            {
                Savelog((string)DecodeValue(2982) + BtcQuotesFile + (string)DecodeValue(1128), Color.Green);
                Savelog((string)DecodeValue(3050) + EthQuotesFile + (string)DecodeValue(1128), Color.Green);
                try
                {
                    // Each grid row adds one header fragment in which the symbol from column 0
                    // appears twice between fixed text pieces. A grid with no rows therefore
                    // produces a file holding only the closing piece.
                    string btcText = "";
                    for (int i = 0; i < BtcGrid.RowCount; i++)
                    {
                        object value = BtcGrid.Rows[i].Cells[0].Value;
                        btcText = btcText + (string)DecodeValue(3118) + value + (string)DecodeValue(3124) + value + (string)DecodeValue(3142);
                    }
                    string ethText = "";
                    for (int i = 0; i < EthGrid.RowCount; i++)
                    {
                        object value = EthGrid.Rows[i].Cells[0].Value;
                        ethText = ethText + (string)DecodeValue(3118) + value + (string)DecodeValue(3124) + value + (string)DecodeValue(3142);
                    }
                    // Both writes share one try block. If the BTC write throws, the ETH file is
                    // not written, and only a red log line reports it.
                    File.WriteAllText(BtcQuotesFile, btcText + (string)DecodeValue(1128), Encoding.UTF8);
                    File.WriteAllText(EthQuotesFile, ethText + (string)DecodeValue(1128), Encoding.UTF8);
                }
                catch
                {
                    Savelog((string)DecodeValue(3158), Color.Red);
                }
                // The timer is started even when the header writes failed, as the catch above does
                // not return.
                exportTimer.Start();
            }

            // Each checkbox is saved under the section as one of two fixed strings, chosen by
            // whether the box is checked.
            string section = (string)DecodeValue(3220);
            string offText = (string)DecodeValue(3256);
            string onText = (string)DecodeValue(3262);
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(3234), btcGroupCheckBox.Checked ? onText : offText, IniFilePath);
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(3268), ethGroupCheckBox.Checked ? onText : offText, IniFilePath);
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(3290), showStatusCheckBox.Checked ? onText : offText, IniFilePath);
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(3308), exportCheckBox.Checked ? onText : offText, IniFilePath);
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(3326), autoScrollCheckBox.Checked ? onText : offText, IniFilePath);
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(3350), deribitEnableCheckBox.Checked ? onText : offText, IniFilePath);
            // The raw control value is saved here, not the truncated ExportInterval.
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(3372), GetNumericValue(intervalNumeric).ToString(), IniFilePath);
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(3388), exportNameTextBox.Text, IniFilePath);

            // Every checked item is followed by a separator, so the saved string has a trailing
            // separator and is empty when nothing is checked. Full item text is stored here,
            // including the three characters that were cut from the symbols.
            string checkedItems = "";
            for (int i = 0; i < btcSymbolList.Items.Count; i++)
            {
                if (btcSymbolList.GetItemCheckState(i) == CheckState.Checked)
                {
                    checkedItems = checkedItems + btcSymbolList.Items[i].ToString() + (string)DecodeValue(3404);
                }
            }
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(1166), checkedItems, IniFilePath);

            checkedItems = "";
            for (int i = 0; i < ethSymbolList.Items.Count; i++)
            {
                if (ethSymbolList.GetItemCheckState(i) == CheckState.Checked)
                {
                    checkedItems = checkedItems + ethSymbolList.Items[i].ToString() + (string)DecodeValue(3404);
                }
            }
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(1058), checkedItems, IniFilePath);

            // hasError gathers parse failures so that all twelve cells are checked and logged in
            // one pass instead of stopping at the first bad cell.
            bool hasError = false;
            try
            {
                // The two Replace calls turn both '.' and ',' into DecimalSeparator. For example,
                // "1.5" becomes "1,5" and then uses whichever character DecimalSeparator holds.
                // The grid indexer is [column, row], so row 0 holds the BTC parameters and row 1
                // the ETH ones. A cell whose Value is null throws on ToString, and that lands in
                // the catch below.
                if (!int.TryParse(ParameterGrid[0, 0].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out BtcBitmexQuantity))
                {
                    Savelog((string)DecodeValue(3410), Color.Red);
                    hasError = true;
                }
                if (!int.TryParse(ParameterGrid[1, 0].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out BtcDeribitAmount))
                {
                    Savelog((string)DecodeValue(3498), Color.Red);
                    hasError = true;
                }
                if (!double.TryParse(ParameterGrid[2, 0].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out BtcOpenAt))
                {
                    Savelog((string)DecodeValue(3610), Color.Red);
                    hasError = true;
                }
                if (!double.TryParse(ParameterGrid[3, 0].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out BtcCloseAt))
                {
                    Savelog((string)DecodeValue(3708), Color.Red);
                    hasError = true;
                }
                if (!int.TryParse(ParameterGrid[4, 0].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out BtcMostEntries))
                {
                    Savelog((string)DecodeValue(3798), Color.Red);
                    hasError = true;
                }
                if (!double.TryParse(ParameterGrid[5, 0].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out BtcSixthValue))
                {
                    Savelog((string)DecodeValue(3910), Color.Red);
                    hasError = true;
                }
                if (!int.TryParse(ParameterGrid[0, 1].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out EthBitmexQuantity))
                {
                    Savelog((string)DecodeValue(4038), Color.Red);
                    hasError = true;
                }
                if (!int.TryParse(ParameterGrid[1, 1].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out EthDeribitAmount))
                {
                    Savelog((string)DecodeValue(4126), Color.Red);
                    hasError = true;
                }
                if (!double.TryParse(ParameterGrid[2, 1].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out EthOpenAt))
                {
                    Savelog((string)DecodeValue(4238), Color.Red);
                    hasError = true;
                }
                if (!double.TryParse(ParameterGrid[3, 1].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out EthCloseAt))
                {
                    Savelog((string)DecodeValue(4336), Color.Red);
                    hasError = true;
                }
                if (!int.TryParse(ParameterGrid[4, 1].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out EthMostEntries))
                {
                    Savelog((string)DecodeValue(4426), Color.Red);
                    hasError = true;
                }
                if (!double.TryParse(ParameterGrid[5, 1].Value.ToString().Replace('.', ',').Replace(',', DecimalSeparator), out EthSixthValue))
                {
                    Savelog((string)DecodeValue(4538), Color.Red);
                    hasError = true;
                }

                // The 2 by 6 grid is flattened row by row. Columns 0 to 4 are each followed by one
                // separator and column 5 by another, so each of the two rows ends with its own
                // terminator. The file is written even when some cells failed to parse.
                string gridText = "";
                for (int gridRow = 0; gridRow < 2; gridRow++)
                {
                    for (int gridColumn = 0; gridColumn < 6; gridColumn++)
                    {
                        gridText = gridText + ParameterGrid[gridColumn, gridRow].Value.ToString();
                        gridText = gridText + (gridColumn < 5 ? (string)DecodeValue(3404) : (string)DecodeValue(4666));
                    }
                }
                File.WriteAllText(GridFilePath, gridText, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                // Any exception in the parsing block, such as from a null cell, logs its message
                // and ends the method before any stream starts and before the controls are locked.
                Savelog((string)DecodeValue(4674) + ex.Message + (string)DecodeValue(1128), Color.Red);
                return;
            }
            // This return happens after the grid file and the INI values have been saved, so
            // invalid parameters are still stored. No stream is started.
            if (hasError)
            {
                return;
            }

            // An empty Bitmex list only logs. The method then goes on to Deribit, so a run can use
            // a single venue.
            if (BitmexSymbols == null || BitmexSymbols.Count <= 0)
            {
                Savelog((string)DecodeValue(4750), Color.Red);
            }
            else
            {
                int symbolCount = 0;
                for (int i = 0; i < BitmexSymbols.Count; i++)
                {
                    // symbolCount only tells the first symbol apart from the rest. The first
                    // symbol is attached to BitmexStreamBase with one piece and each later symbol
                    // with another, so symbols A, B and C give base, piece, A, separator, B,
                    // separator, C.
                    if (symbolCount == 0)
                    {
                        BitmexStreamUrl = BitmexStreamBase + (string)DecodeValue(4826) + BitmexSymbols[i];
                        symbolCount++;
                    }
                    else
                    {
                        BitmexStreamUrl = BitmexStreamUrl + (string)DecodeValue(4842) + BitmexSymbols[i];
                        symbolCount++;
                    }
                    // Both price maps are set to zero for each subscribed symbol before start() is
                    // called. The indexer set adds a missing key or overwrites an old one.
                    AskPrices[BitmexSymbols[i]] = 0d;
                    BidPrices[BitmexSymbols[i]] = 0d;
                }
                try
                {
                    Savelog((string)DecodeValue(4860), GetDarkGreen());
                    // start() is called only after the loop, so BitmexStreamUrl already holds
                    // every symbol. If it throws, the method returns and the Deribit part is
                    // skipped.
                    start();
                }
                catch (Exception ex)
                {
                    Savelog((string)DecodeValue(4930) + ex.Message + (string)DecodeValue(1128), Color.Red);
                    return;
                }
            }

            if (DeribitSymbols == null || DeribitSymbols.Count <= 0)
            {
                Savelog((string)DecodeValue(4992), Color.Red);
            }
            else
            {
                try
                {
                    Savelog((string)DecodeValue(5070), GetDarkGreen());
                    // startDeribit() is called once, before any per-symbol request is passed to
                    // sendDeribit. An exception from the start or from any send ends the loop and
                    // the method.
                    startDeribit();
                    for (int i = 0; i < DeribitSymbols.Count; i++)
                    {
                        // Each request is the DeribitSubscription template with the decoded
                        // placeholder replaced by one symbol, so one request is sent per symbol.
                        string request = (string)ReplaceString(DeribitSubscription, DecodeValue(5142), DeribitSymbols[i]);
                        AskPrices[DeribitSymbols[i]] = 0d;
                        BidPrices[DeribitSymbols[i]] = 0d;
                        sendDeribit(request);
                    }
                }
                catch (Exception ex)
                {
                    Savelog((string)DecodeValue(5152) + ex.Message + (string)DecodeValue(1128), Color.Red);
                    return;
                }
            }

            // This point is reached even when both symbol lists were empty, because those branches
            // only log. Disabling the inputs keeps the settings captured above from changing
            // during the run, and Stop stays the only enabled action.
            IsStreaming = true;
            runButton.Enabled = false;
            stopButton.Enabled = true;
            logInButton.Enabled = false;
            btcSymbolList.Enabled = false;
            ethSymbolList.Enabled = false;
            btcGroupCheckBox.Enabled = false;
            ethGroupCheckBox.Enabled = false;
            showStatusCheckBox.Enabled = false;
            exportCheckBox.Enabled = false;
            autoScrollCheckBox.Enabled = false;
            deribitEnableCheckBox.Enabled = false;
            btcRowLabel.Enabled = false;
            ethRowLabel.Enabled = false;
            exportNameLabel.Enabled = false;
            intervalLabel.Enabled = false;
            intervalNumeric.Enabled = false;
            exportNameTextBox.Enabled = false;
            ParameterGrid.Enabled = false;
            IsStopWanted = false;
            IsRunning = false;
            // The trading timer and both status timers start only after both stream sections have
            // run without an exception. The export timer was started separately, and only when
            // export is on.
            tradingTimer.Start();
            bitmexStatusTimer.Start();
            deribitStatusTimer.Start();
        }
    }
}
