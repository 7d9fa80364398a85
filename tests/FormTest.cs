using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XP_More.Tests
{
	/// <summary>
	/// Each test gets its own profile, settings folder and VM folder under a temporary folder, and
	/// drives the real forms through their controls. Modal dialogs are answered by Answer.
	/// </summary>
	public abstract class FormTest : IDisposable
	{
		protected readonly string Root = Path.Combine(Path.GetTempPath(), "xpmore-" + Guid.NewGuid().ToString("N"));
		protected readonly string Profile;
		protected readonly string VmFolder;
		readonly string m_path = Environment.GetEnvironmentVariable("PATH");
		readonly List<Form> m_forms = new List<Form>();
		readonly System.Windows.Forms.Timer m_watchdog = new System.Windows.Forms.Timer();

		static FormTest()
		{
			// A fault in an answer fails the test instead of opening Mono's exception dialog.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
		}

		protected FormTest()
		{
			Profile = Directory.CreateDirectory(Path.Combine(Root, "profile")).FullName;
			VmFolder = Directory.CreateDirectory(Path.Combine(Root, "vms")).FullName;
			Environment.SetEnvironmentVariable("USERPROFILE", Profile);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
			SaveVmFolder(VmFolder);
			// A dialog that no answer expected is closed after a while, so a broken job fails its
			// test instead of hanging the run.
			m_watchdog.Interval = 15000;
			m_watchdog.Tick += delegate
			{
				foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
					dialog.Close();
			};
			m_watchdog.Start();
		}

		public void Dispose()
		{
			m_watchdog.Dispose();
			foreach (Form form in m_forms)
				form.Dispose();
			Environment.SetEnvironmentVariable("PATH", m_path);
			Directory.Delete(Root, true);
		}

		/// <summary>
		/// Writes a VM's .vmcx, .vmc and .vhd into folder.
		/// </summary>
		protected string MakeVm(string folder, string name, string state = "Off", string comment = "note")
		{
			string vmc = Path.Combine(folder, name + ".vmc");
			string vhd = Path.Combine(folder, name + ".vhd");
			File.WriteAllText(vmc, "<preferences><absolute>" + vhd + "</absolute><relative>.\\" + name + ".vhd</relative></preferences>", System.Text.Encoding.Unicode);
			File.WriteAllBytes(vhd, new byte[] { 1, 2, 3 });
			string vmcx = Path.Combine(folder, name + ".vmcx");
			File.WriteAllText(vmcx, "<vm_description>" + Element("vmstate", state) + Element("primary_disk1", vhd) + Element("vmc_path", vmc) + Element("notes", comment) + "</vm_description>");
			return vmcx;
		}

		static string Element(string name, string value)
		{
			return "<" + name + ">" + value + "</" + name + ">";
		}

		protected static void SaveVmFolder(string folder)
		{
			Settings settings = new Settings();
			settings.Set("vmFolder", folder);
			settings.Save();
		}

		/// <summary>
		/// Shows a MainForm and returns once its Shown handler has listed the VMs.
		/// </summary>
		protected MainForm Start()
		{
			MainForm form = new MainForm();
			m_forms.Add(form);
			bool shown = false;
			form.Shown += delegate { shown = true; };
			form.Show();
			WaitFor(() => shown);
			return form;
		}

		protected static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		protected static ListView List(Form form) { return Find<ListView>(form, "vpcListView"); }
		protected static string Messages(Form form) { return Find<TextBox>(form, "msgBox").Text; }
		protected static void Click(Form form, string button) { Find<Button>(form, button).PerformClick(); }

		protected static ListViewItem Row(Form form, string name)
		{
			return List(form).Items.Cast<ListViewItem>().Single(item => item.Text == name);
		}

		protected static void Select(Form form, string name)
		{
			Row(form, name).Selected = true;
		}

		protected static void WaitFor(Func<bool> condition)
		{
			Assert.True(Pump(condition, 10000), "timed out");
		}

		/// <summary>
		/// Handles the form's events until condition holds or the time is up.
		/// </summary>
		protected static bool Pump(Func<bool> condition, int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return condition();
		}

		/// <summary>
		/// Runs answer on the next modal dialog that opens after this call (under Mono,
		/// MessageBox and the file and folder dialogs are managed forms too).
		/// </summary>
		protected static void Answer(Action<Form> answer)
		{
			HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !before.Contains(f));
				if (dialog == null)
					return;
				timer.Dispose();
				answer(dialog);
			};
			timer.Start();
		}

		/// <summary>
		/// Clicks the dialog's button whose text, less any '&amp;', is text.
		/// </summary>
		protected static void Press(Form dialog, string text)
		{
			dialog.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == text).PerformClick();
		}

		/// <summary>
		/// Types a path into a file dialog's file name box and opens it.
		/// </summary>
		protected static void ChooseFile(Form dialog, string path)
		{
			dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
			Press(dialog, "Open");
		}
	}
}
