/*
 * Shows a save-file dialog to choose a location and, on disposal, releases the form's component
 * container.
 */
namespace App
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private void SaveFile(object sender, System.EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
			dialog.FileName = StringDecoder.Decode("△");

			// Only an OK result reads the chosen path; cancelling skips it.
			if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string directory = System.IO.Path.GetDirectoryName(dialog.FileName);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			// The base form is disposed whether or not disposing is true.
			base.Dispose(disposing);
		}
	}
}
