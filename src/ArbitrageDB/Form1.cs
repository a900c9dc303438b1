/*
 * Opens and manages two WebSocket feeds: one to BitmexStreamUrl, and one to DeribitStreamBase
 * joined with the first Deribit symbol. It also provides Unix-time, nonce and signature helpers.
 * start and startDeribit each attach their handlers, connect, then poll the socket up to eleven
 * times, closing it and returning if it never comes alive. Only after a successful connection do
 * they hook and start a heartbeat timer. Incoming frames are handed as text to onReceiveBitmex or
 * onReceiveDeribit, outgoing text goes through send or sendDeribit, and stop or stopDeribit close
 * whichever socket exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WebSocketSharp;
using System.Timers;
using System.Runtime.CompilerServices;

namespace ArbitrageDB
{
    public partial class Form1 : Form
    {
        private string LogFilePath;
        private string IniFilePath;
        private string GridFilePath;
        private string BtcQuotesFile;
        private string BtcSpreadFile;
        private string EthQuotesFile;
        private string EthSpreadFile;
        private string AccountName;
        private bool IsRunning;
        private int LogPartCount;
        private char DecimalSeparator;
        private int SeedValue;
        private string ServerUrl;
        private bool IsBtcGroupOn;
        private bool IsEthGroupOn;
        private bool IsSubscribed;
        private int BtcBitmexQuantity;
        private int BtcDeribitAmount;
        private double BtcOpenAt;
        private double BtcCloseAt;
        private int BtcMostEntries;
        private double BtcSixthValue;
        private int EthBitmexQuantity;
        private int EthDeribitAmount;
        private double EthOpenAt;
        private double EthCloseAt;
        private int EthMostEntries;
        private double EthSixthValue;
        private bool AutoRebalance;
        private bool IsExportOn;
        private bool UseTestnet;
        private bool IsStopWanted;
        private int ExportInterval;
        private string ExportName;
        private string BitmexStreamMarks;
        private string DeribitStreamMarks;
        private bool IsStreaming;
        private Dictionary<string, double> AskPrices;
        private Dictionary<string, double> BidPrices;
        private Dictionary<string, int> BtcGridRows;
        private Dictionary<string, int> EthGridRows;
        private Dictionary<string, string> SymbolVenues;
        private Dictionary<string, int> EntryCounts;
        private List<string> BitmexSymbols;
        private List<string> BtcGridSymbols;
        private List<string> BtcBitmexSymbols;
        private List<string> EthBitmexSymbols;
        /// <summary>
        /// startDeribit reads element 0 of this list into the stream URL, so it must hold at least
        /// one symbol before startDeribit is called.
        /// </summary>
        private List<string> DeribitSymbols;
        private List<string> EthGridSymbols;
        private List<string> BtcDeribitSymbols;
        private List<string> EthDeribitSymbols;
        /// <summary>
        /// CreateSignature keys its HMAC with App.Exchange.PageLoader.ApiSecret, not with this
        /// instance field.
        /// </summary>
        private string ApiSecret;
        private string PassPhrase;
        private string WsUrl;
        private string ListenKey;
        private string LastSignature;
        private string AuthToken;
        private string RequestPath;
        private string RequestBody;

        /// <summary>
        /// Bitmex WebSocket
        /// </summary>
        private WebSocket BitmexSocket;

        /// <summary>
        /// start adds onBitmexHeartbeat to this timer's Elapsed event only after the socket is
        /// alive, so the timer must already be non-null by then or the += throws
        /// NullReferenceException.
        /// </summary>
        private System.Timers.Timer BitmexHeartbeatTimer;
        private string BitmexStreamBase;
        /// <summary>
        /// Used unchanged as the address of the socket that start creates; start does not read
        /// BitmexStreamBase.
        /// </summary>
        private string BitmexStreamUrl;

        /// <summary>
        /// Epoch reference with UTC kind. DateTime.Subtract ignores Kind, so callers must subtract
        /// UTC times from it, as NowMs does with DateTime.UtcNow.
        /// </summary>
        static public readonly DateTime UnixBase = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private List<App.Exchange.PageLoader.Position3> Quotes2;
        private List<Form1.Order> Orders;
        private WebSocket DeribitSocket;
        /// <summary>
        /// Gets onDeribitHeartbeat attached and is started only when startDeribit reaches a live
        /// socket; a failed start leaves it untouched.
        /// </summary>
        private System.Timers.Timer DeribitHeartbeatTimer;
        /// <summary>
        /// Prefix of the Deribit stream URL; startDeribit appends a fixed piece and then
        /// DeribitSymbols[0].
        /// </summary>
        private string DeribitStreamBase;
        private string DeribitSubscription;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.SplitContainer leftSplitContainer;
        private System.Windows.Forms.GroupBox accountGroupBox;
        private System.Windows.Forms.Button logInButton;
        private System.Windows.Forms.Label deribitSecretLabel;
        private System.Windows.Forms.TextBox DeribitSecretTextBox;
        private System.Windows.Forms.Label deribitClientIdLabel;
        private System.Windows.Forms.TextBox DeribitClientIdTextBox;
        private System.Windows.Forms.TextBox BitmexSecretTextBox;
        private System.Windows.Forms.Label bitmexSecretLabel;
        private System.Windows.Forms.TextBox BitmexKeyTextBox;
        private System.Windows.Forms.Label bitmexKeyLabel;
        private System.Windows.Forms.SplitContainer rightSplitContainer;
        private System.Windows.Forms.GroupBox settingsGroupBox;
        private System.Windows.Forms.CheckedListBox ethSymbolList;
        private System.Windows.Forms.CheckBox ethGroupCheckBox;
        private System.Windows.Forms.CheckedListBox btcSymbolList;
        private System.Windows.Forms.CheckBox btcGroupCheckBox;
        private System.Windows.Forms.GroupBox btcQuotesGroupBox;
        private System.Windows.Forms.DataGridView BtcGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn btcSymbolColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn btcBidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn btcAskColumn;
        private System.Windows.Forms.SplitContainer statusSplitContainer;
        private System.Windows.Forms.GroupBox statusGroupBox;
        private System.Windows.Forms.DataGridView StatusGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusValueColumn;
        private System.Windows.Forms.GroupBox logGroupBox;
        private System.Windows.Forms.RichTextBox LogBox;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.CheckBox autoScrollCheckBox;
        private System.Windows.Forms.NumericUpDown intervalNumeric;
        private System.Windows.Forms.Label intervalLabel;
        private System.Windows.Forms.TextBox exportNameTextBox;
        private System.Windows.Forms.Label exportNameLabel;
        private System.Windows.Forms.CheckBox exportCheckBox;
        private System.Windows.Forms.Button closeAllButton;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.SplitContainer btcPanelSplitContainer;
        private System.Windows.Forms.GroupBox btcPanelGroupBox;
        private System.Windows.Forms.DataGridView BtcPanelGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn btcPanelNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn btcPanelValueColumn;
        private System.Windows.Forms.SplitContainer ethPanelSplitContainer;
        private System.Windows.Forms.GroupBox ethPanelGroupBox;
        private System.Windows.Forms.DataGridView EthPanelGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ethPanelNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ethPanelValueColumn;
        private System.Windows.Forms.SplitContainer quotesSplitContainer;
        private System.Windows.Forms.GroupBox ethQuotesGroupBox;
        private System.Windows.Forms.DataGridView EthGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ethSymbolColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ethBidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ethAskColumn;
        private System.Windows.Forms.Timer tradingTimer;
        private System.Windows.Forms.Timer bitmexStatusTimer;
        private System.Windows.Forms.Timer deribitStatusTimer;
        private System.Windows.Forms.SplitContainer settingsSplitContainer;
        private System.Windows.Forms.CheckBox deribitEnableCheckBox;
        private System.Windows.Forms.SplitContainer parameterSplitContainer;
        private System.Windows.Forms.Label ethRowLabel;
        private System.Windows.Forms.Label btcRowLabel;
        private System.Windows.Forms.DataGridView ParameterGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn bitmexQuantityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deribitAmountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn openAtColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn closeAtColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mostEntriesColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sixthValueColumn;
        private System.Windows.Forms.Timer exportTimer;
        private System.Windows.Forms.CheckBox showStatusCheckBox;
        private System.Windows.Forms.LinkLabel bitmexLink;
        private System.Windows.Forms.LinkLabel deribitLink;
        private static Form1 instance;

        /// <summary>
        /// BitmexのWebSocketスタート。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void start()
        {
            // The empty protocol array requests no subprotocol. WebSocketSharp's constructor
            // throws if the URL is null or not a valid ws/wss address, before any handler is
            // attached.
            this.BitmexSocket = new WebSocket(BitmexStreamUrl, new string[0]);
            // Handlers are attached before connecting so that an open, error or message raised
            // during the connect itself is not missed.
            BitmexSocket.OnError += new EventHandler<WebSocketSharp.ErrorEventArgs>(onBitmexError);
            AddOpenHandler(BitmexSocket, new EventHandler(onBitmexOpen));
            BitmexSocket.OnClose += new EventHandler<CloseEventArgs>(onBitmexClose);
            BitmexSocket.OnMessage += new EventHandler<MessageEventArgs>(onBitmexMessage);

            // Whether this call waits for the handshake is not relied on: the loop below is what
            // decides success.
            ConnectWebSocket(BitmexSocket);

            // Retry trace: each failed liveness check logs, waits via SleepFor(5000) and
            // increments attempts. The check that pushes attempts to 11 closes the socket and
            // returns, so there are at most eleven waits, and the socket is not re-checked after
            // the last one.
            int attempts = 0;
            while (!IsSocketAlive(BitmexSocket))
            {
                Savelog((string)DecodeValue(128), GetDarkGreen());
                SleepFor(5000);
                attempts++;
                if (attempts > 10)
                {
                    // Failure path: the socket is closed and the heartbeat timer is neither hooked
                    // nor started, so the caller gets no exception, only this log line.
                    Savelog(Resources2.StringTable.GetString(234), GetRed());
                    CloseWebSocket(BitmexSocket);
                    return;
                }
            }

            // Each successful start adds another handler to the same timer, so repeated starts
            // multiply heartbeat calls.
            BitmexHeartbeatTimer.Elapsed += new ElapsedEventHandler(onBitmexHeartbeat);
            StartTimer(BitmexHeartbeatTimer);
            // Logged only when the socket came alive within the retry limit.
            Savelog((string)DecodeValue(332), GetBrown());
        }

        /// <summary>
        /// Empty body, so heartbeat ticks currently send nothing on the socket. System.Timers
        /// raises Elapsed on a thread-pool thread, not the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onBitmexHeartbeat(object e, ElapsedEventArgs o)
        {
        }

        /// <summary>
        /// Webハンドラー例外発生時
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onBitmexError(object e, WebSocketSharp.ErrorEventArgs o)
        {
        }

        /// <summary>
        /// メッセージ受信時
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onBitmexMessage(object e, MessageEventArgs o)
        {
            // WebSocketSharp raises OnMessage off the UI thread, so anything onReceiveBitmex does
            // to form controls has to be marshalled to the UI thread.
            this.onReceiveBitmex((string)GetMessageData(o));
        }

        // 切断時
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onBitmexClose(object e, CloseEventArgs o)
        {
        }

        /// <summary>
        /// Runs on every successful open of BitmexSocket, so each connection sends the same fixed
        /// message once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onBitmexOpen(object e, EventArgs o)
        {
            // Sending from inside the open event works because send uses BitmexSocket, which start
            // has already assigned by the time the event fires.
            this.send((string)DecodeValue(440));
        }

        /// <summary>
        /// Bitmex用 WebSocket送信
        /// </summary>
        /// <param name="channel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void send(string channel)
        {
            // Sends on BitmexSocket as it currently stands. It must have been created by start
            // before this is called.
            SendSocketMessage(BitmexSocket, channel);
        }

        /// <summary>
        /// Bitmex用 WebSocket送信終える処理
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void stop()
        {
            // Guards against a stop before any start. The field is not cleared afterwards, so a
            // later stop still passes this check, closes the same socket again and logs again.
            if (BitmexSocket != null)
            {
                CloseWebSocket(BitmexSocket);
                Savelog(Resources2.StringTable.GetString(476), GetDarkRed());
            }
        }

        /// <summary>
        /// 現在のUnixタイムスタンプを得ます
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Int64 NowMs()
        {
            // Uses UtcNow to match UnixBase's UTC epoch; local time would shift the result by the
            // machine's UTC offset.
            DateTime nowDate = DateTime.UtcNow;
            TimeSpan nowTimespan = nowDate.Subtract(UnixBase);
            // The cast truncates toward zero, dropping fractional milliseconds; for example,
            // 1.9996 ms after the epoch gives 1.
            long time = ((long)nowTimespan.TotalMilliseconds);
            // タイムスタンプを返す
            return time;
        }

        /// <summary>
        ///  Deribit API指定の形式のNonceを作る
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long CreateAuthNonce()
        {
            // Scales GetNowMs's result by 1000, so an input of 2,000 gives 2,000,000. Results
            // larger than long.MaxValue / 1000 would not fit in a long.
            return GetNowMs() * 1000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CreateAuthPayload(long nonce)
        {
            // Joins a fixed decoded prefix with the nonce. CreateSignature uses the same prefix,
            // so the text it signs matches this payload for the same number, provided both
            // concatenation helpers render the number the same way.
            return (string)ConcatObjects(DecodeValue(542), nonce);
        }

        /// <summary>
        /// 有効期限付き署名を作る
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CreateSignature(long exp)
        {
            // exp.ToString() uses the current culture, which for a long only affects how a
            // negative sign is written.
            string payload = (string)ConcatStrings(DecodeValue(542), exp.ToString());

            // The key is the UTF-8 bytes of PageLoader.ApiSecret and the message is the UTF-8
            // bytes of the payload, so any change to either text encoding changes the signature.
            byte[] bs = App.Exchange.PageLoader.ComputeHmacSha256(
                ((Encoding)GetUtf8Encoding()).GetBytes((string)App.Exchange.PageLoader.ApiSecret),
                GetEncodedBytes(GetUtf8Encoding(), payload));

            // BytesToString decides the text form of the digest, so the receiving side must expect
            // that same format.
            string sgn = (string)BytesToString(bs);

            return sgn;
        }

        /// <summary>
        /// Deribit用のWebSocketスタート。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void startDeribit()
        {
            // The URL is DeribitStreamBase, then a fixed piece, then the first Deribit symbol. An empty
            // DeribitSymbols list throws ArgumentOutOfRangeException here, before any handler is
            // attached.
            DeribitSocket = new WebSocket((string)ConcatThreeStrings(DeribitStreamBase, DecodeValue(570), DeribitSymbols[0]), new string[0]);
            // As with BitmexSocket, all four handlers are attached before the connection starts.
            DeribitSocket.OnError += onDeribitError;
            DeribitSocket.OnOpen += onDeribitOpen;
            DeribitSocket.OnClose += onDeribitClose;
            DeribitSocket.OnMessage += onDeribitMessage;

            // WebSocketSharp's ConnectAsync returns without waiting for the handshake, so the
            // polling loop below is what blocks, and it blocks whichever thread called
            // startDeribit.
            DeribitSocket.ConnectAsync();

            int attempts = 0;
            // Same retry budget as start: at most eleven SleepFor(5000) waits before the socket is
            // closed and the method returns.
            while (!IsSocketAlive(DeribitSocket))
            {
                Savelog((string)DecodeValue(588), GetDarkGreen());
                SleepFor(5000);
                attempts++;
                if (attempts > 10)
                {
                    // After this failure DeribitHeartbeatTimer is not hooked or started, and
                    // DeribitSocket keeps referring to the closed socket.
                    Savelog(Resources2.StringTable.GetString(696), GetRed());
                    CloseWebSocket(DeribitSocket);
                    return;
                }
            }

            // Each call adds another handler to DeribitHeartbeatTimer, so repeated starts multiply
            // heartbeat calls.
            AddElapsedHandler(DeribitHeartbeatTimer, new ElapsedEventHandler(onDeribitHeartbeat));
            // Starting an already running System.Timers.Timer has no further effect, so only the
            // handler count grows on repeated starts.
            DeribitHeartbeatTimer.Start();
            Savelog((string)DecodeValue(796), GetBrown());
        }

        /// <summary>
        /// Empty body; ticks from DeribitHeartbeatTimer arrive on thread-pool threads and send
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onDeribitHeartbeat(object sender, ElapsedEventArgs e)
        {
        }

        // エラー時
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onDeribitError(object sender, WebSocketSharp.ErrorEventArgs e)
        {
        }

        // メッセージ受信時
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onDeribitMessage(object sender, MessageEventArgs e)
        {
            // e.Data is the frame's text, passed straight on; like the Bitmex handler, this runs
            // off the UI thread.
            onReceiveDeribit(e.Data);
        }

        // 切断時
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onDeribitClose(object sender, CloseEventArgs e)
        {
        }

        /// <summary>
        /// Unlike onBitmexOpen, nothing is sent when the connection opens, so any Deribit request
        /// has to go out later through sendDeribit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onDeribitOpen(object sender, EventArgs e)
        {
            //метод открытия
        }

        /// <summary>
        /// 送信先がDeribitの場合のWebSocket送信
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendDeribit(string channel)
        {
            // Sends on DeribitSocket as it currently stands. It must have been created by
            // startDeribit before this is called.
            SendSocketMessage(DeribitSocket, channel);
        }

        /// <summary>
        /// Closes DeribitSocket through its own Close method, not CloseWebSocket, so the closing
        /// behaviour may differ from stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void stopDeribit()
        {
            // The field is not cleared, so a second stopDeribit call closes the same socket again
            // and logs again.
            if (DeribitSocket != null)
            {
                DeribitSocket.Close();
                // Logged even if the socket never connected, for example after startDeribit gave
                // up on its retries.
                Savelog((string)DecodeValue(906), GetDarkRed());
            }
        }
    }
}
