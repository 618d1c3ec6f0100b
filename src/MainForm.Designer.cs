using System.Net.Sockets;
using System.IO.Ports;
using System.Windows.Forms;
using System.Security;

namespace App
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MainTabControl = new System.Windows.Forms.TabControl();
			this.TradeTab = new System.Windows.Forms.TabPage();
			this.HistoryTab = new System.Windows.Forms.TabPage();
			this.SettingsTab = new System.Windows.Forms.TabPage();
			this.MainAccountLabel = new System.Windows.Forms.Label();
			this.AccountComboBox = new System.Windows.Forms.ComboBox();
			this.MainTokenTextBox = new System.Windows.Forms.TextBox();
			this.AlternateTokenTextBox = new System.Windows.Forms.TextBox();
			this.TokenTextBox = new System.Windows.Forms.TextBox();
			this.MainConnectButton = new System.Windows.Forms.Button();
			this.MainBalanceTextBox = new System.Windows.Forms.TextBox();
			this.MainProfitTextBox = new System.Windows.Forms.TextBox();
			this.SecondaryAccountLabel = new System.Windows.Forms.Label();
			this.SecondaryTokenTextBox = new System.Windows.Forms.TextBox();
			this.SecondaryConnectButton = new System.Windows.Forms.Button();
			this.SecondaryBalanceTextBox = new System.Windows.Forms.TextBox();
			this.SecondaryProfitTextBox = new System.Windows.Forms.TextBox();
			this.SecondaryDrawdownTextBox = new System.Windows.Forms.TextBox();
			this.SymbolsLabel = new System.Windows.Forms.Label();
			this.OptionRadio01 = new System.Windows.Forms.RadioButton();
			this.OptionRadio02 = new System.Windows.Forms.RadioButton();
			this.OptionRadio03 = new System.Windows.Forms.RadioButton();
			this.OptionRadio04 = new System.Windows.Forms.RadioButton();
			this.OptionRadio05 = new System.Windows.Forms.RadioButton();
			this.OptionRadio06 = new System.Windows.Forms.RadioButton();
			this.OptionRadio07 = new System.Windows.Forms.RadioButton();
			this.OptionRadio08 = new System.Windows.Forms.RadioButton();
			this.OptionRadio09 = new System.Windows.Forms.RadioButton();
			this.OptionRadio10 = new System.Windows.Forms.RadioButton();
			this.OptionRadio11 = new System.Windows.Forms.RadioButton();
			this.OptionRadio12 = new System.Windows.Forms.RadioButton();
			this.OptionRadio13 = new System.Windows.Forms.RadioButton();
			this.OptionRadio14 = new System.Windows.Forms.RadioButton();
			this.ContractLabel = new System.Windows.Forms.Label();
			this.ContractComboBox = new System.Windows.Forms.ComboBox();
			this.DetailSpinner = new System.Windows.Forms.NumericUpDown();
			this.DetailCombo = new System.Windows.Forms.ComboBox();
			this.HourSpinner = new System.Windows.Forms.NumericUpDown();
			this.MinuteSpinner = new System.Windows.Forms.NumericUpDown();
			this.LimitsLabel = new System.Windows.Forms.Label();
			this.DrawdownLimitUpDown = new System.Windows.Forms.NumericUpDown();
			this.RepeatUpDown = new System.Windows.Forms.NumericUpDown();
			this.LossLimitUpDown = new System.Windows.Forms.NumericUpDown();
			this.CopyPercentUpDown = new System.Windows.Forms.NumericUpDown();
			this.StopButton = new System.Windows.Forms.Button();
			this.LogListBox = new System.Windows.Forms.ListBox();
			this.SecondaryLogListBox = new System.Windows.Forms.ListBox();
			this.HistoryGrid = new System.Windows.Forms.DataGridView();
			this.SaveButton = new System.Windows.Forms.Button();
			this.SettingsLabel = new System.Windows.Forms.Label();
			this.CurrencyTextBox = new System.Windows.Forms.TextBox();
			this.LoginTextBox = new System.Windows.Forms.TextBox();
			this.ProfitTextBox = new System.Windows.Forms.TextBox();
			this.ContractIdTextBox = new System.Windows.Forms.TextBox();
			this.BalanceTextBox = new System.Windows.Forms.TextBox();
			this.ExitSpotTextBox = new System.Windows.Forms.TextBox();
			this.EntrySpotTextBox = new System.Windows.Forms.TextBox();
			this.ExpiryTextBox = new System.Windows.Forms.TextBox();
			this.PayoutTextBox = new System.Windows.Forms.TextBox();
			this.AccountTextBox = new System.Windows.Forms.TextBox();
			this.BarrierTextBox = new System.Windows.Forms.TextBox();
			this.SymbolTextBox = new System.Windows.Forms.TextBox();
			this.DurationTextBox = new System.Windows.Forms.TextBox();
			this.NumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ContractColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SymbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DirectionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PurchaseTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ExpiryTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StakeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ResultColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RefreshTimer = new System.Windows.Forms.Timer(this.components);
			this.MainTabControl.SuspendLayout();
			this.TradeTab.SuspendLayout();
			this.HistoryTab.SuspendLayout();
			this.SettingsTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DetailSpinner)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HourSpinner)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MinuteSpinner)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DrawdownLimitUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RepeatUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LossLimitUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CopyPercentUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HistoryGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// MainTabControl
			// 
			this.MainTabControl.Controls.Add(this.TradeTab);
			this.MainTabControl.Controls.Add(this.HistoryTab);
			this.MainTabControl.Controls.Add(this.SettingsTab);
			this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainTabControl.Location = new System.Drawing.Point(0, 0);
			this.MainTabControl.Name = "MainTabControl";
			this.MainTabControl.SelectedIndex = 0;
			this.MainTabControl.Size = new System.Drawing.Size(924, 537);
			this.MainTabControl.TabIndex = 0;
			// 
			// TradeTab
			// 
			this.TradeTab.Controls.Add(this.MainAccountLabel);
			this.TradeTab.Controls.Add(this.AccountComboBox);
			this.TradeTab.Controls.Add(this.MainTokenTextBox);
			this.TradeTab.Controls.Add(this.AlternateTokenTextBox);
			this.TradeTab.Controls.Add(this.TokenTextBox);
			this.TradeTab.Controls.Add(this.MainConnectButton);
			this.TradeTab.Controls.Add(this.MainBalanceTextBox);
			this.TradeTab.Controls.Add(this.MainProfitTextBox);
			this.TradeTab.Controls.Add(this.SecondaryAccountLabel);
			this.TradeTab.Controls.Add(this.SecondaryTokenTextBox);
			this.TradeTab.Controls.Add(this.SecondaryConnectButton);
			this.TradeTab.Controls.Add(this.SecondaryBalanceTextBox);
			this.TradeTab.Controls.Add(this.SecondaryProfitTextBox);
			this.TradeTab.Controls.Add(this.SecondaryDrawdownTextBox);
			this.TradeTab.Controls.Add(this.SymbolsLabel);
			this.TradeTab.Controls.Add(this.OptionRadio01);
			this.TradeTab.Controls.Add(this.OptionRadio02);
			this.TradeTab.Controls.Add(this.OptionRadio03);
			this.TradeTab.Controls.Add(this.OptionRadio04);
			this.TradeTab.Controls.Add(this.OptionRadio05);
			this.TradeTab.Controls.Add(this.OptionRadio06);
			this.TradeTab.Controls.Add(this.OptionRadio07);
			this.TradeTab.Controls.Add(this.OptionRadio08);
			this.TradeTab.Controls.Add(this.OptionRadio09);
			this.TradeTab.Controls.Add(this.OptionRadio10);
			this.TradeTab.Controls.Add(this.OptionRadio11);
			this.TradeTab.Controls.Add(this.OptionRadio12);
			this.TradeTab.Controls.Add(this.OptionRadio13);
			this.TradeTab.Controls.Add(this.OptionRadio14);
			this.TradeTab.Controls.Add(this.ContractLabel);
			this.TradeTab.Controls.Add(this.ContractComboBox);
			this.TradeTab.Controls.Add(this.DetailSpinner);
			this.TradeTab.Controls.Add(this.DetailCombo);
			this.TradeTab.Controls.Add(this.HourSpinner);
			this.TradeTab.Controls.Add(this.MinuteSpinner);
			this.TradeTab.Controls.Add(this.LimitsLabel);
			this.TradeTab.Controls.Add(this.DrawdownLimitUpDown);
			this.TradeTab.Controls.Add(this.RepeatUpDown);
			this.TradeTab.Controls.Add(this.LossLimitUpDown);
			this.TradeTab.Controls.Add(this.CopyPercentUpDown);
			this.TradeTab.Controls.Add(this.StopButton);
			this.TradeTab.Controls.Add(this.LogListBox);
			this.TradeTab.Controls.Add(this.SecondaryLogListBox);
			this.TradeTab.Location = new System.Drawing.Point(4, 22);
			this.TradeTab.Name = "TradeTab";
			this.TradeTab.Padding = new System.Windows.Forms.Padding(3);
			this.TradeTab.Size = new System.Drawing.Size(916, 511);
			this.TradeTab.TabIndex = 0;
			this.TradeTab.Text = "Trade";
			this.TradeTab.UseVisualStyleBackColor = true;
			// 
			// MainAccountLabel
			// 
			this.MainAccountLabel.AutoSize = true;
			this.MainAccountLabel.Location = new System.Drawing.Point(10, 11);
			this.MainAccountLabel.Name = "MainAccountLabel";
			this.MainAccountLabel.Size = new System.Drawing.Size(95, 17);
			this.MainAccountLabel.TabIndex = 0;
			this.MainAccountLabel.Text = "Main account";
			// 
			// AccountComboBox
			// 
			this.AccountComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.AccountComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AccountComboBox.FormattingEnabled = true;
			this.AccountComboBox.Items.AddRange(new object[] {
			"Real", "Demo"});
			this.AccountComboBox.Location = new System.Drawing.Point(110, 8);
			this.AccountComboBox.Name = "AccountComboBox";
			this.AccountComboBox.Size = new System.Drawing.Size(90, 21);
			this.AccountComboBox.TabIndex = 1;
			this.AccountComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawComboItem);
			this.AccountComboBox.SelectedIndexChanged += new System.EventHandler(this.SwitchSourceInput);
			// 
			// MainTokenTextBox
			// 
			this.MainTokenTextBox.Location = new System.Drawing.Point(210, 8);
			this.MainTokenTextBox.Name = "MainTokenTextBox";
			this.MainTokenTextBox.Size = new System.Drawing.Size(220, 20);
			this.MainTokenTextBox.TabIndex = 2;
			// 
			// AlternateTokenTextBox
			// 
			this.AlternateTokenTextBox.Location = new System.Drawing.Point(210, 8);
			this.AlternateTokenTextBox.Name = "AlternateTokenTextBox";
			this.AlternateTokenTextBox.Size = new System.Drawing.Size(220, 20);
			this.AlternateTokenTextBox.TabIndex = 3;
			this.AlternateTokenTextBox.Visible = false;
			// 
			// TokenTextBox
			// 
			this.TokenTextBox.Location = new System.Drawing.Point(440, 8);
			this.TokenTextBox.Name = "TokenTextBox";
			this.TokenTextBox.Size = new System.Drawing.Size(150, 20);
			this.TokenTextBox.TabIndex = 4;
			// 
			// MainConnectButton
			// 
			this.MainConnectButton.Location = new System.Drawing.Point(600, 7);
			this.MainConnectButton.Name = "MainConnectButton";
			this.MainConnectButton.Size = new System.Drawing.Size(90, 23);
			this.MainConnectButton.TabIndex = 5;
			this.MainConnectButton.Text = "Connect";
			this.MainConnectButton.UseVisualStyleBackColor = true;
			this.MainConnectButton.Click += new System.EventHandler(this.ConnectMainAccount);
			// 
			// MainBalanceTextBox
			// 
			this.MainBalanceTextBox.Location = new System.Drawing.Point(700, 8);
			this.MainBalanceTextBox.Name = "MainBalanceTextBox";
			this.MainBalanceTextBox.ReadOnly = true;
			this.MainBalanceTextBox.Size = new System.Drawing.Size(100, 20);
			this.MainBalanceTextBox.TabIndex = 6;
			// 
			// MainProfitTextBox
			// 
			this.MainProfitTextBox.Location = new System.Drawing.Point(810, 8);
			this.MainProfitTextBox.Name = "MainProfitTextBox";
			this.MainProfitTextBox.ReadOnly = true;
			this.MainProfitTextBox.Size = new System.Drawing.Size(100, 20);
			this.MainProfitTextBox.TabIndex = 7;
			this.MainProfitTextBox.TextChanged += new System.EventHandler(this.UpdateProfitColor);
			// 
			// SecondaryAccountLabel
			// 
			this.SecondaryAccountLabel.AutoSize = true;
			this.SecondaryAccountLabel.Location = new System.Drawing.Point(10, 41);
			this.SecondaryAccountLabel.Name = "SecondaryAccountLabel";
			this.SecondaryAccountLabel.Size = new System.Drawing.Size(95, 17);
			this.SecondaryAccountLabel.TabIndex = 8;
			this.SecondaryAccountLabel.Text = "Second account";
			// 
			// SecondaryTokenTextBox
			// 
			this.SecondaryTokenTextBox.Location = new System.Drawing.Point(210, 38);
			this.SecondaryTokenTextBox.Name = "SecondaryTokenTextBox";
			this.SecondaryTokenTextBox.Size = new System.Drawing.Size(380, 20);
			this.SecondaryTokenTextBox.TabIndex = 9;
			// 
			// SecondaryConnectButton
			// 
			this.SecondaryConnectButton.Location = new System.Drawing.Point(600, 37);
			this.SecondaryConnectButton.Name = "SecondaryConnectButton";
			this.SecondaryConnectButton.Size = new System.Drawing.Size(90, 23);
			this.SecondaryConnectButton.TabIndex = 10;
			this.SecondaryConnectButton.Text = "Connect";
			this.SecondaryConnectButton.UseVisualStyleBackColor = true;
			this.SecondaryConnectButton.Click += new System.EventHandler(this.ConnectSecondaryAccount);
			// 
			// SecondaryBalanceTextBox
			// 
			this.SecondaryBalanceTextBox.Location = new System.Drawing.Point(700, 38);
			this.SecondaryBalanceTextBox.Name = "SecondaryBalanceTextBox";
			this.SecondaryBalanceTextBox.ReadOnly = true;
			this.SecondaryBalanceTextBox.Size = new System.Drawing.Size(100, 20);
			this.SecondaryBalanceTextBox.TabIndex = 11;
			// 
			// SecondaryProfitTextBox
			// 
			this.SecondaryProfitTextBox.Location = new System.Drawing.Point(810, 38);
			this.SecondaryProfitTextBox.Name = "SecondaryProfitTextBox";
			this.SecondaryProfitTextBox.ReadOnly = true;
			this.SecondaryProfitTextBox.Size = new System.Drawing.Size(100, 20);
			this.SecondaryProfitTextBox.TabIndex = 12;
			// 
			// SecondaryDrawdownTextBox
			// 
			this.SecondaryDrawdownTextBox.Location = new System.Drawing.Point(610, 152);
			this.SecondaryDrawdownTextBox.Name = "SecondaryDrawdownTextBox";
			this.SecondaryDrawdownTextBox.ReadOnly = true;
			this.SecondaryDrawdownTextBox.Size = new System.Drawing.Size(100, 20);
			this.SecondaryDrawdownTextBox.TabIndex = 13;
			// 
			// SymbolsLabel
			// 
			this.SymbolsLabel.AutoSize = true;
			this.SymbolsLabel.Location = new System.Drawing.Point(10, 71);
			this.SymbolsLabel.Name = "SymbolsLabel";
			this.SymbolsLabel.Size = new System.Drawing.Size(95, 17);
			this.SymbolsLabel.TabIndex = 14;
			this.SymbolsLabel.Text = "Symbols";
			// 
			// OptionRadio01
			// 
			this.OptionRadio01.Location = new System.Drawing.Point(110, 68);
			this.OptionRadio01.Name = "OptionRadio01";
			this.OptionRadio01.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio01.TabIndex = 15;
			this.OptionRadio01.TabStop = true;
			this.OptionRadio01.Text = "OptionRadio01";
			this.OptionRadio01.UseVisualStyleBackColor = true;
			// 
			// OptionRadio02
			// 
			this.OptionRadio02.Location = new System.Drawing.Point(225, 68);
			this.OptionRadio02.Name = "OptionRadio02";
			this.OptionRadio02.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio02.TabIndex = 16;
			this.OptionRadio02.TabStop = true;
			this.OptionRadio02.Text = "OptionRadio02";
			this.OptionRadio02.UseVisualStyleBackColor = true;
			// 
			// OptionRadio03
			// 
			this.OptionRadio03.Location = new System.Drawing.Point(340, 68);
			this.OptionRadio03.Name = "OptionRadio03";
			this.OptionRadio03.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio03.TabIndex = 17;
			this.OptionRadio03.TabStop = true;
			this.OptionRadio03.Text = "OptionRadio03";
			this.OptionRadio03.UseVisualStyleBackColor = true;
			// 
			// OptionRadio04
			// 
			this.OptionRadio04.Location = new System.Drawing.Point(455, 68);
			this.OptionRadio04.Name = "OptionRadio04";
			this.OptionRadio04.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio04.TabIndex = 18;
			this.OptionRadio04.TabStop = true;
			this.OptionRadio04.Text = "OptionRadio04";
			this.OptionRadio04.UseVisualStyleBackColor = true;
			// 
			// OptionRadio05
			// 
			this.OptionRadio05.Location = new System.Drawing.Point(570, 68);
			this.OptionRadio05.Name = "OptionRadio05";
			this.OptionRadio05.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio05.TabIndex = 19;
			this.OptionRadio05.TabStop = true;
			this.OptionRadio05.Text = "OptionRadio05";
			this.OptionRadio05.UseVisualStyleBackColor = true;
			// 
			// OptionRadio06
			// 
			this.OptionRadio06.Location = new System.Drawing.Point(685, 68);
			this.OptionRadio06.Name = "OptionRadio06";
			this.OptionRadio06.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio06.TabIndex = 20;
			this.OptionRadio06.TabStop = true;
			this.OptionRadio06.Text = "OptionRadio06";
			this.OptionRadio06.UseVisualStyleBackColor = true;
			// 
			// OptionRadio07
			// 
			this.OptionRadio07.Location = new System.Drawing.Point(800, 68);
			this.OptionRadio07.Name = "OptionRadio07";
			this.OptionRadio07.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio07.TabIndex = 21;
			this.OptionRadio07.TabStop = true;
			this.OptionRadio07.Text = "OptionRadio07";
			this.OptionRadio07.UseVisualStyleBackColor = true;
			// 
			// OptionRadio08
			// 
			this.OptionRadio08.Location = new System.Drawing.Point(110, 92);
			this.OptionRadio08.Name = "OptionRadio08";
			this.OptionRadio08.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio08.TabIndex = 22;
			this.OptionRadio08.TabStop = true;
			this.OptionRadio08.Text = "OptionRadio08";
			this.OptionRadio08.UseVisualStyleBackColor = true;
			// 
			// OptionRadio09
			// 
			this.OptionRadio09.Location = new System.Drawing.Point(225, 92);
			this.OptionRadio09.Name = "OptionRadio09";
			this.OptionRadio09.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio09.TabIndex = 23;
			this.OptionRadio09.TabStop = true;
			this.OptionRadio09.Text = "OptionRadio09";
			this.OptionRadio09.UseVisualStyleBackColor = true;
			// 
			// OptionRadio10
			// 
			this.OptionRadio10.Location = new System.Drawing.Point(340, 92);
			this.OptionRadio10.Name = "OptionRadio10";
			this.OptionRadio10.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio10.TabIndex = 24;
			this.OptionRadio10.TabStop = true;
			this.OptionRadio10.Text = "OptionRadio10";
			this.OptionRadio10.UseVisualStyleBackColor = true;
			// 
			// OptionRadio11
			// 
			this.OptionRadio11.Location = new System.Drawing.Point(455, 92);
			this.OptionRadio11.Name = "OptionRadio11";
			this.OptionRadio11.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio11.TabIndex = 25;
			this.OptionRadio11.TabStop = true;
			this.OptionRadio11.Text = "OptionRadio11";
			this.OptionRadio11.UseVisualStyleBackColor = true;
			// 
			// OptionRadio12
			// 
			this.OptionRadio12.Location = new System.Drawing.Point(570, 92);
			this.OptionRadio12.Name = "OptionRadio12";
			this.OptionRadio12.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio12.TabIndex = 26;
			this.OptionRadio12.TabStop = true;
			this.OptionRadio12.Text = "OptionRadio12";
			this.OptionRadio12.UseVisualStyleBackColor = true;
			// 
			// OptionRadio13
			// 
			this.OptionRadio13.Location = new System.Drawing.Point(685, 92);
			this.OptionRadio13.Name = "OptionRadio13";
			this.OptionRadio13.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio13.TabIndex = 27;
			this.OptionRadio13.TabStop = true;
			this.OptionRadio13.Text = "OptionRadio13";
			this.OptionRadio13.UseVisualStyleBackColor = true;
			// 
			// OptionRadio14
			// 
			this.OptionRadio14.Location = new System.Drawing.Point(800, 92);
			this.OptionRadio14.Name = "OptionRadio14";
			this.OptionRadio14.Size = new System.Drawing.Size(110, 20);
			this.OptionRadio14.TabIndex = 28;
			this.OptionRadio14.TabStop = true;
			this.OptionRadio14.Text = "OptionRadio14";
			this.OptionRadio14.UseVisualStyleBackColor = true;
			// 
			// ContractLabel
			// 
			this.ContractLabel.AutoSize = true;
			this.ContractLabel.Location = new System.Drawing.Point(10, 125);
			this.ContractLabel.Name = "ContractLabel";
			this.ContractLabel.Size = new System.Drawing.Size(95, 17);
			this.ContractLabel.TabIndex = 29;
			this.ContractLabel.Text = "Contract";
			// 
			// ContractComboBox
			// 
			this.ContractComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ContractComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ContractComboBox.FormattingEnabled = true;
			this.ContractComboBox.Items.AddRange(new object[] {
			"Duration", "End time"});
			this.ContractComboBox.Location = new System.Drawing.Point(110, 122);
			this.ContractComboBox.Name = "ContractComboBox";
			this.ContractComboBox.Size = new System.Drawing.Size(90, 21);
			this.ContractComboBox.TabIndex = 30;
			this.ContractComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawComboEntry);
			this.ContractComboBox.SelectedIndexChanged += new System.EventHandler(this.SwitchDetailPanels);
			// 
			// DetailSpinner
			// 
			this.DetailSpinner.Location = new System.Drawing.Point(210, 122);
			this.DetailSpinner.Maximum = new decimal(new int[] {
			1440,
			0,
			0,
			0});
			this.DetailSpinner.Name = "DetailSpinner";
			this.DetailSpinner.Size = new System.Drawing.Size(70, 20);
			this.DetailSpinner.TabIndex = 31;
			this.DetailSpinner.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterSpinnerKeyPress);
			// 
			// DetailCombo
			// 
			this.DetailCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.DetailCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DetailCombo.FormattingEnabled = true;
			this.DetailCombo.Items.AddRange(new object[] {
			"Ticks", "Minutes", "Hours"});
			this.DetailCombo.Location = new System.Drawing.Point(290, 122);
			this.DetailCombo.Name = "DetailCombo";
			this.DetailCombo.Size = new System.Drawing.Size(100, 21);
			this.DetailCombo.TabIndex = 32;
			this.DetailCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawComboRow);
			// 
			// HourSpinner
			// 
			this.HourSpinner.Location = new System.Drawing.Point(210, 122);
			this.HourSpinner.Maximum = new decimal(new int[] {
			24,
			0,
			0,
			0});
			this.HourSpinner.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			-2147483648});
			this.HourSpinner.Name = "HourSpinner";
			this.HourSpinner.Size = new System.Drawing.Size(70, 20);
			this.HourSpinner.TabIndex = 33;
			this.HourSpinner.Visible = false;
			this.HourSpinner.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterLevelKeyPress);
			this.HourSpinner.ValueChanged += new System.EventHandler(this.WrapHourSpinner);
			// 
			// MinuteSpinner
			// 
			this.MinuteSpinner.Increment = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.MinuteSpinner.Location = new System.Drawing.Point(290, 122);
			this.MinuteSpinner.Maximum = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.MinuteSpinner.Minimum = new decimal(new int[] {
			5,
			0,
			0,
			-2147483648});
			this.MinuteSpinner.Name = "MinuteSpinner";
			this.MinuteSpinner.Size = new System.Drawing.Size(70, 20);
			this.MinuteSpinner.TabIndex = 34;
			this.MinuteSpinner.Visible = false;
			this.MinuteSpinner.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterIndexKeyPress);
			this.MinuteSpinner.ValueChanged += new System.EventHandler(this.WrapMinuteSpinner);
			// 
			// LimitsLabel
			// 
			this.LimitsLabel.AutoSize = true;
			this.LimitsLabel.Location = new System.Drawing.Point(10, 155);
			this.LimitsLabel.Name = "LimitsLabel";
			this.LimitsLabel.Size = new System.Drawing.Size(95, 17);
			this.LimitsLabel.TabIndex = 35;
			this.LimitsLabel.Text = "Limits";
			// 
			// DrawdownLimitUpDown
			// 
			this.DrawdownLimitUpDown.Location = new System.Drawing.Point(110, 152);
			this.DrawdownLimitUpDown.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.DrawdownLimitUpDown.Name = "DrawdownLimitUpDown";
			this.DrawdownLimitUpDown.Size = new System.Drawing.Size(90, 20);
			this.DrawdownLimitUpDown.TabIndex = 36;
			this.DrawdownLimitUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterRangeKeyPress);
			// 
			// RepeatUpDown
			// 
			this.RepeatUpDown.Location = new System.Drawing.Point(210, 152);
			this.RepeatUpDown.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.RepeatUpDown.Name = "RepeatUpDown";
			this.RepeatUpDown.Size = new System.Drawing.Size(90, 20);
			this.RepeatUpDown.TabIndex = 37;
			this.RepeatUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterCountKeyPress);
			// 
			// LossLimitUpDown
			// 
			this.LossLimitUpDown.Location = new System.Drawing.Point(310, 152);
			this.LossLimitUpDown.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.LossLimitUpDown.Name = "LossLimitUpDown";
			this.LossLimitUpDown.Size = new System.Drawing.Size(90, 20);
			this.LossLimitUpDown.TabIndex = 38;
			this.LossLimitUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterLimitKeyPress);
			// 
			// CopyPercentUpDown
			// 
			this.CopyPercentUpDown.Location = new System.Drawing.Point(410, 152);
			this.CopyPercentUpDown.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.CopyPercentUpDown.Name = "CopyPercentUpDown";
			this.CopyPercentUpDown.Size = new System.Drawing.Size(90, 20);
			this.CopyPercentUpDown.TabIndex = 39;
			this.CopyPercentUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterRateKeyPress);
			// 
			// StopButton
			// 
			this.StopButton.Location = new System.Drawing.Point(510, 151);
			this.StopButton.Name = "StopButton";
			this.StopButton.Size = new System.Drawing.Size(90, 23);
			this.StopButton.TabIndex = 40;
			this.StopButton.Text = "Stop";
			this.StopButton.UseVisualStyleBackColor = true;
			// 
			// LogListBox
			// 
			this.LogListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.LogListBox.FormattingEnabled = true;
			this.LogListBox.HorizontalScrollbar = true;
			this.LogListBox.Location = new System.Drawing.Point(10, 184);
			this.LogListBox.Name = "LogListBox";
			this.LogListBox.Size = new System.Drawing.Size(445, 316);
			this.LogListBox.TabIndex = 41;
			// 
			// SecondaryLogListBox
			// 
			this.SecondaryLogListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.SecondaryLogListBox.FormattingEnabled = true;
			this.SecondaryLogListBox.HorizontalScrollbar = true;
			this.SecondaryLogListBox.Location = new System.Drawing.Point(465, 184);
			this.SecondaryLogListBox.Name = "SecondaryLogListBox";
			this.SecondaryLogListBox.Size = new System.Drawing.Size(445, 316);
			this.SecondaryLogListBox.TabIndex = 42;
			// 
			// HistoryTab
			// 
			this.HistoryTab.Controls.Add(this.HistoryGrid);
			this.HistoryTab.Controls.Add(this.SaveButton);
			this.HistoryTab.Location = new System.Drawing.Point(4, 22);
			this.HistoryTab.Name = "HistoryTab";
			this.HistoryTab.Padding = new System.Windows.Forms.Padding(3);
			this.HistoryTab.Size = new System.Drawing.Size(916, 511);
			this.HistoryTab.TabIndex = 1;
			this.HistoryTab.Text = "History";
			this.HistoryTab.UseVisualStyleBackColor = true;
			// 
			// HistoryGrid
			// 
			this.HistoryGrid.AllowUserToAddRows = false;
			this.HistoryGrid.AllowUserToDeleteRows = false;
			this.HistoryGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.HistoryGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.HistoryGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.NumberColumn,
			this.ContractColumn,
			this.SymbolColumn,
			this.DirectionColumn,
			this.PurchaseTimeColumn,
			this.ExpiryTimeColumn,
			this.StakeColumn,
			this.ResultColumn});
			this.HistoryGrid.Location = new System.Drawing.Point(6, 6);
			this.HistoryGrid.Name = "HistoryGrid";
			this.HistoryGrid.ReadOnly = true;
			this.HistoryGrid.Size = new System.Drawing.Size(904, 460);
			this.HistoryGrid.TabIndex = 0;
			// 
			// SaveButton
			// 
			this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SaveButton.Location = new System.Drawing.Point(6, 475);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(90, 23);
			this.SaveButton.TabIndex = 1;
			this.SaveButton.Text = "Save...";
			this.SaveButton.UseVisualStyleBackColor = true;
			this.SaveButton.Click += new System.EventHandler(this.SaveFile);
			// 
			// SettingsTab
			// 
			this.SettingsTab.Controls.Add(this.SettingsLabel);
			this.SettingsTab.Controls.Add(this.CurrencyTextBox);
			this.SettingsTab.Controls.Add(this.LoginTextBox);
			this.SettingsTab.Controls.Add(this.ProfitTextBox);
			this.SettingsTab.Controls.Add(this.ContractIdTextBox);
			this.SettingsTab.Controls.Add(this.BalanceTextBox);
			this.SettingsTab.Controls.Add(this.ExitSpotTextBox);
			this.SettingsTab.Controls.Add(this.EntrySpotTextBox);
			this.SettingsTab.Controls.Add(this.ExpiryTextBox);
			this.SettingsTab.Controls.Add(this.PayoutTextBox);
			this.SettingsTab.Controls.Add(this.AccountTextBox);
			this.SettingsTab.Controls.Add(this.BarrierTextBox);
			this.SettingsTab.Controls.Add(this.SymbolTextBox);
			this.SettingsTab.Controls.Add(this.DurationTextBox);
			this.SettingsTab.Location = new System.Drawing.Point(4, 22);
			this.SettingsTab.Name = "SettingsTab";
			this.SettingsTab.Padding = new System.Windows.Forms.Padding(3);
			this.SettingsTab.Size = new System.Drawing.Size(916, 511);
			this.SettingsTab.TabIndex = 2;
			this.SettingsTab.Text = "Settings";
			this.SettingsTab.UseVisualStyleBackColor = true;
			// 
			// SettingsLabel
			// 
			this.SettingsLabel.AutoSize = true;
			this.SettingsLabel.Location = new System.Drawing.Point(10, 11);
			this.SettingsLabel.Name = "SettingsLabel";
			this.SettingsLabel.Size = new System.Drawing.Size(95, 17);
			this.SettingsLabel.TabIndex = 0;
			this.SettingsLabel.Text = "Settings";
			// 
			// CurrencyTextBox
			// 
			this.CurrencyTextBox.Location = new System.Drawing.Point(110, 8);
			this.CurrencyTextBox.Name = "CurrencyTextBox";
			this.CurrencyTextBox.Size = new System.Drawing.Size(190, 20);
			this.CurrencyTextBox.TabIndex = 1;
			// 
			// LoginTextBox
			// 
			this.LoginTextBox.Location = new System.Drawing.Point(310, 8);
			this.LoginTextBox.Name = "LoginTextBox";
			this.LoginTextBox.Size = new System.Drawing.Size(190, 20);
			this.LoginTextBox.TabIndex = 2;
			// 
			// ProfitTextBox
			// 
			this.ProfitTextBox.Location = new System.Drawing.Point(510, 8);
			this.ProfitTextBox.Name = "ProfitTextBox";
			this.ProfitTextBox.Size = new System.Drawing.Size(190, 20);
			this.ProfitTextBox.TabIndex = 3;
			this.ProfitTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterTotalKeyPress);
			// 
			// ContractIdTextBox
			// 
			this.ContractIdTextBox.Location = new System.Drawing.Point(710, 8);
			this.ContractIdTextBox.Name = "ContractIdTextBox";
			this.ContractIdTextBox.Size = new System.Drawing.Size(190, 20);
			this.ContractIdTextBox.TabIndex = 4;
			this.ContractIdTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterCodeKeyPress);
			// 
			// BalanceTextBox
			// 
			this.BalanceTextBox.Location = new System.Drawing.Point(110, 38);
			this.BalanceTextBox.Name = "BalanceTextBox";
			this.BalanceTextBox.Size = new System.Drawing.Size(190, 20);
			this.BalanceTextBox.TabIndex = 5;
			this.BalanceTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterAmountKeyPress);
			// 
			// ExitSpotTextBox
			// 
			this.ExitSpotTextBox.Location = new System.Drawing.Point(310, 38);
			this.ExitSpotTextBox.Name = "ExitSpotTextBox";
			this.ExitSpotTextBox.Size = new System.Drawing.Size(190, 20);
			this.ExitSpotTextBox.TabIndex = 6;
			this.ExitSpotTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterPriceKeyPress);
			// 
			// EntrySpotTextBox
			// 
			this.EntrySpotTextBox.Location = new System.Drawing.Point(510, 38);
			this.EntrySpotTextBox.Name = "EntrySpotTextBox";
			this.EntrySpotTextBox.Size = new System.Drawing.Size(190, 20);
			this.EntrySpotTextBox.TabIndex = 7;
			this.EntrySpotTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterValueKeyPress);
			// 
			// ExpiryTextBox
			// 
			this.ExpiryTextBox.Location = new System.Drawing.Point(710, 38);
			this.ExpiryTextBox.Name = "ExpiryTextBox";
			this.ExpiryTextBox.Size = new System.Drawing.Size(190, 20);
			this.ExpiryTextBox.TabIndex = 8;
			// 
			// PayoutTextBox
			// 
			this.PayoutTextBox.Location = new System.Drawing.Point(110, 68);
			this.PayoutTextBox.Name = "PayoutTextBox";
			this.PayoutTextBox.Size = new System.Drawing.Size(190, 20);
			this.PayoutTextBox.TabIndex = 9;
			this.PayoutTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterQuantityKeyPress);
			// 
			// AccountTextBox
			// 
			this.AccountTextBox.Location = new System.Drawing.Point(310, 68);
			this.AccountTextBox.Name = "AccountTextBox";
			this.AccountTextBox.Size = new System.Drawing.Size(190, 20);
			this.AccountTextBox.TabIndex = 10;
			// 
			// BarrierTextBox
			// 
			this.BarrierTextBox.Location = new System.Drawing.Point(510, 68);
			this.BarrierTextBox.Name = "BarrierTextBox";
			this.BarrierTextBox.Size = new System.Drawing.Size(190, 20);
			this.BarrierTextBox.TabIndex = 11;
			this.BarrierTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterDepthKeyPress);
			// 
			// SymbolTextBox
			// 
			this.SymbolTextBox.Location = new System.Drawing.Point(710, 68);
			this.SymbolTextBox.Name = "SymbolTextBox";
			this.SymbolTextBox.Size = new System.Drawing.Size(190, 20);
			this.SymbolTextBox.TabIndex = 12;
			// 
			// DurationTextBox
			// 
			this.DurationTextBox.Location = new System.Drawing.Point(110, 98);
			this.DurationTextBox.Name = "DurationTextBox";
			this.DurationTextBox.Size = new System.Drawing.Size(190, 20);
			this.DurationTextBox.TabIndex = 13;
			this.DurationTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterSizeKeyPress);
			// 
			// NumberColumn
			// 
			this.NumberColumn.HeaderText = "#";
			this.NumberColumn.Name = "NumberColumn";
			this.NumberColumn.ReadOnly = true;
			// 
			// ContractColumn
			// 
			this.ContractColumn.HeaderText = "Contract";
			this.ContractColumn.Name = "ContractColumn";
			this.ContractColumn.ReadOnly = true;
			// 
			// SymbolColumn
			// 
			this.SymbolColumn.HeaderText = "Symbol";
			this.SymbolColumn.Name = "SymbolColumn";
			this.SymbolColumn.ReadOnly = true;
			// 
			// DirectionColumn
			// 
			this.DirectionColumn.HeaderText = "Direction";
			this.DirectionColumn.Name = "DirectionColumn";
			this.DirectionColumn.ReadOnly = true;
			// 
			// PurchaseTimeColumn
			// 
			this.PurchaseTimeColumn.HeaderText = "Purchase time";
			this.PurchaseTimeColumn.Name = "PurchaseTimeColumn";
			this.PurchaseTimeColumn.ReadOnly = true;
			// 
			// ExpiryTimeColumn
			// 
			this.ExpiryTimeColumn.HeaderText = "Expiry time";
			this.ExpiryTimeColumn.Name = "ExpiryTimeColumn";
			this.ExpiryTimeColumn.ReadOnly = true;
			// 
			// StakeColumn
			// 
			this.StakeColumn.HeaderText = "Stake";
			this.StakeColumn.Name = "StakeColumn";
			this.StakeColumn.ReadOnly = true;
			// 
			// ResultColumn
			// 
			this.ResultColumn.HeaderText = "Result";
			this.ResultColumn.Name = "ResultColumn";
			this.ResultColumn.ReadOnly = true;
			// 
			// RefreshTimer
			// 
			this.RefreshTimer.Interval = 1000;
			this.RefreshTimer.Tick += new System.EventHandler(this.RefreshOnUiThread);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(924, 537);
			this.Controls.Add(this.MainTabControl);
			this.Name = "MainForm";
			this.Text = "Trading client";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.MainTabControl.ResumeLayout(false);
			this.TradeTab.ResumeLayout(false);
			this.TradeTab.PerformLayout();
			this.HistoryTab.ResumeLayout(false);
			this.SettingsTab.ResumeLayout(false);
			this.SettingsTab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DetailSpinner)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HourSpinner)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MinuteSpinner)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DrawdownLimitUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RepeatUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LossLimitUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CopyPercentUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HistoryGrid)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
