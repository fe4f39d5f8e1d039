/*
 * Runs the Processor's entry point in-process against a spool holding a content file and its
 * envelope, then checks which To-Remote recipients become friends, in senders.db when it exists or
 * otherwise in the [SENDERS] section of Spamihilator.ini. The envelope holds several cases: Carol
 * appears twice with different case, dave and GREG match a '*' and a '?' exclusion, old is a known
 * friend and frank is listed with block 1. Across the tests carol is added once in lower case,
 * both excluded addresses are skipped and frank still gets a collected entry. Old is added only
 * where nothing lists it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Community.CsharpSqlite;
using Microsoft.Win32;
using Xunit;

namespace OutgoingFriends.Tests
{
	public class ProcessorTests
	{
		/// <summary>
		/// A comment, a blank line and an entry whose value isn't "exclude" sit among the two real
		/// exclusions, so only "=exclude" lines should count.
		/// </summary>
		private const string Exclusions = "[OutgoingFriends.dll]\n; set by hand\nnot.excluded@example.com=other\n*@list.example.org=exclude\ngr?g@example.com=exclude\n\n";
		private readonly string mFolder = Sandbox.NewFolder();
		private readonly string mContent;

		public ProcessorTests()
		{
			Directory.CreateDirectory(Path.Combine(mFolder, "spool"));
			mContent = Path.Combine(mFolder, "spool", "1.content");
			File.WriteAllText(mContent, "Subject: hello\n\nbody\n");
			File.WriteAllText(Path.Combine(mFolder, "spool", "1.envelope.new"), "X-MailRelay-Format: #2821.5\n" +
				"X-MailRelay-To-Remote: Carol@Example.com\nX-MailRelay-To-Remote: dave@list.example.org\n" +
				"X-MailRelay-To-Remote: old@example.com\nX-MailRelay-To-Remote: carol@example.COM\n" +
				"X-MailRelay-To-Remote: frank@example.com\nX-MailRelay-To-Remote: GREG@example.com\n" +
				"X-MailRelay-To-Remote: erin@example.com\nX-MailRelay-End: 1\n");
		}

		/// <summary>Runs the Processor's Main as E-MailRelay starts it, returning its exit code.</summary>
		internal static int Run(out string output, params string[] args)
		{
			StringWriter console = new StringWriter();
			TextWriter previous = Console.Out;
			// Output is captured here and restored in finally, even when Main throws.
			Console.SetOut(console);
			try
			{
				// The entry point of the assembly that holds Sqlite3 is called with args as its
				// single string array, and its boxed int return is the exit code.
				return (int) typeof(Sqlite3).Assembly.EntryPoint.Invoke(null, new object[] { args });
			}
			finally
			{
				Console.SetOut(previous);
				output = console.ToString();
			}
		}

		private string Ini
		{
			get { return File.ReadAllText(Path.Combine(mFolder, "Spamihilator.ini")); }
			set { File.WriteAllText(Path.Combine(mFolder, "Spamihilator.ini"), value); }
		}

		private List<string> Sql(string sql, params string[] values)
		{
			List<string> rows = new List<string>();
			Sqlite3.sqlite3 db;
			Sqlite3.Vdbe stmt = null;
			Assert.Equal(Sqlite3.SQLITE_OK, Sqlite3.sqlite3_open_v2(Path.Combine(mFolder, "senders.db"), out db, Sqlite3.SQLITE_OPEN_READWRITE, null));
			if (values.Length == 0)
				Sqlite3.sqlite3_exec(db, sql, (arg, count, columns, names) => { rows.Add(String.Join("|", (string[]) columns)); return 0; }, null, 0);
			else
			{
				// With values, each is bound as text to the ? parameters from 1 up, and a single
				// step must finish the statement, so this path suits statements that return no
				// rows.
				Sqlite3.sqlite3_prepare_v2(db, sql, sql.Length, ref stmt, 0);
				for (int i = 0; i < values.Length; i++)
					Sqlite3.sqlite3_bind_text(stmt, i + 1, values[i], values[i].Length, null);
				Assert.Equal(Sqlite3.SQLITE_DONE, Sqlite3.sqlite3_step(stmt));
				Sqlite3.sqlite3_finalize(stmt);
			}
			Sqlite3.sqlite3_close(db);
			return rows;
		}

		[Fact]
		public void NewRecipientsAreInsertedIntoSendersDb()
		{
			Spamihilator.Program.Install(mFolder, true);
			Ini = "[General]\na=b\n" + Exclusions;
			Sql("insert into senders (mail,name,block) values (?,?,2)", "old@example.com", "Old");
			Sql("insert into senders (mail,name,block) values (?,?,1)", "frank@example.com", "Frank");

			string output;
			Assert.Equal(0, Run(out output, mContent));

			// Ordered by mail and then name: frank keeps his block-1 row and gains a collected
			// one, old is not duplicated, and carol appears once.
			Assert.Equal(new[] {
				"carol@example.com|(automatically collected)|2",
				"erin@example.com|(automatically collected)|2",
				"frank@example.com|(automatically collected)|2",
				"frank@example.com|Frank|1",
				"old@example.com|Old|2" }, Sql("select mail, name, block from senders order by mail, name"));
		}

		[Fact]
		public void WithoutSendersDbNewRecipientsAreAppendedToTheSendersSection()
		{
			Spamihilator.Program.Install(mFolder, false);
			Ini = "[General]\na=b\n[SENDERS]\nold@example.com=Old,2\nfrank@example.com=Frank,1\n" + Exclusions + "[Other]\nz=1\n";

			string output;
			Assert.Equal(0, Run(out output, mContent));

			// New entries go at the end of the existing [SENDERS] section, before the exclusions
			// section, and old is skipped because that section lists it.
			Assert.Equal("[General]\na=b\n[SENDERS]\nold@example.com=Old,2\nfrank@example.com=Frank,1\n" +
				"carol@example.com=(automatically collected),2\nfrank@example.com=(automatically collected),2\n" +
				"erin@example.com=(automatically collected),2\n" + Exclusions + "[Other]\nz=1\n", Ini);
		}

		[Fact]
		public void WithoutSendersSectionOneIsAddedAtTheEnd()
		{
			Spamihilator.Program.Install(mFolder, false);
			Ini = Exclusions + "[Other]\nz=1\n";

			string output;
			Assert.Equal(0, Run(out output, mContent));

			// With no [SENDERS] section, one is appended after [Other], and old is added because
			// nothing lists it.
			Assert.Equal(Exclusions + "[Other]\nz=1\n[SENDERS]\ncarol@example.com=(automatically collected),2\n" +
				"old@example.com=(automatically collected),2\nfrank@example.com=(automatically collected),2\n" +
				"erin@example.com=(automatically collected),2\n", Ini);
		}

		[Fact]
		public void FailuresArePrintedWithExitCode1()
		{
			string output;
			// Each step removes one more thing the Processor needs: its arguments, then a valid
			// exclusion line, then the ini, then the registry key. Every failure prints one
			// wrapped line and exits with 1.
			Assert.Equal(1, Run(out output));
			Assert.Equal("<<Outgoing Friends Processor Failed: Unexpected parameters passed: >>\n", output);

			Spamihilator.Program.Install(mFolder, false);
			Ini = "[OutgoingFriends.dll]\nno-equals-sign\n";
			Assert.Equal(1, Run(out output, mContent));
			Assert.Equal("<<Outgoing Friends Processor Failed: Corrupt Spamihilator.ini>>\n", output);

			File.Delete(Path.Combine(mFolder, "Spamihilator.ini"));
			Assert.Equal(1, Run(out output, mContent));
			Assert.Equal("<<Outgoing Friends Processor Failed: Could not find Spamihilator.ini>>\n", output);

			Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Spamihilator");
			Assert.Equal(1, Run(out output, mContent));
			Assert.Equal("<<Outgoing Friends Processor Failed: Could not find path to Spamihilator configuration files>>\n", output);
		}
	}
}
