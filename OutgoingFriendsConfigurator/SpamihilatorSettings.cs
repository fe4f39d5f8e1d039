using System;
using System.Collections.Generic;
using System.IO;

namespace OutgoingFriends.Configurator
{
	/// <summary>
	/// The exclusions in the [OutgoingFriends.dll] section of Spamihilator.ini: addresses, with
	/// '*' and '?', that the Processor never adds as friends.
	/// </summary>
	class SpamihilatorSettings
	{
		private static readonly string sCustomDataSection = @"[OutgoingFriends.dll]";
		private static readonly string sExcludeValue = "=exclude";

		private readonly string mIniFile;
		public readonly List<string> Exclusions = new List<string>();

		public SpamihilatorSettings()
		{
			string path = OutgoingFriends.Processor.SpamihilatorSettings.GetPath();
			if (String.IsNullOrEmpty(path))
				throw new InvalidOperationException("Could not find path to Spamihilator configuration files");

			mIniFile = Path.Combine(path, "Spamihilator.ini");
			if (!File.Exists(mIniFile))
				throw new InvalidOperationException("Could not find Spamihilator.ini");

			List<string> lines = new List<string>(File.ReadAllLines(mIniFile));
			int start = lines.IndexOf(sCustomDataSection);
			if (start == -1)
				return;
			int end = SectionEnd(lines, start);
			for (int i = start + 1; i < end; i++)
			{
				int index = lines[i].IndexOf('=');
				if (index > 0 && lines[i].Substring(index) == sExcludeValue)
					Exclusions.Add(lines[i].Substring(0, index));
			}
		}

		/// <summary>
		/// Writes the exclusions back as the [OutgoingFriends.dll] section, which is added at the
		/// end when missing; every other line stays as it was.
		/// </summary>
		public void Save()
		{
			List<string> lines = new List<string>(File.ReadAllLines(mIniFile));
			int start = lines.IndexOf(sCustomDataSection);
			if (start == -1)
			{
				start = lines.Count;
				lines.Add(sCustomDataSection);
			}
			lines.RemoveRange(start + 1, SectionEnd(lines, start) - start - 1);
			lines.InsertRange(start + 1, Exclusions.ConvertAll(exclusion => exclusion + sExcludeValue));
			File.WriteAllLines(mIniFile, lines);
		}

		/// <summary>
		/// The index of the line that starts the section after the one at start, or the line count.
		/// </summary>
		private static int SectionEnd(List<string> lines, int start)
		{
			int end = start + 1;
			while (end < lines.Count && !lines[end].StartsWith("["))
				end++;
			return end;
		}
	}
}
