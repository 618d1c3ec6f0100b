/*
 * Each test builds a MainForm with no server and checks its controls, fields, grid and logs after
 * settings and symbol text, key presses, socket message text or a direct method call.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class MainFormTests
	{
		/// <summary>
		/// The fields are distinct and separated by semicolons, so each assert pins one position:
		/// 0, 1 and 2 are the three tokens, 4 the currency, 16 the duration, 17 the drawdown limit,
		/// 20 the copy percent and 21 the last message.
		/// </summary>
		private const string Settings = "t0;t1;t2;t3;EUR;login;11;12;13;14;15;16;17;acct;18;SYM;19;20;21;22;23;Ready";
		/// <summary>
		/// Fourteen name and value pairs; the asserts show that the empty value of the first and
		/// the value no of the second leave their radios disabled.
		/// </summary>
		private const string Symbols = "A;;B;no;C;c;D;d;E;e;F;f;G;g;H;h;I;i;J;j;K;k;L;l;M;m;N;n";

		[Fact]
		public void StartFillsTheFieldsFromTheSettingsAndSymbolsFiles()
		{
			Ui.WriteFiles(Settings, Symbols);
			using (MainForm form = Ui.NewForm())
			{
				form.Show();
				Assert.Equal("t0", form.MainTokenTextBox.Text);
				Assert.Equal("t1", Ui.Get<TextBox>(form, "AlternateTokenTextBox").Text);
				Assert.Equal("t2", Ui.Get<TextBox>(form, "SecondaryTokenTextBox").Text);
				Assert.Equal("EUR", Ui.Get<TextBox>(form, "CurrencyTextBox").Text);
				Assert.Equal("19", Ui.Get<TextBox>(form, "DurationTextBox").Text);
				Assert.Equal(20m, Ui.Get<NumericUpDown>(form, "DrawdownLimitUpDown").Value);
				Assert.Equal(23m, Ui.Get<NumericUpDown>(form, "CopyPercentUpDown").Value);
				Assert.Equal("Ready", form.LastMessage);
				Assert.Equal("t0", form.PrimaryToken);
				Assert.Equal("t2", form.SecondaryToken);
				// Radios are not filled in pair order: OptionRadio01 gets pair 1, OptionRadio14
				// pair 2 and OptionRadio02 pair 14.
				Assert.Equal("A", form.OptionRadio01.Text);
				Assert.Equal("B", form.OptionRadio14.Text);
				Assert.Equal("N", form.OptionRadio02.Text);
				Assert.False(form.OptionRadio01.Enabled);
				Assert.False(form.OptionRadio14.Enabled);
				Assert.True(form.OptionRadio09.Enabled);
				Assert.Equal(Color.Green, Ui.Get<Button>(form, "StopButton").BackColor);
				Assert.Same(Ui.Get<TabPage>(form, "SettingsTab"), Ui.Get<TabControl>(form, "MainTabControl").SelectedTab);
			}
		}

		[Fact]
		public void StartWithoutTheSettingsFileLogsTheFailure()
		{
			// With null for the settings text, the log must name settings.txt and the main token
			// box stays empty.
			Ui.WriteFiles(null, Symbols);
			using (MainForm form = Ui.NewForm())
			{
				form.Show();
				Assert.Contains("settings.txt", Ui.Log(form.LogListBox));
				Assert.Equal("", form.MainTokenTextBox.Text);
			}
		}

		[Fact]
		public void CombosSwapTheTokenBoxesAndTheDetailSpinners()
		{
			Ui.WriteFiles(Settings, Symbols);
			using (MainForm form = Ui.NewForm())
			{
				form.Show();
				// Visible reports false for a control whose parent tab is hidden, so the trade tab
				// is selected before the asserts on Visible.
				Ui.Get<TabControl>(form, "MainTabControl").SelectedTab = form.TradeTab;
				// Index 1 swaps to the alternate token box, and PrimaryToken follows with t1,
				// settings field 1.
				Ui.Get<ComboBox>(form, "AccountComboBox").SelectedIndex = 1;
				Assert.False(form.MainTokenTextBox.Visible);
				Assert.True(Ui.Get<TextBox>(form, "AlternateTokenTextBox").Visible);
				Assert.Equal("t1", form.PrimaryToken);
				Ui.Get<ComboBox>(form, "ContractComboBox").SelectedIndex = 1;
				Assert.False(Ui.Get<NumericUpDown>(form, "DetailSpinner").Visible);
				Assert.False(Ui.Get<ComboBox>(form, "DetailCombo").Visible);
				Assert.True(Ui.Get<NumericUpDown>(form, "HourSpinner").Visible);
				Assert.True(Ui.Get<NumericUpDown>(form, "MinuteSpinner").Visible);
			}
		}

		[Fact]
		public void MinutesWrapAndCarryIntoTheHourWhichWrapsAtBothEnds()
		{
			using (MainForm form = Ui.NewForm())
			{
				NumericUpDown hour = Ui.Get<NumericUpDown>(form, "HourSpinner");
				NumericUpDown minute = Ui.Get<NumericUpDown>(form, "MinuteSpinner");
				// Minute 55 going up wraps to 0 and carries the hour to 1; 0 going down gives 55
				// and takes the hour back; the hour itself wraps from 0 to 23 and back.
				minute.Value = 55m;
				minute.UpButton();
				Assert.Equal(0m, minute.Value);
				Assert.Equal(1m, hour.Value);
				minute.DownButton();
				Assert.Equal(55m, minute.Value);
				Assert.Equal(0m, hour.Value);
				hour.DownButton();
				Assert.Equal(23m, hour.Value);
				hour.UpButton();
				Assert.Equal(0m, hour.Value);
			}
		}

		[Fact]
		public void NumberFieldsDropLettersAndKeepDigitsCommaAndBackspace()
		{
			using (MainForm form = Ui.NewForm())
			{
				foreach (Control field in new Control[] { Ui.Get<TextBox>(form, "ProfitTextBox"), Ui.Get<NumericUpDown>(form, "LossLimitUpDown") })
				{
					// Only the letter is marked Handled, which keeps it out of the field; 7, comma
					// and backspace pass, in both the text box and the spinner.
					foreach (char key in "a7,\b")
					{
						KeyPressEventArgs press = new KeyPressEventArgs(key);
						Ui.Raise(field, "OnKeyPress", press);
						Assert.Equal(key == 'a', press.Handled);
					}
				}
			}
		}

		[Fact]
		public void RefreshShowsTheProfitAndItsColour()
		{
			// The expected texts hold a period and comma grouping, which the invariant culture
			// fixes whatever the machine's culture.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			using (MainForm form = Ui.NewForm())
			{
				TextBox balance = Ui.Get<TextBox>(form, "MainBalanceTextBox");
				TextBox profit = Ui.Get<TextBox>(form, "MainProfitTextBox");
				// The expected profit is balance minus start balance: 10050.00 - 10000.00 = 50.00
				// in green, and 8000.00 - 10000.00 = -2,000.00 in red.
				form.MainStartBalance = "10000.00";
				balance.Text = "10050.00";
				Ui.Call(form, "RefreshOnUiThread", null, EventArgs.Empty);
				Assert.Equal("50.00", profit.Text);
				Assert.Equal(Color.Green, profit.BackColor);
				// The red test is the hidden string Decode(","), which the stand-in decoder hands back as ",".
				balance.Text = "8000.00";
				Ui.Call(form, "RefreshOnUiThread", null, EventArgs.Empty);
				Assert.Equal("-2,000.00", profit.Text);
				Assert.Equal(Color.Red, profit.BackColor);
			}
		}

		[Fact]
		public void MainAccountMessagesFillTheHistoryAndTheBalance()
		{
			using (MainForm form = Ui.NewForm())
			{
				// One buy gives one row, with contract 4711 in column 1 and IDX in column 2, where
				// AuthRequestSender.AddHistoryRow puts them.
				Ui.Message(form, "OnMainSocketMessage", Ui.Transaction("buy", "-10.00", "9990.00", 1700000000));
				Assert.Equal(1, form.HistoryGrid.RowCount);
				Assert.Equal("4711", form.HistoryGrid[1, 0].Value);
				Assert.Equal("IDX", form.HistoryGrid[2, 0].Value);
				// The sell for the same contract must fill and colour the last cell; which colour
				// is not checked.
				Ui.Message(form, "OnMainSocketMessage", Ui.Transaction("sell", "19.50", "10009.50", 1700000060));
				DataGridViewCell result = form.HistoryGrid[form.HistoryGrid.ColumnCount - 1, 0];
				Assert.NotNull(result.Value);
				Assert.NotEqual(Color.Empty, result.Style.BackColor);
				Ui.Message(form, "OnMainSocketMessage", "{\"msg_type\":\"balance\",\"balance\":{\"balance\":\"10009.50\",\"currency\":\"USD\",\"loginid\":\"ACC1\"},\"echo_req\":{\"balance\":1}}");
				Assert.Equal("10009.50", Ui.Get<TextBox>(form, "MainBalanceTextBox").Text);
			}
		}

		[Fact]
		public void SecondAccountBalanceShowsTheBalanceAndItsDifference()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			using (MainForm form = Ui.NewForm())
			{
				// The balance is shown as sent; the expected difference, 10,026.50, is 1.00 above
				// it on a fresh form.
				Ui.Message(form, "OnSecondarySocketMessage", "{\"msg_type\":\"balance\",\"balance\":{\"balance\":\"10025.50\",\"currency\":\"USD\",\"loginid\":\"ACC2\"},\"echo_req\":{\"balance\":1}}");
				Assert.Equal("10025.50", Ui.Get<TextBox>(form, "SecondaryBalanceTextBox").Text);
				Assert.Equal("10,026.50", Ui.Get<TextBox>(form, "SecondaryProfitTextBox").Text);
			}
		}

		[Fact]
		public void SecondAccountSettledTradeIsLoggedAndShowsTheBalanceAndTheDrawdown()
		{
			using (MainForm form = Ui.NewForm())
			{
				form.Show();
				Ui.Get<NumericUpDown>(form, "DrawdownLimitUpDown").Value = 100;
				Ui.Message(form, "OnSecondarySocketMessage", Ui.Transaction("sell", "48.75", "10023.75", 1700000060));
				string log = Ui.Log(Ui.Get<ListBox>(form, "SecondaryLogListBox"));
				// The line follows ContractUpdateContext.LogTransactionStatus: symbol first, then
				// contract 4711 and amount 48.75 at the end.
				Assert.StartsWith("IDX ", log);
				Assert.Contains(" 4711 48.75\n", log);
				Assert.NotEqual("", Ui.Get<TextBox>(form, "SecondaryBalanceTextBox").Text);
				Assert.NotEqual("", Ui.Get<TextBox>(form, "SecondaryDrawdownTextBox").Text);
			}
		}

		// The stand-in runs only while ConnectTests run, so nothing answers on the tests' ServerUrl here.
		[Fact]
		public void AMainConnectionThatIsRefusedTurnsItsButtonRedAndFreesItsFields()
		{
			using (MainForm form = Ui.NewForm())
			{
				form.Show();
				Ui.Get<TabControl>(form, "MainTabControl").SelectedTab = form.TradeTab;
				Button connect = Ui.Get<Button>(form, "MainConnectButton");
				// With nothing listening the connection fails, and the button must turn red with
				// the token box enabled.
				connect.PerformClick();
				Ui.PumpUntil(() => connect.BackColor == Color.Red);
				Assert.Equal(Color.Red, connect.BackColor);
				Assert.True(form.MainTokenTextBox.Enabled);
			}
		}

		[Fact]
		public void ParseDoubleReadsParenthesesAndGivesMinusOneForNoNumber()
		{
			// The parentheses are dropped without making the number negative, and text with no
			// number gives -1.
			Assert.Equal(12.5, (double)Ui.Call(typeof(MainForm), "ParseDouble", "(12.5)"));
			Assert.Equal(-1.0, (double)Ui.Call(typeof(MainForm), "ParseDouble", "abc"));
		}

		[Fact]
		public void AMessageThatIsNoJsonIsLoggedAndChangesNothing()
		{
			using (MainForm form = Ui.NewForm())
			{
				// Text that is no JSON must add a log line but no grid row and no balance text.
				Ui.Message(form, "OnMainSocketMessage", "not json");
				Assert.Equal(0, form.HistoryGrid.RowCount);
				Assert.NotEmpty(form.LogListBox.Items);
				Assert.Equal("", Ui.Get<TextBox>(form, "MainBalanceTextBox").Text);
			}
		}
	}
}
