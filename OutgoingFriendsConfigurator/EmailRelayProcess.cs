using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using OutgoingFriends.Configurator.Properties;

namespace OutgoingFriends.Configurator
{
	/// <summary>
	/// E-MailRelay, the SMTP proxy beside the Configurator that runs the Processor as its filter
	/// for each outgoing mail, started with the command line that the settings make.
	/// </summary>
	public static class EmailRelayProcess
	{
		private static readonly string sRunRegKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
		private static readonly string sRunValueName = "OutgoingFriends";
		private static readonly string sProcessName = "emailrelay";

		private static string Folder
		{
			get { return Path.GetDirectoryName(typeof(EmailRelayProcess).Assembly.Location); }
		}

		private static string ProgramPath
		{
			get { return Path.Combine(Folder, sProcessName); }
		}

		/// <summary>
		/// The file holding the account that E-MailRelay logs in to the SMTP server with.
		/// </summary>
		private static string SecretsPath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OutgoingFriends", "emailrelay.auth"); }
		}

		/// <summary>
		/// The emailrelay arguments for the current settings. The secrets file that they name is
		/// written only when writeSecrets is set, so a preview leaves it alone.
		/// </summary>
		public static string ConstructArgs(bool writeSecrets)
		{
			Settings settings = Settings.Default;
			string args = "--as-proxy " + settings.ServerName + ":" + settings.ServerPort
				+ " --port " + settings.ListenPort
				+ " --filter \"" + Path.Combine(Folder, "OutgoingFriendsProcessor.exe") + "\"";
			if (settings.UseAuth)
			{
				if (writeSecrets)
				{
					Directory.CreateDirectory(Path.GetDirectoryName(SecretsPath));
					File.WriteAllText(SecretsPath, "client plain " + settings.Username + " " + settings.Password + "\n");
				}
				args += " --client-auth \"" + SecretsPath + "\"";
			}
			if (settings.ConnectionSecurity == ConnectionSecurityMethod.TLS)
				args += " --client-tls";
			else if (settings.ConnectionSecurity == ConnectionSecurityMethod.TLSConnection)
				args += " --client-tls-connection";
			if (!String.IsNullOrEmpty(settings.AdditionalParameters))
				args += " " + settings.AdditionalParameters;
			return args;
		}

		public static bool IsRunning
		{
			get { return Process.GetProcessesByName(sProcessName).Length > 0; }
		}

		/// <summary>
		/// Whether the user's Run entry starts the relay at logon.
		/// </summary>
		public static bool AutoStart
		{
			get
			{
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sRunRegKey))
					return key != null && key.GetValue(sRunValueName) != null;
			}
			set
			{
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(sRunRegKey))
				{
					if (value)
						key.SetValue(sRunValueName, "\"" + ProgramPath + "\" " + ConstructArgs(true));
					else
						key.DeleteValue(sRunValueName, false);
				}
			}
		}

		/// <summary>
		/// Starts the relay with the current settings, stopping one that runs already.
		/// </summary>
		public static void Start()
		{
			Stop();
			Process.Start(ProgramPath, ConstructArgs(true));
		}

		public static void Stop()
		{
			foreach (Process process in Process.GetProcessesByName(sProcessName))
			{
				process.Kill();
				process.WaitForExit();
			}
		}
	}
}
