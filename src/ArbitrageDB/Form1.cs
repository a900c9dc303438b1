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
        private string BufferText;
        private string PendingText;
        private string StatusText;
        private string LastMessage;
        private string SymbolName;
        private string AccountId;
        private string AccountName;
        private bool IsRunning;
        private int RetryCount;
        private char DecimalSeparator;
        private int SeedValue;
        private string ServerUrl;
        private bool IsTrading;
        private bool IsLoggedIn;
        private bool IsSubscribed;
        private int OrderCount;
        private int TradeCount;
        private double ProfitTarget;
        private double StopLoss;
        private int MaxPositions;
        private double Balance;
        private int Quantity1;
        private int Quantity2;
        private double EntryPrice;
        private double ExitPrice;
        private int Iterations;
        private double Spread;
        private bool AutoRebalance;
        private bool IsPaused;
        private bool UseTestnet;
        private bool IsArbitrageOn;
        private int Timeout;
        private string BaseCurrency;
        private string QuoteCurrency;
        private string Exchange2;
        private bool IsDirty;
        private Dictionary<string, double> BidPrices;
        private Dictionary<string, double> AskPrices;
        private Dictionary<string, int> BidSizes;
        private Dictionary<string, int> AskSizes;
        private Dictionary<string, string> SymbolMap;
        private Dictionary<string, int> SymbolVolumes;
        private List<string> SymbolList;
        private List<string> SubscribedChannels;
        private List<string> PendingOrders;
        private List<string> ExecutedOrders;
        private List<string> DeribitSymbols;
        private List<string> Watchlist;
        private List<string> Instruments;
        private List<string> Markets;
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
        private WebSocket PublicSocket;

        private System.Timers.Timer PollTimer;
        private string LogDirectory;
        private string LastError;

        /// <summary>
        /// The Unix epoch is marked Utc so that subtracting it from UTC times gives true elapsed
        /// time.
        /// </summary>
        static public readonly DateTime UnixBase = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private List<App.Exchange.PageLoader.Position3> Quotes2;
        private List<Form1.Order> Orders;
        private WebSocket PrivateSocket;
        private System.Timers.Timer HeartbeatTimer;
        private string ConfigPath;
        private string ConnectionMode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.SplitContainer leftSplitContainer;
        private System.Windows.Forms.GroupBox accountGroupBox;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Label apiKeyLabel;
        private System.Windows.Forms.TextBox AccountKeyTextBox;
        private System.Windows.Forms.Label apiSecretLabel;
        private System.Windows.Forms.TextBox SecretKeyTextBox;
        private System.Windows.Forms.TextBox PassphraseTextBox;
        private System.Windows.Forms.Label accountIdLabel;
        private System.Windows.Forms.TextBox ExchangeTextBox;
        private System.Windows.Forms.Label symbolLabel;
        private System.Windows.Forms.SplitContainer rightSplitContainer;
        private System.Windows.Forms.GroupBox bitmexGroupBox;
        private System.Windows.Forms.CheckedListBox bitmexSymbolList;
        private System.Windows.Forms.CheckBox bitmexSubscribeCheckBox;
        private System.Windows.Forms.CheckedListBox deribitSymbolList;
        private System.Windows.Forms.CheckBox deribitSubscribeCheckBox;
        private System.Windows.Forms.GroupBox positionsGroupBox;
        private System.Windows.Forms.DataGridView BtcGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn positionSymbolColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn positionSizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn positionPnlColumn;
        private System.Windows.Forms.SplitContainer ordersSplitContainer;
        private System.Windows.Forms.GroupBox ordersGroupBox;
        private System.Windows.Forms.DataGridView SpreadGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderPriceColumn;
        private System.Windows.Forms.GroupBox logGroupBox;
        private System.Windows.Forms.RichTextBox LogBox;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.CheckBox autoScrollCheckBox;
        private System.Windows.Forms.NumericUpDown intervalNumeric;
        private System.Windows.Forms.Label intervalLabel;
        private System.Windows.Forms.TextBox thresholdTextBox;
        private System.Windows.Forms.Label thresholdLabel;
        private System.Windows.Forms.CheckBox enableTradingCheckBox;
        private System.Windows.Forms.Button tradeButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.SplitContainer deribitSplitContainer;
        private System.Windows.Forms.GroupBox deribitGroupBox;
        private System.Windows.Forms.DataGridView ExchangeAGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn deribitSymbolColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deribitPnlColumn;
        private System.Windows.Forms.SplitContainer deribitOrdersSplitContainer;
        private System.Windows.Forms.GroupBox deribitOrdersGroupBox;
        private System.Windows.Forms.DataGridView ExchangeBGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn deribitOrderIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deribitOrderPriceColumn;
        private System.Windows.Forms.SplitContainer deribitLogSplitContainer;
        private System.Windows.Forms.GroupBox deribitLogGroupBox;
        private System.Windows.Forms.DataGridView EthGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn deribitLogTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deribitLogMessageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deribitLogLevelColumn;
        private System.Windows.Forms.Timer uiRefreshTimer;
        private System.Windows.Forms.Timer reconnectTimer;
        private System.Windows.Forms.Timer loadTimer;
        private System.Windows.Forms.SplitContainer bottomSplitContainer;
        private System.Windows.Forms.CheckBox deribitEnableCheckBox;
        private System.Windows.Forms.SplitContainer statusSplitContainer;
        private System.Windows.Forms.Label bitmexStatusLabel;
        private System.Windows.Forms.Label deribitStatusLabel;
        private System.Windows.Forms.DataGridView ExchangeCGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDetailColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusErrorColumn;
        private System.Windows.Forms.Timer statusPollTimer;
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
            // Handlers are attached before connecting so the open event and any early message or
            // error are not missed.
            this.PublicSocket = new WebSocket(LastError, new string[0]);
            PublicSocket.OnError += new EventHandler<WebSocketSharp.ErrorEventArgs>(onBitmexError);
            AddOpenHandler(PublicSocket, new EventHandler(onBitmexOpen));
            PublicSocket.OnClose += new EventHandler<CloseEventArgs>(onBitmexClose);
            PublicSocket.OnMessage += new EventHandler<MessageEventArgs>(onBitmexMessage);

            ConnectWebSocket(PublicSocket);

            int num = 0;
            // The wait is a poll: each pass logs, waits 5000 ms and counts. The count must exceed
            // 10 before giving up, so up to 11 waits (about 55 seconds) pass before the socket is
            // closed and start returns without starting the timer. The calling thread is held for
            // that whole time.
            while (!IsSocketAlive(PublicSocket))
            {
                Savelog((string)DecodeValue(128), GetDarkGreen());
                SleepFor(5000);
                num++;
                bool flag = num > 10;
                if (flag)
                {
                    Savelog(Resources2.StringTable.GetString(234), GetRed());
                    CloseWebSocket(PublicSocket);
                    return;
                }
            }

            // The heartbeat handler is attached only after the socket is alive. Each call to start
            // adds one more Elapsed handler, so starting twice on the same timer makes the handler
            // run twice per tick.
            PollTimer.Elapsed += new ElapsedEventHandler(onBitmexHeartbeat);
            StartTimer(PollTimer);
            Savelog((string)DecodeValue(332), GetBrown());
        }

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
            // This runs on the socket's receive thread, not the UI thread, so any control update
            // further down has to be marshalled to the form.
            this.onReceiveBitmex((string)GetMessageData(o));
        }

        // 切断時
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onBitmexClose(object e, CloseEventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onBitmexOpen(object e, EventArgs o)
        {
            // A message is sent on every open, so a reconnect repeats it without any extra step.
            this.send((string)DecodeValue(440));
        }

        /// <summary>
        /// Bitmex用 WebSocket送信
        /// </summary>
        /// <param name="channle"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void send(string channle)
        {
            // Sends on PublicSocket as it currently stands. It must have been created by start
            // before this is called.
            SendSocketMessage(PublicSocket, channle);
        }

        /// <summary>
        /// Bitmex用 WebSocket送信終える処理
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void stop()
        {
            // When start was never called there is no socket, and stopping does nothing and logs
            // nothing.
            bool flag = PublicSocket != null;
            if (flag)
            {
                // The field keeps its reference after closing, so a later stop closes and logs
                // again.
                CloseWebSocket(PublicSocket);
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
            // UtcNow is needed because UnixBase is UTC. Local time would shift the result by the
            // zone offset.
            DateTime nowDate = DateTime.UtcNow;
            TimeSpan nowTimespan = nowDate.Subtract(UnixBase);
            // The cast truncates fractional milliseconds, so 1234.9 ms after the epoch gives 1234.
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
            // Milliseconds times 1000 gives a microsecond-scale value that still grows with time.
            // For example, 1,700,000,000,000 ms becomes 1,700,000,000,000,000, well inside the
            // range of long.
            long num = GetNowMs();
            return num * 1000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CreateAuthPayload(long nonce)
        {
            // The payload is the fixed prefix joined with the nonce, in the same order used when
            // signing.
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
            // The signed text is the fixed prefix followed by the expiry in decimal. The same
            // prefix is used in CreateAuthPayload, so the signature covers that payload for the
            // same number.
            string payload = (string)ConcatStrings(DecodeValue(542), exp.ToString());

            // HMAC-SHA256 keyed with the UTF-8 bytes of the shared secret always yields a 32-byte
            // digest, whatever the payload length.
            byte[] bs = App.Exchange.PageLoader.ComputeHmacSha256(
                ((Encoding)GetUtf8Encoding()).GetBytes((string)App.Exchange.PageLoader.SharedState),
                GetEncodedBytes(GetUtf8Encoding(), payload));

            // The digest bytes are turned into text for sending. The receiver must compute the
            // same form for the signature to match.
            string sgn = (string)BytesToString(bs);

            return sgn;
        }

        /// <summary>
        /// Deribit用のWebSocketスタート。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void startDeribit()
        {
            // The URL is ConfigPath, then a fixed piece, then the first Deribit symbol. An empty
            // DeribitSymbols list throws ArgumentOutOfRangeException here, before any handler is
            // attached.
            PrivateSocket = new WebSocket((string)ConcatThreeStrings(ConfigPath, DecodeValue(570), DeribitSymbols[0]), new string[0]);
            PrivateSocket.OnError += onDeribitError;
            PrivateSocket.OnOpen += onDeribitOpen;
            PrivateSocket.OnClose += onDeribitClose;
            PrivateSocket.OnMessage += onDeribitMessage;

            // ConnectAsync returns at once, so the loop below is what waits for the connection.
            PrivateSocket.ConnectAsync();

            int num = 0;
            // Same retry rule as start: more than 10 failed checks, about 55 seconds in all,
            // closes the socket and returns before the heartbeat timer is started.
            while (!IsSocketAlive(PrivateSocket))
            {
                Savelog((string)DecodeValue(588), GetDarkGreen());
                SleepFor(5000);
                num++;
                bool flag = num > 10;
                if (flag)
                {
                    Savelog(Resources2.StringTable.GetString(696), GetRed());
                    CloseWebSocket(PrivateSocket);
                    return;
                }
            }

            // Each call adds another handler to HeartbeatTimer, so repeated starts multiply
            // heartbeat calls.
            AddElapsedHandler(HeartbeatTimer, new ElapsedEventHandler(onDeribitHeartbeat));
            HeartbeatTimer.Start();
            Savelog((string)DecodeValue(796), GetBrown());
        }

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
            // Called on the socket's receive thread, so Deribit data processing happens outside
            // the UI thread.
            onReceiveDeribit(e.Data);
            return;
        }

        // 切断時
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onDeribitClose(object sender, CloseEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onDeribitOpen(object sender, EventArgs e)
        {
            //метод открытия
        }

        /// <summary>
        /// 送信先がDeribitの場合のWebSocket送信
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendDeribit(string channle)
        {
            // Sends on PrivateSocket as it currently stands. It must have been created by
            // startDeribit before this is called.
            SendSocketMessage(PrivateSocket, channle);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void stopDeribit()
        {
            // Without a prior startDeribit there is nothing to close and no log entry is written.
            bool flag = (PrivateSocket != null);
            if (flag)
            {
                // Close blocks until the close handshake ends, which differs from the helper used
                // for the other socket.
                PrivateSocket.Close();
                Savelog((string)DecodeValue(906), GetDarkRed());
            }
        }
    }
}
