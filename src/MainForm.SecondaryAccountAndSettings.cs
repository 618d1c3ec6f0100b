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
        private void OnSecondarySocketMessage(object sender, MessageReceivedEventArgs e)
        {
            MessageTextUpdater context = new MessageTextUpdater();
            context.Owner = this;
            context.MessageArgs = e;
            try
            {
                if (context.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")))
                {
                    Invoke(new Action(ActionCache.Instance.LogSecondaryServerError));
                    Invoke(new Action(context.LogMessageText));
                }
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
                        Invoke(new Action(SendSecondaryKeepAlive));
                        Invoke(new Action(SendSecondaryHeartbeat));
                    }
                    catch (Exception error)
                    {
                        FirstStageErrorHandler handler = new FirstStageErrorHandler();
                        handler.Error = error;
                        Invoke(new Action(handler.LogRetryStatus));
                    }
                }
                if (context.MessageArgs.Message.Contains("{\"msg_type\":\"authorize\"") && context.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")))
                {
                    try
                    {
                        if (IsSecondaryLoggedIn)
                        {
                            Invoke(new Action(ActionCache.Instance.LogSecondaryRefused));
                            IsSecondaryLoggedIn = false;
                            SecondarySocket.Close();
                            ShowSecondaryRefused();
                        }
                    }
                    catch (Exception error)
                    {
                        ResetErrorLogger handler = new ResetErrorLogger();
                        handler.Error = error;
                        Invoke(new Action(handler.LogResetStatus));
                    }
                }
                if (context.MessageArgs.Message.Contains("{\"msg_type\":\"balance\"") && !context.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")))
                {
                    try
                    {
                        BalanceLabelUpdater balanceUpdater = new BalanceLabelUpdater();
                        balanceUpdater.Owner = context;
                        balanceUpdater.Balance = JsonConvert.DeserializeObject<BalanceResponse>(balanceUpdater.Owner.MessageArgs.Message);
                        if (SecondaryStartBalance == "0")
                        {
                            SecondaryStartBalance = ParseDouble(balanceUpdater.Balance.balance.balance).ToString(StringDecoder.Decode("4ĭȲ̱"));
                        }
                        if (SecondaryPeakBalance == "0")
                        {
                            SecondaryPeakBalance = SecondaryStartBalance;
                        }
                        SecondaryBalance = SecondaryStartBalance;
                        Invoke(new Action(balanceUpdater.UpdateBalanceLabel));
                        Invoke(new Action(balanceUpdater.UpdateDifferenceLabel));
                        Invoke(new Action(balanceUpdater.LogBalanceStatus));
                    }
                    catch (Exception error)
                    {
                        BalanceErrorHandler handler = new BalanceErrorHandler();
                        handler.Error = error;
                        Invoke(new Action(handler.LogCancelStatus));
                    }
                }
                if (context.MessageArgs.Message.Contains("{\"msg_type\":\"transaction\"") && context.MessageArgs.Message.Contains("\"action\":\"sell\"") && !context.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")))
                {
                    try
                    {
                        ContractUpdateContext update = new ContractUpdateContext();
                        update.Owner = context;
                        update.Transaction = JsonConvert.DeserializeObject<TransactionResponse>(update.Owner.MessageArgs.Message);
                        if (update.Transaction.transaction.longcode.Contains("Win payout"))
                        {
                            update.Price = StringDecoder.Decode("GłɎ͍");
                        }
                        else
                        {
                            update.Price = StringDecoder.Decode("Sŗɕ");
                        }
                        Invoke(new Action(update.LogTransactionStatus));
                        update.StatusText = ParseDouble(update.Transaction.transaction.balance).ToString(StringDecoder.Decode("4ĭȲ̱"));
                        SecondaryBalance = update.StatusText;
                        double drawdown = ParseDouble(SecondaryPeakBalance) - ParseDouble(SecondaryBalance);
                        if (drawdown < ParseDouble(DrawdownLimitUpDown.Value.ToString()))
                        {
                            if (ParseDouble(SecondaryPeakBalance) < ParseDouble(update.StatusText))
                            {
                                SecondaryPeakBalance = update.StatusText;
                            }
                            Invoke(new Action(() => SecondaryDrawdownTextBox.Text = (ParseDouble(SecondaryPeakBalance) - ParseDouble(update.StatusText)).ToString(StringDecoder.Decode("4ĭȲ̱"))));
                        }
                        Invoke(new Action(update.ShowStatusText));
                    }
                    catch (Exception error)
                    {
                        CompleteErrorLogger handler = new CompleteErrorLogger();
                        handler.Error = error;
                        Invoke(new Action(handler.LogCompleteStatus));
                    }
                }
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
                        SecondaryBalance = balance;
                        textUpdater.Text = ParseDouble(transactionResponse.transaction.balance).ToString(StringDecoder.Decode("4ĭȲ̱"));
                        Invoke(new Action(textUpdater.ShowText));
                        string share = Convert.ToString(Math.Round(ParseDouble(amount.Remove(0, 1)) * ParseDouble(CopyPercentUpDown.Value.ToString()) / 100.0, 2)).Replace(StringDecoder.Decode("-"), StringDecoder.Decode("/"));
                        double expirySeconds = ParseDouble(dateExpiry);
                        if (transactionResponse.transaction.longcode.Contains("Win payout"))
                        {
                            status = StringDecoder.Decode("GłɎ͍");
                        }
                        else
                        {
                            status = StringDecoder.Decode("Sŗɕ");
                        }
                        Invoke(new Action(() => Program.LogMessage("BDTh~" + symbol + StringDecoder.Decode("!") + status + StringDecoder.Decode("!") + share + "~" + expirySeconds.ToString())));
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
                        Invoke(new Action(handler.LogResumeStatus));
                    }
                }
            }
            catch (Exception error)
            {
                MessageErrorHandler handler = new MessageErrorHandler();
                handler.Error = error;
                Invoke(new Action(handler.LogPauseStatus));
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                RefreshTimer.Start();
                OptionRadio01.Checked = true;
                DetailSpinner.Value = new decimal(15);
                DetailCombo.SelectedIndex = 1;
                ContractComboBox.SelectedIndex = 0;
                AccountComboBox.SelectedIndex = 0;
                MainTabControl.SelectedTab = SettingsTab;
                StreamReader streamReader = new StreamReader(SettingsPath);
                string text = streamReader.ReadLine();
                streamReader.Close();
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
                DrawdownLimitUpDown.Value = Convert.ToDecimal(text.Split(new char[] { ';' })[17]);
                RepeatUpDown.Value = Convert.ToDecimal(text.Split(new char[] { ';' })[18]);
                LossLimitUpDown.Value = Convert.ToDecimal(text.Split(new char[] { ';' })[19]);
                CopyPercentUpDown.Value = Convert.ToDecimal(text.Split(new char[] { ';' })[20]);
                LastMessage = text.Split(new char[] { ';' })[21];
                bool flag = LastMessage != "Auth_ok";
                if (flag)
                {
                    StopButton.BackColor = Color.Green;
                }
                PrimaryToken = MainTokenTextBox.Text;
                SecondaryToken = SecondaryTokenTextBox.Text;
                StreamReader streamReader2 = new StreamReader(SymbolsPath);
                string text2 = streamReader2.ReadLine();
                streamReader2.Close();
                AppState.DecodedText02 = text2.Split(new char[] { ';' })[0];
                AppState.DecodedText16 = text2.Split(new char[] { ';' })[1];
                AppState.DecodedText03 = text2.Split(new char[] { ';' })[2];
                AppState.DecodedText17 = text2.Split(new char[] { ';' })[3];
                AppState.DecodedText04 = text2.Split(new char[] { ';' })[4];
                AppState.DecodedText18 = text2.Split(new char[] { ';' })[5];
                AppState.DecodedText05 = text2.Split(new char[] { ';' })[6];
                AppState.DecodedText19 = text2.Split(new char[] { ';' })[7];
                AppState.DecodedText06 = text2.Split(new char[] { ';' })[8];
                AppState.DecodedText20 = text2.Split(new char[] { ';' })[9];
                AppState.DecodedText07 = text2.Split(new char[] { ';' })[10];
                AppState.DecodedText21 = text2.Split(new char[] { ';' })[11];
                AppState.DecodedText08 = text2.Split(new char[] { ';' })[12];
                AppState.DecodedText22 = text2.Split(new char[] { ';' })[13];
                AppState.DecodedText09 = text2.Split(new char[] { ';' })[14];
                AppState.DecodedText23 = text2.Split(new char[] { ';' })[15];
                AppState.DecodedText10 = text2.Split(new char[] { ';' })[16];
                AppState.DecodedText24 = text2.Split(new char[] { ';' })[17];
                AppState.DecodedText11 = text2.Split(new char[] { ';' })[18];
                AppState.DecodedText25 = text2.Split(new char[] { ';' })[19];
                AppState.DecodedText12 = text2.Split(new char[] { ';' })[20];
                AppState.DecodedText26 = text2.Split(new char[] { ';' })[21];
                AppState.DecodedText13 = text2.Split(new char[] { ';' })[22];
                AppState.DecodedText27 = text2.Split(new char[] { ';' })[23];
                AppState.DecodedText14 = text2.Split(new char[] { ';' })[24];
                AppState.DecodedText28 = text2.Split(new char[] { ';' })[25];
                AppState.DecodedText15 = text2.Split(new char[] { ';' })[26];
                AppState.DecodedText29 = text2.Split(new char[] { ';' })[27];
                OptionRadio01.Text = AppState.DecodedText02;
                OptionRadio14.Text = AppState.DecodedText03;
                OptionRadio09.Text = AppState.DecodedText04;
                OptionRadio10.Text = AppState.DecodedText05;
                OptionRadio11.Text = AppState.DecodedText06;
                OptionRadio12.Text = AppState.DecodedText07;
                OptionRadio13.Text = AppState.DecodedText08;
                OptionRadio05.Text = AppState.DecodedText09;
                OptionRadio06.Text = AppState.DecodedText10;
                OptionRadio07.Text = AppState.DecodedText11;
                OptionRadio08.Text = AppState.DecodedText12;
                OptionRadio04.Text = AppState.DecodedText13;
                OptionRadio03.Text = AppState.DecodedText14;
                OptionRadio02.Text = AppState.DecodedText15;
                if (AppState.DecodedText02 == "no" || AppState.DecodedText16 == "no")
                {
                    Program.MainWindow.OptionRadio01.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio01.Enabled = true;
                }
                if (AppState.DecodedText03 == "no" || AppState.DecodedText17 == "no")
                {
                    Program.MainWindow.OptionRadio14.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio14.Enabled = true;
                }
                if (AppState.DecodedText04 == "no" || AppState.DecodedText18 == "no")
                {
                    Program.MainWindow.OptionRadio09.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio09.Enabled = true;
                }
                if (AppState.DecodedText05 == "no" || AppState.DecodedText19 == "no")
                {
                    Program.MainWindow.OptionRadio10.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio10.Enabled = true;
                }
                if (AppState.DecodedText06 == "no" || AppState.DecodedText20 == "no")
                {
                    Program.MainWindow.OptionRadio11.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio11.Enabled = true;
                }
                if (AppState.DecodedText07 == "no" || AppState.DecodedText21 == "no")
                {
                    Program.MainWindow.OptionRadio12.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio12.Enabled = true;
                }
                if (AppState.DecodedText08 == "no" || AppState.DecodedText22 == "no")
                {
                    Program.MainWindow.OptionRadio13.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio13.Enabled = true;
                }
                if (AppState.DecodedText09 == "no" || AppState.DecodedText23 == "no")
                {
                    Program.MainWindow.OptionRadio05.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio05.Enabled = true;
                }
                if (AppState.DecodedText10 == "no" || AppState.DecodedText24 == "no")
                {
                    Program.MainWindow.OptionRadio06.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio06.Enabled = true;
                }
                if (AppState.DecodedText11 == "no" || AppState.DecodedText25 == "no")
                {
                    Program.MainWindow.OptionRadio07.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio07.Enabled = true;
                }
                if (AppState.DecodedText12 == "no" || AppState.DecodedText26 == "no")
                {
                    Program.MainWindow.OptionRadio08.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio08.Enabled = true;
                }
                if (AppState.DecodedText13 == "no" || AppState.DecodedText27 == "no")
                {
                    Program.MainWindow.OptionRadio04.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio04.Enabled = true;
                }
                if (AppState.DecodedText14 == "no" || AppState.DecodedText28 == "no")
                {
                    Program.MainWindow.OptionRadio03.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio03.Enabled = true;
                }
                if (AppState.DecodedText15 == "no" || AppState.DecodedText29 == "no")
                {
                    Program.MainWindow.OptionRadio02.Enabled = false;
                }
                else
                {
                    Program.MainWindow.OptionRadio02.Enabled = true;
                }
                if (AppState.DecodedText02 == "" || AppState.DecodedText16 == "")
                {
                    OptionRadio01.Enabled = false;
                }
                if (AppState.DecodedText03 == "" || AppState.DecodedText17 == "")
                {
                    OptionRadio14.Enabled = false;
                }
                if (AppState.DecodedText04 == "" || AppState.DecodedText18 == "")
                {
                    OptionRadio09.Enabled = false;
                }
                if (AppState.DecodedText05 == "" || AppState.DecodedText19 == "")
                {
                    OptionRadio10.Enabled = false;
                }
                if (AppState.DecodedText06 == "" || AppState.DecodedText20 == "")
                {
                    OptionRadio11.Enabled = false;
                }
                if (AppState.DecodedText07 == "" || AppState.DecodedText21 == "")
                {
                    OptionRadio12.Enabled = false;
                }
                if (AppState.DecodedText08 == "" || AppState.DecodedText22 == "")
                {
                    OptionRadio13.Enabled = false;
                }
                if (AppState.DecodedText09 == "" || AppState.DecodedText23 == "")
                {
                    OptionRadio05.Enabled = false;
                }
                if (AppState.DecodedText10 == "" || AppState.DecodedText24 == "")
                {
                    OptionRadio06.Enabled = false;
                }
                if (AppState.DecodedText11 == "" || AppState.DecodedText25 == "")
                {
                    OptionRadio07.Enabled = false;
                }
                if (AppState.DecodedText12 == "" || AppState.DecodedText26 == "")
                {
                    OptionRadio08.Enabled = false;
                }
                if (AppState.DecodedText13 == "" || AppState.DecodedText27 == "")
                {
                    OptionRadio04.Enabled = false;
                }
                if (AppState.DecodedText14 == "" || AppState.DecodedText28 == "")
                {
                    OptionRadio03.Enabled = false;
                }
                if (AppState.DecodedText15 == "" || AppState.DecodedText29 == "")
                {
                    OptionRadio02.Enabled = false;
                }
            }
            catch (Exception error)
            {
                ConfirmErrorLogger handler = new ConfirmErrorLogger();
                handler.Error = error;
                Invoke(new Action(handler.LogConfirmError));
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                RefreshTimer.Dispose();
                StreamWriter streamWriter = new StreamWriter(SettingsPath, false);
                try
                {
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
                finally
                {
                    StreamWriter streamWriter2 = streamWriter;
                    if (streamWriter2 != null)
                    {
                        streamWriter2.Dispose();
                    }
                }
                AboutWindow.ShowDialog(this);
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception error)
            {
                CloseErrorHandler handler = new CloseErrorHandler();
                handler.Error = error;
                Invoke(new Action(handler.LogValidateError));
            }
        }

        private void FirstNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if ((keyChar <= '/' || keyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        private void SecondNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if ((keyChar <= '/' || keyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        private void ThirdNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if ((keyChar <= '/' || keyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        private void FourthNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if ((keyChar <= '/' || keyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        private void FifthNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if ((keyChar <= '/' || keyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        private void SixthNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if ((keyChar <= '/' || keyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }
    }
}
