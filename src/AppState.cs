/*
 * Static fields that any class reads and writes directly, with no lock or property around them, so
 * one set of values is shared by the whole program.
 */
namespace App
{
	// The symbol names and their values, the 14 pairs read from the symbols file by MainForm.OnFormLoad.
	public static class AppState
	{
		/// <summary>
		/// No field has an initializer, so each is null until the load fills it; a name and a value
		/// with the same number belong together.
		/// </summary>
		public static string SymbolName01;
		public static string SymbolName02;
		public static string SymbolName03;
		public static string SymbolName04;
		public static string SymbolName05;
		public static string SymbolName06;
		public static string SymbolName07;
		public static string SymbolName08;
		public static string SymbolName09;
		public static string SymbolName10;
		public static string SymbolName11;
		public static string SymbolName12;
		public static string SymbolName13;
		public static string SymbolName14;
		public static string SymbolValue01;
		public static string SymbolValue02;
		public static string SymbolValue03;
		public static string SymbolValue04;
		public static string SymbolValue05;
		public static string SymbolValue06;
		public static string SymbolValue07;
		public static string SymbolValue08;
		public static string SymbolValue09;
		public static string SymbolValue10;
		public static string SymbolValue11;
		public static string SymbolValue12;
		public static string SymbolValue13;
		public static string SymbolValue14;
	}
}
