using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace XP_More
{
	public partial class DuplicateForm : Form
	{
		VmInfo m_vm;
		string m_newVm = "";

		public DuplicateForm(VmInfo vm)
		{
			InitializeComponent();
			m_vm = vm;
			vmLabel.Text = "New name for a copy of '" + vm.Name + "':";
		}

		/// <summary>
		/// The name of the VM that was created, or "" while none was.
		/// </summary>
		public string NewVM { get { return m_newVm; } }

		/// <summary>
		/// Copies the disk, the configuration and the .vmcx under the new name, each beside its
		/// original, without overwriting. The saved state is not copied.
		/// </summary>
		private void duplicateBtn_Click(object sender, EventArgs e)
		{
			string name = nameBox.Text.Trim();
			if (name.Length == 0)
			{
				MessageBox.Show("Please type a name for the new VM.", "Duplicate VM");
				return;
			}
			try
			{
				string vhd = Path.Combine(Path.GetDirectoryName(m_vm.Vhd), name + ".vhd");
				string vmc = Path.Combine(Path.GetDirectoryName(m_vm.Vmc), name + ".vmc");
				string vmcx = Path.Combine(Path.GetDirectoryName(m_vm.Vmcx), name + ".vmcx");

				File.Copy(m_vm.Vhd, vhd, false);

				// The configuration names its disk; the copy names the new disk, in the same encoding.
				using (StreamReader reader = new StreamReader(m_vm.Vmc, true))
				{
					string text = reader.ReadToEnd();
					using (StreamWriter writer = new StreamWriter(new FileStream(vmc, FileMode.CreateNew), reader.CurrentEncoding))
						writer.Write(text.Replace(Path.GetFileName(m_vm.Vhd), name + ".vhd"));
				}

				XDocument xDoc = XDocument.Load(m_vm.Vmcx);
				xDoc.Root.SetElementValue("vmc_path", vmc);
				xDoc.Root.SetElementValue("primary_disk1", vhd);
				using (FileStream stream = new FileStream(vmcx, FileMode.CreateNew))
					xDoc.Save(stream);

				m_newVm = name;
				Close();
			}
			catch (Exception exc)
			{
				MessageBox.Show("The VM could not be duplicated: " + exc.Message, "Duplicate VM");
			}
		}
	}
}
