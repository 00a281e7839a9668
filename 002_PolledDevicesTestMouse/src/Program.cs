using System;
using System.Windows.Forms;

namespace PolledDevices.TestMouse
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Runs the message loop on this thread until the main form closes.
			Application.Run(new MainForm());
		}
	}
}
