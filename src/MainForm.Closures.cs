/*
 * Each nested class holds the values one MainForm handler needs and offers parameterless methods
 * that put them into the form's controls. Error holders log an exception's message, message
 * holders carry the received text and the form, and Owner chains such as BalanceHolder.Owner.Owner
 * lead from a result back to that form. The public fields start empty and must be filled before a
 * method runs. Every public method touches WinForms controls, which may only be used on the thread
 * that created them, so each must run on the form's UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WebSocket4Net;

namespace App
{
	public partial class MainForm : Form
	{
		// The classes that carry the state of the handlers of MainForm into the actions they invoke.
		// Those of the main account and of the form log to LogListBox, those of the second account to
		// SecondaryLogListBox.
		public class ErrorLogger
		{
			/// <summary>
			/// LogError reads Error.Message, so a null Error throws NullReferenceException instead
			/// of logging; the same holds for every Error field in this file.
			/// </summary>
			public Exception Error;

			/// <summary>
			/// Only the bare message is written, with no prefix, so lines from the holders of this
			/// group cannot be told apart in LogListBox.
			/// </summary>
			public void LogError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class ConnectionErrorLogger
		{
			public Exception Error;

			public void LogConnectionError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class ProposalErrorHolder
		{
			public Exception Error;

			public void LogAuthorizeError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class AuthorizeErrorHolder
		{
			public Exception Error;

			public void LogRefusedError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class BalanceErrorHolder
		{
			public Exception Error;

			public void LogBalanceError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class OpenErrorLogger
		{
			public Exception Error;

			public void LogTransactionError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class ContractUpdateErrorHolder
		{
			public Exception Error;

			public void LogBuyError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class ClientErrorLogger
		{
			public Exception Error;

			public void LogHistoryRowError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class DisconnectErrorLogger
		{
			public Exception Error;

			public void LogStatementError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class HandshakeErrorLogger
		{
			public Exception Error;

			public void LogBuyRefusedError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class MessageErrorHolder
		{
			public Exception Error;

			public void LogMessageError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class ConfirmErrorLogger
		{
			public Exception Error;

			public void LogLoadError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class CloseErrorHandler
		{
			public Exception Error;

			public void LogCloseError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class ParseErrorLogger
		{
			public Exception Error;

			public void LogColorError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class FormatErrorLogger
		{
			public Exception Error;

			public void LogTokenInputError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class ConvertErrorLogger
		{
			public Exception Error;

			public void LogDetailPanelsError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class RefreshErrorContext
		{
			public Exception Error;

			public void LogRefreshError()
			{
				Program.LogMessage(this.Error.Message);
			}
		}

		public class StatusErrorLogger
		{
			public Exception Error;

			public void LogError()
			{
				// Reaches the form through the static Program.MainWindow instead of an owner
				// field, so it needs that field set; the holders after it up to
				// MessageErrorHandler do the same.
				Program.MainWindow.SecondaryLogListBox.Items.Add(this.Error.Message);
			}
		}

		public class ConnectionStatusLogger
		{
			public Exception Error;

			public void LogConnectionError()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add(this.Error.Message);
			}
		}

		public class FirstStageErrorHandler
		{
			public Exception Error;

			public void LogAuthorizeError()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add(this.Error.Message);
			}
		}

		public class ResetErrorLogger
		{
			public Exception Error;

			public void LogRefusedError()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add(this.Error.Message);
			}
		}

		public class BalanceErrorHandler
		{
			public Exception Error;

			public void LogBalanceError()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add(this.Error.Message);
			}
		}

		public class CompleteErrorLogger
		{
			public Exception Error;

			public void LogSellError()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add(this.Error.Message);
			}
		}

		public class ResumeErrorLogger
		{
			public Exception Error;

			public void LogCopyError()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add(this.Error.Message);
			}
		}

		public class MessageErrorHandler
		{
			public Exception Error;

			public void LogMessageError()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add(this.Error.Message);
			}
		}

		public class MainSocketErrorHolder
		{
			/// <summary>
			/// Both ErrorArgs and its Exception must be non-null when LogSocketError runs, since it
			/// reads ErrorArgs.Exception.Message.
			/// </summary>
			public SuperSocket.ClientEngine.ErrorEventArgs ErrorArgs;

			public void LogSocketError()
			{
				Program.LogMessage(this.ErrorArgs.Exception.Message);
			}
		}

		public class SocketStatusLogger
		{
			public SuperSocket.ClientEngine.ErrorEventArgs ErrorArgs;

			public void LogSocketError()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add(this.ErrorArgs.Exception.Message);
			}
		}

		public class MessageHandler
		{
			/// <summary>
			/// The form whose controls change; BalanceHolder, TransactionHolder and
			/// BuyBalanceUpdater reach it as Owner.Owner, and GridCellUpdater as
			/// Summary.Owner.Owner.
			/// </summary>
			public MainForm Owner;
			public MessageReceivedEventArgs MessageArgs;

			public void LogMessage()
			{
				// The received text goes in unchanged, one list entry per message.
				this.Owner.LogListBox.Items.Add(this.MessageArgs.Message);
			}
		}

		/// <summary>
		/// Second-account counterpart: BalanceLabelUpdater, ContractUpdateContext and TextUpdater
		/// reach the form through it, and its line goes to SecondaryLogListBox.
		/// </summary>
		public class MessageTextUpdater
		{
			public MainForm Owner;
			public MessageReceivedEventArgs MessageArgs;

			public void LogMessageText()
			{
				this.Owner.SecondaryLogListBox.Items.Add(this.MessageArgs.Message);
			}
		}

		public class BalanceHolder
		{
			public MessageHandler Owner;
			public BalanceResponse Balance;

			public void UpdateBalanceLabel()
			{
				// The balance string is shown as sent, with no parsing: a balance object holding
				// "10009.50" puts 10009.50 in the box.
				this.Owner.Owner.MainBalanceTextBox.Text = this.Balance.balance.balance;
			}

			public void UpdateDifferenceLabel()
			{
				this.Owner.Owner.ShowPrimaryDifference();
			}

			public void LogBalance()
			{
				// For that balance with currency USD the line reads "10009.50 USD".
				this.Owner.Owner.LogListBox.Items.Add(this.Balance.balance.balance + " " + this.Balance.balance.currency);
			}
		}

		/// <summary>
		/// Mirror of BalanceHolder for the second account: SecondaryBalanceTextBox,
		/// ShowSecondaryDifference and SecondaryLogListBox instead of the main ones.
		/// </summary>
		public class BalanceLabelUpdater
		{
			public MessageTextUpdater Owner;
			public BalanceResponse Balance;

			public void UpdateBalanceLabel()
			{
				this.Owner.Owner.SecondaryBalanceTextBox.Text = this.Balance.balance.balance;
			}

			public void UpdateDifferenceLabel()
			{
				this.Owner.Owner.ShowSecondaryDifference();
			}

			public void LogBalanceStatus()
			{
				this.Owner.Owner.SecondaryLogListBox.Items.Add(this.Balance.balance.balance + " " + this.Balance.balance.currency);
			}
		}

		public class TransactionHolder
		{
			public MessageHandler Owner;
			public TransactionResponse Transaction;
			/// <summary>
			/// Direction, BalanceText and Amount are set by the caller, not read from Transaction.
			/// </summary>
			public string Direction;
			public string BalanceText;
			/// <summary>
			/// Read only by GridCellUpdater.SetCellValue through its Summary; LogTransaction logs
			/// transaction.amount instead.
			/// </summary>
			public string Amount;

			public void LogTransaction()
			{
				this.Owner.Owner.LogListBox.Items.Add(this.Transaction.transaction.symbol + " " + this.Direction + " " + this.Transaction.transaction.contract_id + " " + this.Transaction.transaction.amount);
			}

			public void ShowBalance()
			{
				this.Owner.Owner.MainBalanceTextBox.Text = this.BalanceText;
			}
		}

		/// <summary>
		/// Unlike TransactionHolder it has no Amount, and nothing in it reaches HistoryGrid.
		/// </summary>
		public class ContractUpdateContext
		{
			public MessageTextUpdater Owner;
			public TransactionResponse Transaction;
			public string Direction;
			public string BalanceText;

			public void LogTransactionStatus()
			{
				// The fields are joined by single spaces: symbol IDX, contract 4711 and amount
				// 48.75 give a line that starts with "IDX " and ends with " 4711 48.75".
				this.Owner.Owner.SecondaryLogListBox.Items.Add(this.Transaction.transaction.symbol + " " + this.Direction + " " + this.Transaction.transaction.contract_id + " " + this.Transaction.transaction.amount);
			}

			public void ShowBalance()
			{
				this.Owner.Owner.SecondaryBalanceTextBox.Text = this.BalanceText;
			}
		}

		public class TextUpdater
		{
			public MessageTextUpdater Owner;
			public string BalanceText;

			public void ShowBalance()
			{
				this.Owner.Owner.SecondaryBalanceTextBox.Text = this.BalanceText;
			}
		}

		public class BuyBalanceUpdater
		{
			public MessageHandler Owner;
			public BuyInfo Buy;

			public void UpdateBuyBalance()
			{
				this.Owner.Owner.MainBalanceTextBox.Text = this.Buy.buy.balance_after;
			}
		}

		public class GridCellUpdater
		{
			/// <summary>
			/// Row is a zero-based index into HistoryGrid; Summary supplies both the form, as
			/// Summary.Owner.Owner, and the Amount to write.
			/// </summary>
			public TransactionHolder Summary;
			public int Row;

			private DataGridViewCell ResultCell()
			{
				DataGridView grid = this.Summary.Owner.Owner.HistoryGrid;
				// The indexer takes column first, then row, so this is always the last column; a
				// Row outside 0 to RowCount - 1 throws ArgumentOutOfRangeException.
				return grid[grid.ColumnCount - 1, this.Row];
			}

			public void SetCellValue()
			{
				this.ResultCell().Value = this.Summary.Amount;
			}

			/// <summary>
			/// Only the back colour changes; the caller picks red or green, and SetCellValue writes
			/// the value separately.
			/// </summary>
			public void MarkCellRed()
			{
				this.ResultCell().Style.BackColor = Color.Red;
			}

			public void MarkCellGreen()
			{
				this.ResultCell().Style.BackColor = Color.Green;
			}
		}

		public class AuthRequestSender
		{
			public string ContractId;
			public string Symbol;
			public string Direction;
			public string PurchaseTime;
			public string ExpiryTime;
			public string Stake;

			public void AddHistoryRow()
			{
				DataGridView grid = Program.MainWindow.HistoryGrid;
				// The first cell is a 1-based running number read before the add, so an empty grid
				// numbers its first row 1; the fields follow in columns 1 to 6, contract id first.
				grid.Rows.Add(grid.RowCount + 1, this.ContractId, this.Symbol, this.Direction, this.PurchaseTime, this.ExpiryTime, this.Stake);
			}
		}

		public class StatementCountLogger
		{
			public StatementResponse Statement;

			public void LogTransactionCount()
			{
				// A null statement or transactions list throws NullReferenceException here instead
				// of logging.
				Program.LogMessage("Statement written: " + this.Statement.statement.transactions.Count + " transactions.");
			}
		}
		// The actions that capture nothing: one line each in the log of the account they report on.
		public class ActionCache
		{
			/// <summary>
			/// One shared instance serves every call, since no method reads or writes a field.
			/// </summary>
			public static readonly ActionCache Instance = new ActionCache();

			public void LogMainOpened()
			{
				Program.LogMessage("Main account: connection opened.");
			}

			public void LogMainClosed()
			{
				Program.LogMessage("Main account: connection closed.");
			}

			public void LogMainServerError()
			{
				// The line ends in a colon and carries no error text of its own.
				Program.LogMessage("Main account: the server answered with an error:");
			}

			public void LogMainAuthorized()
			{
				Program.LogMessage("Main account: authorized.");
			}

			public void LogMainRefused()
			{
				Program.LogMessage("Main account: the server refused the account.");
			}

			public void LogNoHistoryRow()
			{
				Program.LogMessage("Main account: no history row for this transaction yet.");
			}

			public void LogBuyRefused()
			{
				Program.LogMessage("Main account: the server refused the buy.");
			}

			public void LogSecondaryOpened()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add("Second account: connection opened.");
			}

			public void LogSecondaryClosed()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add("Second account: connection closed.");
			}

			public void LogSecondaryServerError()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add("Second account: the server answered with an error:");
			}

			public void LogSecondaryAuthorized()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add("Second account: authorized.");
			}

			public void LogSecondaryRefused()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add("Second account: the server refused the account.");
			}

			public void LogLossLimitReached()
			{
				Program.MainWindow.SecondaryLogListBox.Items.Add("Second account: loss limit reached, the trade is not copied.");
			}
		}
	}
}
