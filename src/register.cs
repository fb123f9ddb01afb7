using System;
using System.Windows.Forms;

namespace iPresent_It
{
	public partial class register : Form
	{
		public register()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Saves the key as it was typed. It is checked when slideshows are next created, since
		/// process_thread reloads the settings and validates the key then. The settings are read
		/// afresh, so that what the main window saved since it opened is saved back unchanged.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			Properties.Settings settings = new Properties.Settings();
			settings.ProductKey = productKey.Text;
			settings.Save();
			Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
