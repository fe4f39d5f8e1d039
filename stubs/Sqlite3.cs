// Stand-in for Community.CsharpSqlite, which no registry serves: only the members that the
// project calls, handing the work on to the machine's native SQLite library.
using System;
using System.Runtime.InteropServices;

namespace Community.CsharpSqlite
{
	public static class Sqlite3
	{
		public const int SQLITE_OK = 0;
		public const int SQLITE_DONE = 101;
		public const int SQLITE_OPEN_READWRITE = 0x00000002;
		public const int SQLITE_OPEN_CREATE = 0x00000004;
		public const int SQLITE_OPEN_NOMUTEX = 0x00008000;

		/// <summary>A database connection.</summary>
		public class sqlite3
		{
			internal IntPtr Handle;
		}

		/// <summary>A prepared statement.</summary>
		public class Vdbe
		{
			internal IntPtr Handle;
		}

		/// <summary>Called for each result row: argument, column count, values, column names.</summary>
		public delegate int dxCallback(object pCallbackArg, long argc, object values, object names);

		private delegate int NativeCallback(IntPtr arg, int argc, IntPtr values, IntPtr names);

		private const string Library = "sqlite3";
		private static readonly IntPtr SQLITE_TRANSIENT = new IntPtr(-1);

		[DllImport(Library, EntryPoint = "sqlite3_open_v2")]
		private static extern int native_open_v2(byte[] filename, out IntPtr db, int flags, IntPtr vfs);

		[DllImport(Library, EntryPoint = "sqlite3_errmsg")]
		private static extern IntPtr native_errmsg(IntPtr db);

		[DllImport(Library, EntryPoint = "sqlite3_exec")]
		private static extern int native_exec(IntPtr db, byte[] sql, NativeCallback callback, IntPtr arg, IntPtr errmsg);

		[DllImport(Library, EntryPoint = "sqlite3_prepare_v2")]
		private static extern int native_prepare_v2(IntPtr db, byte[] sql, int nBytes, out IntPtr stmt, IntPtr tail);

		[DllImport(Library, EntryPoint = "sqlite3_bind_text")]
		private static extern int native_bind_text(IntPtr stmt, int index, byte[] text, int nBytes, IntPtr destructor);

		[DllImport(Library, EntryPoint = "sqlite3_step")]
		private static extern int native_step(IntPtr stmt);

		[DllImport(Library, EntryPoint = "sqlite3_reset")]
		private static extern int native_reset(IntPtr stmt);

		[DllImport(Library, EntryPoint = "sqlite3_finalize")]
		private static extern int native_finalize(IntPtr stmt);

		[DllImport(Library, EntryPoint = "sqlite3_close")]
		private static extern int native_close(IntPtr db);

		/// <summary>
		/// The vfs argument is ignored and the default VFS is always used, whereas SQLite opens the
		/// database through the named VFS when one is given.
		/// </summary>
		public static int sqlite3_open_v2(string filename, out sqlite3 db, int flags, string vfs)
		{
			db = new sqlite3();
			return native_open_v2(Utf8(filename), out db.Handle, flags, IntPtr.Zero);
		}

		public static string sqlite3_errmsg(sqlite3 db)
		{
			return FromUtf8(native_errmsg(db == null ? IntPtr.Zero : db.Handle));
		}

		public static int sqlite3_exec(sqlite3 db, string sql, dxCallback callback, object pCallbackArg, int errmsg)
		{
			NativeCallback onRow = (arg, argc, values, names) =>
				callback(pCallbackArg, argc, ReadStrings(values, argc), ReadStrings(names, argc));
			return native_exec(db.Handle, Utf8(sql), callback == null ? null : onRow, IntPtr.Zero, IntPtr.Zero);
		}

		public static int sqlite3_exec(sqlite3 db, string sql, int callback, int pCallbackArg, int errmsg)
		{
			return sqlite3_exec(db, sql, null, null, errmsg);
		}

		/// <summary>
		/// The stub cuts nBytes as characters, not UTF-8 bytes, and throws on a negative nBytes,
		/// where SQLite reads up to the terminator; tail is ignored.
		/// </summary>
		public static int sqlite3_prepare_v2(sqlite3 db, string sql, int nBytes, ref Vdbe stmt, int tail)
		{
			byte[] bytes = Utf8(sql.Substring(0, nBytes));
			stmt = new Vdbe();
			return native_prepare_v2(db.Handle, bytes, bytes.Length - 1, out stmt.Handle, IntPtr.Zero);
		}

		/// <summary>
		/// The destructor argument is ignored, so SQLite is always told to copy the text
		/// (SQLITE_TRANSIENT); a negative nBytes throws here instead of binding the whole text.
		/// </summary>
		public static int sqlite3_bind_text(Vdbe stmt, int index, string text, int nBytes, object destructor)
		{
			byte[] bytes = Utf8(text.Substring(0, nBytes));
			return native_bind_text(stmt.Handle, index, bytes, bytes.Length - 1, SQLITE_TRANSIENT);
		}

		public static int sqlite3_step(Vdbe stmt)
		{
			return native_step(stmt.Handle);
		}

		public static int sqlite3_reset(Vdbe stmt)
		{
			return native_reset(stmt.Handle);
		}

		public static int sqlite3_finalize(Vdbe stmt)
		{
			return native_finalize(stmt.Handle);
		}

		public static int sqlite3_close(sqlite3 db)
		{
			return native_close(db.Handle);
		}

		/// <summary>The text as a zero-terminated UTF-8 string.</summary>
		private static byte[] Utf8(string text)
		{
			return System.Text.Encoding.UTF8.GetBytes(text + "\0");
		}

		private static string FromUtf8(IntPtr text)
		{
			if (text == IntPtr.Zero)
				return null;
			int length = 0;
			while (Marshal.ReadByte(text, length) != 0)
				length++;
			byte[] bytes = new byte[length];
			Marshal.Copy(text, bytes, 0, length);
			return System.Text.Encoding.UTF8.GetString(bytes);
		}

		private static string[] ReadStrings(IntPtr array, int count)
		{
			string[] strings = new string[count];
			for (int i = 0; i < count; i++)
				strings[i] = FromUtf8(Marshal.ReadIntPtr(array, i * IntPtr.Size));
			return strings;
		}
	}
}
