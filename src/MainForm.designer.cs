using System.Net.Sockets;
using System.IO.Ports;
using System.Windows.Forms;
using System.Security;

namespace App
{
	public partial class MainForm : System.Windows.Forms.Form
	{
	}
}
