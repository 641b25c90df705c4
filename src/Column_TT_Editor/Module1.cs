/*
 * Entry point: turns on visual styles, then runs Form1 on an STA thread until it closes, returning
 * 0.
 */
using System;
using System.Windows.Forms;

namespace GoogleMaps_WGS84;

internal sealed class Module1
{
	[STAThread]
	public static int Main(string[] args)
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(defaultValue: false);
		Application.Run(new Form1());
		return 0;
	}
}
