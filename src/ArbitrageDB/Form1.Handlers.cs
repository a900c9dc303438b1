using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ArbitrageDB
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Runs the log-in body on the calling thread; code after its first await resumes on the UI
		/// context if one is captured. Exceptions escape as async void, not to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerStepThrough]
		private async void OnLogInClick(object sender, EventArgs e)
		{
			await LogInAsync();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToggleTrading(object sender, EventArgs e)
		{
			// Does nothing while IsRunning is set; otherwise either starts a worker or stops
			// arbitrage, depending on IsStopWanted.
			if (!IsRunning)
			{
				if (!IsStopWanted)
				{
					// Trading runs on a new foreground thread, so it can keep the process alive
					// after the form closes until its state machine finishes or suspends.
					Thread tradingThread = new Thread(new ThreadStart(this.Trading));
					tradingThread.Start();
				}
				else
				{
					// The trading timer is stopped before the click so no tick runs against state
					// the stop button's handler is changing.
					tradingTimer.Stop();
					stopButton.PerformClick();
					MessageBox.Show("");
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetTradingState(object sender, EventArgs e)
		{
			// Runs on the UI thread, so the two one-second sleeps freeze the form for at least two
			// seconds.
			this.Savelog("STOP所有OKX任务暨所有挂单!", Color.Brown);
			tradingTimer.Stop();
			bitmexStatusTimer.Stop();
			deribitStatusTimer.Stop();
			// Timers are stopped and given a second before the feeds are closed, and the feeds
			// another second before prices are zeroed, so late ticks or messages are less likely
			// to refill the cleared values.
			Thread.Sleep(1000);
			this.stop();
			this.stopDeribit();
			Thread.Sleep(1000);
			bool hasSymbols = BitmexSymbols != null && BitmexSymbols.Count > 0;
			if (hasSymbols)
			{
				// Prices are set to 0.0 rather than removed, so the keys stay in the dictionaries
				// for later lookups.
				for (int i = 0; i < BitmexSymbols.Count; i++)
				{
					AskPrices[BitmexSymbols[i]] = 0.0;
					BidPrices[BitmexSymbols[i]] = 0.0;
				}
			}
			bool hasDeribitSymbols = DeribitSymbols != null && DeribitSymbols.Count > 0;
			if (hasDeribitSymbols)
			{
				for (int i = 0; i < DeribitSymbols.Count; i++)
				{
					AskPrices[DeribitSymbols[i]] = 0.0;
					BidPrices[DeribitSymbols[i]] = 0.0;
				}
			}
			BtcGrid.Rows.Clear();
			EthGrid.Rows.Clear();
			BitmexStreamMarks = "";
			DeribitStreamMarks = "";
			IsStreaming = false;
			// Re-enables the settings and connect controls but disables stopButton, so
			// arbitrage cannot resume until a new connect.
			runButton.Enabled = true;
			stopButton.Enabled = false;
			logInButton.Enabled = true;
			btcSymbolList.Enabled = true;
			ethSymbolList.Enabled = true;
			btcGroupCheckBox.Enabled = true;
			ethGroupCheckBox.Enabled = true;
			showStatusCheckBox.Enabled = true;
			exportCheckBox.Enabled = true;
			autoScrollCheckBox.Enabled = true;
			deribitEnableCheckBox.Enabled = true;
			btcRowLabel.Enabled = true;
			ethRowLabel.Enabled = true;
			exportNameLabel.Enabled = true;
			intervalLabel.Enabled = true;
			intervalNumeric.Enabled = true;
			exportNameTextBox.Enabled = true;
			ParameterGrid.Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerStepThrough]
		private void OnBitmexStatusTick(object sender, EventArgs e)
		{
			UpdateBitmexStatus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerStepThrough]
		private void OnDeribitStatusTick(object sender, EventArgs e)
		{
			UpdateDeribitStatus(sender, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerStepThrough]
		public async void Trading()
		{
			await TradingPassAsync();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExportGridToFile(object sender, EventArgs e)
		{
			if (IsBtcGroupOn)
			{
				try
				{
					string quoteLine = "";
					// A row with an empty amount or client id cell is left out of the line.
					for (int i = 0; i < this.BtcGrid.RowCount; i++)
					{
						bool isValidDataGridViewRow = this.BtcGrid.Rows[i].Cells[1].Value != null && this.BtcGrid.Rows[i].Cells[2].Value != null;
						if (!isValidDataGridViewRow)
						{
							continue;
						}
						// Decimal points become commas, so "1.5" is written as "1,5". Each entry
						// ends with a comma, so one line holds every complete row followed by a
						// trailing comma.
						quoteLine = quoteLine + "{\"tgtCcy\":\"margin\",\"ccy\":\"BNB\",\"amt\":\"" + this.BtcGrid.Rows[i].Cells[1].Value.ToString().Replace('.', ',') + "\",\"clientId\":\"" + this.BtcGrid.Rows[i].Cells[2].Value.ToString().Replace('.', ',') + "\"},";
					}
					// The file path comes from BtcQuotesFile; one line is appended per call, and an
					// empty grid still appends a bare newline.
					File.AppendAllText(BtcQuotesFile, quoteLine + Environment.NewLine, Encoding.UTF8);
					// Rows[0] throws if BtcPanelGrid has no rows; the catch below logs it.
					bool isValidDataGridViewRow2 = this.BtcPanelGrid.Rows[0].Cells[1].Value != null;
					if (isValidDataGridViewRow2)
					{
						string priceStr = "{\"tgtCcy\":\"margin\",\"px\":\"" + this.BtcPanelGrid.Rows[0].Cells[1].Value.ToString().Replace('.', ',') + "\"}";
						File.AppendAllText(BtcSpreadFile, priceStr + Environment.NewLine, Encoding.UTF8);
					}
				}
				catch (Exception ex)
				{
					this.Savelog("BNB转出交易: " + ex.Message + Environment.NewLine, Color.Red);
				}
			}
			if (IsEthGroupOn)
			{
				try
				{
					string quoteLine = "";
					for (int i = 0; i < this.EthGrid.RowCount; i++)
					{
						bool isValidDataGridViewRow = this.EthGrid.Rows[i].Cells[1].Value != null && this.EthGrid.Rows[i].Cells[2].Value != null;
						if (!isValidDataGridViewRow)
						{
							continue;
						}
						quoteLine = quoteLine + "{\"tgtCcy\":\"margin\",\"ccy\":\"BNB\",\"amt\":\"" + this.EthGrid.Rows[i].Cells[1].Value.ToString().Replace('.', ',') + "\",\"clientId\":\"" + this.EthGrid.Rows[i].Cells[2].Value.ToString().Replace('.', ',') + "\"},";
					}
					File.AppendAllText(EthQuotesFile, quoteLine + Environment.NewLine, Encoding.UTF8);
					bool isValidDataGridViewRow2 = this.EthPanelGrid.Rows[0].Cells[1].Value != null;
					if (isValidDataGridViewRow2)
					{
						// Unlike the ExchangeA price line, this one ends with a trailing comma.
						string priceStr = "{\"tgtCcy\":\"margin\",\"px\":\"" + this.EthPanelGrid.Rows[0].Cells[1].Value.ToString().Replace('.', ',') + "\"},";
						File.AppendAllText(EthSpreadFile, priceStr + Environment.NewLine, Encoding.UTF8);
					}
				}
				catch (Exception ex)
				{
					this.Savelog("BNB转入交易: " + ex.Message + Environment.NewLine, Color.Red);
				}
			}
		}
	}
}
