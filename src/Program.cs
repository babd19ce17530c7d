/*
 * Entry point that turns on visual styles, uses GDI text rendering by default, and runs FrmMain on
 * an STA thread.
 */
using System;
using System.Windows.Forms;


namespace Radio
{
	static class Program
	{
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FrmMain());
		}
	}
}
