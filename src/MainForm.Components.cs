namespace App
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private void SaveFile(object sender, System.EventArgs e)
		{
			string fileName = StringDecoder.Decode("△");
			System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
			dialog.FileName = fileName;

			System.Windows.Forms.DialogResult result = dialog.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.OK)
			{
				string directory = System.IO.Path.GetDirectoryName(dialog.FileName);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				System.ComponentModel.IContainer container = components;
				if (container != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
	}
}
