using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Acr.UserDialogs;
using Android.App;
using Android.OS;
using QuareVex.Main;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using XLabs.Platform.Device;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace QuareVex.Tests
{
    /// <summary>
    /// Drives the app as a user does: launched as the launcher does, on a fresh device storage,
    /// with touches, typing and dialog answers going through the stand-ins on the main thread.
    /// </summary>
    public static class AppDriver
    {
        public static ConsoleUserDialogs Dialogs => (ConsoleUserDialogs)UserDialogs.Instance;

        public static AndroidDevice.Phone Phone => (AndroidDevice.Phone)AndroidDevice.CurrentDevice.PhoneService;

        /// <summary>Starts the app the launcher's way; a new device unless keepStorage.</summary>
        public static void Launch(bool keepStorage = false, Action<string> prepareStorage = null)
        {
            if (!keepStorage)
            {
                var storage = Path.Combine(Path.GetTempPath(), "quarevex-tests", Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(storage);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", storage);
                prepareStorage?.Invoke(storage);
            }
            // What a new process starts with.
            Authentication.User = null;
            Helpers.Settings.AllowCall = true;
            var app = typeof(QuareVex.Droid.MainActivity).Assembly;
            Activity.Launch(app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
        }

        public static T OnMain<T>(Func<T> func) => MainLooper.Run(func).GetAwaiter().GetResult();

        public static void OnMain(Action action) => MainLooper.Run(action).GetAwaiter().GetResult();

        /// <summary>Polls on the main thread until the probe gives a value.</summary>
        public static T WaitFor<T>(Func<T> probe, string what, int seconds = 15) where T : class
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < end)
            {
                var value = OnMain(probe);
                if (value != null)
                    return value;
                Thread.Sleep(50);
            }
            throw new TimeoutException("Waited in vain for " + what);
        }

        public static void WaitUntil(Func<bool> condition, string what, int seconds = 15) =>
            WaitFor(() => condition() ? "" : null, what, seconds);

        public static T WaitForPage<T>() where T : Page => WaitFor(() => Screen.CurrentPage as T, typeof(T).Name);

        public static T Find<T>(Element root, Func<T, bool> match = null) where T : Element =>
            OnMain(() => Descendants(root).OfType<T>().FirstOrDefault(e => match == null || match(e)));

        public static T WaitForElement<T>(Element root, Func<T, bool> match = null) where T : Element =>
            WaitFor(() => Descendants(root).OfType<T>().FirstOrDefault(e => match == null || match(e)), typeof(T).Name);

        public static Element[] Descendants(Element root) =>
            ((IElementController)root).LogicalChildren.SelectMany(c => new[] { c }.Concat(Descendants(c))).ToArray();

        /// <summary>The rows of a list, as the list makes its cells.</summary>
        public static Cell[] Cells(ListView list) =>
            OnMain(() => Enumerable.Range(0, ((ITemplatedItemsView<Cell>)list).TemplatedItems.Count)
                .Select(i => ((ITemplatedItemsView<Cell>)list).TemplatedItems[i]).ToArray());

        public static void Tap(Element element) => OnMain(() => Screen.Tap(element));

        public static void LongPress(Element element) => OnMain(() => Screen.LongPress(element));

        public static void Type(Entry entry, string text) => OnMain(() => entry.Text = text);

        public static void WaitForDialog(string text) =>
            WaitUntil(() => Dialogs.Shown.Any(s => s.Contains(text)), "dialog " + text);
    }
}
