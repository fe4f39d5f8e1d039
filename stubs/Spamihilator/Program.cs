// Stand-in for an installed Spamihilator, which this machine lacks. It sets up what the
// installed program leaves for Outgoing Friends to find: the HKLM\SOFTWARE\Spamihilator key,
// whose InstallDir names a folder holding Spamihilator.ini and, when asked, senders.db.
// Usage: Spamihilator.exe FOLDER [--senders-db]
using System;
using System.IO;
using Microsoft.Win32;
using Community.CsharpSqlite;

namespace Spamihilator
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.WriteLine("Usage: Spamihilator.exe FOLDER [--senders-db]");
				return 1;
			}
			Install(args[0], Array.IndexOf(args, "--senders-db") > 0);
			Console.WriteLine("Spamihilator stand-in set up in " + Path.GetFullPath(args[0]));
			return 0;
		}

		public static void Install(string folder, bool sendersDb)
		{
			folder = Path.GetFullPath(folder);
			Directory.CreateDirectory(folder);
			string iniFile = Path.Combine(folder, "Spamihilator.ini");
			if (!File.Exists(iniFile))
				File.WriteAllText(iniFile, "");
			if (sendersDb)
			{
				Sqlite3.sqlite3 db;
				int flags = Sqlite3.SQLITE_OPEN_READWRITE | Sqlite3.SQLITE_OPEN_CREATE;
				if (Sqlite3.sqlite3_open_v2(Path.Combine(folder, "senders.db"), out db, flags, null) != Sqlite3.SQLITE_OK
					|| Sqlite3.sqlite3_exec(db, "create table if not exists senders (mail, name, block)", 0, 0, 0) != Sqlite3.SQLITE_OK)
					throw new ApplicationException(Sqlite3.sqlite3_errmsg(db));
				Sqlite3.sqlite3_close(db);
			}
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Spamihilator"))
			{
				key.SetValue("InstallDir", folder);
				key.SetValue("ConfigDir", 1);
			}
		}
	}
}
