using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutgoingFriends.Tests
{
	/// <summary>
	/// Points Mono's HKLM at a fresh folder before any test reads it, and gives each test a folder
	/// of its own.
	/// </summary>
	internal static class Sandbox
	{
		private static readonly string sRoot = Path.Combine(Path.GetTempPath(), "OutgoingFriends.Tests." + Guid.NewGuid().ToString("N"));

		static Sandbox()
		{
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(sRoot, "registry"));
		}

		public static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(sRoot, Guid.NewGuid().ToString("N"))).FullName;
		}
	}
}
