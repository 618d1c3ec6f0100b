/*
 * An empty window titled About; it adds no controls or handlers.
 */
using System.Windows.Forms;

namespace App
{
	public class AboutForm : Form
	{
		public AboutForm()
		{
			this.Text = "About";
		}
	}
}
