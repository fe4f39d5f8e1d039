/*
 * Runs a settings dialog whose controls are data-bound to Settings.Default, checks the values,
 * saves them and starts or stops the relay through EmailRelayProcess. Edits to the bound controls
 * call Revalidate, which enables Apply. OK, Apply and Start Server all go through ApplySettings,
 * which validates with errors shown, writes the security choice and autostart flag, saves, and
 * rewrites the Spamihilator exclusions when they loaded. A one-second timer polls IsRunning to
 * toggle the start and stop buttons. On the exclusions tab, the selected list item and the edit
 * box mirror each other.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using OutgoingFriends.Configurator.Properties;

namespace OutgoingFriends.Configurator
{
	public partial class Configurator : Form
	{
		/// <summary>
		/// Set by Stop Server and cleared by Start Server; while set, OK saves without calling
		/// Start, so a stop chosen by the user outlasts the dialog.
		/// </summary>
		private bool mNoStartOnOK;
		/// <summary>
		/// Null when reading failed; ApplySettings then skips the exclusions step entirely.
		/// </summary>
		private SpamihilatorSettings mSpamihilatorSettings;

		public Configurator()
		{
			InitializeComponent();
			mPassword.UseSystemPasswordChar = true;
			mVersion.Text = "Version: " + typeof(EmailRelayProcess).Assembly.GetName().Version;
			mAutoStart.Checked = EmailRelayProcess.AutoStart;
			// Called once by hand so the credential fields and radio buttons match the bound
			// UseAuth value before the form is shown.
			mUseAuth_CheckedChanged(null, EventArgs.Empty);
			try
			{
				mSpamihilatorSettings = new SpamihilatorSettings();
				foreach (string exclusion in mSpamihilatorSettings.Exclusions)
					mExclusions.Items.Add(exclusion);
			}
			catch (Exception x)
			{
				MessageBox.Show("Could not read spamihilator settings: " + x.Message + "\n\nExclusions list will be unavailable", "Outgoing Friends", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				mTabControl.TabPages.Remove(mExclusionsTab);
				mSpamihilatorSettings = null;
			}
			// The steps above fire Revalidate, which enables Apply; resetting it here opens the
			// dialog with nothing pending.
			mApply.Enabled = false;
			// Bindings other than AdditionalParameters use the default update mode, so for those
			// the preview refreshes when a control loses focus rather than on each keystroke.
			Settings.Default.PropertyChanged += OnPropertyChanged;
			UpdateCommandLinePreview();
		}

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateCommandLinePreview();
		}

		private void UpdateCommandLinePreview()
		{
			mFullCommandLine.Text = EmailRelayProcess.ConstructArgs(false);
		}

		private void mEmailRelayLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkTo("http://emailrelay.sourceforge.net/");
		}

		private void mContactLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkTo("http://www.author.example/contact.php");
		}

		private void mAdditionalParametersHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkTo("http://emailrelay.sourceforge.net/reference.html");
		}

		/// <summary>
		/// A failure to open the target becomes a warning box instead of an exception.
		/// </summary>
		private void LinkTo(string url)
		{
			try
			{
				Process.Start(url);
			}
			catch (Exception x)
			{
				MessageBox.Show("Could not show url: " + url + "\n\n" + x.Message, "Outgoing Friends", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void mOK_Click(object sender, EventArgs e)
		{
			// On a validation failure the dialog stays open, showing error icons and with the
			// offending tab selected.
			if (ApplySettings())
			{
				if (!mNoStartOnOK)
					EmailRelayProcess.Start();
				Close();
			}
		}

		private void mApply_Click(object sender, EventArgs e)
		{
			// Unlike OK, this starts the process whatever mNoStartOnOK holds.
			if (ApplySettings())
				EmailRelayProcess.Start();
		}

		private void mCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void mUpdateServerStatus_Tick(object sender, EventArgs e)
		{
			if (EmailRelayProcess.IsRunning)
			{
				mServerStatus.Text = "Status: Running";
				mStartServer.Enabled = false;
				mStopServer.Enabled = true;
			}
			else
			{
				mServerStatus.Text = "Status: Stopped";
				mStartServer.Enabled = true;
				mStopServer.Enabled = false;
			}
		}

		private void mStartServer_Click(object sender, EventArgs e)
		{
			// Saving first means the process starts from the values just stored, never from
			// unsaved edits.
			if (ApplySettings())
			{
				EmailRelayProcess.Start();
				mNoStartOnOK = false;
			}
		}

		private void mStopServer_Click(object sender, EventArgs e)
		{
			EmailRelayProcess.Stop();
			mNoStartOnOK = true;
		}

		private void Revalidate(object sender, EventArgs e)
		{
			// With showErrors false, fields that are now valid lose their icons and no new icons
			// appear; Apply is enabled even when invalid because ApplySettings checks again.
			ValidateAll(false);
			mApply.Enabled = true;
		}

		private void UpdateConnectionSecuritySetting()
		{
			// When auth is off, mUseAuth_CheckedChanged forces plain SMTP, so None is what gets
			// saved.
			if (mUseSTARTTLS.Checked)
				Settings.Default.ConnectionSecurity = ConnectionSecurityMethod.TLS;
			else if (mUseSSL.Checked)
				Settings.Default.ConnectionSecurity = ConnectionSecurityMethod.TLSConnection;
			else
				Settings.Default.ConnectionSecurity = ConnectionSecurityMethod.None;
		}

		private bool ApplySettings()
		{
			// Validation comes first, so nothing is written when any field fails.
			if (!ValidateAll(true))
				return false;
			UpdateConnectionSecuritySetting();
			EmailRelayProcess.AutoStart = mAutoStart.Checked;
			Settings.Default.Save();
			if (mSpamihilatorSettings != null)
			{
				// The list is rebuilt from the list box; blank entries, left by Add or by clearing
				// the text, are dropped. A failed save below only warns, and the method still
				// returns true.
				mSpamihilatorSettings.Exclusions.Clear();
				foreach (string exclusion in mExclusions.Items)
					if (!String.IsNullOrEmpty(exclusion))
						mSpamihilatorSettings.Exclusions.Add(exclusion);
				try
				{
					mSpamihilatorSettings.Save();
				}
				catch (Exception x)
				{
					MessageBox.Show("Could not save spamihilator settings: " + x.Message + "\n\nChanges to exclusions have not been applied.", "Outgoing Friends", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			mApply.Enabled = false;
			return true;
		}

		private void mUseAuth_CheckedChanged(object sender, EventArgs e)
		{
			bool useAuth = mUseAuth.Checked;
			mUsernameLabel.Enabled = useAuth;
			mUsername.Enabled = useAuth;
			mPasswordLabel.Enabled = useAuth;
			mPassword.Enabled = useAuth;
			mUseSTARTTLS.Enabled = useAuth;
			mUsePlainSmtp.Enabled = useAuth;
			mUseSSL.Enabled = useAuth;
			// Turning auth on restores the saved security choice; turning it off forces plain
			// SMTP. Each Checked change fires Revalidate.
			if (useAuth)
			{
				mUsePlainSmtp.Checked = (Settings.Default.ConnectionSecurity == ConnectionSecurityMethod.None);
				mUseSTARTTLS.Checked = (Settings.Default.ConnectionSecurity == ConnectionSecurityMethod.TLS);
				mUseSSL.Checked = (Settings.Default.ConnectionSecurity == ConnectionSecurityMethod.TLSConnection);
			}
			else
			{
				mUsePlainSmtp.Checked = true;
				mUseSTARTTLS.Checked = false;
				mUseSSL.Checked = false;
			}
			Revalidate(sender, e);
		}

		private void mCopyFullCommandLine_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Clipboard.SetText(mFullCommandLine.Text);
			}
			catch
			{
			} // bad click. don't crash
		}

		private bool ValidateAll(bool showErrors)
		{
			bool valid = true;
			mErrorProvider.Clear();
			// &= rather than && makes every check run, so each bad field gets its icon. Example:
			// empty server name and zero listen port leave serverDetailsValid false, so the SMTP
			// tab is selected.
			valid &= ValidateNotEmpty(mServerName, showErrors);
			valid &= ValidateNotZero(mPort, showErrors);
			if (mUseAuth.Checked)
			{
				valid &= ValidateNotEmpty(mUsername, showErrors);
				valid &= ValidateNotEmpty(mPassword, showErrors);
			}
			// serverDetailsValid covers only the SMTP Server Details fields, and advancedValid adds
			// the listen port. The tab holding the first invalid field is the one brought forward.
			bool serverDetailsValid = valid;
			valid &= ValidateNotZero(mListenPort, showErrors);
			bool advancedValid = valid;
			if (showErrors)
			{
				if (!serverDetailsValid)
					mTabControl.SelectedTab = mSmtpServerDetailsTab;
				else if (!advancedValid)
					mTabControl.SelectedTab = mAdvancedTab;
			}
			return valid;
		}

		private bool ValidateNotEmpty(TextBox textBox, bool showErrors)
		{
			// A control without a handle yet, as during construction, passes unchecked.
			if (!textBox.Created)
				return true;
			if (String.IsNullOrEmpty(textBox.Text))
			{
				if (showErrors)
					mErrorProvider.SetError(textBox, "Please enter a value");
				return false;
			}
			// Clearing here even when errors are hidden removes a stale icon once the field is
			// fixed.
			mErrorProvider.SetError(textBox, null);
			return true;
		}

		private bool ValidateNotZero(NumericUpDown numberBox, bool showErrors)
		{
			if (!numberBox.Created)
				return true;
			// The Text test catches a box the user has emptied while Value still holds the old
			// number.
			if (numberBox.Value == 0 || String.IsNullOrEmpty(numberBox.Text))
			{
				if (showErrors)
					mErrorProvider.SetError(numberBox, "Please enter a non-zero value");
				return false;
			}
			mErrorProvider.SetError(numberBox, null);
			return true;
		}

		protected override void OnHelpButtonClicked(CancelEventArgs e)
		{
			string helpFile = GetHelpFilePath();
			if (File.Exists(helpFile))
				Process.Start(helpFile);
			// Cancelling stops the default help-cursor mode; a missing file is silently ignored.
			e.Cancel = true;
		}

		private static string GetHelpFilePath()
		{
			return Path.Combine(Path.GetDirectoryName(typeof(Configurator).Assembly.Location), "readme.html");
		}

		private void mExclusion_TextChanged(object sender, EventArgs e)
		{
			int selectedIndex = mExclusions.SelectedIndex;
			if (selectedIndex == -1)
			{
				// Selecting the new item fires SelectedIndexChanged, which writes the same text
				// back; the comparison below then finds no difference, which ends the loop.
				mExclusions.SelectedIndex = mExclusions.Items.Add(mExclusion.Text);
				mApply.Enabled = true;
			}
			else if ((string)mExclusions.Items[selectedIndex] != mExclusion.Text)
			{
				mExclusions.Items[selectedIndex] = mExclusion.Text;
				mApply.Enabled = true;
			}
		}

		private void mExclusions_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = mExclusions.SelectedIndex;
			if (selectedIndex != -1)
			{
				string selectedExclusion = (string)mExclusions.SelectedItem;
				// A blank entry cannot be removed, only filled in or left to be dropped on save.
				mRemoveExclusion.Enabled = !String.IsNullOrEmpty(selectedExclusion);
				mExclusion.Text = selectedExclusion;
			}
		}

		private void mAddExclusion_Click(object sender, EventArgs e)
		{
			mExclusions.SelectedIndex = mExclusions.Items.Add("");
			mExclusion.Focus();
			mApply.Enabled = true;
		}

		private void mRemoveExclusion_Click(object sender, EventArgs e)
		{
			int selectedIndex = mExclusions.SelectedIndex;
			if (selectedIndex > -1)
			{
				// The last item is never removed; clearing the text blanks it via TextChanged, and
				// the blank is dropped on save.
				if (mExclusions.Items.Count == 1)
					mExclusion.Clear();
				else
				{
					mExclusions.Items.RemoveAt(selectedIndex);
					// Example: with 3 items, removing index 2 leaves 2 and selects Math.Min(1, 2)
					// = 1.
					mExclusions.SelectedIndex = Math.Min(mExclusions.Items.Count - 1, selectedIndex);
					mApply.Enabled = true;
				}
			}
		}
	}
}
