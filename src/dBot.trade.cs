using System.Net.Sockets;
using System.IO.Ports;
using System.Windows.Forms;
using System.Security;
using WebSocket4Net;
using SuperSocket.ClientEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace App
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		public class StatementResponse
		{
			private EchoRequestInfo echoRequest;
			private StatementDetails statement2;
			private string messageType;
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
