// Stand-in of Android's launcher: finds the app's activity marked MainLauncher = true, creates it
// on the main looper, calls its OnCreate and keeps the process running.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;

namespace QuareVex.Launcher
{
	public static class Program
	{
		public static void Main()
		{
			var app = Assembly.Load("QuareVex.Droid");
			var launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			Activity.Launch(launcher);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
