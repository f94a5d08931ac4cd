// Stand-in of Xamarin.Forms' Android platform: sets the platform services, shows the
// application's pages and sends their lifecycle as they are shown, pushed, popped and shown
// modally, and lets the user (a test or a try) touch elements. No renderer: it draws nothing and
// writes one line per page shown.
using System;
using System.Collections.Generic;
using System.Globalization;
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
			if (Roots.Count == 0)
				new Thread(ReadTouches) { IsBackground = true, Name = "touch" }.Start();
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

		private static void ReadTouches()
		{
			Console.WriteLine(ConsoleTouch.Help);
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				var touch = line.Trim();
				if (touch.Length > 0)
					MainLooper.Post(() =>
					{
						try { ConsoleTouch.Run(touch); }
						catch (Exception e) { Console.WriteLine("[touch] nothing to touch for '" + touch + "': " + e.Message); }
					});
			}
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

		/// <summary>Android's back key: the root shown on top takes it, else the activity finishes.</summary>
		public static void BackKey()
		{
			if (Roots.Last().SendBackButtonPressed())
				return;
			Console.WriteLine("[activity] " + Forms.Context.GetType().Name + " finished");
			Environment.Exit(0);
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

	/// <summary>
	/// The touch screen of a try: one touch a line on the console, on the page shown.
	/// </summary>
	internal static class ConsoleTouch
	{
		public const string Help = "[touch] show | tap TEXT | tap image in TEXT | tap image N | hold TEXT | hold image N | type HINT=TEXT | switch on|off | back | key back | date YYYY-MM-DD | time HH:mm | ok | cancel | pick OPTION";

		public static void Run(string line)
		{
			var page = Screen.CurrentPage;
			var dialogs = Acr.UserDialogs.UserDialogs.Instance as Acr.UserDialogs.ConsoleUserDialogs;
			var word = line.Split(' ')[0];
			var rest = line.Substring(word.Length).Trim();
			var tabs = page.Parent as TabbedPage;
			var tab = tabs?.Children.FirstOrDefault(t => t.Title == rest);
			switch (word)
			{
				case "show":
					Show(page, tabs);
					break;
				case "tap" when rest.StartsWith("image in "):
					var row = Holder(Shown(page, rest.Substring(9)));
					Screen.Tap(Elements(row).OfType<Image>().Last());
					break;
				case "tap" when rest.StartsWith("image "):
					Screen.Tap(Touched(ShownImage(page, rest), IsTappable));
					break;
				case "tap" when tab != null:
					page.SendDisappearing();
					tabs.CurrentPage = tab;
					tab.SendAppearing();
					break;
				case "tap":
					for (Element e = Shown(page, rest); e != null && !(e is Page); e = e is Cell ? null : e.Parent)
						if (IsTappable(e))
							Screen.Tap(e);
					break;
				case "hold":
					var held = rest.StartsWith("image ") ? ShownImage(page, rest) : Shown(page, rest);
					Screen.LongPress(Touched(held, e => e is IGestureAwareControl));
					break;
				case "type":
					var hint = rest.Split('=')[0];
					var input = Elements(page).Where(IsShown).OfType<InputView>().First(v => (v as Entry)?.Placeholder == hint
						|| v is SearchBar bar && (bar.Placeholder == hint || hint == "search"));
					input.SetValue(input is Entry ? Entry.TextProperty : SearchBar.TextProperty, rest.Substring(hint.Length + 1));
					break;
				case "switch":
					Elements(page).OfType<Switch>().Single().IsToggled = rest == "on";
					break;
				case "back":
					Screen.Tap(Elements(page).OfType<Image>().First());
					break;
				case "key" when rest == "back":
					Screen.BackKey();
					break;
				case "date":
					((IElementController)Elements(page).OfType<DatePicker>().Single()).SetValueFromRenderer(DatePicker.DateProperty,
						DateTime.ParseExact(rest, "yyyy-MM-dd", CultureInfo.InvariantCulture));
					break;
				case "time":
					((IElementController)Elements(page).OfType<TimePicker>().Single()).SetValueFromRenderer(TimePicker.TimeProperty,
						TimeSpan.ParseExact(rest, @"hh\:mm", CultureInfo.InvariantCulture));
					break;
				case "ok":
				case "cancel":
					dialogs.Answer(word == "ok");
					break;
				case "pick":
					dialogs.Pick(rest);
					break;
				default:
					Console.WriteLine(Help);
					break;
			}
		}

		/// <summary>Prints the page's title, its tabs (the selected one in brackets) and one line for each shown element that shows something.</summary>
		private static void Show(Page page, TabbedPage tabs)
		{
			var images = ShownImages(page);
			var title = (tabs ?? page).Title;
			if (!string.IsNullOrEmpty(title))
				Console.WriteLine("[show] " + title);
			if (tabs != null)
				Console.WriteLine("[show] tabs: " + string.Join(" | ", tabs.Children.Select(t => t == page ? "[" + t.Title + "]" : t.Title)));
			foreach (var e in Elements(page).Where(IsShown))
			{
				var line = e is Cell ? "row: " + string.Join(" | ", Elements(e).Where(IsShown).Select(c => Describe(c, images)).Where(t => t != null))
					: Describe(e, images);
				if (line != null && Touched(e.Parent, p => p is Cell) == null)
					Console.WriteLine("[show] " + line);
			}
		}

		/// <summary>What the element shows, or null.</summary>
		private static string Describe(Element element, List<Image> images)
		{
			switch (element)
			{
				case XLabs.Forms.Controls.CheckBox box: return ((box.Checked ? "[x] " : "[ ] ") + box.DefaultText).Trim();
				case Entry entry: return "entry " + entry.Placeholder + "=" + (entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text);
				case Editor editor: return editor.Text;
				case SearchBar bar: return "search " + bar.Placeholder + "=" + bar.Text;
				case DatePicker date: return "date " + date.Date.ToString("yyyy-MM-dd");
				case TimePicker time: return "time " + time.Time.ToString(@"hh\:mm");
				case Switch toggle: return "switch " + (toggle.IsToggled ? "on" : "off");
				case Image image: return "image " + (images.IndexOf(image) + 1);
				case Label label when !string.IsNullOrEmpty(label.Text): return label.Text;
				case Button button when !string.IsNullOrEmpty(button.Text): return button.Text;
				default: return null;
			}
		}

		private static List<Image> ShownImages(Page page) => Elements(page).Where(IsShown).OfType<Image>().ToList();

		/// <summary>The image that show numbers N, for "image N".</summary>
		private static Image ShownImage(Page page, string touch) => ShownImages(page)[int.Parse(touch.Substring(6)) - 1];

		/// <summary>The element or the nearest one holding it that takes the touch, below the page.</summary>
		private static Element Touched(Element element, Func<Element, bool> takes)
		{
			for (var e = element; e != null && !(e is Page); e = e.Parent)
				if (takes(e))
					return e;
			return null;
		}

		private static bool IsTappable(Element e) =>
			e is IGestureAwareControl || e is Cell || e is Button || e is XLabs.Forms.Controls.CheckBox || (e as View)?.GestureRecognizers.Count > 0;

		/// <summary>The element on the page that shows the text.</summary>
		private static Element Shown(Element page, string text) => Elements(page).Where(IsShown).Last(e =>
			((e as XLabs.Forms.Controls.CheckBox)?.DefaultText ?? e.GetType().GetProperty("Text")?.GetValue(e) as string)?.Trim() == text);

		private static bool IsShown(Element element)
		{
			for (var e = element; e != null; e = e.Parent)
				if (e is VisualElement visual && !visual.IsVisible)
					return false;
			return true;
		}

		private static Element Holder(Element element)
		{
			while (!(element is Cell) && element.Parent is Layout && !(element.Parent.Parent is Page))
				element = element.Parent;
			return element is Cell ? element : element.Parent;
		}

		/// <summary>The page's elements, the rows of its lists included.</summary>
		private static IEnumerable<Element> Elements(Element root)
		{
			foreach (var child in ((IElementController)root).LogicalChildren)
			{
				yield return child;
				foreach (var e in Elements(child))
					yield return e;
				if (child is ListView list)
				{
					var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
					for (var i = 0; i < rows.Count; i++)
					{
						yield return rows[i];
						foreach (var e in Elements(rows[i]))
							yield return e;
					}
				}
			}
		}
	}

	internal class SystemResourcesProvider : ISystemResourcesProvider
	{
		/// <summary>
		/// Returns an empty dictionary, unlike Xamarin.Forms on Android, which fills it with the
		/// Device.Styles text styles, so those style keys find nothing here.
		/// </summary>
		public IResourceDictionary GetSystemResources() => new ResourceDictionary();
	}

	internal class AndroidPlatformServices : IPlatformServices
	{
		private Assembly[] _assemblies;

		public bool IsInvokeRequired => !MainLooper.IsMainThread;

		/// <summary>
		/// Always Light, whereas Android reports the device's dark or light setting.
		/// </summary>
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

		/// <summary>
		/// Throws for any URI, where Xamarin.Forms on Android downloads the stream over HTTP, so a
		/// UriImageSource cannot load here.
		/// </summary>
		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

		/// <summary>
		/// Throws, where Xamarin.Forms on Android returns the app's isolated storage.
		/// </summary>
		public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

		/// <summary>
		/// Only prints the URI; Xamarin.Forms on Android starts an activity to view it.
		/// </summary>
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

		/// <summary>
		/// Always an empty size, where Xamarin.Forms on Android measures the view's native control,
		/// so layouts that measure content get zero sizes.
		/// </summary>
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

		private class StandInTicker : Ticker
		{
			/// <summary>
			/// Both overrides do nothing, so this ticker never fires and Forms animations do not
			/// advance, unlike Android, where frame callbacks drive them.
			/// </summary>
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
