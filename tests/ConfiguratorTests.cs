/*
 * Drives the Configurator dialog the way a user would, reaching its private controls by field
 * name, and checks what each action changes: the saved settings, the running emailrelay process,
 * the user's Run registry entry and Spamihilator.ini. The constructor builds a fresh setup for
 * each test. It registers a new folder through Spamihilator.Program.Install with an ini holding
 * two exclusions, resets every setting to its default, shows the dialog and fills in a server
 * name. Click validates, brings the button's tab forward, clicks and pumps messages, so tests can
 * chain steps as a user makes them. Dispose kills any relay a test left running.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using OutgoingFriends.Configurator;
using Xunit;

namespace OutgoingFriends.Tests
{
	/// <summary>
	/// The Configurator's dialog as its Program creates it, worked with the clicks a user makes.
	/// </summary>
	public class ConfiguratorTests : IDisposable
	{
		private static readonly Type sSettings = typeof(EmailRelayProcess).Assembly.GetType("OutgoingFriends.Configurator.Properties.Settings");
		private readonly string mFolder = Sandbox.NewFolder();
		private Configurator.Configurator mForm;

		public ConfiguratorTests()
		{
			Spamihilator.Program.Install(mFolder, false);
			Ini = "[General]\na=b\n[OutgoingFriends.dll]\n*@lists.example.org=exclude\nold@example.com=exclude\n[Other]\nz=1\n";
			// Sets each property of the shared Default instance from its declared default string,
			// converted to the property's type, so values an earlier test applied don't carry into
			// this dialog.
			ApplicationSettingsBase settings = (ApplicationSettingsBase) sSettings.GetProperty("Default").GetValue(null);
			foreach (SettingsProperty setting in settings.Properties)
				settings[setting.Name] = TypeDescriptor.GetConverter(setting.PropertyType).ConvertFromInvariantString((string) setting.DefaultValue);
			mForm = new Configurator.Configurator();
			mForm.Show();
			Application.DoEvents();
			// Apply and Start fail validation with an empty server name, as the last test shows,
			// so every test starts from a valid dialog.
			Control<TextBox>("mServerName").Text = "smtp.example.com";
		}

		public void Dispose()
		{
			// A relay left running would make IsRunning true in the next test.
			EmailRelayProcess.Stop();
			mForm.Dispose();
		}

		private string Ini
		{
			get { return File.ReadAllText(Path.Combine(mFolder, "Spamihilator.ini")); }
			set { File.WriteAllText(Path.Combine(mFolder, "Spamihilator.ini"), value); }
		}

		private T Control<T>(string name)
		{
			// A misspelt name makes GetField return null, so the GetValue call throws instead of
			// returning a default.
			return (T) typeof(Configurator.Configurator).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mForm);
		}

		/// <summary>The control, with its tab brought forward as a user does to reach it.</summary>
		private T OnItsTab<T>(string name) where T : Control
		{
			// Selects every enclosing TabPage up the parent chain, so the control ends up on the
			// visible tab.
			for (Control parent = Control<T>(name).Parent; parent != null; parent = parent.Parent)
				if (parent is TabPage)
					Control<TabControl>("mTabControl").SelectedTab = (TabPage) parent;
			return Control<T>(name);
		}

		/// <summary>
		/// Clicks a button as a user does: on its tab, after leaving the field being edited.
		/// </summary>
		private void Click(string button)
		{
			// Runs the Validating handlers that leaving the focused field would fire, so
			// validation errors count before the click.
			mForm.ValidateChildren();
			OnItsTab<Button>(button).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Lets the dialog's status timer run until the status reads as expected.</summary>
		private void WaitForStatus(string status)
		{
			// Polls up to 30 times at 100 ms, about three seconds, pumping messages so the
			// dialog's timer can update the label; the assert then reports the last text seen.
			for (int i = 0; i < 30 && Control<Label>("mServerStatus").Text != status; i++)
			{
				Thread.Sleep(100);
				Application.DoEvents();
			}
			Assert.Equal(status, Control<Label>("mServerStatus").Text);
		}

		private static string RelayCommandLine()
		{
			int pid = System.Diagnostics.Process.GetProcessesByName("emailrelay")[0].Id;
			// cmdline holds the arguments separated and ended by NUL bytes; for example
			// "a\0--port\025\0" becomes "a --port 25".
			return File.ReadAllText("/proc/" + pid + "/cmdline").TrimEnd('\0').Replace('\0', ' ');
		}

		[Fact]
		public void ApplySavesTheSettingsAndCancelDoesNot()
		{
			Control<NumericUpDown>("mPort").Value = 587;
			Control<CheckBox>("mUseAuth").Checked = true;
			Control<TextBox>("mUsername").Text = "alice";
			Control<TextBox>("mPassword").Text = "secret";
			Control<RadioButton>("mUseSSL").Checked = true;
			Click("mApply");
			Control<TextBox>("mServerName").Text = "cancelled.example.com";
			Click("mCancel");

			// A new instance reads the stored settings rather than the in-memory Default, so only
			// what Apply saved shows and the cancelled server name does not.
			ApplicationSettingsBase saved = (ApplicationSettingsBase) Activator.CreateInstance(sSettings, true);
			Assert.Equal("smtp.example.com", saved["ServerName"]);
			// The port is compared as a decimal because NumericUpDown.Value is one; the SSL radio
			// button maps to TLSConnection.
			Assert.Equal(587m, saved["ServerPort"]);
			Assert.Equal("alice", saved["Username"]);
			Assert.Equal(ConnectionSecurityMethod.TLSConnection, saved["ConnectionSecurity"]);
			Assert.True(mForm.IsDisposed);
		}

		[Fact]
		public void ServerButtonsStartAndStopTheRelayWithThePreviewedArguments()
		{
			OnItsTab<TextBox>("mAdditionalParameters").Text = "--verbose";
			Click("mStartServer");
			WaitForStatus("Status: Running");
			// The process command line keeps no quote characters, so quotes are stripped from the
			// preview before it is compared with the program path plus a space.
			Assert.Equal(Path.Combine(Path.GetDirectoryName(typeof(EmailRelayProcess).Assembly.Location), "emailrelay ")
				+ Control<TextBox>("mFullCommandLine").Text.Replace("\"", ""), RelayCommandLine());
			Assert.EndsWith(" --verbose", RelayCommandLine());

			Click("mStopServer");
			WaitForStatus("Status: Stopped");
			Click("mOK");
			Assert.False(EmailRelayProcess.IsRunning);
		}

		[Fact]
		public void StartWithWindowsWritesAndRemovesTheRunEntry()
		{
			OnItsTab<CheckBox>("mAutoStart").Checked = true;
			Click("mApply");
			using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
				Assert.EndsWith(Control<TextBox>("mFullCommandLine").Text, (string) run.GetValue("OutgoingFriends"));

			Control<CheckBox>("mAutoStart").Checked = false;
			Click("mApply");
			using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
				Assert.Null(run.GetValue("OutgoingFriends"));
		}

		[Fact]
		public void ExclusionsAreEditedIntoTheIniAndTheProcessorSkipsThem()
		{
			ListBox exclusions = OnItsTab<ListBox>("mExclusions");
			Assert.Equal(new[] { "*@lists.example.org", "old@example.com" }, exclusions.Items.Cast<string>());

			exclusions.SelectedIndex = 1;
			Click("mRemoveExclusion");
			Click("mAddExclusion");
			Control<TextBox>("mExclusion").Text = "*@news.example.net";
			exclusions.SelectedIndex = 0;
			Control<TextBox>("mExclusion").Text = "*@lists.example.com";
			Click("mApply");

			Assert.Equal("[General]\na=b\n[OutgoingFriends.dll]\n*@lists.example.com=exclude\n*@news.example.net=exclude\n[Other]\nz=1\n", Ini);

			string content = Path.Combine(mFolder, "1.content");
			File.WriteAllText(content, "");
			File.WriteAllText(Path.Combine(mFolder, "1.envelope.new"),
				"X-MailRelay-To-Remote: joe@news.example.net\nX-MailRelay-To-Remote: old@example.com\n");
			string output;
			Assert.Equal(0, ProcessorTests.Run(out output, content));
			Assert.Equal("[General]\na=b\n[OutgoingFriends.dll]\n*@lists.example.com=exclude\n*@news.example.net=exclude\n[Other]\nz=1\n" +
				"[SENDERS]\nold@example.com=(automatically collected),2\n", Ini);
		}

		[Fact]
		public void InvalidFieldsStopApplyAndBringTheirTabForward()
		{
			// Starting on another tab shows that a failed Apply brings the tab of the first
			// invalid field forward, first for the server name and then for a listen port of 0.
			Control<TabControl>("mTabControl").SelectedIndex = 1;
			Control<TextBox>("mServerName").Text = "";
			Click("mApply");
			Assert.False(EmailRelayProcess.IsRunning);
			Assert.Same(Control<TabPage>("mSmtpServerDetailsTab"), Control<TabControl>("mTabControl").SelectedTab);
			Assert.NotEmpty(Control<ErrorProvider>("mErrorProvider").GetError(Control<TextBox>("mServerName")));

			Control<TextBox>("mServerName").Text = "smtp.example.com";
			OnItsTab<NumericUpDown>("mListenPort").Value = 0;
			Click("mApply");
			Assert.False(EmailRelayProcess.IsRunning);
			Assert.Same(Control<TabPage>("mAdvancedTab"), Control<TabControl>("mTabControl").SelectedTab);
		}
	}
}
