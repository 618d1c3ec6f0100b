/*
 * Builds the JSON request messages for two WebSocket connections, one for the main account and one
 * for the secondary account, and defines nested classes shaped like the server's JSON replies.
 * Both sockets come from one factory, which reads the server URL from app settings and attaches
 * all four event handlers before the socket is returned. Each open or reload call replaces the
 * MainSocket or SecondarySocket field with a new instance, and every Send helper writes to
 * whatever instance that field holds at the time. The reply classes use snake_case property names
 * so that Json.NET can map the JSON keys onto them by name. Profit boxes show the current balance
 * text minus a stored start balance.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;
using Newtonsoft.Json;
using WebSocket4Net;


namespace App
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// Static and without an initializer, so it starts at 0m and one value is shared by every
    /// MainForm instance.
    /// </summary>
    public static Decimal DefaultAmount;
    /// <summary>
    /// Captured once, when the type is initialized, from the culture current at that moment, for
    /// example "." under en-US or "," under de-DE. A later change of CurrentCulture does not update
    /// it.
    /// </summary>
    public static string DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
    /// <summary>
    /// Sends an authorize message on the current MainSocket. A token "abc" produces
    /// {"authorize":"abc"}, the shape AuthorizeToken reads back as echo_req. The reply arrives
    /// through OnMainSocketMessage, which OpenMainSocket binds.
    /// </summary>
    private void SendPrimaryToken()
    {
      this.MainSocket.Send("{\"authorize\":\"" + this.PrimaryToken + "\"}");
    }

    /// <summary>
    /// Secondary counterpart of SendPrimaryToken. SecondaryToken holds whatever
    /// ConnectSecondaryAccount last copied from its text box.
    /// </summary>
    private void SendSecondaryToken()
    {
      this.SecondarySocket.Send("{\"authorize\":\"" + this.SecondaryToken + "\"}");
    }

    /// <summary>
    /// Delegates to OpenMainSocket. Reopening therefore builds a new WebSocket and reassigns
    /// MainSocket; it does not reconnect the previous object.
    /// </summary>
    private void ReopenMainSocket()
    {
      this.OpenMainSocket();
    }

    /// <summary>
    /// Same as ReopenMainSocket but replaces SecondarySocket.
    /// </summary>
    private void ReopenSecondarySocket()
    {
      this.OpenSecondarySocket();
    }

    /// <summary>
    /// Sends {"balance":1}. The reply's echo_req deserializes into BalanceDetails with balance = 1.
    /// </summary>
    private void SendPrimaryBalanceRequest()
    {
      this.MainSocket.Send("{\"balance\":1}");
    }

    /// <summary>
    /// Sends {"time":1}. The reply fits TimeResponse, whose echo_req.time is 1.
    /// </summary>
    private void SendPrimaryTimeRequest()
    {
      this.MainSocket.Send("{\"time\":1}");
    }

    /// <summary>
    /// Brings the last grid row into view by making its first cell the first displayed cell. It
    /// needs at least one row: with an empty grid the index is -1 and the Rows indexer throws.
    /// </summary>
    private void ScrollToLastRow()
    {
      this.HistoryGrid.FirstDisplayedCell = this.HistoryGrid.Rows[this.HistoryGrid.Rows.Count - 1].Cells[0];
    }

    /// <summary>
    /// Thin wrapper so callers can show the connection-check dialog through ShowInfoMessage.
    /// </summary>
    private void ShowConnectionCheck()
    {
      this.ShowInfoMessage();
    }

    /// <summary>
    /// Secondary counterpart of SendPrimaryBalanceRequest.
    /// </summary>
    private void SendSecondaryBalanceRequest()
    {
      this.SecondarySocket.Send("{\"balance\":1}");
    }

    /// <summary>
    /// Secondary counterpart of SendPrimaryTimeRequest.
    /// </summary>
    private void SendSecondaryTimeRequest()
    {
      this.SecondarySocket.Send("{\"time\":1}");
    }

    /// <summary>
    /// Profit is the parsed current balance minus the parsed start balance, formatted with "N2" in
    /// the current culture. For example, 1050.5 - 1000 gives "50.50", and 1234.5 gives "1,234.50"
    /// under en-US.
    /// </summary>
    private void ShowPrimaryDifference()
    {
      this.MainProfitTextBox.Text = (MainForm.ParseDouble(this.MainBalanceTextBox.Text) - MainForm.ParseDouble(this.MainStartBalance)).ToString("N2");
    }

    /// <summary>
    /// Reload is done by building and opening a new main socket, so fresh data depends on what the
    /// open and message handlers request.
    /// </summary>
    private void ReloadBalanceInfo()
    {
      this.OpenMainSocket();
    }

    /// <summary>
    /// When ConnectionCheckWindow is showing modally through ShowInfoMessage, Close ends that
    /// ShowDialog call and lets the blocked Invoke return.
    /// </summary>
    private void CloseConnectionForm()
    {
      this.ConnectionCheckWindow.Close();
    }

    /// <summary>
    /// Like ReloadBalanceInfo, this just opens a new main socket.
    /// </summary>
    private void ReloadContracts()
    {
      this.OpenMainSocket();
    }

    /// <summary>
    /// Opens a new secondary socket in place of the current one.
    /// </summary>
    private void ResyncStatements()
    {
      this.OpenSecondarySocket();
    }

    /// <summary>
    /// Same action as ResyncStatements: a new secondary socket is created and opened.
    /// </summary>
    private void ResyncHistory()
    {
      this.OpenSecondarySocket();
    }

    /// <summary>
    /// Secondary counterpart of ShowPrimaryDifference, using SecondaryBalanceTextBox and
    /// SecondaryStartBalance.
    /// </summary>
    private void ShowSecondaryDifference()
    {
      this.SecondaryProfitTextBox.Text = (MainForm.ParseDouble(this.SecondaryBalanceTextBox.Text) - MainForm.ParseDouble(this.SecondaryStartBalance)).ToString("N2");
    }

    /// <summary>
    /// The URL is read from the "ServerUrl" app setting on every call, so each new socket picks up
    /// the current config value. Handlers are attached before the socket is returned, and callers
    /// call Open only afterwards, so no event can fire before its handler exists.
    /// </summary>
    private WebSocket NewAccountSocket(EventHandler opened, EventHandler<SuperSocket.ClientEngine.ErrorEventArgs> error, EventHandler closed, EventHandler<MessageReceivedEventArgs> received)
    {
      WebSocket socket = new WebSocket(ConfigurationManager.AppSettings["ServerUrl"]);
      socket.Opened += opened;
      socket.Error += error;
      socket.Closed += closed;
      socket.MessageReceived += received;
      return socket;
    }

    /// <summary>
    /// The field is assigned before Open, so the Send helpers, which read this.MainSocket, target
    /// the new instance once it opens. WebSocket4Net's Open returns before the connection is up;
    /// completion is reported through the Opened event.
    /// </summary>
    private void OpenMainSocket()
    {
      this.MainSocket = this.NewAccountSocket(new EventHandler(this.OnMainSocketOpened), new EventHandler<SuperSocket.ClientEngine.ErrorEventArgs>(this.OnMainSocketError), new EventHandler(this.OnMainSocketClosed), new EventHandler<MessageReceivedEventArgs>(this.OnMainSocketMessage));
      this.MainSocket.Open();
    }

    /// <summary>
    /// Mirrors OpenMainSocket for the secondary account, with its own four handlers and the
    /// SecondarySocket field.
    /// </summary>
    private void OpenSecondarySocket()
    {
      this.SecondarySocket = this.NewAccountSocket(new EventHandler(this.OnSecondarySocketOpened), new EventHandler<SuperSocket.ClientEngine.ErrorEventArgs>(this.OnSecondarySocketError), new EventHandler(this.OnSecondarySocketClosed), new EventHandler<MessageReceivedEventArgs>(this.OnSecondarySocketMessage));
      this.SecondarySocket.Open();
    }

    /// <summary>
    /// UI event handler. SwitchSourceInput runs with the same sender and arguments before the
    /// socket is created. Unlike ConnectSecondaryAccount, no token is copied here.
    /// </summary>
    private void ConnectMainAccount(object sender, EventArgs e)
    {
      this.SwitchSourceInput(sender, e);
      this.OpenMainSocket();
    }

    /// <summary>
    /// The token is copied from the text box before the socket opens, so SendSecondaryToken sends
    /// the value typed at connect time. Later edits take effect only after another connect.
    /// </summary>
    private void ConnectSecondaryAccount(object sender, EventArgs e)
    {
      this.SecondaryToken = this.SecondaryTokenTextBox.Text;
      this.OpenSecondarySocket();
    }

    /// <summary>
    /// Shown with no owner window.
    /// </summary>
    private void ShowMainRefused()
    {
      MessageBox.Show("The server refused the main account; its connection is closed.");
    }

    /// <summary>
    /// Secondary counterpart of ShowMainRefused.
    /// </summary>
    private void ShowSecondaryRefused()
    {
      MessageBox.Show("The server refused the second account; its connection is closed.");
    }

    /// <summary>
    /// Invoke runs ShowDialog on the form's UI thread, so this can be called from a non-UI thread
    /// such as a socket callback. Because the dialog is modal and Invoke is synchronous, the caller
    /// stays blocked until the dialog is closed, for example by CloseConnectionForm.
    /// </summary>
    private void ShowInfoMessage()
    {
      this.Invoke(new Func<DialogResult>(this.ConnectionCheckWindow.ShowDialog));
    }

    /// <summary>
    /// Builds a buy message whose parameters are a serialized ProposalRequest, with the currency
    /// taken from CurrencyTextBox. The amount appears twice: unquoted as price and quoted inside
    /// parameters. So ("S","CALL","10",...) yields
    /// {"buy":1,"price":10,"parameters":{..."amount":"10"...}}. The amount text must therefore be a
    /// valid JSON number; a comma separator would break the message. Under Json.NET defaults the
    /// unset duration is written as null and proposal as 0.
    /// </summary>
    private void SendBuy(string symbol, string contractType, string amount, string basis, string dateExpiry, string durationUnit)
    {
      MainForm.ProposalRequest parameters = new MainForm.ProposalRequest();
      parameters.symbol = symbol;
      parameters.contract_type = contractType;
      parameters.amount = amount;
      parameters.basis = basis;
      parameters.date_expiry = dateExpiry;
      parameters.duration_unit = durationUnit;
      parameters.currency = this.CurrencyTextBox.Text;
      this.MainSocket.Send("{\"buy\":1,\"price\":" + amount + ",\"parameters\":" + JsonConvert.SerializeObject(parameters) + "}");
    }

    /// <summary>
    /// Body of an authorize reply: account currency, email, scopes, balance, landing company, name,
    /// login id and virtual flag. Balance is kept as a string, so it must be parsed before any
    /// arithmetic.
    /// </summary>
    public class AccountInfo
    {
      private string currencyValue;
      private string emailValue;
      private List<string> scopesValue;
      private string balanceValue;
      private string landingCompanyNameValue;
      private string fullnameValue;
      private string loginidValue;
      /// <summary>
      /// An int, so the virtual flag is read as a number rather than a bool.
      /// </summary>
      private int isVirtualValue;

      public string currency
      {
        get
        {
          return this.currencyValue;
        }
        set
        {
          this.currencyValue = value;
        }
      }

      public string email
      {
        get
        {
          return this.emailValue;
        }
        set
        {
          this.emailValue = value;
        }
      }

      public List<string> scopes
      {
        get
        {
          return this.scopesValue;
        }
        set
        {
          this.scopesValue = value;
        }
      }

      public string balance
      {
        get
        {
          return this.balanceValue;
        }
        set
        {
          this.balanceValue = value;
        }
      }

      public string landing_company_name
      {
        get
        {
          return this.landingCompanyNameValue;
        }
        set
        {
          this.landingCompanyNameValue = value;
        }
      }

      public string fullname
      {
        get
        {
          return this.fullnameValue;
        }
        set
        {
          this.fullnameValue = value;
        }
      }

      public string loginid
      {
        get
        {
          return this.loginidValue;
        }
        set
        {
          this.loginidValue = value;
        }
      }

      public int is_virtual
      {
        get
        {
          return this.isVirtualValue;
        }
        set
        {
          this.isVirtualValue = value;
        }
      }
    }

    /// <summary>
    /// Matches the {"authorize":"..."} body that SendPrimaryToken and SendSecondaryToken send, so
    /// the echoed request can be read back into it.
    /// </summary>
    public class AuthorizeToken
    {
      private string authorizeValue;

      public string authorize
      {
        get
        {
          return this.authorizeValue;
        }
        set
        {
          this.authorizeValue = value;
        }
      }
    }

    /// <summary>
    /// Top-level authorize reply. It pairs the account body with the echoed request and msg_type,
    /// so the kind of message can be read from the same object.
    /// </summary>
    public class AuthorizeResponse
    {
      private MainForm.AccountInfo authorizeValue;
      private MainForm.AuthorizeToken echoReqValue;
      private string msgTypeValue;

      public MainForm.AccountInfo authorize
      {
        get
        {
          return this.authorizeValue;
        }
        set
        {
          this.authorizeValue = value;
        }
      }

      public MainForm.AuthorizeToken echo_req
      {
        get
        {
          return this.echoReqValue;
        }
        set
        {
          this.echoReqValue = value;
        }
      }

      public string msg_type
      {
        get
        {
          return this.msgTypeValue;
        }
        set
        {
          this.msgTypeValue = value;
        }
      }
    }

    /// <summary>
    /// Serves two purposes: it is the parameters object SendBuy serializes, and it is the echo_req
    /// shape of ProposalResponse. Every field is a string except proposal, which is an int and
    /// therefore serializes as 0 when unset.
    /// </summary>
    public class ProposalRequest
    {
      private string symbolValue;
      private string durationValue;
      private string currencyValue;
      private string amountValue;
      private int proposalValue;
      private string basisValue;
      private string dateExpiryValue;
      private string durationUnitValue;
      private string contractTypeValue;

      public string symbol
      {
        get
        {
          return this.symbolValue;
        }
        set
        {
          this.symbolValue = value;
        }
      }

      public string duration
      {
        get
        {
          return this.durationValue;
        }
        set
        {
          this.durationValue = value;
        }
      }

      public string currency
      {
        get
        {
          return this.currencyValue;
        }
        set
        {
          this.currencyValue = value;
        }
      }

      public string amount
      {
        get
        {
          return this.amountValue;
        }
        set
        {
          this.amountValue = value;
        }
      }

      public int proposal
      {
        get
        {
          return this.proposalValue;
        }
        set
        {
          this.proposalValue = value;
        }
      }

      public string basis
      {
        get
        {
          return this.basisValue;
        }
        set
        {
          this.basisValue = value;
        }
      }

      public string date_expiry
      {
        get
        {
          return this.dateExpiryValue;
        }
        set
        {
          this.dateExpiryValue = value;
        }
      }

      public string duration_unit
      {
        get
        {
          return this.durationUnitValue;
        }
        set
        {
          this.durationUnitValue = value;
        }
      }

      public string contract_type
      {
        get
        {
          return this.contractTypeValue;
        }
        set
        {
          this.contractTypeValue = value;
        }
      }
    }

    /// <summary>
    /// Proposal body. Prices, spot and display values are strings, payout is a double and
    /// date_start is an int, so each field is converted only as its declared type allows.
    /// </summary>
    public class ProposalDetails
    {
        private string longcodeValue;
        private string spotValue;
        private string displayValueValue;
        private string askPriceValue;
        private string spotTimeValue;
        private int dateStartValue;
        private string idValue;
        private double payoutValue;

        public string longcode
        {
            get
            {
                return this.longcodeValue;
            }
            set
            {
                this.longcodeValue = value;
            }
        }

        public string spot
        {
            get
            {
                return this.spotValue;
            }
            set
            {
                this.spotValue = value;
            }
        }

        public string display_value
        {
            get
            {
                return this.displayValueValue;
            }
            set
            {
                this.displayValueValue = value;
            }
        }

        public string ask_price
        {
            get
            {
                return this.askPriceValue;
            }
            set
            {
                this.askPriceValue = value;
            }
        }

        public string spot_time
        {
            get
            {
                return this.spotTimeValue;
            }
            set
            {
                this.spotTimeValue = value;
            }
        }

        public int date_start
        {
            get
            {
                return this.dateStartValue;
            }
            set
            {
                this.dateStartValue = value;
            }
        }

        public string id
        {
            get
            {
                return this.idValue;
            }
            set
            {
                this.idValue = value;
            }
        }

        public double payout
        {
            get
            {
                return this.payoutValue;
            }
            set
            {
                this.payoutValue = value;
            }
        }
    }

    /// <summary>
    /// Top-level proposal reply, echoing the request as a ProposalRequest.
    /// </summary>
    public class ProposalResponse
    {
      private MainForm.ProposalRequest echoReqValue;
      private MainForm.ProposalDetails proposalValue;
      private string msgTypeValue;

      public MainForm.ProposalRequest echo_req
      {
        get
        {
          return this.echoReqValue;
        }
        set
        {
          this.echoReqValue = value;
        }
      }

      public MainForm.ProposalDetails proposal
      {
        get
        {
          return this.proposalValue;
        }
        set
        {
          this.proposalValue = value;
        }
      }

      public string msg_type
      {
        get
        {
          return this.msgTypeValue;
        }
        set
        {
          this.msgTypeValue = value;
        }
      }
    }

    /// <summary>
    /// Echo of the {"balance":1} request, so balance here is the flag value 1, not an amount.
    /// </summary>
    public class BalanceDetails
    {
      private int balanceValue;

      public int balance
      {
        get
        {
          return this.balanceValue;
        }
        set
        {
          this.balanceValue = value;
        }
      }
    }

    /// <summary>
    /// Balance body. The amount is a string, alongside currency and login id.
    /// </summary>
    public class BalanceInfo
    {
      private string currencyValue;
      private string balanceValue;
      private string loginidValue;

      public string currency
      {
        get
        {
          return this.currencyValue;
        }
        set
        {
          this.currencyValue = value;
        }
      }

      public string balance
      {
        get
        {
          return this.balanceValue;
        }
        set
        {
          this.balanceValue = value;
        }
      }

      public string loginid
      {
        get
        {
          return this.loginidValue;
        }
        set
        {
          this.loginidValue = value;
        }
      }
    }

    /// <summary>
    /// The key "balance" appears at two levels. Inside echo_req it is the int flag
    /// (BalanceDetails); at the top level it is the BalanceInfo object. Keeping two classes lets
    /// one JSON key name map to different types.
    /// </summary>
    public class BalanceResponse
    {
      private MainForm.BalanceDetails echoReqValue;
      private MainForm.BalanceInfo balanceValue;
      private string msgTypeValue;

      public MainForm.BalanceDetails echo_req
      {
        get
        {
          return this.echoReqValue;
        }
        set
        {
          this.echoReqValue = value;
        }
      }

      public MainForm.BalanceInfo balance
      {
        get
        {
          return this.balanceValue;
        }
        set
        {
          this.balanceValue = value;
        }
      }

      public string msg_type
      {
        get
        {
          return this.msgTypeValue;
        }
        set
        {
          this.msgTypeValue = value;
        }
      }
    }

    /// <summary>
    /// Echoed request with integer subscribe and transaction flags.
    /// </summary>
    public class SubscribeRequest
    {
      private int subscribeValue;
      private int transactionValue;

      public int subscribe
      {
        get
        {
          return this.subscribeValue;
        }
        set
        {
          this.subscribeValue = value;
        }
      }

      public int transaction
      {
        get
        {
          return this.transactionValue;
        }
        set
        {
          this.transactionValue = value;
        }
      }
    }

    /// <summary>
    /// One transaction event. Ids, amounts and balance are strings, while date_expiry,
    /// transaction_time and purchase_time are ints, so those times must fit a 32-bit signed value
    /// to deserialize.
    /// </summary>
    public class TransactionDetails
    {
      private string symbolValue;
      private string contractIdValue;
      private string longcodeValue;
      private int dateExpiryValue;
      private string displayNameValue;
      private int transactionTimeValue;
      private string currencyValue;
      private string amountValue;
      private string balanceValue;
      private string transactionIdValue;
      private string actionValue;
      private string idValue;
      private int purchaseTimeValue;

      public string symbol
      {
        get
        {
          return this.symbolValue;
        }
        set
        {
          this.symbolValue = value;
        }
      }

      public string contract_id
      {
        get
        {
          return this.contractIdValue;
        }
        set
        {
          this.contractIdValue = value;
        }
      }

      public string longcode
      {
        get
        {
          return this.longcodeValue;
        }
        set
        {
          this.longcodeValue = value;
        }
      }

      public int date_expiry
      {
        get
        {
          return this.dateExpiryValue;
        }
        set
        {
          this.dateExpiryValue = value;
        }
      }

      public string display_name
      {
        get
        {
          return this.displayNameValue;
        }
        set
        {
          this.displayNameValue = value;
        }
      }

      public int transaction_time
      {
        get
        {
          return this.transactionTimeValue;
        }
        set
        {
          this.transactionTimeValue = value;
        }
      }

      public string currency
      {
        get
        {
          return this.currencyValue;
        }
        set
        {
          this.currencyValue = value;
        }
      }

      public string amount
      {
        get
        {
          return this.amountValue;
        }
        set
        {
          this.amountValue = value;
        }
      }

      public string balance
      {
        get
        {
          return this.balanceValue;
        }
        set
        {
          this.balanceValue = value;
        }
      }

      public string transaction_id
      {
        get
        {
          return this.transactionIdValue;
        }
        set
        {
          this.transactionIdValue = value;
        }
      }

      public string action
      {
        get
        {
          return this.actionValue;
        }
        set
        {
          this.actionValue = value;
        }
      }

      public string id
      {
        get
        {
          return this.idValue;
        }
        set
        {
          this.idValue = value;
        }
      }

      public int purchase_time
      {
        get
        {
          return this.purchaseTimeValue;
        }
        set
        {
          this.purchaseTimeValue = value;
        }
      }
    }

    /// <summary>
    /// Top-level transaction reply, combining the echoed SubscribeRequest with TransactionDetails.
    /// </summary>
    public class TransactionResponse
    {
      private MainForm.SubscribeRequest echoReqValue;
      private MainForm.TransactionDetails transactionValue;
      private string msgTypeValue;

      public MainForm.SubscribeRequest echo_req
      {
        get
        {
          return this.echoReqValue;
        }
        set
        {
          this.echoReqValue = value;
        }
      }

      public MainForm.TransactionDetails transaction
      {
        get
        {
          return this.transactionValue;
        }
        set
        {
          this.transactionValue = value;
        }
      }

      public string msg_type
      {
        get
        {
          return this.msgTypeValue;
        }
        set
        {
          this.msgTypeValue = value;
        }
      }
    }

    /// <summary>
    /// Echo of the SendBuy message. price is a double, so the unquoted 10 becomes 10.0. buy is a
    /// string, so Json.NET reads the number 1 as "1". The echoed parameters key has no property
    /// here and is dropped under Json.NET's default handling.
    /// </summary>
    public class BuyRequestDetails
    {
      private double priceValue;
      private string buyValue;

      public double price
      {
        get
        {
          return this.priceValue;
        }
        set
        {
          this.priceValue = value;
        }
      }

      public string buy
      {
        get
        {
          return this.buyValue;
        }
        set
        {
          this.buyValue = value;
        }
      }
    }

    /// <summary>
    /// Purchase result. buy_price and payout are doubles, balance_after is a string, and start and
    /// purchase times are ints.
    /// </summary>
    public class BuyContractDetails
    {
      private string balanceAfterValue;
      private string shortcodeValue;
      private string contractIdValue;
      private int startTimeValue;
      private string longcodeValue;
      private string transactionIdValue;
      private int purchaseTimeValue;
      private double buyPriceValue;
      private double payoutValue;

      public string balance_after
      {
        get
        {
          return this.balanceAfterValue;
        }
        set
        {
          this.balanceAfterValue = value;
        }
      }

      public string shortcode
      {
        get
        {
          return this.shortcodeValue;
        }
        set
        {
          this.shortcodeValue = value;
        }
      }

      public string contract_id
      {
        get
        {
          return this.contractIdValue;
        }
        set
        {
          this.contractIdValue = value;
        }
      }

      public int start_time
      {
        get
        {
          return this.startTimeValue;
        }
        set
        {
          this.startTimeValue = value;
        }
      }

      public string longcode
      {
        get
        {
          return this.longcodeValue;
        }
        set
        {
          this.longcodeValue = value;
        }
      }

      public string transaction_id
      {
        get
        {
          return this.transactionIdValue;
        }
        set
        {
          this.transactionIdValue = value;
        }
      }

      public int purchase_time
      {
        get
        {
          return this.purchaseTimeValue;
        }
        set
        {
          this.purchaseTimeValue = value;
        }
      }

      public double buy_price
      {
        get
        {
          return this.buyPriceValue;
        }
        set
        {
          this.buyPriceValue = value;
        }
      }

      public double payout
      {
        get
        {
          return this.payoutValue;
        }
        set
        {
          this.payoutValue = value;
        }
      }
    }

    /// <summary>
    /// Top-level buy reply, pairing the echo, msg_type and contract details.
    /// </summary>
    public class BuyInfo
    {
      private MainForm.BuyRequestDetails echoReqValue;
      private string msgTypeValue;
      private MainForm.BuyContractDetails buyValue;

      public MainForm.BuyRequestDetails echo_req
      {
        get
        {
          return this.echoReqValue;
        }
        set
        {
          this.echoReqValue = value;
        }
      }

      public string msg_type
      {
        get
        {
          return this.msgTypeValue;
        }
        set
        {
          this.msgTypeValue = value;
        }
      }

      public MainForm.BuyContractDetails buy
      {
        get
        {
          return this.buyValue;
        }
        set
        {
          this.buyValue = value;
        }
      }
    }

    /// <summary>
    /// Echo of {"time":1}, so time holds the flag 1.
    /// </summary>
    public class TimeDetails
    {
      private int timeValue;

      public int time
      {
        get
        {
          return this.timeValue;
        }
        set
        {
          this.timeValue = value;
        }
      }
    }

    /// <summary>
    /// As in BalanceResponse, "time" appears twice. echo_req.time is the request flag, while the
    /// top-level time is the value the server returns, held in a 32-bit int.
    /// </summary>
    public class TimeResponse
    {
      private MainForm.TimeDetails echoReqValue;
      private int timeValue;
      private string msgTypeValue;

      public MainForm.TimeDetails echo_req
      {
        get
        {
          return this.echoReqValue;
        }
        set
        {
          this.echoReqValue = value;
        }
      }

      public int time
      {
        get
        {
          return this.timeValue;
        }
        set
        {
          this.timeValue = value;
        }
      }

      public string msg_type
      {
        get
        {
          return this.msgTypeValue;
        }
        set
        {
          this.msgTypeValue = value;
        }
      }
    }

    /// <summary>
    /// Echo shape with integer statement, limit and description flags.
    /// </summary>
    public class EchoRequestInfo
    {
      private int statementValue;
      private int limitValue;
      private int descriptionValue;

      public int statement
      {
        get
        {
          return this.statementValue;
        }
        set
        {
          this.statementValue = value;
        }
      }

      public int limit
      {
        get
        {
          return this.limitValue;
        }
        set
        {
          this.limitValue = value;
        }
      }

      public int description
      {
        get
        {
          return this.descriptionValue;
        }
        set
        {
          this.descriptionValue = value;
        }
      }
    }

    /// <summary>
    /// One statement row. app_id is typed object, so Json.NET accepts any JSON value there, such as
    /// a number or null. payout is a string here but a double in BuyContractDetails.
    /// </summary>
    public class StatementTransaction
    {
      private string balanceAfterValue;
      private string shortcodeValue;
      private string contractIdValue;
      private object appIdValue;
      private string longcodeValue;
      private int transactionTimeValue;
      private string actionTypeValue;
      private string amountValue;
      private string transactionIdValue;
      private int purchaseTimeValue;
      private string payoutValue;

      public string balance_after
      {
        get
        {
          return this.balanceAfterValue;
        }
        set
        {
          this.balanceAfterValue = value;
        }
      }

      public string shortcode
      {
        get
        {
          return this.shortcodeValue;
        }
        set
        {
          this.shortcodeValue = value;
        }
      }

      public string contract_id
      {
        get
        {
          return this.contractIdValue;
        }
        set
        {
          this.contractIdValue = value;
        }
      }

      public object app_id
      {
        get
        {
          return this.appIdValue;
        }
        set
        {
          this.appIdValue = value;
        }
      }

      public string longcode
      {
        get
        {
          return this.longcodeValue;
        }
        set
        {
          this.longcodeValue = value;
        }
      }

      public int transaction_time
      {
        get
        {
          return this.transactionTimeValue;
        }
        set
        {
          this.transactionTimeValue = value;
        }
      }

      public string action_type
      {
        get
        {
          return this.actionTypeValue;
        }
        set
        {
          this.actionTypeValue = value;
        }
      }

      public string amount
      {
        get
        {
          return this.amountValue;
        }
        set
        {
          this.amountValue = value;
        }
      }

      public string transaction_id
      {
        get
        {
          return this.transactionIdValue;
        }
        set
        {
          this.transactionIdValue = value;
        }
      }

      public int purchase_time
      {
        get
        {
          return this.purchaseTimeValue;
        }
        set
        {
          this.purchaseTimeValue = value;
        }
      }

      public string payout
      {
        get
        {
          return this.payoutValue;
        }
        set
        {
          this.payoutValue = value;
        }
      }
    }

    /// <summary>
    /// count is deserialized as its own key and is not derived from transactions, so this class
    /// does not keep the two consistent. If the key is absent, transactions stays null rather than
    /// becoming an empty list.
    /// </summary>
    public class StatementDetails
    {
      private int countValue;
      private List<MainForm.StatementTransaction> transactionsValue;

      public int count
      {
        get
        {
          return this.countValue;
        }
        set
        {
          this.countValue = value;
        }
      }

      public List<MainForm.StatementTransaction> transactions
      {
        get
        {
          return this.transactionsValue;
        }
        set
        {
          this.transactionsValue = value;
        }
      }
    }
  }
}
