/*
 * A dialog titled Statement whose single OK button returns DialogResult.OK but starts disabled, so
 * other code must enable it first.
 */
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	public class ConnectionCheckForm : Form
	{
		public Button CheckButton;

		public ConnectionCheckForm()
		{
			this.CheckButton = new Button();
			this.CheckButton.DialogResult = DialogResult.OK;
			this.CheckButton.Enabled = false;
			this.CheckButton.Location = new Point(12, 12);
			this.CheckButton.Text = "OK";
			this.Controls.Add(this.CheckButton);
			this.Text = "Statement";
		}
	}
}
