/*
 * An empty window titled Profile; it adds no controls or handlers.
 */
using System.Windows.Forms;

namespace App
{
	public class ProfileForm : Form
	{
		public ProfileForm()
		{
			this.Text = "Profile";
		}
	}
}
