/*
 * Runs MainForm as the main window; MainWindow is set before Application.Run, so form handlers can
 * log through LogMessage.
 */
using System;
using System.Windows.Forms;

namespace App
{
	public static class Program
	{
		public static MainForm MainWindow;

		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Program.MainWindow = new MainForm();
			Application.Run(Program.MainWindow);
		}

		public static void LogMessage(string message)
		{
			Program.MainWindow.LogListBox.Items.Add(message);
		}
	}
}
