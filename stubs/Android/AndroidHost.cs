// Stand-in of the Android host: the main looper thread, activities, the application context
// (package name and version read from the app's AndroidManifest.xml) and the types the app imports.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.OS
{
	public class Bundle
	{
	}

	/// <summary>
	/// The main (UI) thread: runs what is posted to it, one item at a time, with its own
	/// SynchronizationContext, so awaits on it come back to it. The launcher, tests and tries post here.
	/// </summary>
	public static class MainLooper
	{
		private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
		private static readonly List<Exception> Crashes = new List<Exception>();
		private static readonly Thread Thread = new Thread(Loop) { IsBackground = true, Name = "main" };

		static MainLooper()
		{
			Thread.Start();
		}

		public static bool IsMainThread => Thread.CurrentThread == Thread;

		/// <summary>Exceptions that escaped to the looper; on a device each would end the app.</summary>
		public static IReadOnlyList<Exception> UnhandledExceptions { get { lock (Crashes) return Crashes.ToArray(); } }

		public static void Post(Action action) => Queue.Add(action);

		/// <summary>Runs the action on the main thread and waits for it.</summary>
		public static Task Run(Action action) => Run(() => { action(); return true; });

		public static Task<T> Run<T>(Func<T> func)
		{
			var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
			Post(() =>
			{
				try { done.SetResult(func()); }
				catch (Exception e) { done.SetException(e); }
			});
			return done.Task;
		}

		private static void Loop()
		{
			SynchronizationContext.SetSynchronizationContext(new LooperContext());
			foreach (var action in Queue.GetConsumingEnumerable())
			{
				try
				{
					action();
				}
				catch (Exception e)
				{
					lock (Crashes) Crashes.Add(e);
					Console.WriteLine("[main] FATAL EXCEPTION: " + e);
				}
			}
		}

		private class LooperContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => MainLooper.Post(() => d(state));

			public override void Send(SendOrPostCallback d, object state)
			{
				if (IsMainThread) d(state);
				else Run(() => d(state)).Wait();
			}

			public override SynchronizationContext CreateCopy() => this;
		}
	}
}

namespace Android.Content
{
	public class Context
	{
		public virtual string PackageName => App.Application.Manifest.Attribute("package")?.Value;

		public virtual PackageManager PackageManager => new PackageManager();
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified, Landscape, Portrait }

	public class PackageInfo
	{
		public string VersionName { get; set; }
	}

	public class PackageManager
	{
		public PackageInfo GetPackageInfo(string packageName, int flags)
		{
			XNamespace android = "http://schemas.android.com/apk/res/android";
			return new PackageInfo { VersionName = App.Application.Manifest.Attribute(android + "versionName")?.Value };
		}
	}
}

namespace Android.Telephony
{
	/// <summary>Present because the app imports the namespace; nothing here is called.</summary>
	public class TelephonyManager
	{
	}
}

namespace Android.Util
{
	/// <summary>Present because the app imports the namespace; nothing here is called.</summary>
	public static class Log
	{
	}
}

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool NoHistory { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	public class Activity : Context
	{
		/// <summary>Creates the activity on the main thread and calls its OnCreate, as Android does.</summary>
		public static void Launch(Type activityType)
		{
			MainLooper.Post(() =>
			{
				var activity = (Activity)Activator.CreateInstance(activityType);
				Console.WriteLine("[activity] " + activityType.Name);
				activity.OnCreate(null);
			});
		}

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		public void StartActivity(Type type) => Launch(type);
	}

	public class Application : Context
	{
		/// <summary>The application context.</summary>
		public static Context Context { get; } = new Application();

		/// <summary>The manifest element of the app's AndroidManifest.xml, shipped beside it.</summary>
		internal static XElement Manifest => XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")).Root;

		/// <summary>Whether the manifest asks for the permission, as an installed app would hold it.</summary>
		internal static bool HasPermission(string name)
		{
			XNamespace android = "http://schemas.android.com/apk/res/android";
			return Manifest.Elements("uses-permission").Any(p => (string)p.Attribute(android + "name") == name);
		}
	}
}
