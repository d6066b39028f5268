/*
 * Entry point: runs Settings.Upgrade once while the CallUpgrade flag is set and clears that flag,
 * then starts the message loop on Form1.
 */
using System;
using System.Windows.Forms;

namespace PackRatFinder
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			if (Properties.Settings.Default.CallUpgrade)
			{
				Properties.Settings.Default.Upgrade();
				Properties.Settings.Default.CallUpgrade = false;
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
		}
	}
}
