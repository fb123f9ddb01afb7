using System;
using System.Reflection;
using System.Windows.Forms;

namespace iPresent_It
{
	partial class AboutBox : Form
	{
		public AboutBox()
		{
			InitializeComponent();
			Assembly assembly = Assembly.GetExecutingAssembly();
			// The assembly must carry a product attribute, or this line throws.
			string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
			this.Text = String.Format("About {0}", product);
			this.labelProductName.Text = product;
			this.labelVersion.Text = String.Format("Version {0}", assembly.GetName().Version);
			this.labelCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
