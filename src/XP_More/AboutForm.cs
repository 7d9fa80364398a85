/*
 * Shows the about dialog, replacing the designer's fixed version text with the running assembly's
 * version; the link opens the site.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace XP_More
{
	public partial class AboutForm : Form
	{
		public AboutForm()
		{
			InitializeComponent();
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			versionLabel.Text = "Version " + version;
		}

		private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://project.example");
		}
	}
}
