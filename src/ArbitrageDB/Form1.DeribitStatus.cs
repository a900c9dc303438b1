/*
 * Refreshes a status grid with the Deribit stream health, a ping round-trip time and the BTC and
 * ETH account balances, and rebuilds the Deribit socket when the recorded marks call for it. Each
 * call appends one mark to DeribitStreamMarks, which persists between calls and acts as a rolling
 * history of whether the socket was alive. A reconnect stops the old socket, builds a new one with
 * the same four handlers, waits briefly for it to open, then resends one subscription per entry in
 * DeribitSymbols.
 */
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using Catalog;
using Resources2;

namespace ArbitrageDB
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Declared async void with an (object, EventArgs) signature so it can be attached as an
        /// event handler; the outer catch logs every failure, because nothing awaits this method.
        /// </summary>
        private async void UpdateDeribitStatus(object sender, EventArgs e)
        {
            try
            {
                // With no symbols there is nothing to monitor or resubscribe, so the marks are
                // reset and the ping and balance steps are skipped.
                if (DeribitSymbols == null || DeribitSymbols.Count <= 0)
                {
                    DeribitStreamMarks = StringTable.mkFuciWU99(12228);
                    StatusGrid.Rows[1].Cells[1].Value = StringTable.mkFuciWU99(12228);
                    return;
                }

                // Appends one of two marks per call, depending on whether the socket reports
                // itself alive.
                if (!DeribitSocket.IsAlive)
                {
                    DeribitStreamMarks = DeribitStreamMarks + StringTable.mkFuciWU99(2894);
                }
                else
                {
                    DeribitStreamMarks = DeribitStreamMarks + StringTable.mkFuciWU99(12250);
                }
                if (DeribitStreamMarks.Length > 20)
                {
                    // Once the history passes 20 characters, only its last character is kept; a
                    // 21-character history becomes 1 character, so the check below needs several
                    // further calls before it can match again.
                    DeribitStreamMarks = DeribitStreamMarks.Substring(DeribitStreamMarks.Length - 1, 1);
                }
                StatusGrid.Rows[1].Cells[1].Value = DeribitStreamMarks;

                // Checks the latest five characters against a fixed table string; the length must
                // be over 5, so exactly five marks never trigger a reconnect.
                if (DeribitStreamMarks.Length > 5 && DeribitStreamMarks.Substring(DeribitStreamMarks.Length - 5, 5) == StringTable.mkFuciWU99(12256))
                {
                    Savelog(StringTable.mkFuciWU99(12792), Color.Red);
                    // Swaps the last mark for another table string, which changes the trailing
                    // five characters before the reconnect starts.
                    DeribitStreamMarks = DeribitStreamMarks.Substring(0, DeribitStreamMarks.Length - 1) + StringTable.mkFuciWU99(1254);
                    StatusGrid.Rows[1].Cells[1].Value = DeribitStreamMarks;

                    try
                    {
                        stopDeribit();
                        // The replacement socket gets the same base address and the same four
                        // handlers as before, with no subprotocols.
                        DeribitSocket = new WebSocketSharp.WebSocket(DeribitStreamBase, new string[0]);
                        DeribitSocket.OnError += new EventHandler<WebSocketSharp.ErrorEventArgs>(onDeribitError);
                        DeribitSocket.OnOpen += new EventHandler(onDeribitOpen);
                        DeribitSocket.OnClose += new EventHandler<WebSocketSharp.CloseEventArgs>(onDeribitClose);
                        DeribitSocket.OnMessage += new EventHandler<WebSocketSharp.MessageEventArgs>(onDeribitMessage);
                        // ConnectAsync returns at once, so the loop below checks IsAlive rather
                        // than assuming the connection is open.
                        DeribitSocket.ConnectAsync();

                        // Polls up to five times, 3 seconds apart, for at most about 15 seconds,
                        // awaiting each wait so the UI thread is not blocked. Setting the counter
                        // to 5 ends the loop as soon as the socket is alive.
                        for (int attemptCount = 0; attemptCount < 5; attemptCount++)
                        {
                            if (!DeribitSocket.IsAlive)
                            {
                                await Task.Delay(3000);
                                Savelog(StringTable.mkFuciWU99(12912), Color.DarkRed);
                            }
                            else
                            {
                                Savelog(StringTable.mkFuciWU99(13000), Color.Brown);
                                attemptCount = 5;
                            }
                        }

                        for (int index = 0; index < DeribitSymbols.Count; index++)
                        {
                            // The subscription template is filled by replacing a placeholder token
                            // with each symbol, and each request is sent even when the polling
                            // loop ended without a live socket.
                            string request = DeribitSubscription.Replace(StringTable.mkFuciWU99(5142), DeribitSymbols[index]);
                            // Both prices for the symbol are set to 0 before its subscription goes
                            // out.
                            AskPrices[DeribitSymbols[index]] = 0d;
                            BidPrices[DeribitSymbols[index]] = 0d;
                            sendDeribit(request);
                        }
                    }
                    catch (Exception caughtError)
                    {
                        Savelog(StringTable.mkFuciWU99(13078) + Convert.ToString(caughtError) + StringTable.mkFuciWU99(1128), Color.Red);
                    }
                }

                try
                {
                    using (Ping pingSender = new Ping())
                    {
                        // Ping.Send is synchronous and blocks this thread until a reply arrives or
                        // the default timeout elapses.
                        PingReply pingReply = pingSender.Send(StringTable.mkFuciWU99(13144));
                        // On success the cell shows the round-trip time in milliseconds; any other
                        // status, or an exception, shows the same fixed string.
                        StatusGrid.Rows[3].Cells[1].Value = pingReply.Status == IPStatus.Success ? pingReply.RoundtripTime.ToString() : StringTable.mkFuciWU99(2894);
                    }
                }
                catch
                {
                    StatusGrid.Rows[3].Cells[1].Value = StringTable.mkFuciWU99(2894);
                }

                ApiModels.AccountInfo btcAccount = await ApiModels.GetBtcAccountAsync();
                if (btcAccount == null)
                {
                    StatusGrid.Rows[5].Cells[1].Value = StringTable.mkFuciWU99(12638);
                    // A null account is always shown in the grid, but it is logged only when
                    // LastReply differs from one fixed table string.
                    if (ApiModels.LastReply != StringTable.mkFuciWU99(13170))
                    {
                        Savelog(StringTable.mkFuciWU99(13198) + ApiModels.LastReply + StringTable.mkFuciWU99(1128), Color.Red);
                    }
                }
                else
                {
                    StatusGrid.Rows[5].Cells[1].Value = btcAccount.Balance;
                }

                // The ETH request starts only after the BTC request has finished, so the two
                // balances are fetched one after the other.
                ApiModels.AccountInfo ethAccount = await ApiModels.GetEthAccountAsync();
                if (ethAccount == null)
                {
                    StatusGrid.Rows[6].Cells[1].Value = StringTable.mkFuciWU99(12638);
                    if (ApiModels.LastReply != StringTable.mkFuciWU99(13170))
                    {
                        Savelog(StringTable.mkFuciWU99(13280) + ApiModels.LastReply + StringTable.mkFuciWU99(1128), Color.Red);
                    }
                }
                else
                {
                    StatusGrid.Rows[6].Cells[1].Value = ethAccount.Balance;
                }
            }
            catch (Exception caughtError)
            {
                Savelog(StringTable.mkFuciWU99(13362) + Convert.ToString(caughtError) + StringTable.mkFuciWU99(1128), Color.Red);
            }
        }
    }
}
