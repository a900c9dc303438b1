using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArbitrageDB
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Trading panels start disabled, and the timers are created but never started here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.leftSplitContainer = new System.Windows.Forms.SplitContainer();
            this.accountGroupBox = new System.Windows.Forms.GroupBox();
            this.bitmexLink = new System.Windows.Forms.LinkLabel();
            this.deribitLink = new System.Windows.Forms.LinkLabel();
            this.startButton = new System.Windows.Forms.Button();
            this.apiKeyLabel = new System.Windows.Forms.Label();
            this.AccountKeyTextBox = new System.Windows.Forms.TextBox();
            this.apiSecretLabel = new System.Windows.Forms.Label();
            this.SecretKeyTextBox = new System.Windows.Forms.TextBox();
            this.PassphraseTextBox = new System.Windows.Forms.TextBox();
            this.accountIdLabel = new System.Windows.Forms.Label();
            this.ExchangeTextBox = new System.Windows.Forms.TextBox();
            this.symbolLabel = new System.Windows.Forms.Label();
            this.rightSplitContainer = new System.Windows.Forms.SplitContainer();
            this.bottomSplitContainer = new System.Windows.Forms.SplitContainer();
            this.bitmexGroupBox = new System.Windows.Forms.GroupBox();
            this.showStatusCheckBox = new System.Windows.Forms.CheckBox();
            this.deribitEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.resetButton = new System.Windows.Forms.Button();
            this.autoScrollCheckBox = new System.Windows.Forms.CheckBox();
            this.intervalNumeric = new System.Windows.Forms.NumericUpDown();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.thresholdTextBox = new System.Windows.Forms.TextBox();
            this.thresholdLabel = new System.Windows.Forms.Label();
            this.enableTradingCheckBox = new System.Windows.Forms.CheckBox();
            this.tradeButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.bitmexSymbolList = new System.Windows.Forms.CheckedListBox();
            this.bitmexSubscribeCheckBox = new System.Windows.Forms.CheckBox();
            this.deribitSymbolList = new System.Windows.Forms.CheckedListBox();
            this.deribitSubscribeCheckBox = new System.Windows.Forms.CheckBox();
            this.statusSplitContainer = new System.Windows.Forms.SplitContainer();
            this.bitmexStatusLabel = new System.Windows.Forms.Label();
            this.deribitStatusLabel = new System.Windows.Forms.Label();
            this.ExchangeCGrid = new System.Windows.Forms.DataGridView();
            this.statusNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDetailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusErrorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deribitLogSplitContainer = new System.Windows.Forms.SplitContainer();
            this.positionsGroupBox = new System.Windows.Forms.GroupBox();
            this.BtcGrid = new System.Windows.Forms.DataGridView();
            this.positionSymbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.positionSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.positionPnlColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deribitLogGroupBox = new System.Windows.Forms.GroupBox();
            this.EthGrid = new System.Windows.Forms.DataGridView();
            this.deribitLogTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deribitLogMessageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deribitLogLevelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ordersSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ordersGroupBox = new System.Windows.Forms.GroupBox();
            this.SpreadGrid = new System.Windows.Forms.DataGridView();
            this.orderIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deribitSplitContainer = new System.Windows.Forms.SplitContainer();
            this.deribitGroupBox = new System.Windows.Forms.GroupBox();
            this.ExchangeAGrid = new System.Windows.Forms.DataGridView();
            this.deribitSymbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deribitPnlColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deribitOrdersSplitContainer = new System.Windows.Forms.SplitContainer();
            this.deribitOrdersGroupBox = new System.Windows.Forms.GroupBox();
            this.ExchangeBGrid = new System.Windows.Forms.DataGridView();
            this.deribitOrderIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deribitOrderPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logGroupBox = new System.Windows.Forms.GroupBox();
            this.LogBox = new System.Windows.Forms.RichTextBox();
            this.uiRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.reconnectTimer = new System.Windows.Forms.Timer(this.components);
            this.loadTimer = new System.Windows.Forms.Timer(this.components);
            this.statusPollTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftSplitContainer)).BeginInit();
            this.leftSplitContainer.Panel1.SuspendLayout();
            this.leftSplitContainer.Panel2.SuspendLayout();
            this.leftSplitContainer.SuspendLayout();
            this.accountGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightSplitContainer)).BeginInit();
            this.rightSplitContainer.Panel1.SuspendLayout();
            this.rightSplitContainer.Panel2.SuspendLayout();
            this.rightSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomSplitContainer)).BeginInit();
            this.bottomSplitContainer.Panel1.SuspendLayout();
            this.bottomSplitContainer.Panel2.SuspendLayout();
            this.bottomSplitContainer.SuspendLayout();
            this.bitmexGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusSplitContainer)).BeginInit();
            this.statusSplitContainer.Panel1.SuspendLayout();
            this.statusSplitContainer.Panel2.SuspendLayout();
            this.statusSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExchangeCGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deribitLogSplitContainer)).BeginInit();
            this.deribitLogSplitContainer.Panel1.SuspendLayout();
            this.deribitLogSplitContainer.Panel2.SuspendLayout();
            this.deribitLogSplitContainer.SuspendLayout();
            this.positionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtcGrid)).BeginInit();
            this.deribitLogGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EthGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersSplitContainer)).BeginInit();
            this.ordersSplitContainer.Panel1.SuspendLayout();
            this.ordersSplitContainer.Panel2.SuspendLayout();
            this.ordersSplitContainer.SuspendLayout();
            this.ordersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deribitSplitContainer)).BeginInit();
            this.deribitSplitContainer.Panel1.SuspendLayout();
            this.deribitSplitContainer.Panel2.SuspendLayout();
            this.deribitSplitContainer.SuspendLayout();
            this.deribitGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExchangeAGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deribitOrdersSplitContainer)).BeginInit();
            this.deribitOrdersSplitContainer.Panel1.SuspendLayout();
            this.deribitOrdersSplitContainer.Panel2.SuspendLayout();
            this.deribitOrdersSplitContainer.SuspendLayout();
            this.deribitOrdersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExchangeBGrid)).BeginInit();
            this.logGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = (string)DecodeValue(5620);
            this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.leftSplitContainer);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.ordersSplitContainer);
            this.mainSplitContainer.Size = new System.Drawing.Size(1337, 557);
            this.mainSplitContainer.SplitterDistance = 255;
            this.mainSplitContainer.TabIndex = 0;
            // 
            // leftSplitContainer
            // 
            this.leftSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.leftSplitContainer.Name = Resources2.StringTable.GetString(5654);
            // 
            // leftSplitContainer.Panel1
            // 
            this.leftSplitContainer.Panel1.Controls.Add(this.accountGroupBox);
            // 
            // leftSplitContainer.Panel2
            // 
            this.leftSplitContainer.Panel2.Controls.Add(this.rightSplitContainer);
            this.leftSplitContainer.Size = new System.Drawing.Size(1337, 255);
            this.leftSplitContainer.SplitterDistance = 276;
            this.leftSplitContainer.TabIndex = 0;
            // 
            // accountGroupBox
            // 
            this.accountGroupBox.Controls.Add(this.bitmexLink);
            this.accountGroupBox.Controls.Add(this.deribitLink);
            this.accountGroupBox.Controls.Add(this.startButton);
            this.accountGroupBox.Controls.Add(this.apiKeyLabel);
            this.accountGroupBox.Controls.Add(this.AccountKeyTextBox);
            this.accountGroupBox.Controls.Add(this.apiSecretLabel);
            this.accountGroupBox.Controls.Add(this.SecretKeyTextBox);
            this.accountGroupBox.Controls.Add(this.PassphraseTextBox);
            this.accountGroupBox.Controls.Add(this.accountIdLabel);
            this.accountGroupBox.Controls.Add(this.ExchangeTextBox);
            this.accountGroupBox.Controls.Add(this.symbolLabel);
            this.accountGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountGroupBox.Location = new System.Drawing.Point(0, 0);
            this.accountGroupBox.Name = (string)DecodeValue(5688);
            this.accountGroupBox.Size = new System.Drawing.Size(276, 255);
            this.accountGroupBox.TabIndex = 0;
            this.accountGroupBox.TabStop = false;
            this.accountGroupBox.Text = Resources2.StringTable.GetString(5710);
            // 
            // bitmexLink
            // 
            this.bitmexLink.AutoSize = true;
            this.bitmexLink.Location = new System.Drawing.Point(13, 222);
            this.bitmexLink.Name = (string)DecodeValue(5754);
            this.bitmexLink.Size = new System.Drawing.Size(238, 13);
            this.bitmexLink.TabIndex = 22;
            this.bitmexLink.TabStop = true;
            this.bitmexLink.Text = (string)DecodeValue(5778);
            this.bitmexLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnProjectLinkClicked);
            // 
            // deribitLink
            // 
            this.deribitLink.AutoSize = true;
            this.deribitLink.Location = new System.Drawing.Point(12, 194);
            this.deribitLink.Name = (string)DecodeValue(5866);
            this.deribitLink.Size = new System.Drawing.Size(239, 13);
            this.deribitLink.TabIndex = 21;
            this.deribitLink.TabStop = true;
            this.deribitLink.Text = (string)DecodeValue(5890);
            this.deribitLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(16, 140);
            this.startButton.Name = (string)DecodeValue(5976);
            this.startButton.Size = new System.Drawing.Size(250, 39);
            this.startButton.TabIndex = 20;
            this.startButton.Text = (string)DecodeValue(5994);
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.OnStartTradingAsync);
            // 
            // apiKeyLabel
            // 
            this.apiKeyLabel.AutoSize = true;
            this.apiKeyLabel.Location = new System.Drawing.Point(12, 108);
            this.apiKeyLabel.Name = (string)DecodeValue(6022);
            this.apiKeyLabel.Size = new System.Drawing.Size(74, 13);
            this.apiKeyLabel.TabIndex = 19;
            this.apiKeyLabel.Text = Resources2.StringTable.GetString(6038);
            // 
            // AccountKeyTextBox
            // 
            this.AccountKeyTextBox.Location = new System.Drawing.Point(109, 105);
            this.AccountKeyTextBox.Name = (string)DecodeValue(6072);
            this.AccountKeyTextBox.PasswordChar = '*';
            this.AccountKeyTextBox.Size = new System.Drawing.Size(156, 20);
            this.AccountKeyTextBox.TabIndex = 18;
            // 
            // apiSecretLabel
            // 
            this.apiSecretLabel.AutoSize = true;
            this.apiSecretLabel.Location = new System.Drawing.Point(12, 82);
            this.apiSecretLabel.Name = Resources2.StringTable.GetString(6092);
            this.apiSecretLabel.Size = new System.Drawing.Size(60, 13);
            this.apiSecretLabel.TabIndex = 17;
            this.apiSecretLabel.Text = Resources2.StringTable.GetString(6108);
            // 
            // SecretKeyTextBox
            // 
            this.SecretKeyTextBox.Location = new System.Drawing.Point(109, 79);
            this.SecretKeyTextBox.Name = Resources2.StringTable.GetString(6136);
            this.SecretKeyTextBox.Size = new System.Drawing.Size(156, 20);
            this.SecretKeyTextBox.TabIndex = 16;
            // 
            // PassphraseTextBox
            // 
            this.PassphraseTextBox.Location = new System.Drawing.Point(109, 53);
            this.PassphraseTextBox.Name = Resources2.StringTable.GetString(6156);
            this.PassphraseTextBox.PasswordChar = '*';
            this.PassphraseTextBox.Size = new System.Drawing.Size(156, 20);
            this.PassphraseTextBox.TabIndex = 15;
            // 
            // accountIdLabel
            // 
            this.accountIdLabel.AutoSize = true;
            this.accountIdLabel.Location = new System.Drawing.Point(12, 56);
            this.accountIdLabel.Name = Resources2.StringTable.GetString(6176);
            this.accountIdLabel.Size = new System.Drawing.Size(75, 13);
            this.accountIdLabel.TabIndex = 14;
            this.accountIdLabel.Text = (string)DecodeValue(6192);
            // 
            // ExchangeTextBox
            // 
            this.ExchangeTextBox.Location = new System.Drawing.Point(109, 27);
            this.ExchangeTextBox.Name = (string)DecodeValue(6224);
            this.ExchangeTextBox.Size = new System.Drawing.Size(156, 20);
            this.ExchangeTextBox.TabIndex = 13;
            // 
            // symbolLabel
            // 
            this.symbolLabel.AutoSize = true;
            this.symbolLabel.Location = new System.Drawing.Point(12, 30);
            this.symbolLabel.Name = (string)DecodeValue(6244);
            this.symbolLabel.Size = new System.Drawing.Size(61, 13);
            this.symbolLabel.TabIndex = 12;
            this.symbolLabel.Text = (string)DecodeValue(6260);
            // 
            // rightSplitContainer
            // 
            this.rightSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.rightSplitContainer.Name = (string)DecodeValue(6286);
            // 
            // rightSplitContainer.Panel1
            // 
            this.rightSplitContainer.Panel1.Controls.Add(this.bottomSplitContainer);
            // 
            // rightSplitContainer.Panel2
            // 
            this.rightSplitContainer.Panel2.Controls.Add(this.deribitLogSplitContainer);
            this.rightSplitContainer.Size = new System.Drawing.Size(1057, 255);
            this.rightSplitContainer.SplitterDistance = 665;
            this.rightSplitContainer.TabIndex = 0;
            // 
            // bottomSplitContainer
            // 
            this.bottomSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.bottomSplitContainer.Name = (string)DecodeValue(6320);
            this.bottomSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // bottomSplitContainer.Panel1
            // 
            this.bottomSplitContainer.Panel1.Controls.Add(this.bitmexGroupBox);
            // 
            // bottomSplitContainer.Panel2
            // 
            this.bottomSplitContainer.Panel2.Controls.Add(this.statusSplitContainer);
            this.bottomSplitContainer.Size = new System.Drawing.Size(665, 255);
            this.bottomSplitContainer.SplitterDistance = 171;
            this.bottomSplitContainer.TabIndex = 0;
            // 
            // bitmexGroupBox
            // 
            this.bitmexGroupBox.Controls.Add(this.showStatusCheckBox);
            this.bitmexGroupBox.Controls.Add(this.deribitEnableCheckBox);
            this.bitmexGroupBox.Controls.Add(this.resetButton);
            this.bitmexGroupBox.Controls.Add(this.autoScrollCheckBox);
            this.bitmexGroupBox.Controls.Add(this.intervalNumeric);
            this.bitmexGroupBox.Controls.Add(this.intervalLabel);
            this.bitmexGroupBox.Controls.Add(this.thresholdTextBox);
            this.bitmexGroupBox.Controls.Add(this.thresholdLabel);
            this.bitmexGroupBox.Controls.Add(this.enableTradingCheckBox);
            this.bitmexGroupBox.Controls.Add(this.tradeButton);
            this.bitmexGroupBox.Controls.Add(this.stopButton);
            this.bitmexGroupBox.Controls.Add(this.bitmexSymbolList);
            this.bitmexGroupBox.Controls.Add(this.bitmexSubscribeCheckBox);
            this.bitmexGroupBox.Controls.Add(this.deribitSymbolList);
            this.bitmexGroupBox.Controls.Add(this.deribitSubscribeCheckBox);
            this.bitmexGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bitmexGroupBox.Enabled = false;
            this.bitmexGroupBox.Location = new System.Drawing.Point(0, 0);
            this.bitmexGroupBox.Name = (string)DecodeValue(6354);
            this.bitmexGroupBox.Size = new System.Drawing.Size(665, 171);
            this.bitmexGroupBox.TabIndex = 0;
            this.bitmexGroupBox.TabStop = false;
            this.bitmexGroupBox.Text = Resources2.StringTable.GetString(6376);
            // 
            // showStatusCheckBox
            // 
            this.showStatusCheckBox.AutoSize = true;
            this.showStatusCheckBox.Location = new System.Drawing.Point(275, 95);
            this.showStatusCheckBox.Name = (string)DecodeValue(6408);
            this.showStatusCheckBox.Size = new System.Drawing.Size(189, 17);
            this.showStatusCheckBox.TabIndex = 40;
            this.showStatusCheckBox.Text = (string)DecodeValue(6430);
            this.showStatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // deribitEnableCheckBox
            // 
            this.deribitEnableCheckBox.AutoSize = true;
            this.deribitEnableCheckBox.Location = new System.Drawing.Point(275, 49);
            this.deribitEnableCheckBox.Name = Resources2.StringTable.GetString(6490);
            this.deribitEnableCheckBox.Size = new System.Drawing.Size(179, 17);
            this.deribitEnableCheckBox.TabIndex = 36;
            this.deribitEnableCheckBox.Text = Resources2.StringTable.GetString(6514);
            this.deribitEnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // resetButton
            // 
            this.resetButton.Enabled = false;
            this.resetButton.Location = new System.Drawing.Point(479, 69);
            this.resetButton.Name = (string)DecodeValue(6574);
            this.resetButton.Size = new System.Drawing.Size(184, 38);
            this.resetButton.TabIndex = 39;
            this.resetButton.Text = (string)DecodeValue(6592);
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.ResetTradingState);
            // 
            // autoScrollCheckBox
            // 
            this.autoScrollCheckBox.AutoSize = true;
            this.autoScrollCheckBox.Location = new System.Drawing.Point(275, 26);
            this.autoScrollCheckBox.Name = Resources2.StringTable.GetString(6604);
            this.autoScrollCheckBox.Size = new System.Drawing.Size(169, 17);
            this.autoScrollCheckBox.TabIndex = 35;
            this.autoScrollCheckBox.Text = (string)DecodeValue(6628);
            this.autoScrollCheckBox.UseVisualStyleBackColor = true;
            // 
            // intervalNumeric
            // 
            this.intervalNumeric.Location = new System.Drawing.Point(401, 145);
            this.intervalNumeric.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.intervalNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.intervalNumeric.Name = (string)DecodeValue(6686);
            this.intervalNumeric.Size = new System.Drawing.Size(60, 20);
            this.intervalNumeric.TabIndex = 38;
            this.intervalNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // intervalLabel
            // 
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Location = new System.Drawing.Point(272, 147);
            this.intervalLabel.Name = (string)DecodeValue(6718);
            this.intervalLabel.Size = new System.Drawing.Size(108, 13);
            this.intervalLabel.TabIndex = 37;
            this.intervalLabel.Text = Resources2.StringTable.GetString(6736);
            // 
            // thresholdTextBox
            // 
            this.thresholdTextBox.Location = new System.Drawing.Point(369, 119);
            this.thresholdTextBox.Name = (string)DecodeValue(6776);
            this.thresholdTextBox.Size = new System.Drawing.Size(91, 20);
            this.thresholdTextBox.TabIndex = 36;
            // 
            // thresholdLabel
            // 
            this.thresholdLabel.AutoSize = true;
            this.thresholdLabel.Location = new System.Drawing.Point(272, 122);
            this.thresholdLabel.Name = (string)DecodeValue(6796);
            this.thresholdLabel.Size = new System.Drawing.Size(91, 13);
            this.thresholdLabel.TabIndex = 35;
            this.thresholdLabel.Text = (string)DecodeValue(6814);
            // 
            // enableTradingCheckBox
            // 
            this.enableTradingCheckBox.AutoSize = true;
            this.enableTradingCheckBox.Location = new System.Drawing.Point(275, 72);
            this.enableTradingCheckBox.Name = Resources2.StringTable.GetString(6846);
            this.enableTradingCheckBox.Size = new System.Drawing.Size(144, 17);
            this.enableTradingCheckBox.TabIndex = 34;
            this.enableTradingCheckBox.Text = Resources2.StringTable.GetString(6870);
            this.enableTradingCheckBox.UseVisualStyleBackColor = true;
            // 
            // tradeButton
            // 
            this.tradeButton.Enabled = false;
            this.tradeButton.Location = new System.Drawing.Point(479, 118);
            this.tradeButton.Name = (string)DecodeValue(6914);
            this.tradeButton.Size = new System.Drawing.Size(184, 37);
            this.tradeButton.TabIndex = 33;
            this.tradeButton.Text = (string)DecodeValue(6932);
            this.tradeButton.UseVisualStyleBackColor = true;
            this.tradeButton.Click += new System.EventHandler(this.OnClickAsync);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(479, 19);
            this.stopButton.Name = (string)DecodeValue(6972);
            this.stopButton.Size = new System.Drawing.Size(184, 37);
            this.stopButton.TabIndex = 32;
            this.stopButton.Text = (string)DecodeValue(6990);
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.OnRunClick);
            // 
            // bitmexSymbolList
            // 
            this.bitmexSymbolList.FormattingEnabled = true;
            this.bitmexSymbolList.Location = new System.Drawing.Point(142, 48);
            this.bitmexSymbolList.Name = (string)DecodeValue(7004);
            this.bitmexSymbolList.Size = new System.Drawing.Size(120, 109);
            this.bitmexSymbolList.TabIndex = 3;
            // 
            // bitmexSubscribeCheckBox
            // 
            this.bitmexSubscribeCheckBox.AutoSize = true;
            this.bitmexSubscribeCheckBox.Location = new System.Drawing.Point(142, 25);
            this.bitmexSubscribeCheckBox.Name = (string)DecodeValue(7038);
            this.bitmexSubscribeCheckBox.Size = new System.Drawing.Size(127, 17);
            this.bitmexSubscribeCheckBox.TabIndex = 2;
            this.bitmexSubscribeCheckBox.Text = (string)DecodeValue(7060);
            this.bitmexSubscribeCheckBox.UseVisualStyleBackColor = true;
            // 
            // deribitSymbolList
            // 
            this.deribitSymbolList.FormattingEnabled = true;
            this.deribitSymbolList.Location = new System.Drawing.Point(13, 48);
            this.deribitSymbolList.Name = Resources2.StringTable.GetString(7100);
            this.deribitSymbolList.Size = new System.Drawing.Size(114, 109);
            this.deribitSymbolList.TabIndex = 1;
            // 
            // deribitSubscribeCheckBox
            // 
            this.deribitSubscribeCheckBox.AutoSize = true;
            this.deribitSubscribeCheckBox.Location = new System.Drawing.Point(13, 25);
            this.deribitSubscribeCheckBox.Name = (string)DecodeValue(7134);
            this.deribitSubscribeCheckBox.Size = new System.Drawing.Size(114, 17);
            this.deribitSubscribeCheckBox.TabIndex = 0;
            this.deribitSubscribeCheckBox.Text = (string)DecodeValue(7156);
            this.deribitSubscribeCheckBox.UseVisualStyleBackColor = true;
            // 
            // statusSplitContainer
            // 
            this.statusSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.statusSplitContainer.Name = (string)DecodeValue(7194);
            // 
            // statusSplitContainer.Panel1
            // 
            this.statusSplitContainer.Panel1.Controls.Add(this.bitmexStatusLabel);
            this.statusSplitContainer.Panel1.Controls.Add(this.deribitStatusLabel);
            // 
            // statusSplitContainer.Panel2
            // 
            this.statusSplitContainer.Panel2.Controls.Add(this.ExchangeCGrid);
            this.statusSplitContainer.Size = new System.Drawing.Size(665, 80);
            this.statusSplitContainer.SplitterDistance = 37;
            this.statusSplitContainer.TabIndex = 0;
            // 
            // bitmexStatusLabel
            // 
            this.bitmexStatusLabel.AutoSize = true;
            this.bitmexStatusLabel.Enabled = false;
            this.bitmexStatusLabel.Location = new System.Drawing.Point(5, 58);
            this.bitmexStatusLabel.Name = (string)DecodeValue(7228);
            this.bitmexStatusLabel.Size = new System.Drawing.Size(29, 13);
            this.bitmexStatusLabel.TabIndex = 1;
            this.bitmexStatusLabel.Text = (string)DecodeValue(1058);
            // 
            // deribitStatusLabel
            // 
            this.deribitStatusLabel.AutoSize = true;
            this.deribitStatusLabel.Enabled = false;
            this.deribitStatusLabel.Location = new System.Drawing.Point(5, 36);
            this.deribitStatusLabel.Name = (string)DecodeValue(7244);
            this.deribitStatusLabel.Size = new System.Drawing.Size(28, 13);
            this.deribitStatusLabel.TabIndex = 0;
            this.deribitStatusLabel.Text = (string)DecodeValue(1166);
            // 
            // ExchangeCGrid
            // 
            this.ExchangeCGrid.AllowUserToAddRows = false;
            this.ExchangeCGrid.AllowUserToDeleteRows = false;
            this.ExchangeCGrid.AllowUserToResizeColumns = false;
            this.ExchangeCGrid.AllowUserToResizeRows = false;
            this.ExchangeCGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ExchangeCGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ExchangeCGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ExchangeCGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statusNameColumn,
            this.statusValueColumn,
            this.statusTimeColumn,
            this.statusCodeColumn,
            this.statusDetailColumn,
            this.statusErrorColumn});
            this.ExchangeCGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExchangeCGrid.Enabled = false;
            this.ExchangeCGrid.Location = new System.Drawing.Point(0, 0);
            this.ExchangeCGrid.MultiSelect = false;
            this.ExchangeCGrid.Name = (string)DecodeValue(7260);
            this.ExchangeCGrid.RowHeadersVisible = false;
            this.ExchangeCGrid.Size = new System.Drawing.Size(624, 80);
            this.ExchangeCGrid.TabIndex = 44;
            // 
            // statusNameColumn
            // 
            this.statusNameColumn.HeaderText = Resources2.StringTable.GetString(7290);
            this.statusNameColumn.Name = (string)DecodeValue(7326);
            this.statusNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // statusValueColumn
            // 
            this.statusValueColumn.HeaderText = (string)DecodeValue(7382);
            this.statusValueColumn.Name = (string)DecodeValue(7428);
            this.statusValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // statusTimeColumn
            // 
            this.statusTimeColumn.HeaderText = (string)DecodeValue(7486);
            this.statusTimeColumn.Name = (string)DecodeValue(7518);
            this.statusTimeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // statusCodeColumn
            // 
            this.statusCodeColumn.HeaderText = Resources2.StringTable.GetString(7574);
            this.statusCodeColumn.Name = (string)DecodeValue(7598);
            this.statusCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // statusDetailColumn
            // 
            this.statusDetailColumn.HeaderText = (string)DecodeValue(7616);
            this.statusDetailColumn.Name = (string)DecodeValue(7656);
            this.statusDetailColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // statusErrorColumn
            // 
            this.statusErrorColumn.HeaderText = (string)DecodeValue(7674);
            this.statusErrorColumn.Name = Resources2.StringTable.GetString(7712);
            this.statusErrorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // deribitLogSplitContainer
            // 
            this.deribitLogSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deribitLogSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.deribitLogSplitContainer.Name = Resources2.StringTable.GetString(7730);
            // 
            // deribitLogSplitContainer.Panel1
            // 
            this.deribitLogSplitContainer.Panel1.Controls.Add(this.positionsGroupBox);
            // 
            // deribitLogSplitContainer.Panel2
            // 
            this.deribitLogSplitContainer.Panel2.Controls.Add(this.deribitLogGroupBox);
            this.deribitLogSplitContainer.Size = new System.Drawing.Size(388, 255);
            this.deribitLogSplitContainer.SplitterDistance = 183;
            this.deribitLogSplitContainer.TabIndex = 0;
            // 
            // positionsGroupBox
            // 
            this.positionsGroupBox.Controls.Add(this.BtcGrid);
            this.positionsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionsGroupBox.Enabled = false;
            this.positionsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.positionsGroupBox.Name = Resources2.StringTable.GetString(7764);
            this.positionsGroupBox.Size = new System.Drawing.Size(183, 255);
            this.positionsGroupBox.TabIndex = 1;
            this.positionsGroupBox.TabStop = false;
            this.positionsGroupBox.Text = (string)DecodeValue(7786);
            // 
            // BtcGrid
            // 
            this.BtcGrid.AllowUserToAddRows = false;
            this.BtcGrid.AllowUserToDeleteRows = false;
            this.BtcGrid.AllowUserToResizeColumns = false;
            this.BtcGrid.AllowUserToResizeRows = false;
            this.BtcGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.BtcGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.BtcGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BtcGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.positionSymbolColumn,
            this.positionSizeColumn,
            this.positionPnlColumn});
            this.BtcGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtcGrid.Location = new System.Drawing.Point(3, 16);
            this.BtcGrid.MultiSelect = false;
            this.BtcGrid.Name = (string)DecodeValue(7822);
            this.BtcGrid.ReadOnly = true;
            this.BtcGrid.RowHeadersVisible = false;
            this.BtcGrid.Size = new System.Drawing.Size(177, 236);
            this.BtcGrid.TabIndex = 0;
            // 
            // positionSymbolColumn
            // 
            this.positionSymbolColumn.HeaderText = (string)DecodeValue(7852);
            this.positionSymbolColumn.Name = Resources2.StringTable.GetString(7872);
            this.positionSymbolColumn.ReadOnly = true;
            this.positionSymbolColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // positionSizeColumn
            // 
            this.positionSizeColumn.HeaderText = Resources2.StringTable.GetString(7890);
            this.positionSizeColumn.Name = (string)DecodeValue(7900);
            this.positionSizeColumn.ReadOnly = true;
            this.positionSizeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // positionPnlColumn
            // 
            this.positionPnlColumn.HeaderText = (string)DecodeValue(7918);
            this.positionPnlColumn.Name = Resources2.StringTable.GetString(7928);
            this.positionPnlColumn.ReadOnly = true;
            this.positionPnlColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // deribitLogGroupBox
            // 
            this.deribitLogGroupBox.Controls.Add(this.EthGrid);
            this.deribitLogGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deribitLogGroupBox.Enabled = false;
            this.deribitLogGroupBox.Location = new System.Drawing.Point(0, 0);
            this.deribitLogGroupBox.Name = (string)DecodeValue(7946);
            this.deribitLogGroupBox.Size = new System.Drawing.Size(201, 255);
            this.deribitLogGroupBox.TabIndex = 3;
            this.deribitLogGroupBox.TabStop = false;
            this.deribitLogGroupBox.Text = (string)DecodeValue(7968);
            // 
            // EthGrid
            // 
            this.EthGrid.AllowUserToAddRows = false;
            this.EthGrid.AllowUserToDeleteRows = false;
            this.EthGrid.AllowUserToResizeColumns = false;
            this.EthGrid.AllowUserToResizeRows = false;
            this.EthGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.EthGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.EthGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EthGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.deribitLogTimeColumn,
            this.deribitLogMessageColumn,
            this.deribitLogLevelColumn});
            this.EthGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EthGrid.Location = new System.Drawing.Point(3, 16);
            this.EthGrid.MultiSelect = false;
            this.EthGrid.Name = Resources2.StringTable.GetString(8004);
            this.EthGrid.ReadOnly = true;
            this.EthGrid.RowHeadersVisible = false;
            this.EthGrid.Size = new System.Drawing.Size(195, 236);
            this.EthGrid.TabIndex = 0;
            // 
            // deribitLogTimeColumn
            // 
            this.deribitLogTimeColumn.HeaderText = (string)DecodeValue(7852);
            this.deribitLogTimeColumn.Name = Resources2.StringTable.GetString(8034);
            this.deribitLogTimeColumn.ReadOnly = true;
            this.deribitLogTimeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // deribitLogMessageColumn
            // 
            this.deribitLogMessageColumn.HeaderText = Resources2.StringTable.GetString(7890);
            this.deribitLogMessageColumn.Name = (string)DecodeValue(8090);
            this.deribitLogMessageColumn.ReadOnly = true;
            this.deribitLogMessageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // deribitLogLevelColumn
            // 
            this.deribitLogLevelColumn.HeaderText = (string)DecodeValue(7918);
            this.deribitLogLevelColumn.Name = Resources2.StringTable.GetString(8146);
            this.deribitLogLevelColumn.ReadOnly = true;
            this.deribitLogLevelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ordersSplitContainer
            // 
            this.ordersSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ordersSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.ordersSplitContainer.Name = (string)DecodeValue(8202);
            // 
            // ordersSplitContainer.Panel1
            // 
            this.ordersSplitContainer.Panel1.Controls.Add(this.ordersGroupBox);
            // 
            // ordersSplitContainer.Panel2
            // 
            this.ordersSplitContainer.Panel2.Controls.Add(this.deribitSplitContainer);
            this.ordersSplitContainer.Size = new System.Drawing.Size(1337, 298);
            this.ordersSplitContainer.SplitterDistance = 280;
            this.ordersSplitContainer.TabIndex = 0;
            // 
            // ordersGroupBox
            // 
            this.ordersGroupBox.Controls.Add(this.SpreadGrid);
            this.ordersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ordersGroupBox.Enabled = false;
            this.ordersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ordersGroupBox.Name = (string)DecodeValue(8236);
            this.ordersGroupBox.Size = new System.Drawing.Size(280, 298);
            this.ordersGroupBox.TabIndex = 2;
            this.ordersGroupBox.TabStop = false;
            this.ordersGroupBox.Text = Resources2.StringTable.GetString(8258);
            // 
            // SpreadGrid
            // 
            this.SpreadGrid.AllowDrop = true;
            this.SpreadGrid.AllowUserToAddRows = false;
            this.SpreadGrid.AllowUserToDeleteRows = false;
            this.SpreadGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SpreadGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SpreadGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.orderIdColumn,
            this.orderPriceColumn});
            this.SpreadGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpreadGrid.Location = new System.Drawing.Point(3, 16);
            this.SpreadGrid.Name = (string)DecodeValue(8286);
            this.SpreadGrid.ReadOnly = true;
            this.SpreadGrid.RowHeadersVisible = false;
            this.SpreadGrid.Size = new System.Drawing.Size(274, 279);
            this.SpreadGrid.TabIndex = 0;
            // 
            // orderIdColumn
            // 
            this.orderIdColumn.HeaderText = (string)DecodeValue(8316);
            this.orderIdColumn.Name = (string)DecodeValue(2406);
            this.orderIdColumn.ReadOnly = true;
            this.orderIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // orderPriceColumn
            // 
            this.orderPriceColumn.HeaderText = (string)DecodeValue(8336);
            this.orderPriceColumn.Name = (string)DecodeValue(8356);
            this.orderPriceColumn.ReadOnly = true;
            this.orderPriceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // deribitSplitContainer
            // 
            this.deribitSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deribitSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.deribitSplitContainer.Name = (string)DecodeValue(8374);
            // 
            // deribitSplitContainer.Panel1
            // 
            this.deribitSplitContainer.Panel1.Controls.Add(this.deribitGroupBox);
            // 
            // deribitSplitContainer.Panel2
            // 
            this.deribitSplitContainer.Panel2.Controls.Add(this.deribitOrdersSplitContainer);
            this.deribitSplitContainer.Size = new System.Drawing.Size(1053, 298);
            this.deribitSplitContainer.SplitterDistance = 288;
            this.deribitSplitContainer.TabIndex = 0;
            // 
            // deribitGroupBox
            // 
            this.deribitGroupBox.Controls.Add(this.ExchangeAGrid);
            this.deribitGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deribitGroupBox.Enabled = false;
            this.deribitGroupBox.Location = new System.Drawing.Point(0, 0);
            this.deribitGroupBox.Name = (string)DecodeValue(8408);
            this.deribitGroupBox.Size = new System.Drawing.Size(288, 298);
            this.deribitGroupBox.TabIndex = 3;
            this.deribitGroupBox.TabStop = false;
            this.deribitGroupBox.Text = Resources2.StringTable.GetString(8430);
            // 
            // ExchangeAGrid
            // 
            this.ExchangeAGrid.AllowDrop = true;
            this.ExchangeAGrid.AllowUserToAddRows = false;
            this.ExchangeAGrid.AllowUserToDeleteRows = false;
            this.ExchangeAGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ExchangeAGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ExchangeAGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.deribitSymbolColumn,
            this.deribitPnlColumn});
            this.ExchangeAGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExchangeAGrid.Location = new System.Drawing.Point(3, 16);
            this.ExchangeAGrid.Name = (string)DecodeValue(8454);
            this.ExchangeAGrid.ReadOnly = true;
            this.ExchangeAGrid.RowHeadersVisible = false;
            this.ExchangeAGrid.Size = new System.Drawing.Size(282, 279);
            this.ExchangeAGrid.TabIndex = 0;
            // 
            // deribitSymbolColumn
            // 
            this.deribitSymbolColumn.HeaderText = Resources2.StringTable.GetString(8316);
            this.deribitSymbolColumn.Name = (string)DecodeValue(8484);
            this.deribitSymbolColumn.ReadOnly = true;
            this.deribitSymbolColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // deribitPnlColumn
            // 
            this.deribitPnlColumn.HeaderText = (string)DecodeValue(8336);
            this.deribitPnlColumn.Name = (string)DecodeValue(8540);
            this.deribitPnlColumn.ReadOnly = true;
            this.deribitPnlColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // deribitOrdersSplitContainer
            // 
            this.deribitOrdersSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deribitOrdersSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.deribitOrdersSplitContainer.Name = (string)DecodeValue(8596);
            // 
            // deribitOrdersSplitContainer.Panel1
            // 
            this.deribitOrdersSplitContainer.Panel1.Controls.Add(this.deribitOrdersGroupBox);
            // 
            // deribitOrdersSplitContainer.Panel2
            // 
            this.deribitOrdersSplitContainer.Panel2.Controls.Add(this.logGroupBox);
            this.deribitOrdersSplitContainer.Size = new System.Drawing.Size(761, 298);
            this.deribitOrdersSplitContainer.SplitterDistance = 286;
            this.deribitOrdersSplitContainer.TabIndex = 0;
            // 
            // deribitOrdersGroupBox
            // 
            this.deribitOrdersGroupBox.Controls.Add(this.ExchangeBGrid);
            this.deribitOrdersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deribitOrdersGroupBox.Enabled = false;
            this.deribitOrdersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.deribitOrdersGroupBox.Name = (string)DecodeValue(8630);
            this.deribitOrdersGroupBox.Size = new System.Drawing.Size(286, 298);
            this.deribitOrdersGroupBox.TabIndex = 3;
            this.deribitOrdersGroupBox.TabStop = false;
            this.deribitOrdersGroupBox.Text = (string)DecodeValue(8652);
            // 
            // ExchangeBGrid
            // 
            this.ExchangeBGrid.AllowDrop = true;
            this.ExchangeBGrid.AllowUserToAddRows = false;
            this.ExchangeBGrid.AllowUserToDeleteRows = false;
            this.ExchangeBGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ExchangeBGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ExchangeBGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.deribitOrderIdColumn,
            this.deribitOrderPriceColumn});
            this.ExchangeBGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExchangeBGrid.Location = new System.Drawing.Point(3, 16);
            this.ExchangeBGrid.Name = (string)DecodeValue(8676);
            this.ExchangeBGrid.ReadOnly = true;
            this.ExchangeBGrid.RowHeadersVisible = false;
            this.ExchangeBGrid.Size = new System.Drawing.Size(280, 279);
            this.ExchangeBGrid.TabIndex = 0;
            // 
            // deribitOrderIdColumn
            // 
            this.deribitOrderIdColumn.HeaderText = Resources2.StringTable.GetString(8316);
            this.deribitOrderIdColumn.Name = (string)DecodeValue(8706);
            this.deribitOrderIdColumn.ReadOnly = true;
            this.deribitOrderIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // deribitOrderPriceColumn
            // 
            this.deribitOrderPriceColumn.HeaderText = (string)DecodeValue(8336);
            this.deribitOrderPriceColumn.Name = (string)DecodeValue(8762);
            this.deribitOrderPriceColumn.ReadOnly = true;
            this.deribitOrderPriceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Controls.Add(this.LogBox);
            this.logGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logGroupBox.Enabled = false;
            this.logGroupBox.Location = new System.Drawing.Point(0, 0);
            this.logGroupBox.Name = (string)DecodeValue(8818);
            this.logGroupBox.Size = new System.Drawing.Size(471, 298);
            this.logGroupBox.TabIndex = 1;
            this.logGroupBox.TabStop = false;
            this.logGroupBox.Text = (string)DecodeValue(8840);
            // 
            // LogBox
            // 
            this.LogBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogBox.Location = new System.Drawing.Point(3, 16);
            this.LogBox.Name = (string)DecodeValue(8852);
            this.LogBox.Size = new System.Drawing.Size(465, 279);
            this.LogBox.TabIndex = 0;
            this.LogBox.Text = "";
            // 
            // uiRefreshTimer
            // 
            this.uiRefreshTimer.Interval = 5000;
            this.uiRefreshTimer.Tick += new System.EventHandler(this.ToggleTrading);
            // 
            // reconnectTimer
            // 
            this.reconnectTimer.Interval = 15000;
            this.reconnectTimer.Tick += new System.EventHandler(this.OnConnectAsync);
            // 
            // loadTimer
            // 
            this.loadTimer.Interval = 15000;
            this.loadTimer.Tick += new System.EventHandler(this.OnLoadAsync);
            // 
            // statusPollTimer
            // 
            this.statusPollTimer.Tick += new System.EventHandler(this.ExportGridToFile);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1337, 557);
            this.Controls.Add(this.mainSplitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject((string)DecodeValue(8880))));
            this.Name = (string)DecodeValue(8904);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = (string)DecodeValue(8918);
            this.Load += new System.EventHandler(this.LoadSettingsAndGrids);
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.leftSplitContainer.Panel1.ResumeLayout(false);
            this.leftSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.leftSplitContainer)).EndInit();
            this.leftSplitContainer.ResumeLayout(false);
            this.accountGroupBox.ResumeLayout(false);
            this.accountGroupBox.PerformLayout();
            this.rightSplitContainer.Panel1.ResumeLayout(false);
            this.rightSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rightSplitContainer)).EndInit();
            this.rightSplitContainer.ResumeLayout(false);
            this.bottomSplitContainer.Panel1.ResumeLayout(false);
            this.bottomSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomSplitContainer)).EndInit();
            this.bottomSplitContainer.ResumeLayout(false);
            this.bitmexGroupBox.ResumeLayout(false);
            this.bitmexGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumeric)).EndInit();
            this.statusSplitContainer.Panel1.ResumeLayout(false);
            this.statusSplitContainer.Panel1.PerformLayout();
            this.statusSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusSplitContainer)).EndInit();
            this.statusSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExchangeCGrid)).EndInit();
            this.deribitLogSplitContainer.Panel1.ResumeLayout(false);
            this.deribitLogSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deribitLogSplitContainer)).EndInit();
            this.deribitLogSplitContainer.ResumeLayout(false);
            this.positionsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtcGrid)).EndInit();
            this.deribitLogGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EthGrid)).EndInit();
            this.ordersSplitContainer.Panel1.ResumeLayout(false);
            this.ordersSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ordersSplitContainer)).EndInit();
            this.ordersSplitContainer.ResumeLayout(false);
            this.ordersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SpreadGrid)).EndInit();
            this.deribitSplitContainer.Panel1.ResumeLayout(false);
            this.deribitSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deribitSplitContainer)).EndInit();
            this.deribitSplitContainer.ResumeLayout(false);
            this.deribitGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExchangeAGrid)).EndInit();
            this.deribitOrdersSplitContainer.Panel1.ResumeLayout(false);
            this.deribitOrdersSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deribitOrdersSplitContainer)).EndInit();
            this.deribitOrdersSplitContainer.ResumeLayout(false);
            this.deribitOrdersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExchangeBGrid)).EndInit();
            this.logGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
