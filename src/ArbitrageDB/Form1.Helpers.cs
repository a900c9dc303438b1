/*
 * Gives Form1 small static accessors that take an untyped object, cast it to a WinForms,
 * WebSocketSharp, timer, encoding or model type, and get, set or subscribe one member. Callers
 * that hold plain object references use them to build the layout, wire events and read socket and
 * quote data. A target of the wrong type throws InvalidCastException at the cast, while the string
 * casts let null through. After the accessors come the delegates that carry log and grid updates,
 * and JSON models whose attributes map incoming keys onto Quote, QuoteFull, QuoteDeribit and
 * Position2.
 */
using System;
using System.Net.WebSockets;
using System.Net.Http;
using System.Threading;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace ArbitrageDB
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The setters below share this shape: cast the target to the named type and assign the
        /// value, so any other target type throws at the cast instead of doing nothing.
        /// </summary>
        internal static void SetSplitterOrientation(object target, Orientation value) => ((SplitContainer)target).Orientation = value;

        /// <summary>
        /// The value is cast to Control before Add, so a non-control fails here rather than inside
        /// the collection.
        /// </summary>
        internal static void AddControlToCollection(object target, object value) => ((Control.ControlCollection)target).Add((Control)value);

        internal static void SetSplitterDistance(object target, int value) => ((SplitContainer)target).SplitterDistance = value;

        internal static void SetSplitContainerDock(object target, DockStyle value) => ((SplitContainer)target).Dock = value;

        /// <summary>
        /// The (string) cast lets null through, so a null name is assigned as is, while any
        /// non-string value throws.
        /// </summary>
        internal static void SetControlName(object target, object value) => ((Control)target).Name = (string)value;

        /// <summary>
        /// Returns the live collection typed as object, which AddControlToCollection casts back
        /// before adding.
        /// </summary>
        internal static object GetControlControls(object target) => ((Control)target).Controls;

        internal static void SetControlSize(object target, Size value) => ((Control)target).Size = value;

        internal static void SetControlTabIndex(object target, int value) => ((Control)target).TabIndex = value;

        internal static void SetControlDock(object target, DockStyle value) => ((Control)target).Dock = value;

        internal static void SetGroupBoxTabStop(object target, bool value) => ((GroupBox)target).TabStop = value;

        internal static void SetControlAutoSize(object target, bool value) => ((Control)target).AutoSize = value;

        internal static void SetLinkLabelTabStop(object target, bool value) => ((LinkLabel)target).TabStop = value;

        /// <summary>
        /// Adds rather than replaces, so registering the same handler twice makes it run twice per
        /// click.
        /// </summary>
        internal static void AddLinkLabelClickedHandler(object target, object value) => ((LinkLabel)target).LinkClicked += (LinkLabelLinkClickedEventHandler)value;

        internal static void SetButtonUseVisualStyleBackColor(object target, bool value) => ((ButtonBase)target).UseVisualStyleBackColor = value;

        internal static void AddControlClickHandler(object target, object value) => ((Control)target).Click += (EventHandler)value;

        /// <summary>
        /// A non-zero character is shown in place of each typed one.
        /// </summary>
        internal static void SetTextBoxPasswordChar(object target, char value) => ((TextBox)target).PasswordChar = value;

        internal static void SetNumericUpDownMaximum(object target, decimal value) => ((NumericUpDown)target).Maximum = value;

        internal static void SetNumericUpDownMinimum(object target, decimal value) => ((NumericUpDown)target).Minimum = value;

        /// <summary>
        /// The Value setter throws ArgumentOutOfRangeException outside Minimum..Maximum, so the
        /// bound setters must run first; with the default maximum of 100, setting 500 before
        /// raising Maximum fails.
        /// </summary>
        internal static void SetNumericUpDownValue(object target, decimal value) => ((NumericUpDown)target).Value = value;

        internal static void SetListControlFormattingEnabled(object target, bool value) => ((ListControl)target).FormattingEnabled = value;

        internal static void SetDataGridViewAllowUserToAddRows(object target, bool value) => ((DataGridView)target).AllowUserToAddRows = value;

        internal static void SetDataGridViewAllowUserToDeleteRows(object target, bool value) => ((DataGridView)target).AllowUserToDeleteRows = value;

        internal static void SetDataGridViewAllowUserToResizeRows(object target, bool value) => ((DataGridView)target).AllowUserToResizeRows = value;

        internal static void SetDataGridViewAutoSizeColumnsMode(object target, DataGridViewAutoSizeColumnsMode value) => ((DataGridView)target).AutoSizeColumnsMode = value;

        internal static void SetDataGridViewAutoSizeRowsMode(object target, DataGridViewAutoSizeRowsMode value) => ((DataGridView)target).AutoSizeRowsMode = value;

        internal static void SetDataGridViewColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value) => ((DataGridView)target).ColumnHeadersHeightSizeMode = value;

        /// <summary>
        /// Returns the DataGridViewColumnCollection as object, the target
        /// AddDataGridViewColumnsRange expects.
        /// </summary>
        internal static object GetDataGridViewColumns(object target) => ((DataGridView)target).Columns;

        internal static void SetDataGridViewMultiSelect(object target, bool value) => ((DataGridView)target).MultiSelect = value;

        internal static void SetDataGridViewRowHeadersVisible(object target, bool value) => ((DataGridView)target).RowHeadersVisible = value;

        internal static void SetDataGridViewColumnName(object target, object value) => ((DataGridViewColumn)target).Name = (string)value;

        internal static void SetTextBoxColumnSortMode(object target, DataGridViewColumnSortMode value) => ((DataGridViewTextBoxColumn)target).SortMode = value;

        internal static void SetDataGridViewColumnHeaderText(object target, object value) => ((DataGridViewColumn)target).HeaderText = (string)value;

        internal static void SetDataGridViewAllowUserToResizeColumns(object target, bool value) => ((DataGridView)target).AllowUserToResizeColumns = value;

        /// <summary>
        /// The value must be a DataGridViewColumn[]; a list or other sequence fails at the cast.
        /// </summary>
        internal static void AddDataGridViewColumnsRange(object target, object value) => ((DataGridViewColumnCollection)target).AddRange((DataGridViewColumn[])value);

        internal static void SetDataGridViewReadOnly(object target, bool value) => ((DataGridView)target).ReadOnly = value;

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this one helper can lock a
        /// single column or row while the rest of the grid keeps its own setting.
        /// </summary>
        internal static void SetDataGridViewBandReadOnly(object target, bool value) => ((DataGridViewBand)target).ReadOnly = value;

        internal static void SetControlAllowDrop(object target, bool value) => ((Control)target).AllowDrop = value;

        /// <summary>
        /// This is the WinForms timer, whose Tick runs on the UI thread, unlike the
        /// System.Timers.Timer handled further down.
        /// </summary>
        internal static void AddTimerTickHandler(object target, object value) => ((System.Windows.Forms.Timer)target).Tick += (EventHandler)value;

        internal static void SetContainerControlAutoScaleDimensions(object target, SizeF value) => ((ContainerControl)target).AutoScaleDimensions = value;

        internal static void SetContainerControlAutoScaleMode(object target, AutoScaleMode value) => ((ContainerControl)target).AutoScaleMode = value;

        internal static void SetFormClientSize(object target, Size value) => ((Form)target).ClientSize = value;

        /// <summary>
        /// Same result as GetControlControls, since both read Control.Controls.
        /// </summary>
        internal static object GetContainerControlControls(object target) => ((Control)target).Controls;

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name, and SetFormIcon
        /// would then assign a null icon.
        /// </summary>
        internal static object GetResourceObject(object target, object value) => ((ResourceManager)target).GetObject((string)value);

        internal static void SetFormIcon(object target, object value) => ((Form)target).Icon = (Icon)value;

        internal static void AddFormLoadHandler(object target, object value) => ((Form)target).Load += (EventHandler)value;

        /// <summary>
        /// Same body as ResumeControlLayout; passing true runs pending layout at once.
        /// </summary>
        internal static void ResumeControlLayoutWithFlag(object target, bool value) => ((Control)target).ResumeLayout(value);

        /// <summary>
        /// Ends batch initialization begun by ISupportInitialize.BeginInit on the same object.
        /// </summary>
        internal static void FinishSupportInitialization(object target) => ((ISupportInitialize)target).EndInit();

        internal static void PerformControlLayout(object target) => ((Control)target).PerformLayout();

        internal static void ResumeControlLayout(object target, bool value) => ((Control)target).ResumeLayout(value);

        /// <summary>
        /// Forwards the index unchanged to Resources2.StringTable and returns whatever that lookup
        /// yields.
        /// </summary>
        internal static object DecodeValue(int index) => Resources2.StringTable.mkFuciWU99(index);

        /// <summary>
        /// These return fixed colours, in the form the color parameter of SavelogDelegate takes.
        /// </summary>
        internal static Color GetRed() => Color.Red;

        internal static Color GetDarkRed() => Color.DarkRed;

        internal static Color GetDarkGreen() => Color.DarkGreen;

        internal static Color GetBrown() => Color.Brown;

        /// <summary>
        /// Blocks the calling thread for the given milliseconds; called on the UI thread, the form
        /// stops repainting meanwhile.
        /// </summary>
        internal static void SleepFor(int milliseconds) => Thread.Sleep(milliseconds);

        /// <summary>
        /// Can be polled after ConnectWebSocket, because that call returns before the handshake has
        /// finished.
        /// </summary>
        internal static bool IsSocketAlive(object target) => ((WebSocketSharp.WebSocket)target).IsAlive;

        /// <summary>
        /// ConnectAsync returns immediately and signals completion through OnOpen, so handlers from
        /// AddOpenHandler must be attached before this call or the event can be missed.
        /// </summary>
        internal static void ConnectWebSocket(object target) => ((WebSocketSharp.WebSocket)target).ConnectAsync();

        internal static void CloseWebSocket(object target) => ((WebSocketSharp.WebSocket)target).CloseAsync();

        internal static void AddOpenHandler(object target, object value) => ((WebSocketSharp.WebSocket)target).OnOpen += (EventHandler)value;

        /// <summary>
        /// Sends the string as one text message; a non-string value throws at the cast.
        /// </summary>
        internal static void SendSocketMessage(object target, object value) => ((WebSocketSharp.WebSocket)target).Send((string)value);

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so handlers added through
        /// AddElapsedHandler must not touch controls directly.
        /// </summary>
        internal static void StartTimer(object target) => ((System.Timers.Timer)target).Start();

        internal static void AddElapsedHandler(object target, object value) => ((System.Timers.Timer)target).Elapsed += (System.Timers.ElapsedEventHandler)value;

        /// <summary>
        /// Returns the received message text as object, ready to be parsed as JSON.
        /// </summary>
        internal static object GetMessageData(object target) => ((MessageEventArgs)target).Data;

        internal static long GetNowMs() => NowMs();

        /// <summary>
        /// string.Concat(object, object) calls ToString on each argument and treats null as empty,
        /// so ("px", 42) gives "px42" and (null, "a") gives "a".
        /// </summary>
        internal static object ConcatObjects(object first, object second) => string.Concat(first, second);

        /// <summary>
        /// Casts first, so a non-string argument throws here instead of being converted as
        /// ConcatObjects would.
        /// </summary>
        internal static object ConcatStrings(object first, object second) => string.Concat((string)first, (string)second);

        internal static object ConcatThreeStrings(object first, object second, object third) => string.Concat((string)first, (string)second, (string)third);

        internal static object GetUtf8Encoding() => System.Text.Encoding.UTF8;

        /// <summary>
        /// Returns a byte[] as object; with UTF8, "ab" yields the two bytes 0x61 and 0x62.
        /// </summary>
        internal static object GetEncodedBytes(object target, object value) => ((System.Text.Encoding)target).GetBytes((string)value);

        /// <summary>
        /// Hands bytes, such as the output of GetEncodedBytes, to PageLoader.BytesToHex and returns
        /// its result unchanged.
        /// </summary>
        internal static object BytesToString(object value) => App.Exchange.PageLoader.BytesToHex(value);

        /// <summary>
        /// string.Replace throws ArgumentException for an empty oldValue and ArgumentNullException
        /// for a null one, while a null newValue removes each match.
        /// </summary>
        internal static object ReplaceString(object target, object oldValue, object newValue) => ((string)target).Replace((string)oldValue, (string)newValue);

        internal static decimal GetNumericValue(object target) => ((NumericUpDown)target).Value;

        /// <summary>
        /// Ordinal and case-sensitive; two nulls compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second) => (string)first == (string)second;

        /// <summary>
        /// Quote prices stay strings and still need parsing, whereas QuoteDeribit prices arrive
        /// already as double.
        /// </summary>
        internal static object GetQuoteAskPrice(object target) => ((Quote)target).AskPrice;

        internal static object GetQuoteBidPrice(object target) => ((Quote)target).BidPrice;

        internal static object GetParamsValue(object target) => ((Params)target).Param;

        internal static object GetDeribitQuotes(object target) => ((DataDeribit)target).Quotes;

        internal static object GetDeribitSymbol(object target) => ((QuoteDeribit)target).InstrumentName;

        internal static double GetDeribitAskPrice(object target) => ((QuoteDeribit)target).AskPrice;

        internal static double GetDeribitBidPrice(object target) => ((QuoteDeribit)target).BidPrice;

        /// <summary>
        /// Passes the label's own Text to Process.Start as the file name, so the visible text is
        /// exactly what gets opened.
        /// </summary>
        private void OnProjectLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => System.Diagnostics.Process.Start(((LinkLabel)sender).Text);

        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => System.Diagnostics.Process.Start(((LinkLabel)sender).Text);

        /// <summary>
        /// Bundles a log line and its colour into one delegate call.
        /// </summary>
        public delegate void SavelogDelegate(string tolog, Color color);

        public delegate void SetGridDelegate(int col, int row, string quote);

        /// <summary>
        /// Same signature as SetGridDelegate but a distinct type, so instances of the two cannot be
        /// assigned to each other, though one method can back either.
        /// </summary>
        public delegate void SetGridDelegateETH(int col, int row, string quote);

        public class Order
        {
        }

        /// <summary>
        /// Plain position record with a whole-number Volume and a double OpenPrice.
        /// </summary>
        public class Postion
        {
            public string Contract { get; set; }
            public string Exchange { get; set; }
            public string Side { get; set; }
            public int Volume { get; set; }
            public double OpenPrice { get; set; }
        }

        /// <summary>
        /// JsonProperty maps the camelCase keys onto these properties; prices are typed string, so
        /// a value like "123.5" is kept as text with no numeric conversion.
        /// </summary>
        public class Quote
        {
            [JsonProperty("symbol")]
            public string Symbol { get; set; }

            [JsonProperty("bidPrice")]
            public string BidPrice { get; set; }

            [JsonProperty("askPrice")]
            public string AskPrice { get; set; }
        }

        /// <summary>
        /// Envelope whose data array carries several Quote entries; Json.NET matches property names
        /// case-insensitively by default, so these lower-case names need no attributes.
        /// </summary>
        public class QuoteFull
        {
            public string table { get; set; }
            public string action { get; set; }
            public Quote[] data { get; set; }
        }

        public partial class QuoteDeribit
        {
            /// <summary>
            /// Backing fields for the JSON-mapped properties below.
            /// </summary>
            private string instrumentName;
            private double bidPrice;
            private double askPrice;
            private double bidAmount;
            private double askAmount;

            /// <summary>
            /// Maps the snake_case key instrument_name onto InstrumentName.
            /// </summary>
            [JsonProperty("instrument_name")]
            public string InstrumentName
            {
                get { return instrumentName; }
                set { instrumentName = value; }
            }

            /// <summary>
            /// Because BidPrice is a non-nullable double, a JSON null for best_bid_price makes
            /// Json.NET throw, unlike the nullable fields of Position2.
            /// </summary>
            [JsonProperty("best_bid_price")]
            public double BidPrice
            {
                get { return bidPrice; }
                set { bidPrice = value; }
            }
        }

        public partial class Position2
        {
            private string symbolValue;
            /// <summary>
            /// Nullable doubles let a missing or null JSON value come through as null rather than
            /// as 0.
            /// </summary>
            private double? firstOptionalValue;
            private double? entryPriceValue;
            private double? quantityValue;
            /// <summary>
            /// Static, so this one reference is shared across the whole process rather than kept
            /// per instance.
            /// </summary>
            internal static Form1.Position2 cachedInstance;

            /// <summary>
            /// Maps the JSON key "symbol" onto Symbol.
            /// </summary>
            [JsonProperty("symbol")]
            public string Symbol
            {
                get { return symbolValue; }
                set { symbolValue = value; }
            }
        }
    }
}
