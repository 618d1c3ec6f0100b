using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WebSocket4Net;

namespace App.Tests
{
	// Reaches the program's private members by reflection, and writes the files it reads beside the
	// test assembly, where it looks for them.
	public static class Ui
	{
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		// Controls refuse a use from another thread, as Windows Forms does under a debugger.
		public static MainForm NewForm()
		{
			Control.CheckForIllegalCrossThreadCalls = true;
			MainForm form = new MainForm();
			Program.MainWindow = form;
			IntPtr handle = form.Handle;
			return form;
		}

		public static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, Any).GetValue(owner);
		}

		// owner is the object, or the type for a static method.
		public static object Call(object owner, string name, params object[] args)
		{
			try
			{
				Type type = owner as Type ?? owner.GetType();
				return type.GetMethod(name, Any).Invoke(owner is Type ? null : owner, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		// Hands a message to one of the form's socket handlers on a thread of its own, as the socket does,
		// and runs the form's messages until the handler is done.
		public static void Message(MainForm form, string handler, string json)
		{
			Thread socket = new Thread(() => Call(form, handler, null, new MessageReceivedEventArgs(json)));
			socket.Start();
			PumpUntil(() => !socket.IsAlive);
		}

		// A transaction of contract 4711 on IDX, bought at 1700000000 and expiring at 1700000060, as the server
		// sends it to every connection of the account.
		public static string Transaction(string action, string amount, string balance, long time)
		{
			return string.Format("{{\"msg_type\":\"transaction\",\"transaction\":{{\"action\":\"{0}\",\"amount\":\"{1}\",\"balance\":\"{2}\",\"contract_id\":4711,\"date_expiry\":1700000060,\"longcode\":\"CALL on IDX: Win payout 19.50 USD\",\"symbol\":\"IDX\",\"purchase_time\":1700000000,\"transaction_time\":{3}}},\"echo_req\":{{\"subscribe\":1,\"transaction\":1}}}}", action, amount, balance, time);
		}

		// Runs the form's messages until done is true, for at most 20 s.
		public static void PumpUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public static void Raise(Control control, string method, EventArgs args)
		{
			typeof(Control).GetMethod(method, Any).Invoke(control, new object[] { args });
		}

		public static void WriteFiles(string settings, string symbols)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			File.Delete(Path.Combine(folder, "settings.txt"));
			if (settings != null)
			{
				File.WriteAllText(Path.Combine(folder, "settings.txt"), settings + "\n");
			}
			File.WriteAllText(Path.Combine(folder, "symbols.cfg"), symbols + "\n");
		}

		public static string Log(ListBox log)
		{
			string text = "";
			foreach (object item in log.Items)
			{
				text += item + "\n";
			}
			return text;
		}
	}
}
