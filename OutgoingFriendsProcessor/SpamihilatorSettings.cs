/*
 * Collects lowercased recipient addresses and merges them into Spamihilator's friend list. Save
 * finds the configuration folder through the registry and first drops addresses matched by
 * "=exclude" entries in the [OutgoingFriends.dll] section of Spamihilator.ini. If senders.db
 * exists, it inserts the remaining addresses that are not already there as block 2 rows and tells
 * a running Spamihilator window to reload. Otherwise it rewrites the ini so the new addresses are
 * appended to [SENDERS]. Each step only removes keys from mFriends, so call AddFriend for every
 * address before Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Community.CsharpSqlite;

namespace OutgoingFriends.Processor
{
	class SpamihilatorSettings
	{
		private static readonly string sSpamihilatorRegKey = @"SOFTWARE\Spamihilator";
		private static readonly string sSendersSection = @"[SENDERS]";
		private static readonly string sCustomDataSection = @"[OutgoingFriends.dll]";

		[DllImport("user32.dll", SetLastError=true)]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

		// from WinUser.h
		private const uint WM_USER = 0x400;
		/// <summary>
		/// Sent only after new rows are committed.
		/// </summary>
		private const uint WM_RELOADDATABASE = WM_USER + 166;

		/// <summary>
		/// Used as a set of lowercased addresses; the values are always null.
		/// </summary>
		private Dictionary<string, object> mFriends = new Dictionary<string,object>();

		public void AddFriend(string address)
		{
			// Lowercasing makes duplicates and matches against stored entries case-insensitive.
			address = address.ToLowerInvariant();
			if (!mFriends.ContainsKey(address))
				mFriends.Add(address, null);
			else
				Trace.TraceWarning("Ignoring duplicate address: " + address);
		}

		public void Save()
		{
			string path = GetPath();
			if (String.IsNullOrEmpty(path))
				throw new InvalidOperationException("Could not find path to Spamihilator configuration files");

			string iniFile = Path.Combine(path, "Spamihilator.ini");
			if (!File.Exists(iniFile))
				throw new InvalidOperationException("Could not find Spamihilator.ini");

			string dbFile = Path.Combine(path, "senders.db");
			WriteSettings(iniFile, dbFile);
		}

		private void WriteSettings(string iniFile, string dbFile)
		{
			// FileShare.Delete lets File.Delete remove the ini later while this stream is still
			// open.
			using (FileStream stream = File.Open(iniFile, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete))
			using (StreamReader reader = new StreamReader(stream))
			{
				string line;
				while (!reader.EndOfStream)
				{
					line = reader.ReadLine();
					if (line.Equals(sCustomDataSection))
					{
						// Peek stops at the next "[" header, so only lines inside this section are
						// read; the break skips the rest of the file.
						while (!reader.EndOfStream && reader.Peek() != '[')
						{
							string address = ReadExclusion(reader.ReadLine());
							if (!String.IsNullOrEmpty(address))
							{
								foreach (string friend in GetMatchingFriends(address))
								{
									mFriends.Remove(friend);
									Trace.TraceInformation("Ignoring excluded friend: " + friend);
								}
							}
						}
						break;
					}
				}
				if (File.Exists(dbFile))
				{
					// The ini is not needed on the database path, so it is closed before SQLite
					// opens the database.
					reader.Close();

					Trace.TraceInformation("Writing friends to " + dbFile);

					Sqlite3.sqlite3 db = null;
					int flags = Sqlite3.SQLITE_OPEN_READWRITE | Sqlite3.SQLITE_OPEN_NOMUTEX;
					int rc = Sqlite3.sqlite3_open_v2(dbFile, out db, flags, null);
					if (rc != Sqlite3.SQLITE_OK)
						throw new ApplicationException(Sqlite3.sqlite3_errmsg(db));
					try
					{
						// Each existing friend row removes matching addresses through
						// RemoveFriendsCallback, so only new addresses are inserted.
						rc = Sqlite3.sqlite3_exec(db, "select mail from senders where block = 2", RemoveFriendsCallback, null, 0);
						if (rc != Sqlite3.SQLITE_OK)
							throw new ApplicationException(Sqlite3.sqlite3_errmsg(db));

						if (mFriends.Count > 0)
						{
							// All inserts run in one transaction and are committed together after
							// the loop.
							Sqlite3.sqlite3_exec(db, "begin", 0, 0, 0);
							string sql = "insert into senders (mail,name,block) values (?,'(automatically collected)',2)";
							Sqlite3.Vdbe stmt = null;
							rc = Sqlite3.sqlite3_prepare_v2(db, sql, sql.Length, ref stmt, 0);
							if (rc != Sqlite3.SQLITE_OK)
								throw new ApplicationException(Sqlite3.sqlite3_errmsg(db));
							try
							{
								foreach (string friend in mFriends.Keys)
								{
									Trace.TraceInformation("Writing friend: " + friend);

									// Binds the address to the single "?" placeholder; the reset
									// after each step lets the same statement be reused for the
									// next address.
									rc = Sqlite3.sqlite3_bind_text(stmt, 1, friend, friend.Length, null);
									if (rc != Sqlite3.SQLITE_OK)
										throw new ApplicationException(Sqlite3.sqlite3_errmsg(db));

									rc = Sqlite3.sqlite3_step(stmt);
									if (rc != Sqlite3.SQLITE_DONE)
										throw new ApplicationException(Sqlite3.sqlite3_errmsg(db));

									rc = Sqlite3.sqlite3_reset(stmt);
									if (rc != Sqlite3.SQLITE_OK)
										throw new ApplicationException(Sqlite3.sqlite3_errmsg(db));
								}
							}
							finally
							{
								rc = Sqlite3.sqlite3_finalize(stmt);
								if (rc != Sqlite3.SQLITE_OK)
									throw new ApplicationException(Sqlite3.sqlite3_errmsg(db));
								stmt = null;
							}

							rc = Sqlite3.sqlite3_exec(db, "commit", RemoveFriendsCallback, null, 0);
							if (rc != Sqlite3.SQLITE_OK)
								throw new ApplicationException(Sqlite3.sqlite3_errmsg(db));

							IntPtr wnd = FindWindow("Spamihilator", "Spamihilator");
							if (wnd != IntPtr.Zero)
								SendMessage(wnd, WM_RELOADDATABASE, 0, 0);
						}
					}
					finally
					{
						// Runs even when an insert throws, so the database handle is closed on
						// every path.
						rc = Sqlite3.sqlite3_close(db);
						if (rc != Sqlite3.SQLITE_OK)
							throw new ApplicationException(Sqlite3.sqlite3_errmsg(db));
						db = null;
					}
				}
				else
				{
					Trace.TraceInformation("Writing friends to " + iniFile);

					// Drops characters the reader has already buffered; seeking alone would leave
					// them to be read again.
					reader.DiscardBufferedData();
					// rewind the read position to the start of the file
					reader.BaseStream.Seek(0, SeekOrigin.Begin);

					string tempFile = Path.GetTempFileName();
					using (StreamWriter writer = File.CreateText(tempFile))
					{
						bool hasSendersSection = false;
						while (!reader.EndOfStream)
						{
							line = reader.ReadLine();
							writer.WriteLine(line);

							// look for the SENDERS section
							if (line.Equals(sSendersSection))
							{
								hasSendersSection = true;

								while (!reader.EndOfStream && reader.Peek() != '[')
								{
									line = reader.ReadLine();
									writer.WriteLine(line);
									string address = ReadSender(line);
									if (!String.IsNullOrEmpty(address))
									{
										foreach (string friend in GetMatchingFriends(address))
										{
											mFriends.Remove(friend);
											Trace.TraceInformation("Ignoring existing friend: " + friend);
										}
									}
								}
								// New friends are written at the end of [SENDERS], before the next
								// header, after its existing lines have been copied and used to
								// remove duplicates.
								foreach (string friend in mFriends.Keys)
									WriteSender(writer, friend);
							}
						}
						// With no [SENDERS] section, one is appended at the end of the file.
						if (!hasSendersSection)
						{
							writer.WriteLine(sSendersSection);
							foreach (string friend in mFriends.Keys)
								WriteSender(writer, friend);
						}
					}
					// File.Move fails if the target exists, so the original is deleted first and
					// the temp file takes its name.
					File.Delete(iniFile);
					reader.Close();
					File.Move(tempFile, iniFile);
				}
			}
		}

		/// <summary>
		/// values holds one row; column 0 is the mail field selected by the query.
		/// </summary>
		private int RemoveFriendsCallback(object pCallbackArg, long argc, object values, object names)
		{
			string address = ((string[])values)[0].ToLowerInvariant();
			foreach (string friend in GetMatchingFriends(address))
			{
				mFriends.Remove(friend);
				Trace.TraceInformation("Ignoring existing friend: " + friend);
			}
			return Sqlite3.SQLITE_OK;
		}

		/// <summary>
		/// Returns a separate list, so callers can remove the results from mFriends while they loop
		/// over them.
		/// </summary>
		private IEnumerable<string> GetMatchingFriends(string pattern)
		{
			List<string> matching = new List<string>(mFriends.Count);
			if (pattern.IndexOfAny(new char[] { '*', '?' }) == -1)
			{
				// not a wildcard search so use the hash table for speed
				if (mFriends.ContainsKey(pattern))
					matching.Add(pattern);
			}
			else
			{
				// Wildcards become a regex: "*@example.com" turns into "^.*@example\.com$", and
				// each "?" matches zero or one character.
				Regex regex = new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".?") + "$");
				foreach (string friend in mFriends.Keys)
				{
					if (regex.IsMatch(friend))
						matching.Add(friend);
				}
			}
			return matching;
		}

		private string ReadExclusion(string line)
		{
			// Blank and comment lines hold no exclusion.
			string trimmed = line.TrimStart();
			if (trimmed.Length == 0 || trimmed.StartsWith(";"))
				return null;

			int index = line.IndexOf('=');
			// A missing "=" or an empty key is treated as a damaged file and aborts Save.
			if (index < 1)
				throw new InvalidOperationException("Corrupt Spamihilator.ini");

			// The text after "=" must be exactly "exclude", with no spaces or other casing.
			if (line.Substring(index + 1) == "exclude")
				return line.Substring(0, index).ToLowerInvariant();
			else
				return null;
		}

		private string ReadSender(string line)
		{
			if (line.EndsWith(",2"))
			{
				int index = line.IndexOf('=');
				if (index < 1)
					throw new InvalidOperationException("Corrupt Spamihilator.ini");

				return line.Substring(0, index).ToLowerInvariant();
			}
			return null;
		}

		private void WriteSender(StreamWriter writer, string address)
		{
			Trace.TraceInformation("Writing friend: " + address);

			// Uses the same "address=name,2" layout that ReadSender parses.
			writer.WriteLine(address + "=(automatically collected),2");
		}

		/// <summary>
		/// Returns null when the registry key is absent or no folder is configured.
		/// </summary>
		internal static string GetPath()
		{
			string path;
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(sSpamihilatorRegKey))
			{
				if (key == null)
					return null;

				// A missing ConfigDir defaults to 1, which selects InstallDir; only 0 selects the
				// per-user Spamihilator folder under ApplicationData.
				if ((int) key.GetValue("ConfigDir", 1) == 0)
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Spamihilator");
				else
					path = (string) key.GetValue("InstallDir");
			}
			if (String.IsNullOrEmpty(path))
				return null;

			return path;
		}
	}
}
