// Stand-in for the trading server that the client keeps its two accounts open on: the real server can't
// be had here. It accepts WebSocket connections and answers authorize, balance, time and buy, keeps each
// token's account and balance, pushes each account's transactions to every connection of that account,
// and settles each contract at its expiry on a price it simulates. It prints one line per request.
// Usage: dotnet run --project stubs/TradeServer [URL]   (default http://127.0.0.1:5080)
using System.Globalization;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace TradeServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			string url = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
			WebApplicationBuilder builder = WebApplication.CreateBuilder();
			builder.Logging.ClearProviders();
			WebApplication app = builder.Build();
			app.UseWebSockets();
			app.Run(new Server().Accept);
			Console.WriteLine("Trading-server stand-in listening on " + url);
			app.Run(url);
		}
	}

	public class Account
	{
		public string Token;
		public string LoginId;
		public decimal Balance = 10000.00m;
		public string Currency = "USD";
		public List<Connection> Connections = new List<Connection>();
	}

	public class Connection
	{
		public int Number;
		public WebSocket Socket;
		public SemaphoreSlim SendLock = new SemaphoreSlim(1, 1);
		public Account Account;

		public async Task Send(JsonObject answer)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(answer.ToJsonString());
			await this.SendLock.WaitAsync();
			try
			{
				if (this.Socket.State == WebSocketState.Open)
				{
					await this.Socket.SendAsync(bytes, WebSocketMessageType.Text, true, CancellationToken.None);
				}
			}
			finally
			{
				this.SendLock.Release();
			}
		}
	}

	public class Contract
	{
		public long Id;
		public Account Account;
		public string Symbol;
		public string ContractType;
		public decimal Payout;
		public double EntrySpot;
		public long PurchaseTime;
		public long Expiry;
		public string Longcode;
	}

	// A random walk per symbol, one step for each second that has passed since it was last read.
	public class Market
	{
		private readonly Dictionary<string, double> prices = new Dictionary<string, double>();
		private readonly Dictionary<string, long> times = new Dictionary<string, long>();
		private readonly Random random = new Random();

		public double Spot(string symbol, long now)
		{
			lock (this.prices)
			{
				if (!this.prices.ContainsKey(symbol))
				{
					this.prices[symbol] = 1000.0;
					this.times[symbol] = now;
				}
				double price = this.prices[symbol];
				for (long second = this.times[symbol]; second < now; second++)
				{
					double gauss = Math.Sqrt(-2.0 * Math.Log(1.0 - this.random.NextDouble())) * Math.Cos(2.0 * Math.PI * this.random.NextDouble());
					price += price * 0.001 * gauss;
				}
				this.prices[symbol] = price;
				this.times[symbol] = Math.Max(this.times[symbol], now);
				return price;
			}
		}
	}

	public class Server
	{
		private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
		private readonly Market market = new Market();
		private int connections;
		private long nextId = 1000;

		private static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		private static string Money(decimal value)
		{
			return value.ToString("F2", CultureInfo.InvariantCulture);
		}

		// The account's balance, currency and loginid, as the authorize and balance answers carry them.
		private static JsonObject Holding(Account account)
		{
			return new JsonObject { ["balance"] = Money(account.Balance), ["currency"] = account.Currency, ["loginid"] = account.LoginId };
		}

		private static JsonObject Answer(string type, JsonNode payload, JsonObject request)
		{
			return new JsonObject { ["msg_type"] = type, [type] = payload, ["echo_req"] = request?.DeepClone() };
		}

		private static JsonObject Error(string type, string code, string message, JsonObject request)
		{
			return new JsonObject { ["msg_type"] = type, ["error"] = new JsonObject { ["code"] = code, ["message"] = message }, ["echo_req"] = request?.DeepClone() };
		}

		public async Task Accept(HttpContext context)
		{
			if (!context.WebSockets.IsWebSocketRequest)
			{
				context.Response.StatusCode = 400;
				return;
			}
			Connection connection = new Connection();
			connection.Number = Interlocked.Increment(ref this.connections);
			connection.Socket = await context.WebSockets.AcceptWebSocketAsync();
			Console.WriteLine("#" + connection.Number + " connected");
			byte[] buffer = new byte[8192];
			MemoryStream message = new MemoryStream();
			try
			{
				while (connection.Socket.State == WebSocketState.Open)
				{
					WebSocketReceiveResult result = await connection.Socket.ReceiveAsync(buffer, CancellationToken.None);
					if (result.MessageType == WebSocketMessageType.Close)
					{
						await connection.Socket.CloseAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
						break;
					}
					message.Write(buffer, 0, result.Count);
					if (result.EndOfMessage)
					{
						string text = Encoding.UTF8.GetString(message.ToArray());
						message.SetLength(0);
						Console.WriteLine("#" + connection.Number + " " + text);
						await connection.Send(this.Handle(connection, text));
					}
				}
			}
			catch (WebSocketException)
			{
			}
			finally
			{
				if (connection.Account != null)
				{
					lock (connection.Account)
					{
						connection.Account.Connections.Remove(connection);
					}
				}
				Console.WriteLine("#" + connection.Number + " closed");
			}
		}

		public JsonObject Handle(Connection connection, string text)
		{
			JsonObject request;
			try
			{
				request = JsonNode.Parse(text) as JsonObject;
			}
			catch (JsonException)
			{
				request = null;
			}
			if (request == null || request.Count == 0)
			{
				return Error("error", "InvalidJson", "The request is no JSON object.", null);
			}
			string type = request.First().Key;
			if (type != "authorize" && type != "balance" && type != "time" && type != "buy")
			{
				return Error(type, "UnrecognisedRequest", "Unrecognised request: " + type, request);
			}
			if (type == "authorize")
			{
				return this.Authorize(connection, request);
			}
			Account account = connection.Account;
			if (account == null)
			{
				return Error(type, "AuthorizationRequired", "Please log in.", request);
			}
			if (type == "time")
			{
				return Answer("time", Now(), request);
			}
			if (type == "balance")
			{
				lock (account)
				{
					return Answer("balance", Holding(account), request);
				}
			}
			return this.Buy(account, request);
		}

		private JsonObject Authorize(Connection connection, JsonObject request)
		{
			string token = request["authorize"]?.ToString() ?? "";
			if (token == "")
			{
				return Error("authorize", "InvalidToken", "The token is invalid.", request);
			}
			Account account;
			lock (this.accounts)
			{
				if (!this.accounts.TryGetValue(token, out account))
				{
					account = new Account();
					account.Token = token;
					account.LoginId = "ACC" + (1001 + this.accounts.Count);
					this.accounts[token] = account;
				}
			}
			if (connection.Account != null && connection.Account != account)
			{
				lock (connection.Account)
				{
					connection.Account.Connections.Remove(connection);
				}
			}
			lock (account)
			{
				if (!account.Connections.Contains(connection))
				{
					account.Connections.Add(connection);
				}
				connection.Account = account;
				return Answer("authorize", Holding(account), request);
			}
		}

		private static bool TryNumber(JsonNode node, out decimal value)
		{
			value = 0;
			return node != null && decimal.TryParse(node.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		}

		private JsonObject Buy(Account account, JsonObject request)
		{
			JsonObject parameters = request["parameters"] as JsonObject;
			decimal stake;
			decimal expiry;
			if (parameters == null || !TryNumber(parameters["amount"], out stake) || stake <= 0)
			{
				return Error("buy", "InvalidAmount", "The parameters need an amount above 0.", request);
			}
			string contractType = parameters["contract_type"]?.ToString();
			if (contractType != "CALL" && contractType != "PUT")
			{
				return Error("buy", "InvalidContractType", "Unknown contract type: " + contractType, request);
			}
			long now = Now();
			if (!TryNumber(parameters["date_expiry"], out expiry) || expiry <= now)
			{
				return Error("buy", "InvalidExpiry", "date_expiry must be a Unix time in the future.", request);
			}
			stake = Math.Round(stake, 2);
			Contract contract = new Contract();
			contract.Account = account;
			contract.Symbol = parameters["symbol"]?.ToString() ?? "";
			contract.ContractType = contractType;
			contract.Payout = Math.Round(stake * 1.95m, 2);
			contract.EntrySpot = this.market.Spot(contract.Symbol, now);
			contract.PurchaseTime = now;
			contract.Expiry = (long)expiry;
			contract.Longcode = contractType + " on " + contract.Symbol + ": Win payout " + Money(contract.Payout) + " " + account.Currency + " if the exit spot is " + (contractType == "CALL" ? "higher" : "lower") + " than the entry spot " + contract.EntrySpot.ToString("F2", CultureInfo.InvariantCulture) + ".";
			decimal balance;
			long transactionId;
			lock (account)
			{
				if (account.Balance < stake)
				{
					return Error("buy", "InsufficientBalance", "The balance " + Money(account.Balance) + " is short of the stake " + Money(stake) + ".", request);
				}
				account.Balance -= stake;
				balance = account.Balance;
				contract.Id = Interlocked.Increment(ref this.nextId);
				transactionId = Interlocked.Increment(ref this.nextId);
			}
			JsonObject buy = new JsonObject
			{
				["balance_after"] = Money(balance),
				["buy_price"] = stake,
				["contract_id"] = contract.Id,
				["longcode"] = contract.Longcode,
				["payout"] = contract.Payout,
				["purchase_time"] = now,
				["shortcode"] = contractType + "_" + contract.Symbol + "_" + Money(contract.Payout) + "_" + now + "_" + contract.Expiry,
				["start_time"] = now,
				["transaction_id"] = transactionId
			};
			_ = this.Publish(contract, "buy", -stake, balance, now);
			_ = this.Settle(contract);
			return Answer("buy", buy, request);
		}

		private async Task Settle(Contract contract)
		{
			await Task.Delay(TimeSpan.FromSeconds(Math.Max(0, contract.Expiry - Now())));
			double exit = this.market.Spot(contract.Symbol, contract.Expiry);
			bool won = contract.ContractType == "CALL" ? exit > contract.EntrySpot : exit < contract.EntrySpot;
			decimal amount = won ? contract.Payout : 0m;
			decimal balance;
			lock (contract.Account)
			{
				contract.Account.Balance += amount;
				balance = contract.Account.Balance;
			}
			Console.WriteLine("contract " + contract.Id + " settled at " + exit.ToString("F2", CultureInfo.InvariantCulture) + ": " + (won ? "won " + Money(amount) : "lost"));
			await this.Publish(contract, "sell", amount, balance, Now());
		}

		private async Task Publish(Contract contract, string action, decimal amount, decimal balance, long time)
		{
			JsonObject transaction = new JsonObject
			{
				["action"] = action,
				["amount"] = Money(amount),
				["balance"] = Money(balance),
				["contract_id"] = contract.Id,
				["date_expiry"] = contract.Expiry,
				["longcode"] = contract.Longcode,
				["symbol"] = contract.Symbol,
				["purchase_time"] = contract.PurchaseTime,
				["transaction_time"] = time
			};
			List<Connection> targets;
			lock (contract.Account)
			{
				targets = new List<Connection>(contract.Account.Connections);
			}
			foreach (Connection target in targets)
			{
				await target.Send(Answer("transaction", transaction.DeepClone(), new JsonObject { ["subscribe"] = 1, ["transaction"] = 1 }));
			}
		}
	}
}
