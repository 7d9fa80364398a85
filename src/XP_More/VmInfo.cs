/*
 * Holds one virtual machine's details read from its .vmcx XML file and exposes them as read-only
 * strings. LoadFile reads the vmstate, primary_disk1, vmc_path and notes children of the
 * vm_description root, puts "(unknown)" in place of any that is missing, then looks for a
 * saved-state file next to the .vmc file. The name comes from the file name, not from the XML.
 */
using System;
using System.Xml.Linq;
using System.IO;

namespace XP_More
{
	public class VmInfo
	{
		public VmInfo()
		{}

		public VmInfo(string vmcxFile, string state, string vmcFile, string vhdFile, string vsvFile, string comment)
		{
			m_vmcxFile = vmcxFile;
			m_name = GetVmName(vmcxFile);
			m_state = state;
			m_vmcFile = vmcFile;
			m_vhdFile = vhdFile;
			m_vsvFile = vsvFile;
			m_comment = comment;
		}

		public VmInfo(string vmcxFile)
		{
			LoadFile(vmcxFile);
		}

		public void LoadFile(string vmcxFile)
		{
			XDocument xDoc = XDocument.Load(vmcxFile);

			m_vmcxFile = vmcxFile;
			m_name = GetVmName(vmcxFile);

			XElement vm = xDoc.Element("vm_description");

			XElement xVmState = vm.Element("vmstate");
			m_state = (xVmState != null) ? xVmState.Value : "(unknown)";

			XElement xVhd = vm.Element("primary_disk1");
			m_vhdFile = (xVhd != null) ? xVhd.Value : "(unknown)";

			XElement xVmc = vm.Element("vmc_path");
			m_vmcFile = (xVmc != null) ? xVmc.Value : "(unknown)";

			XElement xComment = vm.Element("notes");
			m_comment = (xComment != null) ? xComment.Value : "(unknown)";

			GetVsvFile();
		}

		#region Members
		string m_vmcxFile = "";
		string m_name = "";
		string m_state = "";
		string m_vmcFile = "";
		string m_vhdFile = "";
		string m_vsvFile = "";
		string m_comment = "";

		public string Vmcx { get { return m_vmcxFile; } }
		public string Name { get { return m_name; } }
		public string State { get { return m_state; } }
		public string Vmc { get { return m_vmcFile; } }
		public string Vhd { get { return m_vhdFile; } }
		public string Vsv { get { return m_vsvFile; } }
		public string Comment { get { return m_comment; } }
		#endregion

		/// <summary>
		/// Drops the directory and the five-character ".vmcx" extension: for C:\vm\Foo.vmcx, start
		/// is 5, end is 14 - 6 = 8, and Substring(6, 3) gives "Foo".
		/// </summary>
		private string GetVmName(string vmcxFile)
		{
			int start = vmcxFile.LastIndexOf(Path.DirectorySeparatorChar);
			int end = vmcxFile.Length - 6;
			return vmcxFile.Substring(start + 1, end - start);
		}

		private void GetVsvFile()
		{
			m_vsvFile = "";
			// Only the extension changes, so ".VMC" also matches and the rest of the path keeps its case.
			string probableVsvFile = Path.ChangeExtension(m_vmcFile, ".vsv");
			// m_vsvFile stays empty when no such file exists, which callers test by its Length.
			if (File.Exists(probableVsvFile))
				m_vsvFile = probableVsvFile;
		}
	}
}
