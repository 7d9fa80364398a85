/*
 * Checks how the main form finds and lists VMs, how it lays out on resizing, and what the about
 * and update checks show. The folder comes from the saved setting. When that setting is empty or
 * points to a missing folder, the form uses a profile folder whose desktop.ini names the property
 * handler as its icon, or the "Virtual Machines" folder beside the desktop. If none is found, it
 * asks the user. The update check is served by a local listener through the default web proxy.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace XP_More.Tests
{
	public class ListAndFolderTests : FormTest
	{
		[Fact]
		public void ListsEachVmOfTheSavedFolder()
		{
			MakeVm(VmFolder, "XP", "Running", "main");
			// A .vmcx with only a state, so its disk, configuration and notes columns show
			// "(unknown)".
			File.WriteAllText(Path.Combine(VmFolder, "Bare.vmcx"), "<vm_description><vmstate>Off</vmstate></vm_description>");

			MainForm form = Start();

			Assert.Equal(2, List(form).Items.Count);
			Assert.Equal(new[] { "XP", "Running", Path.Combine(VmFolder, "XP.vhd"), Path.Combine(VmFolder, "XP.vmc"), "main" },
				Row(form, "XP").SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
			Assert.Equal(new[] { "Bare", "Off", "(unknown)", "(unknown)", "(unknown)" },
				Row(form, "Bare").SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
			Assert.True(List(form).Items[0].Selected);
		}

		[Fact]
		public void FindsTheProfileFolderMarkedByItsDesktopIni()
		{
			SaveVmFolder("");
			string other = Directory.CreateDirectory(Path.Combine(Profile, "Other")).FullName;
			// This file names the handler only under InfoTip, and the expected list shows that is
			// not enough to mark the folder.
			File.WriteAllText(Path.Combine(other, "desktop.ini"), "IconResource=shell32.dll\nInfoTip=VMCPropertyHandler.dll\n");
			MakeVm(other, "Wrong");
			string marked = Directory.CreateDirectory(Path.Combine(Profile, "Virtual Machines")).FullName;
			File.WriteAllText(Path.Combine(marked, "desktop.ini"), "[.ShellClassInfo]\nIconResource=C:\\Program Files\\Windows Virtual PC\\VMCPropertyHandler.dll,-1\n");
			MakeVm(marked, "XP");

			MainForm form = Start();

			Assert.Equal(new[] { "XP" }, List(form).Items.Cast<ListViewItem>().Select(i => i.Text));
		}

		[Fact]
		public void FindsVirtualMachinesBesideTheDesktopFolder()
		{
			SaveVmFolder("");
			string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			string folder = Path.Combine(Path.GetDirectoryName(desktop), "Virtual Machines");
			Directory.CreateDirectory(folder);
			try
			{
				MakeVm(folder, "XP");
				Assert.Equal("XP", List(Start()).Items[0].Text);
			}
			finally
			{
				// This folder comes from the desktop path rather than from Root, so it is removed
				// here.
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void AsksForTheFolderWhenNoneIsFound()
		{
			SaveVmFolder("");
			bool asked = false;
			// The folder dialog opens only after the message box's OK, so its answer is registered
			// before OK is pressed.
			Answer(message => { Answer(folderDialog => { asked = true; Press(folderDialog, "Cancel"); }); Press(message, "OK"); });

			MainForm form = Start();

			Assert.True(asked);
			Assert.Empty(List(form).Items);
		}

		[Fact]
		public void KeepsTheFoundFolderForTheNextStart()
		{
			SaveVmFolder("");
			string marked = Directory.CreateDirectory(Path.Combine(Profile, "VMs")).FullName;
			string ini = Path.Combine(marked, "desktop.ini");
			File.WriteAllText(ini, "IconResource=VMCPropertyHandler.dll");
			MakeVm(marked, "XP");
			Start().Close();
			// Without the desktop.ini, the second start can find the folder only through the
			// setting that the first start saved.
			File.Delete(ini);

			Assert.Equal("XP", List(Start()).Items[0].Text);
		}

		[Fact]
		public void SearchesAgainWhenTheSavedFolderIsGone()
		{
			SaveVmFolder(Path.Combine(Root, "gone"));
			string marked = Directory.CreateDirectory(Path.Combine(Profile, "VMs")).FullName;
			File.WriteAllText(Path.Combine(marked, "desktop.ini"), "IconResource=VMCPropertyHandler.dll");
			MakeVm(marked, "XP");

			Assert.Equal("XP", List(Start()).Items[0].Text);
		}

		[Fact]
		public void ListAndMessageBoxFollowTheWindowWidth()
		{
			MainForm form = Start();
			ListView list = List(form);
			int width = list.Width;

			form.Width += 200;

			// The list, message box and separator widen by the full 200 pixels, and the about link
			// stays aligned to the list's right edge.
			Assert.Equal(width + 200, list.Width);
			Assert.Equal(list.Width, Find<TextBox>(form, "msgBox").Width);
			Assert.Equal(list.Width, Find<GroupBox>(form, "seperatorGb").Width);
			Assert.Equal(list.Right, Find<LinkLabel>(form, "aboutLabel").Right);
		}

		[Fact]
		public void AboutShowsTheAssemblyVersion()
		{
			using (AboutForm about = new AboutForm())
				Assert.Equal("Version 1.3.0.1", Find<Label>(about, "versionLabel").Text);
		}
	}

	public class UpdateCheckTests : FormTest
	{
		/// <summary>
		/// "#40;" and "#41;" in the page are expected to show as "(" and ")"; the current version
		/// or no answer gives no link.
		/// </summary>
		[Theory]
		[InlineData("1.4 #40;Beta#41;", "A new version is available: 1.4 (Beta)")]
		[InlineData("1.3", null)]
		[InlineData(null, null)]
		public void ShowsTheLinkOnlyForAnotherVersion(string version, string expectedLink)
		{
			// A local listener stands for the release page; no version means it hangs up.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			// Every web request goes through this proxy, so the update request reaches the
			// listener whatever host it names.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			bool served = false;
			Thread server = new Thread(() =>
			{
				using (TcpClient client = listener.AcceptTcpClient())
				using (NetworkStream stream = client.GetStream())
				{
					StreamReader reader = new StreamReader(stream);
					// Reads the request headers up to the blank line before answering.
					while (reader.ReadLine().Length > 0) { }
					byte[] page = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\n<a id=\"ReleaseLinkStable0\">" + version + "</a>");
					if (version != null)
						stream.Write(page, 0, page.Length);
				}
				served = true;
			});
			server.Start();
			try
			{
				LinkLabel link = Find<LinkLabel>(Start(), "updateLink");
				WaitFor(() => served);
				// Gives the link up to three seconds to appear; in the no-link cases the full wait
				// passes first.
				Pump(() => link.Visible, 3000);
				Assert.Equal(expectedLink != null, link.Visible);
				if (expectedLink != null)
					Assert.Equal(expectedLink, link.Text);
			}
			finally
			{
				listener.Stop();
				// Clears the proxy so later tests do not send requests to the stopped listener.
				WebRequest.DefaultWebProxy = null;
			}
		}
	}
}
