/*
 * Runs two WebSocket4Net client connections, a main one and a secondary one, inside a Windows
 * Forms window and turns their events into UI updates. Socket events can be raised off the UI
 * thread, so each handler passes its work to the form through Invoke, often by filling a small
 * holder object and invoking one of its methods. The open handlers mark a session as live and send
 * its token. The close handlers reconnect or reset the connect controls, depending on that flag.
 * The main message handler matches each payload against marker substrings, deserializes it with
 * Json.NET, and updates the balances, the history grid and a statement file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

using Newtonsoft.Json;
using WebSocket4Net;

namespace App
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Main connection. The close handler disposes it, so a fresh instance must be assigned
        /// before it is used again.
        /// </summary>
        private WebSocket MainSocket;
        /// <summary>
        /// Secondary connection, disposed by its own close handler in the same way as the main one.
        /// </summary>
        private WebSocket SecondarySocket;
        /// <summary>
        /// Cleared when the main socket closes and set only after an authorize-style reply passes
        /// deserialization, so it means "authorized", not merely "open".
        /// </summary>
        public bool IsMainConnected;
        public bool IsSecondaryConnected;
        public int MaxRetries;
        public int RetryCount;
        /// <summary>
        /// Set when the main socket opens and cleared when the server refuses the session. The
        /// close handler reads it to choose between reconnecting (set) and resetting the connect
        /// controls (cleared).
        /// </summary>
        public bool IsMainLoggedIn;
        /// <summary>
        /// Secondary counterpart of IsMainLoggedIn, with the same effect on the secondary close
        /// handler.
        /// </summary>
        public bool IsSecondaryLoggedIn;
        public bool IsReconnecting;
        public bool IsClosing;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        public TextBox MainTokenTextBox;
        private ComboBox ContractComboBox;
        private NumericUpDown DrawdownLimitUpDown;
        private ComboBox DetailCombo;
        private Button StopButton;
        private Button SaveButton;
        private Button Button3;
        private Button Button4;
        private Label MainAccountLabel;
        private Panel Panel1;
        private TextBox AlternateTokenTextBox;
        private TextBox CurrencyTextBox;
        private TextBox LoginTextBox;
        private TextBox ProfitTextBox;
        private TextBox ContractIdTextBox;
        private TextBox BalanceTextBox;
        private TextBox ExitSpotTextBox;
        private TextBox EntrySpotTextBox;
        private TextBox ExpiryTextBox;
        private TextBox PayoutTextBox;
        private TextBox AccountTextBox;
        private TextBox BarrierTextBox;
        private TextBox SymbolTextBox;
        private TextBox DurationTextBox;
        private Label SecondaryAccountLabel;
        private Button MainConnectButton;
        private TabControl MainTabControl;
        private Button Button5;
        private TextBox SecondaryDrawdownTextBox;
        private NumericUpDown RepeatUpDown;
        private ComboBox AccountComboBox;
        private TextBox TokenTextBox;
        public System.Windows.Forms.Timer RefreshTimer;
        public TabPage TradeTab;
        public TabPage HistoryTab;
        public ListBox LogListBox;
        private TabPage SettingsTab;
        private Button Button6;
        public RadioButton OptionRadio01;
        public RadioButton OptionRadio02;
        public RadioButton OptionRadio03;
        public RadioButton OptionRadio04;
        public RadioButton OptionRadio05;
        public RadioButton OptionRadio06;
        public RadioButton OptionRadio07;
        public RadioButton OptionRadio08;
        public RadioButton OptionRadio09;
        public RadioButton OptionRadio10;
        public RadioButton OptionRadio11;
        public RadioButton OptionRadio12;
        public RadioButton OptionRadio13;
        public RadioButton OptionRadio14;
        private NumericUpDown LossLimitUpDown;
        private NumericUpDown CopyPercentUpDown;
        private TextBox MainProfitTextBox;
        private Button Button7;
        private Button Button8;
        private NumericUpDown DetailSpinner;
        private Button Button9;
        public DataGridView HistoryGrid;
        private TabPage TabPage2;
        private TextBox MainBalanceTextBox;
        private Button SecondaryConnectButton;
        private Button Button10;
        private Label SymbolsLabel;
        private Label ContractLabel;
        private TextBox SecondaryTokenTextBox;
        private Label LimitsLabel;
        private NumericUpDown HourSpinner;
        private NumericUpDown MinuteSpinner;
        private Label SettingsLabel;
        private TextBox SecondaryBalanceTextBox;
        private TextBox SecondaryProfitTextBox;
        public ListBox SecondaryLogListBox;
        private DataGridViewTextBoxColumn NumberColumn;
        private DataGridViewTextBoxColumn ContractColumn;
        private DataGridViewTextBoxColumn SymbolColumn;
        private DataGridViewTextBoxColumn DirectionColumn;
        private DataGridViewTextBoxColumn PurchaseTimeColumn;
        private DataGridViewTextBoxColumn ExpiryTimeColumn;
        private DataGridViewTextBoxColumn StakeColumn;
        private DataGridViewTextBoxColumn ResultColumn;

        /// <summary>
        /// Imports the WinINet connectivity probe. SetLastError lets callers read the Win32 error
        /// code through Marshal.GetLastWin32Error after a false result.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetCheckConnection", SetLastError = true)]
        private static extern bool CheckInternetConnection(string url, int flags, int reserved);

        /// <summary>
        /// These string fields all start from StringDecoder.Decode results and are filled in by
        /// handlers as replies arrive.
        /// </summary>
        public string AuthToken = StringDecoder.Decode("");
        /// <summary>
        /// Baseline for the main account. The balance block writes it only while it still matches
        /// the same decoded value it was initialized with, so the first balance reply fixes it.
        /// </summary>
        public string MainStartBalance = StringDecoder.Decode("");
        public string SecondaryStartBalance = StringDecoder.Decode("");
        public string SecondaryBalance = StringDecoder.Decode("");
        public string ContractId = StringDecoder.Decode("");
        public string PrimaryToken = StringDecoder.Decode("");
        public string SecondaryToken = StringDecoder.Decode("");
        private string WorkingText = StringDecoder.Decode("");
        public string SecondaryPeakBalance = StringDecoder.Decode("");
        public string Longcode = StringDecoder.Decode("");
        public string ResultText = StringDecoder.Decode("");
        /// <summary>
        /// The watcher and the three auxiliary windows are created together with the form and live
        /// as long as it does.
        /// </summary>
        private FileSystemWatcher FileWatcher = new FileSystemWatcher();
        private ProfileForm ProfileWindow = new ProfileForm();
        private ConnectionCheckForm ConnectionCheckWindow = new ConnectionCheckForm();
        private AboutForm AboutWindow = new AboutForm();
        /// <summary>
        /// Both paths are resolved against the application base directory rather than the current
        /// working directory, so they stay fixed however the program is launched.
        /// </summary>
        private string SettingsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt");
        private string SymbolsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "symbols.cfg");
        public string LastMessage;

        public MainForm()
        {
            // Builds the designer-declared controls. Every control field above is null until this
            // runs.
            this.InitializeComponent();
        }

        /// <summary>
        /// Parses a number that may be wrapped in parentheses or padded with spaces. For example,
        /// "(12.5 )" trims to "12.5" and yields 12.5. Only leading and trailing characters are
        /// trimmed, and a null argument throws at Trim. The method returns -1.0 when both parse
        /// attempts fail.
        /// </summary>
        private static double ParseDouble(string value)
        {
            string text = value.Trim(new char[]
			{
				'(',
				')',
				' '
			});
            double result = 0.0;
            // A freshly constructed NumberFormatInfo is culture-independent, so the first attempt
            // ignores the user's regional settings.
            System.Globalization.NumberFormatInfo format = new System.Globalization.NumberFormatInfo();
            if (double.TryParse(text, System.Globalization.NumberStyles.Float, format, out result))
            {
                return result;
            }
            // If the first attempt fails, the decimal separator is swapped between two decoded
            // alternatives and parsing is retried once. A separator matching neither alternative
            // is left unchanged, and the retry then repeats the first attempt.
            if (format.NumberDecimalSeparator == StringDecoder.Decode("-"))
            {
                format.NumberDecimalSeparator = StringDecoder.Decode("/");
            }
            else if (format.NumberDecimalSeparator == StringDecoder.Decode("/"))
            {
                format.NumberDecimalSeparator = StringDecoder.Decode("-");
            }
            if (double.TryParse(text, System.Globalization.NumberStyles.Float, format, out result))
            {
                return result;
            }
            return -1.0;
        }
        /// <summary>
        /// Runs when the main socket finishes its handshake. The flag is set before anything is
        /// invoked, so a close that follows takes the reconnect path.
        /// </summary>
        private void OnMainSocketOpened(object sender, EventArgs e)
        {
            try
            {
                this.IsMainLoggedIn = true;
                // Invoke is synchronous, so the "opened" log entry always comes before the token
                // is sent.
                this.Invoke(new Action(ActionCache.Instance.LogMainOpened));
                this.Invoke(new Action(this.SendPrimaryToken));
            }
            catch (Exception ex)
            {
                // Exceptions are captured into a holder and logged on the UI thread, because the
                // handler itself may be on a socket thread.
                ErrorLogger errorLogger = new ErrorLogger();
                errorLogger.Error = ex;
                this.Invoke(new Action(errorLogger.LogError));
            }
        }
        /// <summary>
        /// Secondary counterpart of OnMainSocketOpened. It arms reconnection and then sends the
        /// secondary token on the UI thread.
        /// </summary>
        private void OnSecondarySocketOpened(object sender, EventArgs e)
        {
            try
            {
                this.IsSecondaryLoggedIn = true;
                this.Invoke(new Action(ActionCache.Instance.LogSecondaryOpened));
                this.Invoke(new Action(this.SendSecondaryToken));
            }
            catch (Exception ex)
            {
                StatusErrorLogger errorLogger = new StatusErrorLogger();
                errorLogger.Error = ex;
                this.Invoke(new Action(errorLogger.LogError));
            }
        }
        /// <summary>
        /// Copies the error arguments into a holder so that the logging delegate can reach them
        /// once it runs on the UI thread.
        /// </summary>
        private void OnMainSocketError(object sender, SuperSocket.ClientEngine.ErrorEventArgs e)
        {
            MainSocketErrorHolder errorHolder = new MainSocketErrorHolder();
            errorHolder.ErrorArgs = e;
            try
            {
                // Invoke throws if the form's handle is gone, for example during shutdown. The
                // empty catch lets a late socket error be dropped instead of crashing the event
                // thread.
                this.Invoke(new Action(errorHolder.LogSocketError));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same pattern as OnMainSocketError, for the secondary socket.
        /// </summary>
        private void OnSecondarySocketError(object sender, SuperSocket.ClientEngine.ErrorEventArgs e)
        {
            SocketStatusLogger statusLogger = new SocketStatusLogger();
            statusLogger.ErrorArgs = e;
            try
            {
                this.Invoke(new Action(statusLogger.LogSocketError));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Disposes the closed main socket and clears the authorized flag, then chooses a path from
        /// IsMainLoggedIn. If the flag is clear, the session ended on purpose or was refused, so
        /// the connect controls are reset. If it is set, the drop was unexpected and the socket is
        /// reopened.
        /// </summary>
        private void OnMainSocketClosed(object sender, EventArgs e)
        {
            try
            {
                this.MainSocket.Dispose();
                this.IsMainConnected = false;
                this.Invoke(new Action(ActionCache.Instance.LogMainClosed));
                if (!this.IsMainLoggedIn)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.MainConnectButton.Text = StringDecoder.Decode("");
                        this.MainConnectButton.BackColor = Color.Red;
                        switch (this.AccountComboBox.SelectedIndex)
                        {
                            case 0:
                                // The chained assignment enables all three controls at once.
                                // Indices 0 and 1 do the same thing, and any other selection
                                // leaves the controls disabled.
                                this.AccountComboBox.Enabled = (this.MainTokenTextBox.Enabled = (this.TokenTextBox.Enabled = true));
                                break;

                            case 1:
                                this.AccountComboBox.Enabled = (this.MainTokenTextBox.Enabled = (this.TokenTextBox.Enabled = true));
                                break;
                        }
                    }));
                }
                else
                {
                    // Runs on the UI thread, so reconnection happens after the close logging has
                    // finished.
                    this.Invoke(new Action(this.ReopenMainSocket));
                }
            }
            catch (Exception ex)
            {
                ConnectionErrorLogger errorLogger = new ConnectionErrorLogger();
                errorLogger.Error = ex;
                this.Invoke(new Action(errorLogger.LogConnectionError));
            }
        }
        /// <summary>
        /// Secondary counterpart of OnMainSocketClosed. Only the secondary token box is re-enabled
        /// on the reset path.
        /// </summary>
        private void OnSecondarySocketClosed(object sender, EventArgs e)
        {
            try
            {
                this.SecondarySocket.Dispose();
                this.IsSecondaryConnected = false;
                this.Invoke(new Action(ActionCache.Instance.LogSecondaryClosed));
                if (!this.IsSecondaryLoggedIn)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.SecondaryConnectButton.Text = StringDecoder.Decode("");
                        this.SecondaryConnectButton.BackColor = Color.Red;
                        this.SecondaryTokenTextBox.Enabled = true;
                    }));
                }
                else
                {
                    this.Invoke(new Action(this.ReopenSecondarySocket));
                }
            }
            catch (Exception ex)
            {
                ConnectionStatusLogger statusLogger = new ConnectionStatusLogger();
                statusLogger.Error = ex;
                this.Invoke(new Action(statusLogger.LogConnectionError));
            }
        }
        /// <summary>
        /// Sends every main-socket payload through a chain of independent if blocks rather than
        /// else-if, so one message can trigger several blocks. Each block has its own try/catch, so
        /// a failing deserialization in one does not stop the later checks. The outer catch covers
        /// failures in the substring tests themselves.
        /// </summary>
        private void OnMainSocketMessage(object sender, MessageReceivedEventArgs e)
        {
            // The handler object carries the form and the raw message, so the nested holders can
            // reach both through their Owner chain.
            MessageHandler handler = new MessageHandler();
            handler.Owner = this;
            handler.MessageArgs = e;
            try
            {
                // A payload containing this first marker is logged as a server error whether or
                // not any later block also handles it.
                if (handler.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")))
                {
                    this.Invoke(new Action(ActionCache.Instance.LogMainServerError));
                    this.Invoke(new Action(handler.LogMessage));
                }
                // Authorize-style reply without the first marker. The deserialized object is
                // discarded, so the call only checks the shape of the message; if it throws, the
                // connected state and the follow-up requests are skipped.
                if ((handler.MessageArgs.Message.Contains(StringDecoder.Decode("")) && !handler.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ"))))
                {
                    try
                    {
                        JsonConvert.DeserializeObject<AuthorizeResponse>(handler.MessageArgs.Message);
                        this.Invoke(new Action(ActionCache.Instance.LogMainAuthorized));
                        this.IsMainConnected = true;
                        this.Invoke(new Action(() =>
                        {
                            this.MainConnectButton.Text = StringDecoder.Decode("Wŷɭͱ");
                            this.MainConnectButton.BackColor = Color.Green;
                            switch (this.AccountComboBox.SelectedIndex)
                            {
                                case 0:
                                    this.AccountComboBox.Enabled = (this.MainTokenTextBox.Enabled = (this.TokenTextBox.Enabled = false));
                                    break;

                                case 1:
                                    this.AccountComboBox.Enabled = (this.MainTokenTextBox.Enabled = (this.TokenTextBox.Enabled = false));
                                    break;
                            }
                        }));
                        // Balance and time requests go out only after the controls are locked, and
                        // the first is issued before the second.
                        this.Invoke(new Action(this.SendPrimaryBalanceRequest));
                        this.Invoke(new Action(this.SendPrimaryTimeRequest));
                    }
                    catch (Exception ex)
                    {
                        ProposalErrorHolder errorHolder = new ProposalErrorHolder();
                        errorHolder.Error = ex;
                        this.Invoke(new Action(errorHolder.LogAuthorizeError));
                    }
                }
                // Refusal case: the same key as the authorize block together with the first
                // marker. This block acts only while the session is marked live, so repeated
                // refusals are handled once.
                if ((handler.MessageArgs.Message.Contains(StringDecoder.Decode("")) && handler.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ"))))
                {
                    try
                    {
                        if (this.IsMainLoggedIn)
                        {
                            this.Invoke(new Action(ActionCache.Instance.LogMainRefused));
                            // The flag is cleared before Close so that the close handler takes the
                            // reset branch instead of reconnecting straight back into a refused
                            // session.
                            this.IsMainLoggedIn = false;
                            this.MainSocket.Close();
                            this.ShowMainRefused();
                        }
                    }
                    catch (Exception ex)
                    {
                        AuthorizeErrorHolder errorHolder = new AuthorizeErrorHolder();
                        errorHolder.Error = ex;
                        this.Invoke(new Action(errorHolder.LogRefusedError));
                    }
                }
                if ((handler.MessageArgs.Message.Contains(StringDecoder.Decode("")) && !handler.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ"))))
                {
                    try
                    {
                        // The holder keeps the parsed reply and reaches the raw message through
                        // its Owner. The three invoked updates then read from it in order.
                        BalanceHolder balanceHolder = new BalanceHolder();
                        balanceHolder.Owner = handler;
                        balanceHolder.Balance = JsonConvert.DeserializeObject<BalanceResponse>(balanceHolder.Owner.MessageArgs.Message);
                        if (this.MainStartBalance == StringDecoder.Decode(""))
                        {
                            // The starting balance is captured once, from the first balance reply,
                            // and then stays fixed for later replies.
                            this.MainStartBalance = MainForm.ParseDouble(balanceHolder.Balance.balance.balance).ToString(StringDecoder.Decode("4ĭȲ̱"));
                        }
                        this.Invoke(new Action(balanceHolder.UpdateBalanceLabel));
                        this.Invoke(new Action(balanceHolder.UpdateDifferenceLabel));
                        this.Invoke(new Action(balanceHolder.LogBalance));
                    }
                    catch (Exception ex)
                    {
                        BalanceErrorHolder errorHolder = new BalanceErrorHolder();
                        errorHolder.Error = ex;
                        this.Invoke(new Action(errorHolder.LogBalanceError));
                    }
                }
                if (((handler.MessageArgs.Message.Contains(StringDecoder.Decode("")) && handler.MessageArgs.Message.Contains(StringDecoder.Decode(""))) && !handler.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ"))))
                {
                    try
                    {
                        // Transaction block. It parses the reply, sets a direction label from the
                        // longcode, shows the new balance, and then updates the matching history
                        // rows.
                        TransactionHolder transactionHolder = new TransactionHolder();
                        transactionHolder.Owner = handler;
                        transactionHolder.Transaction = JsonConvert.DeserializeObject<TransactionResponse>(transactionHolder.Owner.MessageArgs.Message);
                        // The direction is one of two decoded labels. The second label is used
                        // whenever the longcode lacks the marker, including for an unexpected
                        // longcode.
                        if (transactionHolder.Transaction.transaction.longcode.Contains(StringDecoder.Decode("")))
                        {
                            transactionHolder.Direction = StringDecoder.Decode("GłɎ͍");
                        }
                        else
                        {
                            transactionHolder.Direction = StringDecoder.Decode("Sŗɕ");
                        }
                        this.Invoke(new Action(transactionHolder.LogTransaction));
                        string contractId = transactionHolder.Transaction.transaction.contract_id;
                        transactionHolder.BalanceText = MainForm.ParseDouble(transactionHolder.Transaction.transaction.balance).ToString(StringDecoder.Decode("4ĭȲ̱"));
                        this.Invoke(new Action(transactionHolder.ShowBalance));
                        transactionHolder.Amount = MainForm.ParseDouble(transactionHolder.Transaction.transaction.amount).ToString(StringDecoder.Decode("4ĭȲ̱"));
                        if (this.HistoryGrid.RowCount > 0)
                        {
                            GridCellUpdater cellUpdater = new GridCellUpdater();
                            cellUpdater.Summary = transactionHolder;
                            cellUpdater.Row = 0;
                            // The match is a substring test on the contract column, so every row
                            // whose text includes the id is updated, not just an exact match.
                            // cellUpdater.Row is read by the invoked methods. Because Invoke
                            // blocks until they return, the index is advanced only after each row
                            // has been handled.
                            while (cellUpdater.Row < this.HistoryGrid.RowCount)
                            {
                                if (this.HistoryGrid[this.ContractColumn.Index, cellUpdater.Row].Value.ToString().Contains(contractId))
                                {
                                    this.HistoryGrid.Invoke(new Action(cellUpdater.SetCellValue));
                                    // The cell turns red when the formatted amount equals either
                                    // of the two decoded values and green otherwise.
                                    if ((cellUpdater.Summary.Amount == StringDecoder.Decode("4įȲ̱")) || (cellUpdater.Summary.Amount == StringDecoder.Decode("4ĭȲ̱")))
                                    {
                                        this.HistoryGrid.Invoke(new Action(cellUpdater.MarkCellRed));
                                    }
                                    else
                                    {
                                        this.HistoryGrid.Invoke(new Action(cellUpdater.MarkCellGreen));
                                    }
                                }
                                cellUpdater.Row += 1;
                            }
                            // Scrolling happens once, after every matching row has been updated.
                            this.HistoryGrid.Invoke(new Action(this.ScrollToLastRow));
                        }
                        else
                        {
                            // Logs that no history rows exist yet, so a transaction that arrives
                            // before any purchase row has been added changes no cells.
                            this.Invoke(new Action(ActionCache.Instance.LogNoHistoryRow));
                        }
                    }
                    catch (Exception ex)
                    {
                        OpenErrorLogger errorLogger = new OpenErrorLogger();
                        errorLogger.Error = ex;
                        this.Invoke(new Action(errorLogger.LogTransactionError));
                    }
                }
                if ((handler.MessageArgs.Message.Contains(StringDecoder.Decode("")) && !handler.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ"))))
                {
                    try
                    {
                        BuyBalanceUpdater buyUpdater = new BuyBalanceUpdater();
                        buyUpdater.Owner = handler;
                        buyUpdater.Buy = JsonConvert.DeserializeObject<BuyInfo>(buyUpdater.Owner.MessageArgs.Message);
                        this.Invoke(new Action(buyUpdater.UpdateBuyBalance));
                    }
                    catch (Exception ex)
                    {
                        ContractUpdateErrorHolder errorHolder = new ContractUpdateErrorHolder();
                        errorHolder.Error = ex;
                        this.Invoke(new Action(errorHolder.LogBuyError));
                    }
                }
                // History-row block. It builds a new grid row from a transaction payload and has
                // its own key markers.
                if (((handler.MessageArgs.Message.Contains(StringDecoder.Decode("")) && handler.MessageArgs.Message.Contains(StringDecoder.Decode(""))) && !handler.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ"))))
                {
                    try
                    {
                        AuthRequestSender requestSender = new AuthRequestSender();
                        TransactionResponse transactionResponse = JsonConvert.DeserializeObject<TransactionResponse>(handler.MessageArgs.Message);
                        requestSender.ContractId = transactionResponse.transaction.contract_id;
                        requestSender.Symbol = transactionResponse.transaction.symbol;
                        requestSender.PurchaseTime = transactionResponse.transaction.transaction_time.ToString();
                        requestSender.ExpiryTime = transactionResponse.transaction.date_expiry.ToString();
                        requestSender.Stake = transactionResponse.transaction.amount;
                        // Remove(0, 1) drops the first character of the amount before parsing. For
                        // example, "-10.5" becomes "10.5" and parses to 10.5. An empty amount
                        // makes Remove throw, and the block's catch logs it.
                        requestSender.Stake = MainForm.ParseDouble(requestSender.Stake.Remove(0, 1)).ToString(StringDecoder.Decode("3Ĭȱ"));
                        double purchaseSeconds = Convert.ToDouble(requestSender.PurchaseTime);
                        double expirySeconds = Convert.ToDouble(requestSender.ExpiryTime);
                        // Both timestamps are Unix seconds added to the 1970 epoch. The result has
                        // an unspecified DateTimeKind, so ToLongTimeString shows the UTC clock
                        // time in the current culture's format. For example, 3600 gives one
                        // o'clock.
                        DateTime purchaseTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(purchaseSeconds);
                        DateTime expiryTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(expirySeconds);
                        requestSender.PurchaseTime = purchaseTime.ToLongTimeString();
                        requestSender.ExpiryTime = expiryTime.ToLongTimeString();
                        if (transactionResponse.transaction.longcode.Contains(StringDecoder.Decode("")))
                        {
                            requestSender.Direction = StringDecoder.Decode("GłɎ͍");
                        }
                        else
                        {
                            requestSender.Direction = StringDecoder.Decode("Sŗɕ");
                        }
                        // The row is added on the UI thread from the fields collected above.
                        this.Invoke(new Action(requestSender.AddHistoryRow));
                    }
                    catch (Exception ex)
                    {
                        ClientErrorLogger errorLogger = new ClientErrorLogger();
                        errorLogger.Error = ex;
                        this.Invoke(new Action(errorLogger.LogHistoryRowError));
                    }
                }
                // Statement block. It rewrites the statement file from scratch with one line per
                // transaction.
                if ((handler.MessageArgs.Message.Contains(StringDecoder.Decode("")) && !handler.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ"))))
                {
                    try
                    {
                        StatementCountLogger countLogger = new StatementCountLogger();
                        // The existing file is deleted before the payload is parsed, so a
                        // statement that fails to deserialize leaves no file behind.
                        if (File.Exists(StringDecoder.Decode("")))
                        {
                            File.Delete(StringDecoder.Decode(""));
                        }
                        countLogger.Statement = JsonConvert.DeserializeObject<StatementResponse>(handler.MessageArgs.Message);
                        DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                        // The writer opens in append mode, but the file was just deleted, so the
                        // output contains only this statement.
                        using (StreamWriter writer = new StreamWriter(StringDecoder.Decode(""), true))
                        {
                            // Walks the list backwards and numbers each line Count - i. With three
                            // transactions, i = 2, 1, 0 gives numbers 1, 2, 3, so the last listed
                            // transaction is numbered 1.
                            for (int i = countLogger.Statement.statement.transactions.Count - 1; i >= 0; i--)
                            {
                                // The separator in each numeric field is replaced before writing,
                                // so numbers never contain the character that is substituted here.
                                string balanceAfter = countLogger.Statement.statement.transactions[i].balance_after.Replace(StringDecoder.Decode("/"), StringDecoder.Decode("-"));
                                string shortcode = countLogger.Statement.statement.transactions[i].shortcode;
                                string longcode = countLogger.Statement.statement.transactions[i].longcode;
                                string transactionTime = epoch.AddSeconds(countLogger.Statement.statement.transactions[i].transaction_time).ToString(StringDecoder.Decode(""));
                                string actionType = countLogger.Statement.statement.transactions[i].action_type;
                                string amount = countLogger.Statement.statement.transactions[i].amount.Replace(StringDecoder.Decode("/"), StringDecoder.Decode("-"));
                                string purchaseTime = epoch.AddSeconds(countLogger.Statement.statement.transactions[i].purchase_time).ToString(StringDecoder.Decode(""));
                                string payout = countLogger.Statement.statement.transactions[i].payout.Replace(StringDecoder.Decode("/"), StringDecoder.Decode("-"));
                                // Fields are joined with a decoded delimiter in a fixed order:
                                // number, balance after, shortcode, longcode, transaction time,
                                // action type, amount, purchase time, payout. Anything that reads
                                // the file depends on this order.
                                writer.WriteLine(string.Concat(new object[] { (countLogger.Statement.statement.transactions.Count - i), StringDecoder.Decode(":"), balanceAfter, StringDecoder.Decode(":"), shortcode, StringDecoder.Decode(":"), longcode, StringDecoder.Decode(":"), transactionTime, StringDecoder.Decode(":"), actionType, StringDecoder.Decode(":"), amount, StringDecoder.Decode(":"), purchaseTime, StringDecoder.Decode(":"), payout }));
                            }
                        }
                        // The check button is enabled and the count logged before the check window
                        // starts, so the window opens with its button usable.
                        this.Invoke(new Action(() => this.ConnectionCheckWindow.CheckButton.Enabled = true));
                        this.Invoke(new Action(countLogger.LogTransactionCount));
                        // Started as a thread-pool task and not awaited, so this handler returns
                        // without waiting for the check window.
                        Task.Factory.StartNew(new Action(this.ShowConnectionCheck));
                    }
                    catch (Exception ex)
                    {
                        DisconnectErrorLogger errorLogger = new DisconnectErrorLogger();
                        errorLogger.Error = ex;
                        this.Invoke(new Action(errorLogger.LogStatementError));
                    }
                }
                // A buy-style reply carrying the first marker is treated as a refused purchase.
                // Deserialization again only checks the payload's shape before logging.
                if ((handler.MessageArgs.Message.Contains(StringDecoder.Decode("`Ŷɱͭѳ")) && handler.MessageArgs.Message.Contains(StringDecoder.Decode(""))))
                {
                    try
                    {
                        JsonConvert.DeserializeObject<BuyInfo>(handler.MessageArgs.Message);
                        this.Invoke(new Action(ActionCache.Instance.LogBuyRefused));
                    }
                    catch (Exception ex)
                    {
                        HandshakeErrorLogger errorLogger = new HandshakeErrorLogger();
                        errorLogger.Error = ex;
                        this.Invoke(new Action(errorLogger.LogBuyRefusedError));
                    }
                }
            }
            catch (Exception ex)
            {
                // Last-resort handler for failures outside the per-block catches, such as a null
                // message text during the substring tests.
                MessageErrorHolder errorHolder = new MessageErrorHolder();
                errorHolder.Error = ex;
                this.Invoke(new Action(errorHolder.LogMessageError));
            }
        }
    }
}
