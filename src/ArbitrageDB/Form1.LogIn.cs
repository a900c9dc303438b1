using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Exchange;
using Catalog;

namespace ArbitrageDB
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Log-in, the counterpart of LoadSettingsAndGrids: saves the four keys encrypted, hands
        /// them to the two clients, loads both venues' instruments into the two checked lists,
        /// restores what OnRunClick saved and unlocks the panels. A failed instrument load is
        /// logged with the client's last reply and leaves the panels locked.
        /// </summary>
        internal async Task LogInAsync()
        {
            // Encrypted with the four extra arguments the reader passes to Decrypt.
            string section = (string)DecodeValue(1906);
            string Sealed(TextBox box) => Encrypt(box.Text, (string)DecodeValue(1954), (string)DecodeValue(1974), 2, (string)DecodeValue(1986), 256);
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(1926), Sealed(BitmexKeyTextBox), IniFilePath);
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(2022), Sealed(BitmexSecretTextBox), IniFilePath);
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(2050), Sealed(DeribitClientIdTextBox), IniFilePath);
            Form1.Win32.WritePrivateProfileString(section, (string)DecodeValue(2080), Sealed(DeribitSecretTextBox), IniFilePath);

            PageLoader.ApiKey = BitmexKeyTextBox.Text;
            PageLoader.ApiSecret = BitmexSecretTextBox.Text;
            ApiModels.ClientId = DeribitClientIdTextBox.Text;
            ApiModels.ClientSecret = DeribitSecretTextBox.Text;

            if (!await PageLoader.LoadInstrumentsAsync())
            {
                Savelog("BitMEX instruments not loaded: " + PageLoader.LastReply + "\n", Color.Red);
                return;
            }
            List<ApiModels.CatalogItem> instruments = await ApiModels.GetInstrumentsAsync();
            if (instruments == null)
            {
                Savelog("Deribit instruments not loaded: " + ApiModels.LastReply + "\n", Color.Red);
                return;
            }

            // Items end with the venue's suffix, which OnRunClick cuts off again; the first group's
            // list takes the names with that venue's first-group marker, the second group's list
            // the names with the second-group marker.
            btcSymbolList.Items.Clear();
            ethSymbolList.Items.Clear();
            void AddItem(string name, int suffix, int firstGroupMarker)
            {
                if (name.Contains((string)DecodeValue(firstGroupMarker))) btcSymbolList.Items.Add(name + DecodeValue(suffix));
                if (name.Contains((string)DecodeValue(1058))) ethSymbolList.Items.Add(name + DecodeValue(suffix));
            }
            foreach (string symbol in PageLoader.LotSizes.Keys) AddItem(symbol, 2774, 1048);
            foreach (ApiModels.CatalogItem instrument in instruments) AddItem(instrument.InstrumentName, 2784, 1166);

            // What OnRunClick saved: the checkboxes as its on- or off-text, the interval, the text
            // box, the checked items with a separator after each, and the parameter grid.
            section = (string)DecodeValue(3220);
            StringBuilder buffer = new StringBuilder(4096);
            string Saved(int key)
            {
                Form1.Win32.GetPrivateProfileString(section, (string)DecodeValue(key), "", buffer, 4096, IniFilePath);
                return buffer.ToString();
            }
            string onText = (string)DecodeValue(3262);
            btcGroupCheckBox.Checked = Saved(3234) == onText;
            ethGroupCheckBox.Checked = Saved(3268) == onText;
            showStatusCheckBox.Checked = Saved(3290) == onText;
            exportCheckBox.Checked = Saved(3308) == onText;
            autoScrollCheckBox.Checked = Saved(3326) == onText;
            deribitEnableCheckBox.Checked = Saved(3350) == onText;
            if (decimal.TryParse(Saved(3372), out decimal interval)) intervalNumeric.Value = interval;
            exportNameTextBox.Text = Saved(3388);
            string[] separator = { (string)DecodeValue(3404) };
            void CheckSaved(CheckedListBox list, int key)
            {
                foreach (string item in Saved(key).Split(separator, StringSplitOptions.RemoveEmptyEntries))
                {
                    int index = list.Items.IndexOf(item);
                    if (index >= 0) list.SetItemChecked(index, true);
                }
            }
            CheckSaved(btcSymbolList, 1166);
            CheckSaved(ethSymbolList, 1058);
            if (File.Exists(GridFilePath))
            {
                string[] rows = File.ReadAllText(GridFilePath, Encoding.UTF8).Split(new[] { (string)DecodeValue(4666) }, StringSplitOptions.RemoveEmptyEntries);
                for (int row = 0; row < rows.Length && row < ParameterGrid.RowCount; row++)
                {
                    string[] cells = rows[row].Split(separator, StringSplitOptions.None);
                    for (int column = 0; column < cells.Length && column < ParameterGrid.ColumnCount; column++)
                    {
                        ParameterGrid[column, row].Value = cells[column];
                    }
                }
            }

            foreach (Control control in new Control[] { settingsGroupBox, btcQuotesGroupBox, ethQuotesGroupBox, statusGroupBox, btcPanelGroupBox,
                ethPanelGroupBox, logGroupBox, ParameterGrid, ethRowLabel, btcRowLabel, closeAllButton })
            {
                control.Enabled = true;
            }
        }
    }
}
