/*
 * Holds a statement reply as a plain data object with three get/set properties, each reading and
 * writing its own private field without checks or conversion.
 */
namespace App
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		public class StatementResponse
		{
			private EchoRequestInfo echoRequest;
			private StatementDetails statement2;
			private string messageType;
			/// <summary>
			/// Null is stored and returned as given, since nothing here sets a default.
			/// </summary>
			public EchoRequestInfo echo_req 
			{
				get {return echoRequest;}
				set {echoRequest = value;}
			}
			public StatementDetails statement 
			{
				get {return statement2;}
				set {statement2 = value;}
			}
			public string msg_type 
			{
				get {return messageType;}
				set {messageType = value;}
			}
		}
	}
}
