/*
 * Starts the app by running the settings dialog as its main window.
 */
using System;
using System.Windows.Forms;

namespace Number_Guesser
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new frmSettings());
		}
	}
}
