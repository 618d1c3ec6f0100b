namespace App
{
	// The symbol names and their values, read from the symbols file by MainForm.OnFormLoad.
	public static class AppState
	{
		public static string DecodedText02;
		public static string DecodedText03;
		public static string DecodedText04;
		public static string DecodedText05;
		public static string DecodedText06;
		public static string DecodedText07;
		public static string DecodedText08;
		public static string DecodedText09;
		public static string DecodedText10;
		public static string DecodedText11;
		public static string DecodedText12;
		public static string DecodedText13;
		public static string DecodedText14;
		public static string DecodedText15;
		public static string DecodedText16;
		public static string DecodedText17;
		public static string DecodedText18;
		public static string DecodedText19;
		public static string DecodedText20;
		public static string DecodedText21;
		public static string DecodedText22;
		public static string DecodedText23;
		public static string DecodedText24;
		public static string DecodedText25;
		public static string DecodedText26;
		public static string DecodedText27;
		public static string DecodedText28;
		public static string DecodedText29;
	}
}
