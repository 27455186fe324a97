using System;
using Android.StandIn;

namespace Launcher
{
	/// <summary>
	/// Starts the app on the stand-in device, which reads the user's commands from the console.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			Console.OutputEncoding = System.Text.Encoding.UTF8;
			new Device(typeof(com.CalmeTo.android.Application.HomeActivity).Assembly).Run(Console.In, Console.Out);
		}
	}
}
