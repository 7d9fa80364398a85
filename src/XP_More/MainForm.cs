/*
 * Runs the main window, which lists the virtual machines found as .vmcx files in one folder and
 * launches, duplicates, creates, deletes or edits them through external tools. On first show it
 * loads the stored settings, starts a background check of a releases page, works out the VM folder
 * and fills the list. Settings are saved when the form closes. LoadVPCs rebuilds m_vms and the
 * list rows together in the same order, so row i describes m_vms[i]; every button handler relies
 * on this when it maps the selected index back to a VmInfo. Progress and errors go to the
 * read-only message box through Msg.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using System.Diagnostics;

namespace XP_More
{
	static class Program
	{
		/// <summary>
		/// Windows Forms and the common file and folder dialogs need a single-threaded apartment on
		/// the UI thread.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}

namespace XP_More
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// One entry per list row, in the same order, replaced as a whole on every LoadVPCs.
		/// </summary>
		VmInfo[] m_vms;
		/// <summary>
		/// Folder scanned for .vmcx files; an empty string makes LoadVPCs do nothing.
		/// </summary>
		string m_vmFolder;

		Settings m_appSettings = new Settings();

		public MainForm()
		{
			InitializeComponent();
			// Runs the layout code once so the controls fit the form before it is first shown.
			MainForm_SizeChanged(null, null);
		}

		/// <summary>
		/// Settings are loaded first because GetVmFolder reads the stored folder from them, and the
		/// folder must be known before LoadVPCs runs.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			m_appSettings.Load();
			CheckUpdates();
			m_vmFolder = GetVmFolder();
			LoadVPCs();
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_appSettings.Save();
		}

		private void CheckUpdates()
		{
			System.Net.WebClient client = new System.Net.WebClient();
			Uri uri = new Uri("http://project.example/releases");
			client.DownloadStringCompleted += new System.Net.DownloadStringCompletedEventHandler(DownloadsPageReceived);
			// The download runs asynchronously, so a slow or unreachable server does not hold up
			// loading the list; DownloadsPageReceived handles the result.
			client.DownloadStringAsync(uri);
		}

		private void DownloadsPageReceived(object sender, System.Net.DownloadStringCompletedEventArgs e)
		{
			// A failed or cancelled download is ignored and the update link stays hidden.
			if (e.Cancelled || e.Error != null)
				return;
			string result = e.Result;
			int releaseLinkIndex = result.IndexOf("ReleaseLinkStable0");
			if (releaseLinkIndex < 0)
				return;
			// The version text lies between the first '>' after the marker and the next '<'. With
			// no '>' after the marker, IndexOf gives -1 and start becomes 0; with no '<', end is
			// -1; both cases stop at the check below.
			int start = result.IndexOf('>', releaseLinkIndex) + 1;
			int end = result.IndexOf('<', start);
			if (end < start || start <= 0)
				return;
			string latestVersion = result.Substring(start, end - start);
			// Character references for parentheses become the characters themselves, e.g. "1.4
			// #40;beta#41;" becomes "1.4 (beta)".
			latestVersion = latestVersion.Replace("#40;", "(").Replace("#41;", ")");
			// Any text other than "1.3" is appended to the hidden link's label, which is then
			// shown.
			if (latestVersion != "1.3")
			{
				updateLink.Text += latestVersion;
				updateLink.Show();
			}
		}

		private void LoadVPCs()
		{
			if (m_vmFolder.Length == 0)
				return;
			vpcListView.Items.Clear();

			string[] xml = Directory.GetFiles(m_vmFolder, "*.vmcx");
			m_vms = new VmInfo[xml.Length];

			// Each row gets the name as its main text, then state, disk, configuration and comment
			// as sub-items, in the same order as the columns, so confCol.Index later finds the
			// configuration path.
			for (int i = 0; i < xml.Length; ++i)
			{
				m_vms[i] = new VmInfo(xml[i]);
				vpcListView.Items.Add(m_vms[i].Name);
				vpcListView.Items[i].SubItems.Add(m_vms[i].State);
				vpcListView.Items[i].SubItems.Add(m_vms[i].Vhd);
				vpcListView.Items[i].SubItems.Add(m_vms[i].Vmc);
				vpcListView.Items[i].SubItems.Add(m_vms[i].Comment);
			}

			// Selecting the first row lets the buttons act without the user clicking a row first.
			if (xml.Length > 0)
				vpcListView.Items[0].Selected = true;
		}

		/// <summary>
		/// Looks for the folder in four steps, each storing its result under "vmFolder": the saved
		/// setting if that directory still exists, a subfolder of the user profile marked by its
		/// desktop.ini, a "Virtual Machines" folder beside the desktop folder, and finally a folder
		/// the user picks.
		/// </summary>
		private string GetVmFolder()
		{
			string folder = m_appSettings.Get("vmFolder");
			if ((folder.Length > 0) && Directory.Exists(folder))
				return folder;

			// not recorded, or not exists, so look for it in the user's folder
			string root = Environment.ExpandEnvironmentVariables(@"%USERPROFILE%");
			string[] folders = Directory.GetDirectories(root);

			foreach (string sub in folders)
				if (IsVmFolder(sub))
				{
					m_appSettings.Set("vmFolder", sub);
					return sub;
				}

			// can't find the folder, look for the default one
			StringBuilder sb = new StringBuilder();
			sb.Append(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			if (sb.ToString().EndsWith(Path.DirectorySeparatorChar.ToString()))
				sb.Remove(sb.Length - 1, 1);
			int lastSeparatorPos = sb.ToString().LastIndexOf(Path.DirectorySeparatorChar);
			sb.Remove(lastSeparatorPos + 1, sb.Length - lastSeparatorPos - 1);
			sb.Append("Virtual Machines" + Path.DirectorySeparatorChar);
			if (Directory.Exists(sb.ToString()))
			{
				m_appSettings.Set("vmFolder", sb.ToString());
				return sb.ToString();
			}

			// last resort, ask the user to select a folder manually
			MessageBox.Show("Darn, the VM folder could not be found...\n\nYou'll now be given a chance to select the folder directly.\n\nMay I ask that you send the chosen folder's path to\nfeedback@mail.example, so that the problem could be fixed?");
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.ShowDialog();
			m_appSettings.Set("vmFolder", dlg.SelectedPath);
			return dlg.SelectedPath;
		}

		/// <summary>
		/// A folder counts when its desktop.ini has an IconResource entry naming
		/// VMCPropertyHandler.dll on the same line; [^\n]* keeps the match from spanning lines.
		/// </summary>
		bool IsVmFolder(string subDir)
		{
			const string vpcIconPattern = @"IconResource\s*=[^\n]*VMCPropertyHandler\.dll";
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(vpcIconPattern);
			string desktop = subDir + @"\desktop.ini";
			if (!File.Exists(desktop))
				return false;
			string content = File.ReadAllText(desktop);
			return regex.IsMatch(content);
		}

		/// <summary>
		/// Appends without adding a newline, so callers end a finished message with "\n"; moving
		/// the caret to the end and scrolling keeps the newest text in view.
		/// </summary>
		private void Msg(string msg)
		{
			msgBox.AppendText(msg);
			msgBox.Select(msgBox.TextLength, 0);
			msgBox.ScrollToCaret();
		}

		private void createNewBtn_Click(object sender, EventArgs e)
		{
			string cmd = @"VPCWizard.exe";
			string cmdArgs = "-type VM";
			try
			{
				// Waits for the wizard to end, so that the reload lists the machine it made.
				Process.Start(cmd, cmdArgs).WaitForExit();
				LoadVPCs();
			}
			catch (Exception exc)
			{
				Msg("Error creating new VM: " + exc.Message + "\n");
			}
		}

		private void launchBtn_Click(object sender, EventArgs e)
		{
			if (vpcListView.SelectedItems.Count == 0)
				return;
			// Reads the configuration path from the selected row's Configuration File column.
			string configFile = vpcListView.SelectedItems[0].SubItems[confCol.Index].Text;
			try
			{
				// Quoting keeps a path with spaces as a single argument.
				Process.Start("vmwindow.exe", "\"" + configFile + "\"");
			}
			catch (Exception exc)
			{
				Msg("Error launching VM: " + exc.Message + "\n");
			}
		}

		private void duplicateBtn_Click(object sender, EventArgs e)
		{
			if (vpcListView.SelectedIndices.Count == 0)
				return;
			int index = vpcListView.SelectedIndices[0];
			Msg("Duplicating " + m_vms[index].Name + " ... ");
			DuplicateForm fm = new DuplicateForm(m_vms[index]);
			fm.ShowDialog(this);
			// An empty NewVM is taken to mean that no machine was made.
			if (fm.NewVM != "")
			{
				LoadVPCs();
				Msg("new VM created: " + fm.NewVM + "\n");
				// The list is rebuilt first, so the new machine is found by name in the fresh
				// m_vms, and its row, at the same index, is selected and focused.
				for (int i = 0; i < m_vms.Length; ++i)
				{
					if (m_vms[i].Name == fm.NewVM)
					{
						vpcListView.Items[i].Selected = true;
						vpcListView.Select();
						break;
					}
				}
			}
			else
				Msg("creation of new VM cancelled.\n");
		}

		private void delVpcBtn_Click(object sender, EventArgs e)
		{
			if (vpcListView.SelectedIndices.Count == 0)
				return;
			int index = vpcListView.SelectedIndices[0];
			Msg("Deleting " + m_vms[index].Name + "... ");
			// The confirmation names each file that will be removed; the saved-state file is
			// listed only when GetVsvFile found one.
			string msg = "Wow... are you sure you want to delete the '" + m_vms[index].Name + "' virtual machine?\n\nFiles to be deleted:\n" + m_vms[index].Vmcx + "\n" + m_vms[index].Vmc + "\n" + m_vms[index].Vhd + "\n";
			if (m_vms[index].Vsv.Length > 0)
				msg += m_vms[index].Vsv;
			if (MessageBox.Show(msg, "Delete VM", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				Msg("Actually not. Cancelled.\n");
				return;
			}
			try
			{
				// Deletion stops at the first file that throws; files already removed stay removed
				// and the later ones are left.
				File.Delete(m_vms[index].Vhd);
				File.Delete(m_vms[index].Vmc);
				File.Delete(m_vms[index].Vmcx);
				// the cfg backup might or might not exist
				File.Delete(m_vms[index].Vmc + ".vpcbackup");
				// have to delete this as well, or else it hangs on start-up the next time a VM using the same HDD is started :X
				File.Delete(m_vms[index].Vmc.Replace(".vmc", ".vud"));
				if (m_vms[index].Vsv.Length > 0)
					File.Delete(m_vms[index].Vsv);
				Msg("Done\n");
			}
			catch (Exception exc)
			{
				Msg("Failed: " + exc.Message + "\n");
			}
			// Reloads after either success or failure so the list matches what is left on disk.
			LoadVPCs();
		}

		private void MainForm_SizeChanged(object sender, EventArgs e)
		{
			// The list ends above the buttons with the same gap as lies between the buttons and
			// the separator; with the designer positions that is 324 - 38 - (368 - 362) = 280.
			vpcListView.Height = launchBtn.Top - vpcListView.Top - (seperatorGb.Top - launchBtn.Bottom);
			// The list, message box and separator widths follow the form, and the About link stays
			// at the list's right edge.
			vpcListView.Width = this.Width - aboutLabel.Width;
			msgBox.Width = vpcListView.Width;
			seperatorGb.Width = vpcListView.Width;
			aboutLabel.Left = vpcListView.Right - aboutLabel.Width;		
		}

		private void updateLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://project.example");
			updateLink.LinkVisited = true;
		}

		private void aboutLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			AboutForm aboutForm = new AboutForm();
			aboutForm.ShowDialog();
		}

		private void setDiffDiskBtn_Click(object sender, EventArgs e)
		{
			if (vpcListView.SelectedIndices.Count == 0)
				return;
			int index = vpcListView.SelectedIndices[0];

			// A COMException while creating the COM object is reported in a message box and
			// nothing changes.
			Microsoft.VirtualPC.Interop.VMVirtualPCClass vpc;
			try
			{
				vpc = new Microsoft.VirtualPC.Interop.VMVirtualPCClass();
			}
			catch (System.Runtime.InteropServices.COMException exc)
			{
				MessageBox.Show("Error operating the Virtual PC. Are you sure it's installed?\nIf it is, please report this problem to feedback@mail.example\n\nThe gory details:\n" + exc.Message, "Operation failed");
				return;
			}

			// GetHardDisk has already shown an error when it returns null.
			Microsoft.VirtualPC.Interop.VMHardDisk disk = GetHardDisk(vpc, m_vms[index].Vhd);
			if (disk == null)
				return;
			// Only a differencing disk can take a parent, so any other type stops here.
			if (disk.Type != Microsoft.VirtualPC.Interop.VMHardDiskType.vmDiskType_Differencing)
			{
				MessageBox.Show("The selected VPC is not differencing, and therefore cannot have a parent.");
				return;
			}

			Msg("Setting " + m_vms[index].Name + " differencing disk... ");
			string newParent = GetParentVhdFile();
			if (newParent.Length == 0)
			{
				Msg("Cancelled.\n");
				return;
			}

			Microsoft.VirtualPC.Interop.VMHardDisk parent = GetHardDisk(vpc, newParent);
			if (parent == null)
			{
				Msg("Failed.\n");
				return;
			}

			disk.Parent = parent;
			Msg("New parent is " + newParent + ".\n");
		}

		/// <summary>
		/// Returns an empty string when the user cancels, which the caller treats as cancellation.
		/// </summary>
		private string GetParentVhdFile()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "Select the parent VHD";
			dlg.Filter = "VHD files (*.vhd)|*.vhd|All files (*.*)|*.*";
			dlg.FilterIndex = 1;
			if (dlg.ShowDialog() != DialogResult.OK)
				return "";
			return dlg.FileName;
		}

		/// <summary>
		/// Turns any failure to open the VHD into a message box and a null result, so callers need
		/// only a null check.
		/// </summary>
		private Microsoft.VirtualPC.Interop.VMHardDisk GetHardDisk(Microsoft.VirtualPC.Interop.VMVirtualPCClass vpc, string vhd)
		{
			try
			{
				return vpc.GetHardDisk(vhd);
			}
			catch (Exception exc)
			{
				MessageBox.Show("VHD file could not be used: " + exc.Message, "Error opening VHD");
			}
			return null;
		}

		private void editVmBtn_Click(object sender, EventArgs e)
		{
			if (vpcListView.SelectedIndices.Count == 0)
				return;
			int index = vpcListView.SelectedIndices[0];
			try
			{
				// Opens the settings tool on the .vmcx file, quoted for paths with spaces.
				Process.Start("vpcsettings.exe", "\"" + m_vms[index].Vmcx + "\"");
			}
			catch (Exception exc)
			{
				Msg("Error launching configuration: " + exc);
			}
		}

		private void vpcListView_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
	}
}
