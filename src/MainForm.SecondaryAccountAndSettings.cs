/*
 * Handles the secondary account's socket replies and saves and restores the form's settings.
 * OnSecondarySocketMessage tests each raw message text for substrings, then parses authorize,
 * balance and transaction replies with Json.NET. It updates the secondary balance, peak and
 * drawdown fields and, for each buy transaction, sends a scaled copy through SendBuy unless the
 * loss limit has been reached. OnFormLoad fills the controls from one semicolon-separated settings
 * line and one symbols line, and OnFormClosing writes the same settings fields back in the same
 * order before ending the process. The remaining handlers limit which keys numeric text boxes
 * accept.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WebSocket4Net;
using Newtonsoft.Json;

namespace App
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The checks are separate ifs rather than an else-if chain, so one message can enter more
        /// than one block; an authorize reply that holds the decoded marker runs both the marker
        /// block and the refusal block. Each block has its own try/catch and logger, so a failure
        /// in one block is logged and the later blocks still run, while the outer catch covers
        /// failures in the substring tests themselves. UI work goes through Invoke, which runs it
        /// on the form's thread and waits for it to finish, so the steps keep their order.
        /// </summary>
        private void OnSecondarySocketMessage(object sender, MessageReceivedEventArgs e)
        {
            // The context carries the form and the event args to the helper objects built below,
            // which read the message through its MessageArgs.
            MessageTextUpdater context = new MessageTextUpdater();
            context.Owner = this;
            context.MessageArgs = e;
            try
            {
                // Any message containing the decoded marker is logged as a server error along with
                // its text, whatever its message type.
                if (context.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")))
                {
                    Invoke(new Action(ActionCache.Instance.LogSecondaryServerError));
                    Invoke(new Action(context.LogMessageText));
                }
                // An authorize reply without the marker marks the secondary account connected,
                // locks its token box and then asks for balance and server time.
                if (context.MessageArgs.Message.Contains("{\"msg_type\":\"authorize\"") && !context.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")))
                {
                    try
                    {
                        Invoke(new Action(ActionCache.Instance.LogSecondaryAuthorized));
                        IsSecondaryConnected = true;
                        Invoke(new Action(() =>
                        {
                            SecondaryConnectButton.Text = "0";
                            SecondaryConnectButton.BackColor = Color.Green;
                            SecondaryTokenTextBox.Enabled = false;
                        }));
                        // Balance is requested before time, and both requests go out after the
                        // button has changed to its connected state.
                        Invoke(new Action(SendSecondaryBalanceRequest));
                        Invoke(new Action(SendSecondaryTimeRequest));
                    }
                    catch (Exception error)
                    {
                        FirstStageErrorHandler handler = new FirstStageErrorHandler();
                        handler.Error = error;
                        Invoke(new Action(handler.LogAuthorizeError));
                    }
                }
                // An authorize reply with the marker acts only while IsSecondaryLoggedIn is true.
                if (context.MessageArgs.Message.Contains("{\"msg_type\":\"authorize\"") && context.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")))
                {
                    try
                    {
                        if (IsSecondaryLoggedIn)
                        {
                            Invoke(new Action(ActionCache.Instance.LogSecondaryRefused));
                            // Clearing the flag before closing means that a later refused reply
                            // finds it false and skips the close and the refusal message.
                            IsSecondaryLoggedIn = false;
                            SecondarySocket.Close();
                            ShowSecondaryRefused();
                        }
                    }
                    catch (Exception error)
                    {
                        ResetErrorLogger handler = new ResetErrorLogger();
                        handler.Error = error;
                        Invoke(new Action(handler.LogRefusedError));
                    }
                }
                // The start balance is set only while it is still "0", and the peak is seeded from
                // it in the same way. Example: a first reply of 250 with both fields "0" sets
                // start and peak to the formatted 250, and a later reply of 240 changes neither.
                if (context.MessageArgs.Message.Contains("{\"msg_type\":\"balance\"") && !context.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")))
                {
                    try
                    {
                        BalanceLabelUpdater balanceUpdater = new BalanceLabelUpdater();
                        balanceUpdater.Owner = context;
                        // A reply that lacks the nested balance object makes the property access
                        // below throw, and the block's catch logs it.
                        balanceUpdater.Balance = JsonConvert.DeserializeObject<BalanceResponse>(balanceUpdater.Owner.MessageArgs.Message);
                        if (SecondaryStartBalance == "0")
                        {
                            SecondaryStartBalance = ParseDouble(balanceUpdater.Balance.balance.balance).ToString(StringDecoder.Decode("4ĭȲ̱"));
                        }
                        if (SecondaryPeakBalance == "0")
                        {
                            SecondaryPeakBalance = SecondaryStartBalance;
                        }
                        // SecondaryBalance takes the stored start balance, not the value parsed
                        // from this reply.
                        SecondaryBalance = SecondaryStartBalance;
                        Invoke(new Action(balanceUpdater.UpdateBalanceLabel));
                        Invoke(new Action(balanceUpdater.UpdateDifferenceLabel));
                        Invoke(new Action(balanceUpdater.LogBalanceStatus));
                    }
                    catch (Exception error)
                    {
                        BalanceErrorHandler handler = new BalanceErrorHandler();
                        handler.Error = error;
                        Invoke(new Action(handler.LogBalanceError));
                    }
                }
                // A sell transaction without the marker updates the balance and the drawdown;
                // Direction gets one decoded word when longcode contains "Win payout" and another
                // otherwise.
                if (context.MessageArgs.Message.Contains("{\"msg_type\":\"transaction\"") && context.MessageArgs.Message.Contains("\"action\":\"sell\"") && !context.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")))
                {
                    try
                    {
                        ContractUpdateContext update = new ContractUpdateContext();
                        update.Owner = context;
                        update.Transaction = JsonConvert.DeserializeObject<TransactionResponse>(update.Owner.MessageArgs.Message);
                        if (update.Transaction.transaction.longcode.Contains("Win payout"))
                        {
                            update.Direction = StringDecoder.Decode("GłɎ͍");
                        }
                        else
                        {
                            update.Direction = StringDecoder.Decode("Sŗɕ");
                        }
                        Invoke(new Action(update.LogTransactionStatus));
                        // The balance is reformatted with the decoded format string and becomes
                        // the current secondary balance before the drawdown is measured.
                        update.BalanceText = ParseDouble(update.Transaction.transaction.balance).ToString(StringDecoder.Decode("4ĭȲ̱"));
                        SecondaryBalance = update.BalanceText;
                        // Drawdown is peak minus current balance, and the peak and the drawdown
                        // box change only while it is below DrawdownLimitUpDown. Example: with
                        // peak 100 and limit 10, balance 95 gives 5, so the peak stays and the box
                        // shows 5. Balance 105 gives -5, so the peak becomes 105 and the box shows
                        // 0. Balance 85 gives 15, so neither changes.
                        double drawdown = ParseDouble(SecondaryPeakBalance) - ParseDouble(SecondaryBalance);
                        if (drawdown < ParseDouble(DrawdownLimitUpDown.Value.ToString()))
                        {
                            if (ParseDouble(SecondaryPeakBalance) < ParseDouble(update.BalanceText))
                            {
                                SecondaryPeakBalance = update.BalanceText;
                            }
                            Invoke(new Action(() => SecondaryDrawdownTextBox.Text = (ParseDouble(SecondaryPeakBalance) - ParseDouble(update.BalanceText)).ToString(StringDecoder.Decode("4ĭȲ̱"))));
                        }
                        // The balance display is refreshed whether or not the drawdown was within
                        // the limit.
                        Invoke(new Action(update.ShowBalance));
                    }
                    catch (Exception error)
                    {
                        CompleteErrorLogger handler = new CompleteErrorLogger();
                        handler.Error = error;
                        Invoke(new Action(handler.LogSellError));
                    }
                }
                // A buy transaction without the marker is copied: symbol, amount, expiry and an
                // outcome word are taken from the reply and a scaled trade is sent.
                if (context.MessageArgs.Message.Contains("{\"msg_type\":\"transaction\"") && context.MessageArgs.Message.Contains("\"action\":\"buy\"") && !context.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")))
                {
                    try
                    {
                        TextUpdater textUpdater = new TextUpdater();
                        textUpdater.Owner = context;
                        TransactionResponse transactionResponse = JsonConvert.DeserializeObject<TransactionResponse>(textUpdater.Owner.MessageArgs.Message);
                        string status;
                        string symbol = transactionResponse.transaction.symbol;
                        string dateExpiry = transactionResponse.transaction.date_expiry.ToString();
                        string amount = transactionResponse.transaction.amount;
                        string balance = transactionResponse.transaction.balance;
                        // The raw balance string from the reply is stored here, while the display
                        // uses the reformatted copy on the next line.
                        SecondaryBalance = balance;
                        textUpdater.BalanceText = ParseDouble(transactionResponse.transaction.balance).ToString(StringDecoder.Decode("4ĭȲ̱"));
                        Invoke(new Action(textUpdater.ShowBalance));
                        // The share drops the amount's first character, scales it by
                        // CopyPercentUpDown, rounds to two places, then replaces one decoded
                        // substring with another. Example: an amount of "-10" with 50 percent
                        // gives 10 * 50 / 100 = 5. An empty amount makes Remove throw, and the
                        // block's catch logs it.
                        string share = Convert.ToString(Math.Round(ParseDouble(amount.Remove(0, 1)) * ParseDouble(CopyPercentUpDown.Value.ToString()) / 100.0, 2)).Replace(StringDecoder.Decode("-"), StringDecoder.Decode("/"));
                        // date_expiry goes to a string and back to a double through ParseDouble,
                        // and that double's string is what is logged and sent.
                        double expirySeconds = ParseDouble(dateExpiry);
                        // The outcome word follows the same "Win payout" rule as the sell path.
                        if (transactionResponse.transaction.longcode.Contains("Win payout"))
                        {
                            status = StringDecoder.Decode("GłɎ͍");
                        }
                        else
                        {
                            status = StringDecoder.Decode("Sŗɕ");
                        }
                        // The log line is "BDTh~", then symbol, status and share joined by a
                        // decoded separator, then a tilde and the expiry.
                        Invoke(new Action(() => Program.LogMessage("BDTh~" + symbol + StringDecoder.Decode("!") + status + StringDecoder.Decode("!") + share + "~" + expirySeconds.ToString())));
                        // Loss uses the same peak-minus-balance measure as the sell path but is
                        // compared with LossLimitUpDown, and the copy goes out only while it is
                        // strictly below the limit. Example: peak 100 and limit 10 with balance 92
                        // give 8, so SendBuy runs; at balance 90 the loss equals the limit and
                        // only the limit message is logged.
                        double loss = ParseDouble(SecondaryPeakBalance) - ParseDouble(balance);
                        if (loss < ParseDouble(LossLimitUpDown.Value.ToString()))
                        {
                            SendBuy(symbol, status, share, "Less", expirySeconds.ToString(), StringDecoder.Decode("l"));
                        }
                        else
                        {
                            Invoke(new Action(ActionCache.Instance.LogLossLimitReached));
                        }
                    }
                    catch (Exception error)
                    {
                        ResumeErrorLogger handler = new ResumeErrorLogger();
                        handler.Error = error;
                        Invoke(new Action(handler.LogCopyError));
                    }
                }
            }
            catch (Exception error)
            {
                MessageErrorHandler handler = new MessageErrorHandler();
                handler.Error = error;
                Invoke(new Action(handler.LogMessageError));
            }
        }

        /// <summary>
        /// Sets control defaults, then reads the first line of SettingsPath and of SymbolsPath and
        /// spreads their semicolon-separated fields over the controls and AppState. Any failure
        /// goes to the single catch, and every assignment after the failing one is skipped.
        /// Failures include a missing file, an empty file whose ReadLine returns null, too few
        /// fields, or a number that Convert.ToDecimal cannot parse or a NumericUpDown rejects.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // The timer starts before the files are read, so it keeps running even when
                // loading fails.
                RefreshTimer.Start();
                OptionRadio01.Checked = true;
                DetailSpinner.Value = 15m;
                DetailCombo.SelectedIndex = 1;
                ContractComboBox.SelectedIndex = 0;
                AccountComboBox.SelectedIndex = 0;
                MainTabControl.SelectedTab = SettingsTab;
                // Only the first line is read, and it must hold at least 22 fields, at indices 0
                // to 21, in the order OnFormClosing writes them.
                StreamReader streamReader = new StreamReader(SettingsPath);
                string text = streamReader.ReadLine();
                streamReader.Close();
                // Each field splits the whole line again; with too few fields an
                // IndexOutOfRangeException stops loading at the first missing index.
                MainTokenTextBox.Text = text.Split(new char[] { ';' })[0];
                AlternateTokenTextBox.Text = text.Split(new char[] { ';' })[1];
                SecondaryTokenTextBox.Text = text.Split(new char[] { ';' })[2];
                TokenTextBox.Text = text.Split(new char[] { ';' })[3];
                CurrencyTextBox.Text = text.Split(new char[] { ';' })[4];
                LoginTextBox.Text = text.Split(new char[] { ';' })[5];
                ProfitTextBox.Text = text.Split(new char[] { ';' })[6];
                ContractIdTextBox.Text = text.Split(new char[] { ';' })[7];
                BalanceTextBox.Text = text.Split(new char[] { ';' })[8];
                ExitSpotTextBox.Text = text.Split(new char[] { ';' })[9];
                EntrySpotTextBox.Text = text.Split(new char[] { ';' })[10];
                ExpiryTextBox.Text = text.Split(new char[] { ';' })[11];
                PayoutTextBox.Text = text.Split(new char[] { ';' })[12];
                AccountTextBox.Text = text.Split(new char[] { ';' })[13];
                BarrierTextBox.Text = text.Split(new char[] { ';' })[14];
                SymbolTextBox.Text = text.Split(new char[] { ';' })[15];
                DurationTextBox.Text = text.Split(new char[] { ';' })[16];
                // These four values go through Convert.ToDecimal with the current culture and must
                // fall within each control's Minimum and Maximum, or setting Value throws.
                DrawdownLimitUpDown.Value = Convert.ToDecimal(text.Split(new char[] { ';' })[17]);
                RepeatUpDown.Value = Convert.ToDecimal(text.Split(new char[] { ';' })[18]);
                LossLimitUpDown.Value = Convert.ToDecimal(text.Split(new char[] { ';' })[19]);
                CopyPercentUpDown.Value = Convert.ToDecimal(text.Split(new char[] { ';' })[20]);
                // LastMessage is kept as read and written back on close, and any value other than
                // "Auth_ok" turns StopButton green.
                LastMessage = text.Split(new char[] { ';' })[21];
                if (LastMessage != "Auth_ok")
                {
                    StopButton.BackColor = Color.Green;
                }
                // The tokens are copied after the text boxes are filled, so they hold the saved
                // values.
                PrimaryToken = MainTokenTextBox.Text;
                SecondaryToken = SecondaryTokenTextBox.Text;
                // The symbols line must hold 28 fields, which are 14 name and value pairs with the
                // name at an even index and its value at the next odd one.
                StreamReader streamReader2 = new StreamReader(SymbolsPath);
                string text2 = streamReader2.ReadLine();
                streamReader2.Close();
                AppState.SymbolName01 = text2.Split(new char[] { ';' })[0];
                AppState.SymbolValue01 = text2.Split(new char[] { ';' })[1];
                AppState.SymbolName02 = text2.Split(new char[] { ';' })[2];
                AppState.SymbolValue02 = text2.Split(new char[] { ';' })[3];
                AppState.SymbolName03 = text2.Split(new char[] { ';' })[4];
                AppState.SymbolValue03 = text2.Split(new char[] { ';' })[5];
                AppState.SymbolName04 = text2.Split(new char[] { ';' })[6];
                AppState.SymbolValue04 = text2.Split(new char[] { ';' })[7];
                AppState.SymbolName05 = text2.Split(new char[] { ';' })[8];
                AppState.SymbolValue05 = text2.Split(new char[] { ';' })[9];
                AppState.SymbolName06 = text2.Split(new char[] { ';' })[10];
                AppState.SymbolValue06 = text2.Split(new char[] { ';' })[11];
                AppState.SymbolName07 = text2.Split(new char[] { ';' })[12];
                AppState.SymbolValue07 = text2.Split(new char[] { ';' })[13];
                AppState.SymbolName08 = text2.Split(new char[] { ';' })[14];
                AppState.SymbolValue08 = text2.Split(new char[] { ';' })[15];
                AppState.SymbolName09 = text2.Split(new char[] { ';' })[16];
                AppState.SymbolValue09 = text2.Split(new char[] { ';' })[17];
                AppState.SymbolName10 = text2.Split(new char[] { ';' })[18];
                AppState.SymbolValue10 = text2.Split(new char[] { ';' })[19];
                AppState.SymbolName11 = text2.Split(new char[] { ';' })[20];
                AppState.SymbolValue11 = text2.Split(new char[] { ';' })[21];
                AppState.SymbolName12 = text2.Split(new char[] { ';' })[22];
                AppState.SymbolValue12 = text2.Split(new char[] { ';' })[23];
                AppState.SymbolName13 = text2.Split(new char[] { ';' })[24];
                AppState.SymbolValue13 = text2.Split(new char[] { ';' })[25];
                AppState.SymbolName14 = text2.Split(new char[] { ';' })[26];
                AppState.SymbolValue14 = text2.Split(new char[] { ';' })[27];
                // Pairs map to radio buttons out of numeric order: pair 1 goes to OptionRadio01,
                // pair 2 to OptionRadio14, pair 3 to OptionRadio09 and so on, down to pair 14 on
                // OptionRadio02. Both enable passes below keep the same mapping.
                OptionRadio01.Text = AppState.SymbolName01;
                OptionRadio14.Text = AppState.SymbolName02;
                OptionRadio09.Text = AppState.SymbolName03;
                OptionRadio10.Text = AppState.SymbolName04;
                OptionRadio11.Text = AppState.SymbolName05;
                OptionRadio12.Text = AppState.SymbolName06;
                OptionRadio13.Text = AppState.SymbolName07;
                OptionRadio05.Text = AppState.SymbolName08;
                OptionRadio06.Text = AppState.SymbolName09;
                OptionRadio07.Text = AppState.SymbolName10;
                OptionRadio08.Text = AppState.SymbolName11;
                OptionRadio04.Text = AppState.SymbolName12;
                OptionRadio03.Text = AppState.SymbolName13;
                OptionRadio02.Text = AppState.SymbolName14;
                // The first pass sets Enabled through Program.MainWindow, turning a button off
                // when its name or value is "no" and on otherwise.
                if (AppState.SymbolName01 == "no" || AppState.SymbolValue01 == "no")
                {
                    Program.MainWindow.OptionRadio01.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio01.Enabled = true;
                }
                if (AppState.SymbolName02 == "no" || AppState.SymbolValue02 == "no")
                {
                    Program.MainWindow.OptionRadio14.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio14.Enabled = true;
                }
                if (AppState.SymbolName03 == "no" || AppState.SymbolValue03 == "no")
                {
                    Program.MainWindow.OptionRadio09.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio09.Enabled = true;
                }
                if (AppState.SymbolName04 == "no" || AppState.SymbolValue04 == "no")
                {
                    Program.MainWindow.OptionRadio10.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio10.Enabled = true;
                }
                if (AppState.SymbolName05 == "no" || AppState.SymbolValue05 == "no")
                {
                    Program.MainWindow.OptionRadio11.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio11.Enabled = true;
                }
                if (AppState.SymbolName06 == "no" || AppState.SymbolValue06 == "no")
                {
                    Program.MainWindow.OptionRadio12.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio12.Enabled = true;
                }
                if (AppState.SymbolName07 == "no" || AppState.SymbolValue07 == "no")
                {
                    Program.MainWindow.OptionRadio13.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio13.Enabled = true;
                }
                if (AppState.SymbolName08 == "no" || AppState.SymbolValue08 == "no")
                {
                    Program.MainWindow.OptionRadio05.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio05.Enabled = true;
                }
                if (AppState.SymbolName09 == "no" || AppState.SymbolValue09 == "no")
                {
                    Program.MainWindow.OptionRadio06.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio06.Enabled = true;
                }
                if (AppState.SymbolName10 == "no" || AppState.SymbolValue10 == "no")
                {
                    Program.MainWindow.OptionRadio07.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio07.Enabled = true;
                }
                if (AppState.SymbolName11 == "no" || AppState.SymbolValue11 == "no")
                {
                    Program.MainWindow.OptionRadio08.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio08.Enabled = true;
                }
                if (AppState.SymbolName12 == "no" || AppState.SymbolValue12 == "no")
                {
                    Program.MainWindow.OptionRadio04.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio04.Enabled = true;
                }
                if (AppState.SymbolName13 == "no" || AppState.SymbolValue13 == "no")
                {
                    Program.MainWindow.OptionRadio03.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio03.Enabled = true;
                }
                if (AppState.SymbolName14 == "no" || AppState.SymbolValue14 == "no")
                {
                    Program.MainWindow.OptionRadio02.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio02.Enabled = true;
                }
                // The second pass works on this form's own controls and only disables, for an
                // empty name or value, so it overrides the first pass. Example: pair 3 with name
                // "X" and value "" is enabled above and then disabled here on OptionRadio09.
                if (AppState.SymbolName01 == "" || AppState.SymbolValue01 == "")
                {
                    OptionRadio01.Enabled = false;
                }
                if (AppState.SymbolName02 == "" || AppState.SymbolValue02 == "")
                {
                    OptionRadio14.Enabled = false;
                }
                if (AppState.SymbolName03 == "" || AppState.SymbolValue03 == "")
                {
                    OptionRadio09.Enabled = false;
                }
                if (AppState.SymbolName04 == "" || AppState.SymbolValue04 == "")
                {
                    OptionRadio10.Enabled = false;
                }
                if (AppState.SymbolName05 == "" || AppState.SymbolValue05 == "")
                {
                    OptionRadio11.Enabled = false;
                }
                if (AppState.SymbolName06 == "" || AppState.SymbolValue06 == "")
                {
                    OptionRadio12.Enabled = false;
                }
                if (AppState.SymbolName07 == "" || AppState.SymbolValue07 == "")
                {
                    OptionRadio13.Enabled = false;
                }
                if (AppState.SymbolName08 == "" || AppState.SymbolValue08 == "")
                {
                    OptionRadio05.Enabled = false;
                }
                if (AppState.SymbolName09 == "" || AppState.SymbolValue09 == "")
                {
                    OptionRadio06.Enabled = false;
                }
                if (AppState.SymbolName10 == "" || AppState.SymbolValue10 == "")
                {
                    OptionRadio07.Enabled = false;
                }
                if (AppState.SymbolName11 == "" || AppState.SymbolValue11 == "")
                {
                    OptionRadio08.Enabled = false;
                }
                if (AppState.SymbolName12 == "" || AppState.SymbolValue12 == "")
                {
                    OptionRadio04.Enabled = false;
                }
                if (AppState.SymbolName13 == "" || AppState.SymbolValue13 == "")
                {
                    OptionRadio03.Enabled = false;
                }
                if (AppState.SymbolName14 == "" || AppState.SymbolValue14 == "")
                {
                    OptionRadio02.Enabled = false;
                }
            }
            catch (Exception error)
            {
                // Load errors are logged, and the form stays open with whatever was filled before
                // the failure.
                ConfirmErrorLogger handler = new ConfirmErrorLogger();
                handler.Error = error;
                Invoke(new Action(handler.LogLoadError));
            }
        }

        /// <summary>
        /// Disposes the timer, overwrites SettingsPath with the 22 fields in the order OnFormLoad
        /// reads them, shows AboutWindow modally and then kills the process. Nothing after Kill
        /// runs, so the close never finishes normally. If any step throws, the error is logged and
        /// the handler returns without cancelling the close.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The timer is disposed first so it cannot tick while the file is written or the
                // dialog is open.
                RefreshTimer.Dispose();
                // Append set to false replaces the whole file, so afterwards it holds only the
                // single line that OnFormLoad reads.
                using (StreamWriter streamWriter = new StreamWriter(SettingsPath, false))
                {
                    // Fields are joined with a decoded separator, and the four numeric values use
                    // decimal.ToString with the current culture, which OnFormLoad parses back with
                    // Convert.ToDecimal.
                    streamWriter.WriteLine(MainTokenTextBox.Text + StringDecoder.Decode(":")
                        + AlternateTokenTextBox.Text + StringDecoder.Decode(":")
                        + SecondaryTokenTextBox.Text + StringDecoder.Decode(":")
                        + TokenTextBox.Text + StringDecoder.Decode(":")
                        + CurrencyTextBox.Text + StringDecoder.Decode(":")
                        + LoginTextBox.Text + StringDecoder.Decode(":")
                        + ProfitTextBox.Text + StringDecoder.Decode(":")
                        + ContractIdTextBox.Text + StringDecoder.Decode(":")
                        + BalanceTextBox.Text + StringDecoder.Decode(":")
                        + ExitSpotTextBox.Text + StringDecoder.Decode(":")
                        + EntrySpotTextBox.Text + StringDecoder.Decode(":")
                        + ExpiryTextBox.Text + StringDecoder.Decode(":")
                        + PayoutTextBox.Text + StringDecoder.Decode(":")
                        + AccountTextBox.Text + StringDecoder.Decode(":")
                        + BarrierTextBox.Text + StringDecoder.Decode(":")
                        + SymbolTextBox.Text + StringDecoder.Decode(":")
                        + DurationTextBox.Text + StringDecoder.Decode(":")
                        + DrawdownLimitUpDown.Value.ToString() + StringDecoder.Decode(":")
                        + RepeatUpDown.Value.ToString() + StringDecoder.Decode(":")
                        + LossLimitUpDown.Value.ToString() + StringDecoder.Decode(":")
                        + CopyPercentUpDown.Value.ToString() + StringDecoder.Decode(":")
                        + LastMessage);
                }
                // ShowDialog blocks until AboutWindow is closed, and only then is the process
                // killed.
                AboutWindow.ShowDialog(this);
                // Kill ends the process at once, with no further closing events or disposal.
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception error)
            {
                CloseErrorHandler handler = new CloseErrorHandler();
                handler.Error = error;
                Invoke(new Action(handler.LogCloseError));
            }
        }

        /// <summary>
        /// Accepts only the digits 0 to 9, backspace and comma. Any other character is at or below
        /// '/' or at or above ':', so it is marked Handled, which keeps it out of the text box.
        /// Example: '.' is below '/' and is dropped, while '5' lies between the two and gets
        /// through.
        /// </summary>
        private void FirstNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar <= '/' || e.KeyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same digit, backspace and comma filter as FirstNumericKeyPress.
        /// </summary>
        private void SecondNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar <= '/' || e.KeyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter: digits, backspace and comma pass, and every other key is
        /// suppressed.
        /// </summary>
        private void ThirdNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar <= '/' || e.KeyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter as FirstNumericKeyPress, so '/' and ':' themselves are rejected.
        /// </summary>
        private void FourthNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar <= '/' || e.KeyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter as FirstNumericKeyPress.
        /// </summary>
        private void FifthNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar <= '/' || e.KeyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter as FirstNumericKeyPress, so a '.' or '-' key press never reaches
        /// the box.
        /// </summary>
        private void SixthNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar <= '/' || e.KeyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }
    }
}
