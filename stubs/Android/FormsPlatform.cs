// Stand-in of Xamarin.Forms' Android platform: sets the platform services, shows the
// application's pages and sends their lifecycle as they are shown, pushed, popped and shown
// modally, and lets the user (a test or a try) touch elements. No renderer: it draws nothing and
// writes one line per page shown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using MR.Gestures;
using Xamarin.Forms.Internals;
using XF = Xamarin.Forms;

namespace Xamarin.Forms.Platform.Android
{
	public static class Forms
	{
		public static Context Context { get; private set; }

		public static bool IsInitialized { get; private set; }

		public static void Init(Context activity, Bundle bundle)
		{
			Context = activity;
			if (IsInitialized)
				return;
			Device.PlatformServices = new AndroidPlatformServices();
			Device.SetIdiom(TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			IsInitialized = true;
		}
	}

	public class FormsApplicationActivity : Activity
	{
		protected void LoadApplication(XF.Application application)
		{
			Screen.Show(application);
		}
	}

	/// <summary>What is on the screen, and the user's touches on it.</summary>
	public static class Screen
	{
		private static readonly List<Page> Roots = new List<Page>();

		/// <summary>The page the user sees: the top modal page or the main page, down to its current child.</summary>
		public static Page CurrentPage
		{
			get
			{
				var page = Roots.LastOrDefault();
				while (page is IPageContainer<Page> container && container.CurrentPage != null)
					page = container.CurrentPage;
				return page;
			}
		}

		internal static void Show(XF.Application application)
		{
			Roots.Clear();
			application.PageAppearing += (sender, page) =>
			{
				if (!(page is IPageContainer<Page>))
					Console.WriteLine("[screen] " + page.GetType().Name);
			};
			application.ModalPushed += (sender, args) => ShowRoot(args.Modal);
			application.ModalPopped += (sender, args) =>
			{
				Roots.Remove(args.Modal);
				args.Modal.SendDisappearing();
				Roots.LastOrDefault()?.SendAppearing();
			};
			ShowRoot(application.MainPage);
		}

		private static void ShowRoot(Page page)
		{
			Roots.LastOrDefault()?.SendDisappearing();
			Roots.Add(page);
			if (page is NavigationPage navigation)
			{
				navigation.Pushed += (sender, args) =>
				{
					var stack = navigation.Navigation.NavigationStack;
					stack[stack.Count - 2].SendDisappearing();
					args.Page.SendAppearing();
				};
				navigation.Popped += (sender, args) =>
				{
					args.Page.SendDisappearing();
					navigation.CurrentPage.SendAppearing();
				};
			}
			page.SendAppearing();
		}

		/// <summary>A finger down and up on the element: its gestures, tap recognizers, click, check box, row tap.</summary>
		public static void Tap(Element element)
		{
			if (element is IGestureAwareControl gestures)
			{
				gestures.RaiseGesture(GestureType.Down);
				gestures.RaiseGesture(GestureType.Up);
				gestures.RaiseGesture(GestureType.Tapping);
			}
			if (element is View view)
				foreach (var recognizer in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToArray())
					recognizer.SendTapped(view);
			if (element is Button button)
				((IButtonController)button).SendClicked();
			if (element is XLabs.Forms.Controls.CheckBox box && !box.InputTransparent)
				box.Checked = !box.Checked;
			if (element is Cell cell && cell.Parent is ListView list)
				list.NotifyRowTapped(((ITemplatedItemsView<Cell>)list).TemplatedItems.GetGlobalIndexOfItem(cell.BindingContext), cell);
		}

		/// <summary>A finger held down on the element, then lifted.</summary>
		public static void LongPress(Element element)
		{
			var gestures = (IGestureAwareControl)element;
			gestures.RaiseGesture(GestureType.Down);
			gestures.RaiseGesture(GestureType.LongPressing);
			gestures.RaiseGesture(GestureType.Up);
		}
	}

	internal class SystemResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources() => new ResourceDictionary();
	}

	internal class AndroidPlatformServices : IPlatformServices
	{
		private Assembly[] _assemblies;

		public bool IsInvokeRequired => !MainLooper.IsMainThread;

		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public string RuntimePlatform => Device.Android;

		public void BeginInvokeOnMainThread(Action action) => MainLooper.Post(action);

		public Ticker CreateTicker() => new StandInTicker();

		/// <summary>Every assembly of the app, loaded as Android preloads those of its package.</summary>
		public Assembly[] GetAssemblies()
		{
			if (_assemblies == null)
			{
				foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
				{
					try { Assembly.Load(AssemblyName.GetAssemblyName(file)); }
					catch (BadImageFormatException) { }
				}
				_assemblies = AppDomain.CurrentDomain.GetAssemblies();
			}
			return _assemblies;
		}

		public string GetHash(string input) => GetMD5Hash(input);

		public string GetMD5Hash(string input)
		{
			using (var md5 = MD5.Create())
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
		}

		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Large: return 22;
				default: return 18;
			}
		}

		public Color GetNamedColor(string name) => Color.Default;

		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

		public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

		public void OpenUriAction(Uri uri) => Console.WriteLine("[intent] view " + uri);

		/// <summary>Calls back on the main thread at each interval until the callback returns false.</summary>
		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer(_ => MainLooper.Post(() =>
			{
				if (!callback())
					timer.Dispose();
			}), null, interval, interval);
		}

		public void QuitApplication() => Environment.Exit(0);

		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

		private class StandInTicker : Ticker
		{
			protected override void EnableTimer()
			{
			}

			protected override void DisableTimer()
			{
			}
		}
	}
}

namespace XLabs.Forms
{
	public class XFormsApplicationDroid : Xamarin.Forms.Platform.Android.FormsApplicationActivity
	{
	}
}
