/*
 * Runs the Configurator form's message loop until the form closes.
 */
using System;
using System.Windows.Forms;

namespace OutgoingFriends.Configurator
{
	internal static class Program
	{
		/// <summary>
		/// Windows Forms requires a single-threaded apartment on its UI thread.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.Run(new Configurator());
		}
	}
}
