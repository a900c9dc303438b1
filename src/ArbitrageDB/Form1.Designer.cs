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
            this.logInButton = new System.Windows.Forms.Button();
            this.deribitSecretLabel = new System.Windows.Forms.Label();
            this.DeribitSecretTextBox = new System.Windows.Forms.TextBox();
            this.deribitClientIdLabel = new System.Windows.Forms.Label();
            this.DeribitClientIdTextBox = new System.Windows.Forms.TextBox();
            this.BitmexSecretTextBox = new System.Windows.Forms.TextBox();
            this.bitmexSecretLabel = new System.Windows.Forms.Label();
            this.BitmexKeyTextBox = new System.Windows.Forms.TextBox();
            this.bitmexKeyLabel = new System.Windows.Forms.Label();
            this.rightSplitContainer = new System.Windows.Forms.SplitContainer();
            this.settingsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.settingsGroupBox = new System.Windows.Forms.GroupBox();
            this.showStatusCheckBox = new System.Windows.Forms.CheckBox();
            this.deribitEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.stopButton = new System.Windows.Forms.Button();
            this.autoScrollCheckBox = new System.Windows.Forms.CheckBox();
            this.intervalNumeric = new System.Windows.Forms.NumericUpDown();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.exportNameTextBox = new System.Windows.Forms.TextBox();
            this.exportNameLabel = new System.Windows.Forms.Label();
            this.exportCheckBox = new System.Windows.Forms.CheckBox();
            this.closeAllButton = new System.Windows.Forms.Button();
            this.runButton = new System.Windows.Forms.Button();
            this.ethSymbolList = new System.Windows.Forms.CheckedListBox();
            this.ethGroupCheckBox = new System.Windows.Forms.CheckBox();
            this.btcSymbolList = new System.Windows.Forms.CheckedListBox();
            this.btcGroupCheckBox = new System.Windows.Forms.CheckBox();
            this.parameterSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ethRowLabel = new System.Windows.Forms.Label();
            this.btcRowLabel = new System.Windows.Forms.Label();
            this.ParameterGrid = new System.Windows.Forms.DataGridView();
            this.bitmexQuantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deribitAmountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openAtColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.closeAtColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mostEntriesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sixthValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quotesSplitContainer = new System.Windows.Forms.SplitContainer();
            this.btcQuotesGroupBox = new System.Windows.Forms.GroupBox();
            this.BtcGrid = new System.Windows.Forms.DataGridView();
            this.btcSymbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btcBidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btcAskColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ethQuotesGroupBox = new System.Windows.Forms.GroupBox();
            this.EthGrid = new System.Windows.Forms.DataGridView();
            this.ethSymbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ethBidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ethAskColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusSplitContainer = new System.Windows.Forms.SplitContainer();
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.StatusGrid = new System.Windows.Forms.DataGridView();
            this.statusNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btcPanelSplitContainer = new System.Windows.Forms.SplitContainer();
            this.btcPanelGroupBox = new System.Windows.Forms.GroupBox();
            this.BtcPanelGrid = new System.Windows.Forms.DataGridView();
            this.btcPanelNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btcPanelValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ethPanelSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ethPanelGroupBox = new System.Windows.Forms.GroupBox();
            this.EthPanelGrid = new System.Windows.Forms.DataGridView();
            this.ethPanelNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ethPanelValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logGroupBox = new System.Windows.Forms.GroupBox();
            this.LogBox = new System.Windows.Forms.RichTextBox();
            this.tradingTimer = new System.Windows.Forms.Timer(this.components);
            this.bitmexStatusTimer = new System.Windows.Forms.Timer(this.components);
            this.deribitStatusTimer = new System.Windows.Forms.Timer(this.components);
            this.exportTimer = new System.Windows.Forms.Timer(this.components);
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
            ((System.ComponentModel.ISupportInitialize)(this.settingsSplitContainer)).BeginInit();
            this.settingsSplitContainer.Panel1.SuspendLayout();
            this.settingsSplitContainer.Panel2.SuspendLayout();
            this.settingsSplitContainer.SuspendLayout();
            this.settingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterSplitContainer)).BeginInit();
            this.parameterSplitContainer.Panel1.SuspendLayout();
            this.parameterSplitContainer.Panel2.SuspendLayout();
            this.parameterSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParameterGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quotesSplitContainer)).BeginInit();
            this.quotesSplitContainer.Panel1.SuspendLayout();
            this.quotesSplitContainer.Panel2.SuspendLayout();
            this.quotesSplitContainer.SuspendLayout();
            this.btcQuotesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtcGrid)).BeginInit();
            this.ethQuotesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EthGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusSplitContainer)).BeginInit();
            this.statusSplitContainer.Panel1.SuspendLayout();
            this.statusSplitContainer.Panel2.SuspendLayout();
            this.statusSplitContainer.SuspendLayout();
            this.statusGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btcPanelSplitContainer)).BeginInit();
            this.btcPanelSplitContainer.Panel1.SuspendLayout();
            this.btcPanelSplitContainer.Panel2.SuspendLayout();
            this.btcPanelSplitContainer.SuspendLayout();
            this.btcPanelGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtcPanelGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ethPanelSplitContainer)).BeginInit();
            this.ethPanelSplitContainer.Panel1.SuspendLayout();
            this.ethPanelSplitContainer.Panel2.SuspendLayout();
            this.ethPanelSplitContainer.SuspendLayout();
            this.ethPanelGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EthPanelGrid)).BeginInit();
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
            this.mainSplitContainer.Panel2.Controls.Add(this.statusSplitContainer);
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
            this.accountGroupBox.Controls.Add(this.logInButton);
            this.accountGroupBox.Controls.Add(this.deribitSecretLabel);
            this.accountGroupBox.Controls.Add(this.DeribitSecretTextBox);
            this.accountGroupBox.Controls.Add(this.deribitClientIdLabel);
            this.accountGroupBox.Controls.Add(this.DeribitClientIdTextBox);
            this.accountGroupBox.Controls.Add(this.BitmexSecretTextBox);
            this.accountGroupBox.Controls.Add(this.bitmexSecretLabel);
            this.accountGroupBox.Controls.Add(this.BitmexKeyTextBox);
            this.accountGroupBox.Controls.Add(this.bitmexKeyLabel);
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
            // logInButton
            // 
            this.logInButton.Location = new System.Drawing.Point(16, 140);
            this.logInButton.Name = (string)DecodeValue(5976);
            this.logInButton.Size = new System.Drawing.Size(250, 39);
            this.logInButton.TabIndex = 20;
            this.logInButton.Text = (string)DecodeValue(5994);
            this.logInButton.UseVisualStyleBackColor = true;
            this.logInButton.Click += new System.EventHandler(this.OnLogInClick);
            // 
            // deribitSecretLabel
            // 
            this.deribitSecretLabel.AutoSize = true;
            this.deribitSecretLabel.Location = new System.Drawing.Point(12, 108);
            this.deribitSecretLabel.Name = (string)DecodeValue(6022);
            this.deribitSecretLabel.Size = new System.Drawing.Size(74, 13);
            this.deribitSecretLabel.TabIndex = 19;
            this.deribitSecretLabel.Text = Resources2.StringTable.GetString(6038);
            // 
            // DeribitSecretTextBox
            // 
            this.DeribitSecretTextBox.Location = new System.Drawing.Point(109, 105);
            this.DeribitSecretTextBox.Name = (string)DecodeValue(6072);
            this.DeribitSecretTextBox.PasswordChar = '*';
            this.DeribitSecretTextBox.Size = new System.Drawing.Size(156, 20);
            this.DeribitSecretTextBox.TabIndex = 18;
            // 
            // deribitClientIdLabel
            // 
            this.deribitClientIdLabel.AutoSize = true;
            this.deribitClientIdLabel.Location = new System.Drawing.Point(12, 82);
            this.deribitClientIdLabel.Name = Resources2.StringTable.GetString(6092);
            this.deribitClientIdLabel.Size = new System.Drawing.Size(60, 13);
            this.deribitClientIdLabel.TabIndex = 17;
            this.deribitClientIdLabel.Text = Resources2.StringTable.GetString(6108);
            // 
            // DeribitClientIdTextBox
            // 
            this.DeribitClientIdTextBox.Location = new System.Drawing.Point(109, 79);
            this.DeribitClientIdTextBox.Name = Resources2.StringTable.GetString(6136);
            this.DeribitClientIdTextBox.Size = new System.Drawing.Size(156, 20);
            this.DeribitClientIdTextBox.TabIndex = 16;
            // 
            // BitmexSecretTextBox
            // 
            this.BitmexSecretTextBox.Location = new System.Drawing.Point(109, 53);
            this.BitmexSecretTextBox.Name = Resources2.StringTable.GetString(6156);
            this.BitmexSecretTextBox.PasswordChar = '*';
            this.BitmexSecretTextBox.Size = new System.Drawing.Size(156, 20);
            this.BitmexSecretTextBox.TabIndex = 15;
            // 
            // bitmexSecretLabel
            // 
            this.bitmexSecretLabel.AutoSize = true;
            this.bitmexSecretLabel.Location = new System.Drawing.Point(12, 56);
            this.bitmexSecretLabel.Name = Resources2.StringTable.GetString(6176);
            this.bitmexSecretLabel.Size = new System.Drawing.Size(75, 13);
            this.bitmexSecretLabel.TabIndex = 14;
            this.bitmexSecretLabel.Text = (string)DecodeValue(6192);
            // 
            // BitmexKeyTextBox
            // 
            this.BitmexKeyTextBox.Location = new System.Drawing.Point(109, 27);
            this.BitmexKeyTextBox.Name = (string)DecodeValue(6224);
            this.BitmexKeyTextBox.Size = new System.Drawing.Size(156, 20);
            this.BitmexKeyTextBox.TabIndex = 13;
            // 
            // bitmexKeyLabel
            // 
            this.bitmexKeyLabel.AutoSize = true;
            this.bitmexKeyLabel.Location = new System.Drawing.Point(12, 30);
            this.bitmexKeyLabel.Name = (string)DecodeValue(6244);
            this.bitmexKeyLabel.Size = new System.Drawing.Size(61, 13);
            this.bitmexKeyLabel.TabIndex = 12;
            this.bitmexKeyLabel.Text = (string)DecodeValue(6260);
            // 
            // rightSplitContainer
            // 
            this.rightSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.rightSplitContainer.Name = (string)DecodeValue(6286);
            // 
            // rightSplitContainer.Panel1
            // 
            this.rightSplitContainer.Panel1.Controls.Add(this.settingsSplitContainer);
            // 
            // rightSplitContainer.Panel2
            // 
            this.rightSplitContainer.Panel2.Controls.Add(this.quotesSplitContainer);
            this.rightSplitContainer.Size = new System.Drawing.Size(1057, 255);
            this.rightSplitContainer.SplitterDistance = 665;
            this.rightSplitContainer.TabIndex = 0;
            // 
            // settingsSplitContainer
            // 
            this.settingsSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.settingsSplitContainer.Name = (string)DecodeValue(6320);
            this.settingsSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // settingsSplitContainer.Panel1
            // 
            this.settingsSplitContainer.Panel1.Controls.Add(this.settingsGroupBox);
            // 
            // settingsSplitContainer.Panel2
            // 
            this.settingsSplitContainer.Panel2.Controls.Add(this.parameterSplitContainer);
            this.settingsSplitContainer.Size = new System.Drawing.Size(665, 255);
            this.settingsSplitContainer.SplitterDistance = 171;
            this.settingsSplitContainer.TabIndex = 0;
            // 
            // settingsGroupBox
            // 
            this.settingsGroupBox.Controls.Add(this.showStatusCheckBox);
            this.settingsGroupBox.Controls.Add(this.deribitEnableCheckBox);
            this.settingsGroupBox.Controls.Add(this.stopButton);
            this.settingsGroupBox.Controls.Add(this.autoScrollCheckBox);
            this.settingsGroupBox.Controls.Add(this.intervalNumeric);
            this.settingsGroupBox.Controls.Add(this.intervalLabel);
            this.settingsGroupBox.Controls.Add(this.exportNameTextBox);
            this.settingsGroupBox.Controls.Add(this.exportNameLabel);
            this.settingsGroupBox.Controls.Add(this.exportCheckBox);
            this.settingsGroupBox.Controls.Add(this.closeAllButton);
            this.settingsGroupBox.Controls.Add(this.runButton);
            this.settingsGroupBox.Controls.Add(this.ethSymbolList);
            this.settingsGroupBox.Controls.Add(this.ethGroupCheckBox);
            this.settingsGroupBox.Controls.Add(this.btcSymbolList);
            this.settingsGroupBox.Controls.Add(this.btcGroupCheckBox);
            this.settingsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsGroupBox.Enabled = false;
            this.settingsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.settingsGroupBox.Name = (string)DecodeValue(6354);
            this.settingsGroupBox.Size = new System.Drawing.Size(665, 171);
            this.settingsGroupBox.TabIndex = 0;
            this.settingsGroupBox.TabStop = false;
            this.settingsGroupBox.Text = Resources2.StringTable.GetString(6376);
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
            // stopButton
            // 
            this.stopButton.Enabled = false;
            this.stopButton.Location = new System.Drawing.Point(479, 69);
            this.stopButton.Name = (string)DecodeValue(6574);
            this.stopButton.Size = new System.Drawing.Size(184, 38);
            this.stopButton.TabIndex = 39;
            this.stopButton.Text = (string)DecodeValue(6592);
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.ResetTradingState);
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
            // exportNameTextBox
            // 
            this.exportNameTextBox.Location = new System.Drawing.Point(369, 119);
            this.exportNameTextBox.Name = (string)DecodeValue(6776);
            this.exportNameTextBox.Size = new System.Drawing.Size(91, 20);
            this.exportNameTextBox.TabIndex = 36;
            // 
            // exportNameLabel
            // 
            this.exportNameLabel.AutoSize = true;
            this.exportNameLabel.Location = new System.Drawing.Point(272, 122);
            this.exportNameLabel.Name = (string)DecodeValue(6796);
            this.exportNameLabel.Size = new System.Drawing.Size(91, 13);
            this.exportNameLabel.TabIndex = 35;
            this.exportNameLabel.Text = (string)DecodeValue(6814);
            // 
            // exportCheckBox
            // 
            this.exportCheckBox.AutoSize = true;
            this.exportCheckBox.Location = new System.Drawing.Point(275, 72);
            this.exportCheckBox.Name = Resources2.StringTable.GetString(6846);
            this.exportCheckBox.Size = new System.Drawing.Size(144, 17);
            this.exportCheckBox.TabIndex = 34;
            this.exportCheckBox.Text = Resources2.StringTable.GetString(6870);
            this.exportCheckBox.UseVisualStyleBackColor = true;
            // 
            // closeAllButton
            // 
            this.closeAllButton.Enabled = false;
            this.closeAllButton.Location = new System.Drawing.Point(479, 118);
            this.closeAllButton.Name = (string)DecodeValue(6914);
            this.closeAllButton.Size = new System.Drawing.Size(184, 37);
            this.closeAllButton.TabIndex = 33;
            this.closeAllButton.Text = (string)DecodeValue(6932);
            this.closeAllButton.UseVisualStyleBackColor = true;
            this.closeAllButton.Click += new System.EventHandler(this.OnCloseAllClick);
            // 
            // runButton
            // 
            this.runButton.Location = new System.Drawing.Point(479, 19);
            this.runButton.Name = (string)DecodeValue(6972);
            this.runButton.Size = new System.Drawing.Size(184, 37);
            this.runButton.TabIndex = 32;
            this.runButton.Text = (string)DecodeValue(6990);
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.OnRunClick);
            // 
            // ethSymbolList
            // 
            this.ethSymbolList.FormattingEnabled = true;
            this.ethSymbolList.Location = new System.Drawing.Point(142, 48);
            this.ethSymbolList.Name = (string)DecodeValue(7004);
            this.ethSymbolList.Size = new System.Drawing.Size(120, 109);
            this.ethSymbolList.TabIndex = 3;
            // 
            // ethGroupCheckBox
            // 
            this.ethGroupCheckBox.AutoSize = true;
            this.ethGroupCheckBox.Location = new System.Drawing.Point(142, 25);
            this.ethGroupCheckBox.Name = (string)DecodeValue(7038);
            this.ethGroupCheckBox.Size = new System.Drawing.Size(127, 17);
            this.ethGroupCheckBox.TabIndex = 2;
            this.ethGroupCheckBox.Text = (string)DecodeValue(7060);
            this.ethGroupCheckBox.UseVisualStyleBackColor = true;
            // 
            // btcSymbolList
            // 
            this.btcSymbolList.FormattingEnabled = true;
            this.btcSymbolList.Location = new System.Drawing.Point(13, 48);
            this.btcSymbolList.Name = Resources2.StringTable.GetString(7100);
            this.btcSymbolList.Size = new System.Drawing.Size(114, 109);
            this.btcSymbolList.TabIndex = 1;
            // 
            // btcGroupCheckBox
            // 
            this.btcGroupCheckBox.AutoSize = true;
            this.btcGroupCheckBox.Location = new System.Drawing.Point(13, 25);
            this.btcGroupCheckBox.Name = (string)DecodeValue(7134);
            this.btcGroupCheckBox.Size = new System.Drawing.Size(114, 17);
            this.btcGroupCheckBox.TabIndex = 0;
            this.btcGroupCheckBox.Text = (string)DecodeValue(7156);
            this.btcGroupCheckBox.UseVisualStyleBackColor = true;
            // 
            // parameterSplitContainer
            // 
            this.parameterSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parameterSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.parameterSplitContainer.Name = (string)DecodeValue(7194);
            // 
            // parameterSplitContainer.Panel1
            // 
            this.parameterSplitContainer.Panel1.Controls.Add(this.ethRowLabel);
            this.parameterSplitContainer.Panel1.Controls.Add(this.btcRowLabel);
            // 
            // parameterSplitContainer.Panel2
            // 
            this.parameterSplitContainer.Panel2.Controls.Add(this.ParameterGrid);
            this.parameterSplitContainer.Size = new System.Drawing.Size(665, 80);
            this.parameterSplitContainer.SplitterDistance = 37;
            this.parameterSplitContainer.TabIndex = 0;
            // 
            // ethRowLabel
            // 
            this.ethRowLabel.AutoSize = true;
            this.ethRowLabel.Enabled = false;
            this.ethRowLabel.Location = new System.Drawing.Point(5, 58);
            this.ethRowLabel.Name = (string)DecodeValue(7228);
            this.ethRowLabel.Size = new System.Drawing.Size(29, 13);
            this.ethRowLabel.TabIndex = 1;
            this.ethRowLabel.Text = (string)DecodeValue(1058);
            // 
            // btcRowLabel
            // 
            this.btcRowLabel.AutoSize = true;
            this.btcRowLabel.Enabled = false;
            this.btcRowLabel.Location = new System.Drawing.Point(5, 36);
            this.btcRowLabel.Name = (string)DecodeValue(7244);
            this.btcRowLabel.Size = new System.Drawing.Size(28, 13);
            this.btcRowLabel.TabIndex = 0;
            this.btcRowLabel.Text = (string)DecodeValue(1166);
            // 
            // ParameterGrid
            // 
            this.ParameterGrid.AllowUserToAddRows = false;
            this.ParameterGrid.AllowUserToDeleteRows = false;
            this.ParameterGrid.AllowUserToResizeColumns = false;
            this.ParameterGrid.AllowUserToResizeRows = false;
            this.ParameterGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ParameterGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ParameterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ParameterGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bitmexQuantityColumn,
            this.deribitAmountColumn,
            this.openAtColumn,
            this.closeAtColumn,
            this.mostEntriesColumn,
            this.sixthValueColumn});
            this.ParameterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ParameterGrid.Enabled = false;
            this.ParameterGrid.Location = new System.Drawing.Point(0, 0);
            this.ParameterGrid.MultiSelect = false;
            this.ParameterGrid.Name = (string)DecodeValue(7260);
            this.ParameterGrid.RowHeadersVisible = false;
            this.ParameterGrid.Size = new System.Drawing.Size(624, 80);
            this.ParameterGrid.TabIndex = 44;
            // 
            // bitmexQuantityColumn
            // 
            this.bitmexQuantityColumn.HeaderText = Resources2.StringTable.GetString(7290);
            this.bitmexQuantityColumn.Name = (string)DecodeValue(7326);
            this.bitmexQuantityColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // deribitAmountColumn
            // 
            this.deribitAmountColumn.HeaderText = (string)DecodeValue(7382);
            this.deribitAmountColumn.Name = (string)DecodeValue(7428);
            this.deribitAmountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // openAtColumn
            // 
            this.openAtColumn.HeaderText = (string)DecodeValue(7486);
            this.openAtColumn.Name = (string)DecodeValue(7518);
            this.openAtColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // closeAtColumn
            // 
            this.closeAtColumn.HeaderText = Resources2.StringTable.GetString(7574);
            this.closeAtColumn.Name = (string)DecodeValue(7598);
            this.closeAtColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // mostEntriesColumn
            // 
            this.mostEntriesColumn.HeaderText = (string)DecodeValue(7616);
            this.mostEntriesColumn.Name = (string)DecodeValue(7656);
            this.mostEntriesColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sixthValueColumn
            // 
            this.sixthValueColumn.HeaderText = (string)DecodeValue(7674);
            this.sixthValueColumn.Name = Resources2.StringTable.GetString(7712);
            this.sixthValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // quotesSplitContainer
            // 
            this.quotesSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quotesSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.quotesSplitContainer.Name = Resources2.StringTable.GetString(7730);
            // 
            // quotesSplitContainer.Panel1
            // 
            this.quotesSplitContainer.Panel1.Controls.Add(this.btcQuotesGroupBox);
            // 
            // quotesSplitContainer.Panel2
            // 
            this.quotesSplitContainer.Panel2.Controls.Add(this.ethQuotesGroupBox);
            this.quotesSplitContainer.Size = new System.Drawing.Size(388, 255);
            this.quotesSplitContainer.SplitterDistance = 183;
            this.quotesSplitContainer.TabIndex = 0;
            // 
            // btcQuotesGroupBox
            // 
            this.btcQuotesGroupBox.Controls.Add(this.BtcGrid);
            this.btcQuotesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btcQuotesGroupBox.Enabled = false;
            this.btcQuotesGroupBox.Location = new System.Drawing.Point(0, 0);
            this.btcQuotesGroupBox.Name = Resources2.StringTable.GetString(7764);
            this.btcQuotesGroupBox.Size = new System.Drawing.Size(183, 255);
            this.btcQuotesGroupBox.TabIndex = 1;
            this.btcQuotesGroupBox.TabStop = false;
            this.btcQuotesGroupBox.Text = (string)DecodeValue(7786);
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
            this.btcSymbolColumn,
            this.btcBidColumn,
            this.btcAskColumn});
            this.BtcGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtcGrid.Location = new System.Drawing.Point(3, 16);
            this.BtcGrid.MultiSelect = false;
            this.BtcGrid.Name = (string)DecodeValue(7822);
            this.BtcGrid.ReadOnly = true;
            this.BtcGrid.RowHeadersVisible = false;
            this.BtcGrid.Size = new System.Drawing.Size(177, 236);
            this.BtcGrid.TabIndex = 0;
            // 
            // btcSymbolColumn
            // 
            this.btcSymbolColumn.HeaderText = (string)DecodeValue(7852);
            this.btcSymbolColumn.Name = Resources2.StringTable.GetString(7872);
            this.btcSymbolColumn.ReadOnly = true;
            this.btcSymbolColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btcBidColumn
            // 
            this.btcBidColumn.HeaderText = Resources2.StringTable.GetString(7890);
            this.btcBidColumn.Name = (string)DecodeValue(7900);
            this.btcBidColumn.ReadOnly = true;
            this.btcBidColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btcAskColumn
            // 
            this.btcAskColumn.HeaderText = (string)DecodeValue(7918);
            this.btcAskColumn.Name = Resources2.StringTable.GetString(7928);
            this.btcAskColumn.ReadOnly = true;
            this.btcAskColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ethQuotesGroupBox
            // 
            this.ethQuotesGroupBox.Controls.Add(this.EthGrid);
            this.ethQuotesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ethQuotesGroupBox.Enabled = false;
            this.ethQuotesGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ethQuotesGroupBox.Name = (string)DecodeValue(7946);
            this.ethQuotesGroupBox.Size = new System.Drawing.Size(201, 255);
            this.ethQuotesGroupBox.TabIndex = 3;
            this.ethQuotesGroupBox.TabStop = false;
            this.ethQuotesGroupBox.Text = (string)DecodeValue(7968);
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
            this.ethSymbolColumn,
            this.ethBidColumn,
            this.ethAskColumn});
            this.EthGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EthGrid.Location = new System.Drawing.Point(3, 16);
            this.EthGrid.MultiSelect = false;
            this.EthGrid.Name = Resources2.StringTable.GetString(8004);
            this.EthGrid.ReadOnly = true;
            this.EthGrid.RowHeadersVisible = false;
            this.EthGrid.Size = new System.Drawing.Size(195, 236);
            this.EthGrid.TabIndex = 0;
            // 
            // ethSymbolColumn
            // 
            this.ethSymbolColumn.HeaderText = (string)DecodeValue(7852);
            this.ethSymbolColumn.Name = Resources2.StringTable.GetString(8034);
            this.ethSymbolColumn.ReadOnly = true;
            this.ethSymbolColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ethBidColumn
            // 
            this.ethBidColumn.HeaderText = Resources2.StringTable.GetString(7890);
            this.ethBidColumn.Name = (string)DecodeValue(8090);
            this.ethBidColumn.ReadOnly = true;
            this.ethBidColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ethAskColumn
            // 
            this.ethAskColumn.HeaderText = (string)DecodeValue(7918);
            this.ethAskColumn.Name = Resources2.StringTable.GetString(8146);
            this.ethAskColumn.ReadOnly = true;
            this.ethAskColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // statusSplitContainer
            // 
            this.statusSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.statusSplitContainer.Name = (string)DecodeValue(8202);
            // 
            // statusSplitContainer.Panel1
            // 
            this.statusSplitContainer.Panel1.Controls.Add(this.statusGroupBox);
            // 
            // statusSplitContainer.Panel2
            // 
            this.statusSplitContainer.Panel2.Controls.Add(this.btcPanelSplitContainer);
            this.statusSplitContainer.Size = new System.Drawing.Size(1337, 298);
            this.statusSplitContainer.SplitterDistance = 280;
            this.statusSplitContainer.TabIndex = 0;
            // 
            // statusGroupBox
            // 
            this.statusGroupBox.Controls.Add(this.StatusGrid);
            this.statusGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusGroupBox.Enabled = false;
            this.statusGroupBox.Location = new System.Drawing.Point(0, 0);
            this.statusGroupBox.Name = (string)DecodeValue(8236);
            this.statusGroupBox.Size = new System.Drawing.Size(280, 298);
            this.statusGroupBox.TabIndex = 2;
            this.statusGroupBox.TabStop = false;
            this.statusGroupBox.Text = Resources2.StringTable.GetString(8258);
            // 
            // StatusGrid
            // 
            this.StatusGrid.AllowDrop = true;
            this.StatusGrid.AllowUserToAddRows = false;
            this.StatusGrid.AllowUserToDeleteRows = false;
            this.StatusGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.StatusGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.StatusGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statusNameColumn,
            this.statusValueColumn});
            this.StatusGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatusGrid.Location = new System.Drawing.Point(3, 16);
            this.StatusGrid.Name = (string)DecodeValue(8286);
            this.StatusGrid.ReadOnly = true;
            this.StatusGrid.RowHeadersVisible = false;
            this.StatusGrid.Size = new System.Drawing.Size(274, 279);
            this.StatusGrid.TabIndex = 0;
            // 
            // statusNameColumn
            // 
            this.statusNameColumn.HeaderText = (string)DecodeValue(8316);
            this.statusNameColumn.Name = (string)DecodeValue(2406);
            this.statusNameColumn.ReadOnly = true;
            this.statusNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // statusValueColumn
            // 
            this.statusValueColumn.HeaderText = (string)DecodeValue(8336);
            this.statusValueColumn.Name = (string)DecodeValue(8356);
            this.statusValueColumn.ReadOnly = true;
            this.statusValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btcPanelSplitContainer
            // 
            this.btcPanelSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btcPanelSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.btcPanelSplitContainer.Name = (string)DecodeValue(8374);
            // 
            // btcPanelSplitContainer.Panel1
            // 
            this.btcPanelSplitContainer.Panel1.Controls.Add(this.btcPanelGroupBox);
            // 
            // btcPanelSplitContainer.Panel2
            // 
            this.btcPanelSplitContainer.Panel2.Controls.Add(this.ethPanelSplitContainer);
            this.btcPanelSplitContainer.Size = new System.Drawing.Size(1053, 298);
            this.btcPanelSplitContainer.SplitterDistance = 288;
            this.btcPanelSplitContainer.TabIndex = 0;
            // 
            // btcPanelGroupBox
            // 
            this.btcPanelGroupBox.Controls.Add(this.BtcPanelGrid);
            this.btcPanelGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btcPanelGroupBox.Enabled = false;
            this.btcPanelGroupBox.Location = new System.Drawing.Point(0, 0);
            this.btcPanelGroupBox.Name = (string)DecodeValue(8408);
            this.btcPanelGroupBox.Size = new System.Drawing.Size(288, 298);
            this.btcPanelGroupBox.TabIndex = 3;
            this.btcPanelGroupBox.TabStop = false;
            this.btcPanelGroupBox.Text = Resources2.StringTable.GetString(8430);
            // 
            // BtcPanelGrid
            // 
            this.BtcPanelGrid.AllowDrop = true;
            this.BtcPanelGrid.AllowUserToAddRows = false;
            this.BtcPanelGrid.AllowUserToDeleteRows = false;
            this.BtcPanelGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.BtcPanelGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BtcPanelGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.btcPanelNameColumn,
            this.btcPanelValueColumn});
            this.BtcPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtcPanelGrid.Location = new System.Drawing.Point(3, 16);
            this.BtcPanelGrid.Name = (string)DecodeValue(8454);
            this.BtcPanelGrid.ReadOnly = true;
            this.BtcPanelGrid.RowHeadersVisible = false;
            this.BtcPanelGrid.Size = new System.Drawing.Size(282, 279);
            this.BtcPanelGrid.TabIndex = 0;
            // 
            // btcPanelNameColumn
            // 
            this.btcPanelNameColumn.HeaderText = Resources2.StringTable.GetString(8316);
            this.btcPanelNameColumn.Name = (string)DecodeValue(8484);
            this.btcPanelNameColumn.ReadOnly = true;
            this.btcPanelNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btcPanelValueColumn
            // 
            this.btcPanelValueColumn.HeaderText = (string)DecodeValue(8336);
            this.btcPanelValueColumn.Name = (string)DecodeValue(8540);
            this.btcPanelValueColumn.ReadOnly = true;
            this.btcPanelValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ethPanelSplitContainer
            // 
            this.ethPanelSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ethPanelSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.ethPanelSplitContainer.Name = (string)DecodeValue(8596);
            // 
            // ethPanelSplitContainer.Panel1
            // 
            this.ethPanelSplitContainer.Panel1.Controls.Add(this.ethPanelGroupBox);
            // 
            // ethPanelSplitContainer.Panel2
            // 
            this.ethPanelSplitContainer.Panel2.Controls.Add(this.logGroupBox);
            this.ethPanelSplitContainer.Size = new System.Drawing.Size(761, 298);
            this.ethPanelSplitContainer.SplitterDistance = 286;
            this.ethPanelSplitContainer.TabIndex = 0;
            // 
            // ethPanelGroupBox
            // 
            this.ethPanelGroupBox.Controls.Add(this.EthPanelGrid);
            this.ethPanelGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ethPanelGroupBox.Enabled = false;
            this.ethPanelGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ethPanelGroupBox.Name = (string)DecodeValue(8630);
            this.ethPanelGroupBox.Size = new System.Drawing.Size(286, 298);
            this.ethPanelGroupBox.TabIndex = 3;
            this.ethPanelGroupBox.TabStop = false;
            this.ethPanelGroupBox.Text = (string)DecodeValue(8652);
            // 
            // EthPanelGrid
            // 
            this.EthPanelGrid.AllowDrop = true;
            this.EthPanelGrid.AllowUserToAddRows = false;
            this.EthPanelGrid.AllowUserToDeleteRows = false;
            this.EthPanelGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.EthPanelGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EthPanelGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ethPanelNameColumn,
            this.ethPanelValueColumn});
            this.EthPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EthPanelGrid.Location = new System.Drawing.Point(3, 16);
            this.EthPanelGrid.Name = (string)DecodeValue(8676);
            this.EthPanelGrid.ReadOnly = true;
            this.EthPanelGrid.RowHeadersVisible = false;
            this.EthPanelGrid.Size = new System.Drawing.Size(280, 279);
            this.EthPanelGrid.TabIndex = 0;
            // 
            // ethPanelNameColumn
            // 
            this.ethPanelNameColumn.HeaderText = Resources2.StringTable.GetString(8316);
            this.ethPanelNameColumn.Name = (string)DecodeValue(8706);
            this.ethPanelNameColumn.ReadOnly = true;
            this.ethPanelNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ethPanelValueColumn
            // 
            this.ethPanelValueColumn.HeaderText = (string)DecodeValue(8336);
            this.ethPanelValueColumn.Name = (string)DecodeValue(8762);
            this.ethPanelValueColumn.ReadOnly = true;
            this.ethPanelValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // tradingTimer
            // 
            this.tradingTimer.Interval = 5000;
            this.tradingTimer.Tick += new System.EventHandler(this.ToggleTrading);
            // 
            // bitmexStatusTimer
            // 
            this.bitmexStatusTimer.Interval = 15000;
            this.bitmexStatusTimer.Tick += new System.EventHandler(this.OnBitmexStatusTick);
            // 
            // deribitStatusTimer
            // 
            this.deribitStatusTimer.Interval = 15000;
            this.deribitStatusTimer.Tick += new System.EventHandler(this.OnDeribitStatusTick);
            // 
            // exportTimer
            // 
            this.exportTimer.Tick += new System.EventHandler(this.ExportGridToFile);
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
            this.settingsSplitContainer.Panel1.ResumeLayout(false);
            this.settingsSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.settingsSplitContainer)).EndInit();
            this.settingsSplitContainer.ResumeLayout(false);
            this.settingsGroupBox.ResumeLayout(false);
            this.settingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumeric)).EndInit();
            this.parameterSplitContainer.Panel1.ResumeLayout(false);
            this.parameterSplitContainer.Panel1.PerformLayout();
            this.parameterSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.parameterSplitContainer)).EndInit();
            this.parameterSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ParameterGrid)).EndInit();
            this.quotesSplitContainer.Panel1.ResumeLayout(false);
            this.quotesSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.quotesSplitContainer)).EndInit();
            this.quotesSplitContainer.ResumeLayout(false);
            this.btcQuotesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtcGrid)).EndInit();
            this.ethQuotesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EthGrid)).EndInit();
            this.statusSplitContainer.Panel1.ResumeLayout(false);
            this.statusSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusSplitContainer)).EndInit();
            this.statusSplitContainer.ResumeLayout(false);
            this.statusGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatusGrid)).EndInit();
            this.btcPanelSplitContainer.Panel1.ResumeLayout(false);
            this.btcPanelSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btcPanelSplitContainer)).EndInit();
            this.btcPanelSplitContainer.ResumeLayout(false);
            this.btcPanelGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtcPanelGrid)).EndInit();
            this.ethPanelSplitContainer.Panel1.ResumeLayout(false);
            this.ethPanelSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ethPanelSplitContainer)).EndInit();
            this.ethPanelSplitContainer.ResumeLayout(false);
            this.ethPanelGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EthPanelGrid)).EndInit();
            this.logGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
