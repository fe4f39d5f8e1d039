/*
 * Reads the single path argument, finds the envelope file beside it, and adds the address from
 * each "X-MailRelay-To-Remote: " line to SpamihilatorSettings before saving. Returns 0 on success;
 * any exception is printed and becomes exit code 1.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace OutgoingFriends.Processor
{
	internal class Program
	{
		private static SpamihilatorSettings sSpamihilatorSettings = null;

		private enum Result
		{
			Success = 0,
			Faliure = 1,
			Cancel = 100,
		}

		private static int Main(string[] args)
		{
			LogTrace();
			try
			{
				Trace.TraceInformation("args: " + String.Join(" ", args));

				if (args.Length != 1)
					throw new ArgumentException("Unexpected parameters passed: " + String.Join(" ", args));

				string content = args[0];
				// Replaces the last seven characters with "envelope.new", so "x.content" becomes
				// "x.envelope.new"; a path shorter than seven characters throws and exits with 1.
				string envelope = content.Substring(0, content.Length - 7) + "envelope.new";
				Trace.TraceInformation("content: " + content);
				Trace.TraceInformation("envelope: " + envelope);
				sSpamihilatorSettings = new SpamihilatorSettings();
				using (StreamReader reader = File.OpenText(envelope))
				{
					while (!reader.EndOfStream)
					{
						string line = reader.ReadLine();
						if (line.StartsWith("X-MailRelay-To-Remote: "))
						{
							// 23 is the length of the header prefix, so only the address remains.
							string address = line.Substring(23);
							sSpamihilatorSettings.AddFriend(address);
						}
					}
				}
				sSpamihilatorSettings.Save();
			}
			catch (Exception e)
			{
				Console.WriteLine("<<Outgoing Friends Processor Failed: " + e.Message + ">>");
				return (int) Result.Faliure;
			}
			return (int) Result.Success;
		}

		/// <summary>
		/// Calls are dropped outside DEBUG builds; otherwise the first trace listener is replaced
		/// by one writing trace.txt next to the assembly.
		/// </summary>
		[Conditional("DEBUG")]
		private static void LogTrace()
		{
			DefaultTraceListener listener = new DefaultTraceListener();
			listener.LogFileName = Path.Combine(Path.GetDirectoryName(typeof (Program).Assembly.Location), "trace.txt");
			Trace.Listeners.RemoveAt(0);
			Trace.Listeners.Add(listener);
		}
	}
}
