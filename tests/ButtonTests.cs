/*
 * Drives the main form's buttons and checks what they leave on disk and in the message box.
 * Launch, create and edit should start the named Virtual PC programs and report a failure when
 * those programs cannot be found. Duplicate and delete should copy or remove a VM's files. Setting
 * a parent disk should write the parent's identity into a differencing disk's header. Each modal
 * dialog is answered by an Answer call made before the click, because the click does not return
 * until its dialog closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace XP_More.Tests
{
	public class ProgramButtonTests : FormTest
	{
		[Fact]
		public void LaunchCreateAndEditStartVirtualPcPrograms()
		{
			string log = Path.Combine(Root, "calls.log");
			// The tests expect each launched program to append its command line to the file this
			// variable names.
			Environment.SetEnvironmentVariable("VPC_STUB_LOG", log);
			string vmcx = MakeVm(VmFolder, "XP");
			MainForm form = Start();

			Click(form, "launchBtn");
			Click(form, "createNewBtn");
			Click(form, "editVmBtn");

			// One line per click, in click order: the VM's .vmc for launching, a fixed wizard
			// argument for creating, and the .vmcx for editing.
			Assert.Equal(new[] { "vmwindow.exe " + Path.Combine(VmFolder, "XP.vmc"), "VPCWizard.exe -type VM", "vpcsettings.exe " + vmcx },
				WaitForLines(log, 3));
		}

		[Fact]
		public void CreateNewListsTheVmThatTheWizardMade()
		{
			string template = MakeVm(Root, "New");
			string bin = Directory.CreateDirectory(Path.Combine(Root, "bin")).FullName;
			string wizard = Path.Combine(bin, "VPCWizard.exe");
			// The template sits outside VmFolder, so "New" can only be listed if the list is read
			// again after this script copies it in, a second after starting.
			File.WriteAllText(wizard, "#!/bin/sh\nsleep 1\ncp '" + template + "' '" + VmFolder + "/'\n");
			System.Diagnostics.Process.Start("chmod", "+x " + wizard).WaitForExit();
			// Put first on PATH so this script is the VPCWizard.exe that gets found; Dispose
			// restores PATH.
			Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
			MainForm form = Start();

			Click(form, "createNewBtn");

			Assert.Equal("New", List(form).Items[0].Text);
		}

		[Fact]
		public void ProgramsMissingFromPathShowErrors()
		{
			MakeVm(VmFolder, "XP");
			// Root holds no programs, so every launch fails and each button must report its own
			// error.
			Environment.SetEnvironmentVariable("PATH", Root);
			MainForm form = Start();

			Click(form, "launchBtn");
			Click(form, "createNewBtn");
			Click(form, "editVmBtn");

			string messages = Messages(form);
			Assert.Contains("Error launching VM: ", messages);
			Assert.Contains("Error creating new VM: ", messages);
			Assert.Contains("Error launching configuration: ", messages);
		}

		static string[] WaitForLines(string file, int count)
		{
			// Waits for exactly count lines; a missing or extra launch times out.
			WaitFor(() => File.Exists(file) && File.ReadAllLines(file).Length == count);
			return File.ReadAllLines(file);
		}
	}

	public class DuplicateAndDeleteTests : FormTest
	{
		[Fact]
		public void DuplicateCopiesTheVmUnderTheNewName()
		{
			MakeVm(VmFolder, "XP");
			MainForm form = Start();
			Answer(dialog => { Find<TextBox>(dialog, "nameBox").Text = "Copy"; Press(dialog, "Duplicate"); });

			Click(form, "duplicateBtn");

			string vhd = Path.Combine(VmFolder, "Copy.vhd");
			string vmc = Path.Combine(VmFolder, "Copy.vmc");
			XElement vm = XDocument.Load(Path.Combine(VmFolder, "Copy.vmcx")).Root;
			Assert.Equal(vmc, vm.Element("vmc_path").Value);
			Assert.Equal(vhd, vm.Element("primary_disk1").Value);
			Assert.True(File.Exists(vhd));
			// Both the absolute and the relative disk names now read Copy.vhd. The file keeps the
			// original's UTF-16 encoding, whose byte order mark is trimmed before comparing.
			Assert.Equal("<preferences><absolute>" + vhd + "</absolute><relative>.\\Copy.vhd</relative></preferences>", File.ReadAllText(vmc, Encoding.Unicode).TrimStart('\uFEFF'));
			Assert.True(Row(form, "Copy").Selected);
			Assert.EndsWith("new VM created: Copy\n", Messages(form).Replace("\r", ""));
		}

		[Fact]
		public void DuplicateWithoutANameKeepsTheDialogOpenUntilCancelled()
		{
			MakeVm(VmFolder, "XP");
			MainForm form = Start();
			bool stayedOpen = false;
			Answer(dialog =>
			{
				// Registered inside the first answer, so it catches the empty-name message box
				// rather than the Duplicate dialog itself.
				Answer(message => Press(message, "OK"));
				Press(dialog, "Duplicate");
				stayedOpen = dialog.Visible;
				Press(dialog, "Cancel");
			});

			Click(form, "duplicateBtn");

			Assert.True(stayedOpen);
			Assert.Contains("creation of new VM cancelled.", Messages(form));
			// Only XP's three files exist, so nothing was copied.
			Assert.Equal(3, Directory.GetFiles(VmFolder).Length);
		}

		[Fact]
		public void DeleteWithYesRemovesTheVmFilesAndRow()
		{
			string vmcx = MakeVm(VmFolder, "XP");
			MakeVm(VmFolder, "Other");
			// These extras of XP must go too, while Other's three files stay.
			foreach (string extra in new[] { "XP.vsv", "XP.vud", "XP.vmc.vpcbackup" })
				File.WriteAllText(Path.Combine(VmFolder, extra), "");
			MainForm form = Start();
			Select(form, "XP");
			Answer(dialog => Press(dialog, "Yes"));

			Click(form, "delVmBtn");

			Assert.Equal(new[] { "Other.vhd", "Other.vmc", "Other.vmcx" }, Directory.GetFiles(VmFolder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
			Assert.Equal(new[] { "Other" }, List(form).Items.Cast<ListViewItem>().Select(i => i.Text));
			Assert.Contains("Done", Messages(form));
		}

		[Fact]
		public void DeleteWithNoKeepsEveryFile()
		{
			MakeVm(VmFolder, "XP");
			MainForm form = Start();
			Answer(dialog => Press(dialog, "No"));

			Click(form, "delVmBtn");

			Assert.Equal(3, Directory.GetFiles(VmFolder).Length);
			Assert.Contains("Actually not. Cancelled.", Messages(form));
		}
	}

	public class SetParentDiskTests : FormTest
	{
		const int Differencing = 4, Fixed = 2;

		/// <summary>
		/// Writes a VHD footer of the given type at the end of the VM's disk; a differencing disk
		/// gets its dynamic header right after a copy of the footer.
		/// </summary>
		static byte[] WriteVhd(string path, int type)
		{
			byte[] footer = new byte[512];
			Encoding.ASCII.GetBytes("conectix").CopyTo(footer, 0);
			footer[22] = 0x02; // the dynamic header at 512
			footer[63] = (byte)type;
			Guid.NewGuid().ToByteArray().CopyTo(footer, 68);
			byte[] header = new byte[1024];
			Encoding.ASCII.GetBytes("cxsparse").CopyTo(header, 0);
			// Layout: a footer copy at 0, the dynamic header at 512, and the real footer in the
			// last 512 bytes, where the disk is read from.
			File.WriteAllBytes(path, footer.Concat(header).Concat(footer).ToArray());
			return footer;
		}

		[Fact]
		public void RecordsTheChosenParentInTheDifferencingDisk()
		{
			MakeVm(VmFolder, "XP");
			WriteVhd(Path.Combine(VmFolder, "XP.vhd"), Differencing);
			string parent = Path.Combine(Root, "Base.vhd");
			byte[] parentFooter = WriteVhd(parent, Fixed);
			MainForm form = Start();
			Answer(dialog => ChooseFile(dialog, parent));

			Click(form, "setParentDiskBtn");

			Assert.Contains("New parent is " + parent + ".", Messages(form));
			// Checks the parent's 16-byte id at 40, its file name in big-endian UTF-16 at 64, and
			// the checksum at 36: the complement of the sum of every other header byte.
			byte[] header = File.ReadAllBytes(Path.Combine(VmFolder, "XP.vhd")).Skip(512).Take(1024).ToArray();
			Assert.Equal(parentFooter.Skip(68).Take(16), header.Skip(40).Take(16));
			Assert.Equal("Base.vhd", Encoding.BigEndianUnicode.GetString(header, 64, 512).TrimEnd('\0'));
			uint sum = 0;
			for (int i = 0; i < header.Length; ++i)
				sum += (i >= 36 && i < 40) ? 0u : header[i];
			Assert.Equal(~sum, (uint)(header[36] << 24 | header[37] << 16 | header[38] << 8 | header[39]));
		}

		[Fact]
		public void RefusesFixedDisksCancelledDialogsAndFilesThatAreNotVhds()
		{
			MakeVm(VmFolder, "Fixed");
			string fixedDisk = Path.Combine(VmFolder, "Fixed.vhd");
			WriteVhd(fixedDisk, Fixed);
			byte[] fixedBytes = File.ReadAllBytes(fixedDisk);
			MakeVm(VmFolder, "Diff");
			WriteVhd(Path.Combine(VmFolder, "Diff.vhd"), Differencing);
			MainForm form = Start();

			Select(form, "Fixed");
			Answer(message => Press(message, "OK"));
			// A fixed disk is refused by a message box alone; the disk is unchanged and nothing is
			// logged.
			Click(form, "setParentDiskBtn");
			Assert.Equal(fixedBytes, File.ReadAllBytes(fixedDisk));
			Assert.Equal("", Messages(form));

			Select(form, "Diff");
			Answer(dialog => Press(dialog, "Cancel"));
			Click(form, "setParentDiskBtn");
			Assert.EndsWith("Cancelled.\n", Messages(form).Replace("\r", ""));

			// A .vmc has no VHD footer, so after a file is chosen the attempt ends with a message
			// box and "Failed.".
			Answer(dialog => { Answer(message => Press(message, "OK")); ChooseFile(dialog, Path.Combine(VmFolder, "Fixed.vmc")); });
			Click(form, "setParentDiskBtn");
			Assert.EndsWith("Failed.\n", Messages(form).Replace("\r", ""));
		}
	}
}
