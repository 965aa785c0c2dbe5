/*
 * Builds a fixed-size About dialog entirely in code. A label shows the assembly's product name and
 * version, and a single OK button closes the dialog.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Seldenor.XmlEditor.Presentation.Views
{
	/// <summary>
	/// Shows the product's name and version.
	/// </summary>
	public class AboutBox : Form
	{
		public AboutBox()
		{
			Assembly assembly = typeof(AboutBox).Assembly;
			var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));

			var info = new Label();
			info.Name = "info";
			info.Text = product.Product + Environment.NewLine + "Version " + assembly.GetName().Version;
			info.Location = new Point(12, 12);
			info.Size = new Size(256, 60);

			var ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(193, 80);

			Text = "About " + product.Product;
			ClientSize = new Size(280, 115);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			// Enter and Escape both press OK, and its DialogResult closes the dialog when it is
			// shown with ShowDialog.
			AcceptButton = ok;
			CancelButton = ok;
			Controls.Add(info);
			Controls.Add(ok);
		}
	}
}
