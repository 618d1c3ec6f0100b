using System;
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
	// Builds and starts the trading-server stand-in of stubs/TradeServer on the port of the tests' ServerUrl.
	public class StandIn : IDisposable
	{
		private readonly Process server;

		public StandIn()
		{
			Uri url = new Uri(ConfigurationManager.AppSettings["ServerUrl"]);
			string project = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/TradeServer"));
			Process build = Process.Start(new ProcessStartInfo("dotnet", "build \"" + project + "\" -nologo -v q") { UseShellExecute = false });
			build.WaitForExit();
			Assert.Equal(0, build.ExitCode);
			ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(project, "bin/Debug/net10.0/TradeServer.dll") + "\" http://" + url.Host + ":" + url.Port);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			this.server = Process.Start(start);
			this.server.BeginOutputReadLine();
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

		public void Dispose()
		{
			this.server.Kill();
			this.server.WaitForExit();
		}
	}

	public class ConnectTests : IClassFixture<StandIn>
	{
		private static void PumpUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		[Fact]
		public void MainConnectButtonOpensTheMainAccountOnTheStandIn()
		{
			using (MainForm form = Ui.NewForm())
			{
				form.Show();
				Ui.Get<TabControl>(form, "MainTabControl").SelectedTab = form.TradeTab;
				form.AmountTextBox.Text = "token-of-the-test";
				Button connect = Ui.Get<Button>(form, "MainConnectButton");
				TextBox balance = Ui.Get<TextBox>(form, "ApiUrlTextBox");
				connect.PerformClick();
				PumpUntil(() => connect.BackColor == Color.Green && balance.Text == "10000.00");
				Assert.Equal(Color.Green, connect.BackColor);
				Assert.Equal("10000.00", balance.Text);
				Assert.Equal("token-of-the-test", form.PrimaryToken);
				form.IsLoggedIn = false;
				Ui.Get<WebSocket>(form, "MainSocket").Close();
				PumpUntil(() => connect.BackColor == Color.Red);
				Assert.Equal(Color.Red, connect.BackColor);
			}
		}
	}
}
