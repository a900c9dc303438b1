/*
 * Runs once when the form loads: it builds the paths for the settings, data, grid and daily log
 * files under the program folder, makes sure two folders exist, and reads four stored credentials
 * from the INI file into text boxes after passing each through Decrypt. It then fills the fixed
 * label rows of the panel, status and parameter grids, so later code can address cells by row
 * number. Two public setters let any thread write a quote string into a cell of the BTC or ETH
 * price grid.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ArbitrageDB
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set only in LoadSettingsAndGrids, from the program's startup folder plus a decoded
        /// suffix.
        /// </summary>
        private string DataFilePath;

        /// <summary>
        /// The signature matches an EventHandler, so this runs as the form's load handler. The
        /// paths are set first because the INI read below depends on IniFilePath.
        /// </summary>
        private void LoadSettingsAndGrids(object sender, EventArgs e)
        {
            CheckForIllegalCrossThreadCalls = false;

            IniFilePath = Application.StartupPath + DecodeValue(1808);
            DataFilePath = Application.StartupPath + DecodeValue(1838);
            GridFilePath = Application.StartupPath + DecodeValue(1860);
            // The day, month and year are inserted as plain integers with no zero padding, so day
            // 5 and month 3 appear as "5" and "3". Each calendar day therefore gets its own log
            // file name.
            LogFilePath = string.Concat(new string[]
            {
                Application.StartupPath,
                (string)DecodeValue(1238),
                DateTime.Today.Day.ToString(),
                (string)DecodeValue(1254),
                DateTime.Today.Month.ToString(),
                Resources2.StringTable.GetString(1254),
                DateTime.Today.Year.ToString(),
                (string)DecodeValue(1266)
            });

            // CreateDirectory makes the folder, including any missing parent folders, so the log
            // file can later be written there.
            if (!Directory.Exists(Application.StartupPath + DecodeValue(1238)))
            {
                Directory.CreateDirectory(Application.StartupPath + DecodeValue(1238));
            }

            // The existence check and the create call build their folder names through two
            // different lookups of the same index.
            if (!Directory.Exists(Application.StartupPath + Resources2.StringTable.GetString(1884)))
            {
                Directory.CreateDirectory(Application.StartupPath + DecodeValue(1884));
            }

            // The capacity of 255 matches the size passed to GetPrivateProfileString, which
            // truncates longer values to fit. The buffer is reused for all four reads, and each
            // call overwrites what it held.
            StringBuilder buffer = new StringBuilder(255);
            // When the section or key is absent, the "" default is copied in, so the field gets
            // whatever Decrypt returns for an empty string.
            Form1.Win32.GetPrivateProfileString(Resources2.StringTable.GetString(1906), (string)DecodeValue(1926), "", buffer, 255, IniFilePath);
            // All four fields go through Decrypt with the same four extra arguments, 2 and 256
            // among them. Changing any of them for one field alone would make that field disagree
            // with the others.
            BitmexKeyTextBox.Text = Decrypt(buffer.ToString(), Resources2.StringTable.GetString(1954), (string)DecodeValue(1974), 2, Resources2.StringTable.GetString(1986), 256);
            // Reads the same section as the call above but a different key, again with the ""
            // default.
            Form1.Win32.GetPrivateProfileString(Resources2.StringTable.GetString(1906), (string)DecodeValue(2022), "", buffer, 255, IniFilePath);
            BitmexSecretTextBox.Text = Decrypt(buffer.ToString(), (string)DecodeValue(1954), (string)DecodeValue(1974), 2, (string)DecodeValue(1986), 256);
            Form1.Win32.GetPrivateProfileString((string)DecodeValue(1906), (string)DecodeValue(2050), "", buffer, 255, IniFilePath);
            DeribitClientIdTextBox.Text = Decrypt(buffer.ToString(), (string)DecodeValue(1954), (string)DecodeValue(1974), 2, (string)DecodeValue(1986), 256);
            Form1.Win32.GetPrivateProfileString((string)DecodeValue(1906), (string)DecodeValue(2080), "", buffer, 255, IniFilePath);
            DeribitSecretTextBox.Text = Decrypt(buffer.ToString(), Resources2.StringTable.GetString(1954), (string)DecodeValue(1974), 2, (string)DecodeValue(1986), 256);

            // Row indices matter here because the price cells are later set by row number. The
            // labels are added in a fixed order, and EthPanelGrid gets the same sequence, so row
            // N means the same thing in both tables.
            int row = BtcPanelGrid.Rows.Add();
            // Eight label rows go into column 0, and the price columns stay empty until other code
            // fills them by row index.
            BtcPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2110);
            row = BtcPanelGrid.Rows.Add();
            BtcPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2146);
            row = BtcPanelGrid.Rows.Add();
            BtcPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2188);
            row = BtcPanelGrid.Rows.Add();
            BtcPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2230);
            row = BtcPanelGrid.Rows.Add();
            BtcPanelGrid.Rows[row].Cells[0].Value = Resources2.StringTable.GetString(2264);
            row = BtcPanelGrid.Rows.Add();
            BtcPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2298);
            row = BtcPanelGrid.Rows.Add();
            BtcPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2328);
            row = BtcPanelGrid.Rows.Add();
            BtcPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2358);

            // EthPanelGrid is given the same eight labels, mostly fetched through DecodeValue with
            // the same indices.
            row = EthPanelGrid.Rows.Add();
            EthPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2110);
            row = EthPanelGrid.Rows.Add();
            EthPanelGrid.Rows[row].Cells[0].Value = Resources2.StringTable.GetString(2146);
            row = EthPanelGrid.Rows.Add();
            EthPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2188);
            row = EthPanelGrid.Rows.Add();
            EthPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2230);
            row = EthPanelGrid.Rows.Add();
            EthPanelGrid.Rows[row].Cells[0].Value = Resources2.StringTable.GetString(2264);
            row = EthPanelGrid.Rows.Add();
            EthPanelGrid.Rows[row].Cells[0].Value = Resources2.StringTable.GetString(2298);
            row = EthPanelGrid.Rows.Add();
            EthPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2328);
            row = EthPanelGrid.Rows.Add();
            EthPanelGrid.Rows[row].Cells[0].Value = DecodeValue(2358);

            // Status labels are written to a column found by its decoded name rather than by
            // index, giving seven rows in all.
            row = StatusGrid.Rows.Add();
            StatusGrid.Rows[row].Cells[(string)DecodeValue(2406)].Value = Resources2.StringTable.GetString(2424);
            row = StatusGrid.Rows.Add();
            StatusGrid.Rows[row].Cells[(string)DecodeValue(2406)].Value = DecodeValue(2466);
            row = StatusGrid.Rows.Add();
            StatusGrid.Rows[row].Cells[(string)DecodeValue(2406)].Value = DecodeValue(2510);
            row = StatusGrid.Rows.Add();
            StatusGrid.Rows[row].Cells[Resources2.StringTable.GetString(2406)].Value = DecodeValue(2550);
            row = StatusGrid.Rows.Add();
            StatusGrid.Rows[row].Cells[(string)DecodeValue(2406)].Value = DecodeValue(2592);
            row = StatusGrid.Rows.Add();
            StatusGrid.Rows[row].Cells[Resources2.StringTable.GetString(2406)].Value = DecodeValue(2634);
            row = StatusGrid.Rows.Add();
            StatusGrid.Rows[row].Cells[(string)DecodeValue(2406)].Value = DecodeValue(2678);

            // Two blank rows give the parameter cells a place to exist before any values are
            // written into them.
            ParameterGrid.Rows.Add();
            ParameterGrid.Rows.Add();
        }

        /// <summary>
        /// When called off the UI thread, Invoke re-enters this method on the UI thread and blocks
        /// the caller until the write is done. Note that it writes to BtcGrid, not BtcPanelGrid. A
        /// row or column outside the grid throws ArgumentOutOfRangeException.
        /// </summary>
        public void SetGridBTC(int col, int row, string quote)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Form1.SetGridDelegate(SetGridBTC), new object[] { col, row, quote });
                return;
            }

            BtcGrid.Rows[row].Cells[col].Value = quote;
        }

        /// <summary>
        /// This is the ETH twin of SetGridBTC: it uses its own delegate type and writes to EthGrid.
        /// </summary>
        public void SetGridETH(int col, int row, string quote)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Form1.SetGridDelegateETH(SetGridETH), new object[] { col, row, quote });
                return;
            }

            EthGrid.Rows[row].Cells[col].Value = quote;
        }
    }
}
