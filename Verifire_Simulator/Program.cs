using System;
using System.Windows.Forms;

namespace Verifire_Simulator
{
	static class Program
	{
		/// <summary>
		/// Starts the simulator; a job database given as the first argument is opened at once.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Verifire_Simulator objSimulator = new Verifire_Simulator();
			if (args.Length > 0)
				objSimulator.Shown += delegate { objSimulator.OpenJob(args[0]); };
			Application.Run(objSimulator);
		}
	}
}
