/*
 * Refreshes a status grid with the health of a streaming socket, a ping round-trip and an account
 * margin check, writing to rows 0, 2 and 4 of column 1. Each call appends a liveness marker to
 * BitmexStreamMarks and caps its length. When the tail of those marks matches a fixed pattern, it
 * rebuilds the socket and polls until the socket connects. It then pings a fixed host and awaits a
 * margin lookup. Because the method is async void, callers cannot await it, so failures are logged
 * through Savelog rather than thrown.
 */
namespace ArbitrageDB
{
    using System;
    using System.Drawing;
    using System.Net.NetworkInformation;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using WebSocketSharp;

    public partial class Form1 : System.Windows.Forms.Form
    {
        private async void UpdateBitmexStatus()
        {
            try
            {
                // With no symbols, the marks are reset to a fixed text and every other check,
                // including ping and margin, is skipped for this call.
                if (this.BitmexSymbols == null || this.BitmexSymbols.Count <= 0)
                {
                    this.BitmexStreamMarks = Resources2.StringTable.mkFuciWU99(12228);
                    this.StatusGrid.Rows[0].Cells[1].Value = Resources2.StringTable.mkFuciWU99(12228);
                    return;
                }

                // Each call appends one marker depending on socket liveness, so BitmexStreamMarks
                // grows by one marker per call.
                if (!this.BitmexSocket.IsAlive)
                {
                    this.BitmexStreamMarks = this.BitmexStreamMarks + Resources2.StringTable.mkFuciWU99(2894);
                }
                else
                {
                    this.BitmexStreamMarks = this.BitmexStreamMarks + Resources2.StringTable.mkFuciWU99(12250);
                }

                if (this.BitmexStreamMarks.Length > 20)
                {
                    // Past 20 characters the history collapses to just its newest marker, so a
                    // 21-character string becomes 1 character and the count restarts.
                    this.BitmexStreamMarks = this.BitmexStreamMarks.Substring(this.BitmexStreamMarks.Length - 1, 1);
                }
                this.StatusGrid.Rows[0].Cells[1].Value = this.BitmexStreamMarks;

                // The pattern test needs at least six characters, so a history only five long
                // never triggers a reconnect even if it matches.
                if (this.BitmexStreamMarks.Length > 5 && this.BitmexStreamMarks.Substring(this.BitmexStreamMarks.Length - 5, 5) == Resources2.StringTable.mkFuciWU99(12256))
                {
                    this.Savelog(Resources2.StringTable.mkFuciWU99(12270), Color.Red);
                    // The newest marker is swapped for another text before the reconnect starts,
                    // so row 0 shows the reconnect right away.
                    this.BitmexStreamMarks = this.BitmexStreamMarks.Substring(0, this.BitmexStreamMarks.Length - 1) + Resources2.StringTable.mkFuciWU99(1254);
                    this.StatusGrid.Rows[0].Cells[1].Value = this.BitmexStreamMarks;
                    try
                    {
                        // The old connection is stopped before BitmexSocket is replaced with a new
                        // socket that has no subprotocols.
                        this.stop();
                        this.BitmexSocket = new WebSocket(this.BitmexStreamUrl, new string[0]);
                        // All four handlers are attached before ConnectAsync, so events raised
                        // while connecting reach this form.
                        this.BitmexSocket.OnError += new EventHandler<ErrorEventArgs>(this.onBitmexError);
                        this.BitmexSocket.OnOpen += new EventHandler(this.onBitmexOpen);
                        this.BitmexSocket.OnClose += new EventHandler<CloseEventArgs>(this.onBitmexClose);
                        this.BitmexSocket.OnMessage += new EventHandler<MessageEventArgs>(this.onBitmexMessage);
                        // ConnectAsync returns without waiting for the connection, so the loop
                        // below learns whether it succeeded by polling IsAlive.
                        this.BitmexSocket.ConnectAsync();
                        // Polls at most five times, 3000 ms apart, awaiting each wait so the UI
                        // stays responsive. Setting retryCount to 5 ends the loop once the socket
                        // is alive.
                        for (int retryCount = 0; retryCount < 5; retryCount++)
                        {
                            if (!this.BitmexSocket.IsAlive)
                            {
                                // The log entry is written after each wait, so five failed polls
                                // take about 15 seconds and write five entries.
                                await Task.Delay(3000);
                                this.Savelog(Resources2.StringTable.mkFuciWU99(12388), Color.DarkRed);
                            }
                            else
                            {
                                this.Savelog(Resources2.StringTable.mkFuciWU99(12474), Color.Brown);
                                retryCount = 5;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catching here means a failed rebuild still lets the ping and margin
                        // checks run.
                        this.Savelog(Resources2.StringTable.mkFuciWU99(12550) + ex.Message + Resources2.StringTable.mkFuciWU99(1128), Color.Red);
                    }
                }

                try
                {
                    using (Ping ping = new Ping())
                    {
                        // Ping.Send is synchronous; a failed reply or any exception writes a fixed
                        // text to row 2.
                        PingReply reply = ping.Send(Resources2.StringTable.mkFuciWU99(12614));
                        // On success the cell shows RoundtripTime, which is in milliseconds.
                        this.StatusGrid.Rows[2].Cells[1].Value = reply.Status == IPStatus.Success ? reply.RoundtripTime.ToString() : Resources2.StringTable.mkFuciWU99(2894);
                    }
                }
                catch
                {
                    this.StatusGrid.Rows[2].Cells[1].Value = Resources2.StringTable.mkFuciWU99(2894);
                }

                string margin = await App.Exchange.PageLoader.GetMarginAsync();
                // An empty reply counts as a failed account check and logs LastReply.
                if (margin == "")
                {
                    this.StatusGrid.Rows[4].Cells[1].Value = Resources2.StringTable.mkFuciWU99(12638);
                    this.Savelog(Resources2.StringTable.mkFuciWU99(12656) + App.Exchange.PageLoader.LastReply + Resources2.StringTable.mkFuciWU99(1128), Color.Red);
                }
                else
                {
                    // The cell shows AccountMargin.GetPrimary() rather than the returned string
                    // itself.
                    this.StatusGrid.Rows[4].Cells[1].Value = App.Exchange.PageLoader.AccountMargin.GetPrimary();
                }
            }
            catch (Exception ex)
            {
                // This catch keeps any exception from escaping the async void method, where no
                // caller could observe it.
                this.Savelog(Resources2.StringTable.mkFuciWU99(12724) + ex.Message + Resources2.StringTable.mkFuciWU99(1128), Color.Red);
            }
        }
    }
}
