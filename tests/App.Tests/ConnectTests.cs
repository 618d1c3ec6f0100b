using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using WebSocket4Net;
using Xunit;

namespace App.Tests
{
	// Builds and starts the trading-server stand-in of stubs/TradeServer on the port of the tests' ServerUrl,
	// and keeps the lines it prints.
	public class StandIn : IDisposable
	{
		private readonly Process server;
		private readonly List<string> lines = new List<string>();

		public StandIn()
		{
			Uri url = new Uri(ConfigurationManager.AppSettings["ServerUrl"]);
			// Five levels up from a bin/Debug/<framework> output folder of the test project leads
			// to the folder that holds both tests and stubs.
			string project = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/TradeServer"));
			Process build = Process.Start(new ProcessStartInfo("dotnet", "build \"" + project + "\" -nologo -v q") { UseShellExecute = false });
			build.WaitForExit();
			Assert.Equal(0, build.ExitCode);
			ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(project, "bin/Debug/net10.0/TradeServer.dll") + "\" http://" + url.Host + ":" + url.Port);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			this.server = Process.Start(start);
			this.server.OutputDataReceived += this.Keep;
			this.server.BeginOutputReadLine();
			// Connecting only succeeds once the server listens; the assert fails on the 301st
			// attempt, after 300 waits of 100 ms, about 30 seconds.
			for (int tries = 0; ; tries++)
			{
				try
				{
					new TcpClient(url.Host, url.Port).Close();
					return;
				}
				catch (SocketException)
				{
					Assert.True(tries < 300, "the stand-in did not start");
					Thread.Sleep(100);
				}
			}
		}

		/// <summary>
		/// Raised on another thread while tests read the list, hence the lock; at the end of the
		/// output e.Data is null, so the list can hold a null.
		/// </summary>
		private void Keep(object sender, System.Diagnostics.DataReceivedEventArgs e)
		{
			lock (this.lines)
			{
				this.lines.Add(e.Data);
			}
		}

		public bool Printed(Predicate<string> line)
		{
			lock (this.lines)
			{
				return this.lines.Exists(line);
			}
		}

		public void Dispose()
		{
			this.server.Kill();
			this.server.WaitForExit();
		}
	}

	public class ConnectTests : IClassFixture<StandIn>
	{
		private readonly StandIn standIn;

		public ConnectTests(StandIn standIn)
		{
			this.standIn = standIn;
		}

		private static void ConnectMain(MainForm form, string token)
		{
			form.Show();
			Ui.Get<TabControl>(form, "MainTabControl").SelectedTab = form.TradeTab;
			form.MainTokenTextBox.Text = token;
			Button connect = Ui.Get<Button>(form, "MainConnectButton");
			TextBox balance = Ui.Get<TextBox>(form, "MainBalanceTextBox");
			connect.PerformClick();
			Ui.PumpUntil(() => connect.BackColor == Color.Green && balance.Text == "10000.00");
			Assert.Equal(Color.Green, connect.BackColor);
			Assert.Equal("10000.00", balance.Text);
		}

		[Fact]
		public void ConnectButtonsOpenTheMainAndTheSecondAccountOnTheStandIn()
		{
			using (MainForm form = Ui.NewForm())
			{
				ConnectMain(form, "token-of-the-test");
				Assert.Equal("token-of-the-test", form.PrimaryToken);
				TextBox token = Ui.Get<TextBox>(form, "SecondaryTokenTextBox");
				token.Text = "second-token-of-the-test";
				Button secondaryConnect = Ui.Get<Button>(form, "SecondaryConnectButton");
				TextBox balance = Ui.Get<TextBox>(form, "SecondaryBalanceTextBox");
				secondaryConnect.PerformClick();
				Ui.PumpUntil(() => secondaryConnect.BackColor == Color.Green && balance.Text == "10000.00");
				Assert.Equal(Color.Green, secondaryConnect.BackColor);
				Assert.False(token.Enabled);
				Assert.Equal("10000.00", balance.Text);
				form.IsSecondaryLoggedIn = false;
				Ui.Get<WebSocket>(form, "SecondarySocket").Close();
				Ui.PumpUntil(() => secondaryConnect.BackColor == Color.Red);
				Assert.Equal(Color.Red, secondaryConnect.BackColor);
				form.IsMainLoggedIn = false;
				Ui.Get<WebSocket>(form, "MainSocket").Close();
			}
		}

		[Fact]
		public void ASecondAccountBuyIsCopiedToTheMainAccountAtItsShare()
		{
			using (MainForm form = Ui.NewForm())
			{
				ConnectMain(form, "copy-token-of-the-test");
				Ui.Get<NumericUpDown>(form, "CopyPercentUpDown").Value = 40;
				Ui.Message(form, "OnSecondarySocketMessage", Ui.Transaction("buy", "-25.00", "9975.00", 1700000000));
				// The null check skips the null that ends the output; the match is on raw text, so
				// buy and price must appear in this order.
				Predicate<string> copy = line => line != null && line.Contains("{\"buy\":1,\"price\":10,") && line.Contains("\"symbol\":\"IDX\"") && line.Contains("\"date_expiry\":\"1700000060\"");
				Ui.PumpUntil(() => this.standIn.Printed(copy));
				Assert.True(this.standIn.Printed(copy));
				form.IsMainLoggedIn = false;
				Ui.Get<WebSocket>(form, "MainSocket").Close();
			}
		}
	}
}
