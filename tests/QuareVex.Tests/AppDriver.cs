using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Acr.UserDialogs;
using Android.App;
using Android.OS;
using QuareVex.Main;
using QuareVex.Pages;
using QuareVex.Pages.CustomControls;
using QuareVex.Server;
using QuareVex.Services;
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
        /// <summary>The server stand-in, on a free port, which the app is pointed at.</summary>
        public static readonly VasServer Server;

        /// <summary>Runs before any member is used, so the app never reaches for its own address.</summary>
        static AppDriver()
        {
            Server = VasServer.Start(0, Path.Combine(AppContext.BaseDirectory, "data.json"));
            Environment.SetEnvironmentVariable("QUAREVEX_SERVER_ADDRESS", "127.0.0.1");
            Environment.SetEnvironmentVariable("QUAREVEX_SERVER_PORT", Server.Port.ToString());
        }

        public static ConsoleUserDialogs Dialogs => (ConsoleUserDialogs)UserDialogs.Instance;

        public static AndroidDevice.Phone Phone => (AndroidDevice.Phone)AndroidDevice.CurrentDevice.PhoneService;

        private static int _dialledBefore, _shownBefore;

        /// <summary>The numbers dialled since the last launch.</summary>
        public static string[] Dialled => Phone.Dialled.Skip(_dialledBefore).ToArray();

        /// <summary>The dialogs shown since the last launch.</summary>
        public static string[] Shown => Dialogs.Shown.Skip(_shownBefore).ToArray();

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
            _dialledBefore = Phone.Dialled.Count;
            _shownBefore = Dialogs?.Shown.Count ?? 0;
            Authentication.User = null;
            Helpers.Settings.AllowCall = true;
            typeof(OnlineServices).GetField("_tcp", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            var before = Xamarin.Forms.Application.Current;
            var app = typeof(QuareVex.Droid.MainActivity).Assembly;
            Activity.Launch(app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
            WaitUntil(() => Xamarin.Forms.Application.Current != before && Screen.CurrentPage != null, "the app to start");
        }

        public static T OnMain<T>(Func<T> func) => MainLooper.IsMainThread ? func() : MainLooper.Run(func).GetAwaiter().GetResult();

        public static void OnMain(Action action) => OnMain(() => { action(); return true; });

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

        /// <summary>The app's local storage folder.</summary>
        public static string AppFile(string name) => Path.Combine(PCLStorage.FileSystem.Current.LocalStorage.Path, name);

        /// <summary>Types the account into the login page shown and taps Sign in, as a user does.</summary>
        public static void SubmitLogin(string ext, string password, bool autoLogin = false)
        {
            var login = WaitForPage<LoginPage>();
            Type(WaitForElement<Entry>(login, e => e.Placeholder == "Mobile code"), "0900000001");
            Type(Find<Entry>(login, e => e.Placeholder == "Extension"), ext);
            Type(Find<Entry>(login, e => e.Placeholder == "Password"), password);
            if (autoLogin)
                Tap(Find<XLabs.Forms.Controls.CheckBox>(login));
            Tap(Find<Button>(login, b => b.Text == "Sign in"));
        }

        /// <summary>Signs in on the login page of a new start, as a user types and taps.</summary>
        public static MainMenuPage SignIn(string ext = "225", string password = "123456", bool autoLogin = false, bool launch = true)
        {
            if (launch)
                Launch();
            var signedInAt = DateTime.UtcNow;
            SubmitLogin(ext, password, autoLogin);
            var menu = WaitForPage<MainMenuPage>();
            // The caching the sign-in starts in the background ends with the departments; a user
            // is not quicker than that, and logging out during it ends the app.
            var departments = AppFile("Departments/" + Authentication.User.Id + ".json");
            WaitUntil(() => File.Exists(departments) && File.GetLastWriteTimeUtc(departments) >= signedInAt, "the caches");
            return menu;
        }

        /// <summary>Taps a main-menu item and gives the page it opens.</summary>
        public static Page OpenMenu(string item)
        {
            var menu = WaitForPage<MainMenuPage>();
            Tap(WaitForElement<ImageLabel>(menu, l => l.Text == item));
            return WaitFor(() => Screen.CurrentPage is MainMenuPage ? null : Screen.CurrentPage, item);
        }

        /// <summary>The first text of each row of the list.</summary>
        public static string[] Names(ListView list) =>
            Cells(list).Select(c => OnMain(() => Descendants(c).OfType<Label>().First().Text)).ToArray();

        /// <summary>The row of the list showing the text.</summary>
        public static Cell Row(ListView list, string text) =>
            WaitFor(() => Cells(list).FirstOrDefault(c => Descendants(c).OfType<Label>().Any(l => l.Text == text)), "row " + text);

        /// <summary>Answers the open confirmation once it shows.</summary>
        public static void Answer(bool ok)
        {
            WaitUntil(() => Dialogs.PendingConfirm != null, "a confirmation");
            OnMain(() => Dialogs.Answer(ok));
        }

        public static void WaitForDialog(string text) =>
            WaitUntil(() => Shown.Any(s => s.Contains(text)), "dialog " + text);
    }
}
