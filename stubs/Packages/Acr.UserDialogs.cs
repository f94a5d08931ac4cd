// Stand-in for Acr.UserDialogs (not served by any registry). Each dialog is written to the
// console; confirmations and action sheets wait until the user (a test or a try) answers them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
	public enum MaskType { None, Clear, Black, Gradient }

	public class ActionSheetOption
	{
		public ActionSheetOption(string text, Action action = null)
		{
			Text = text;
			Action = action;
		}

		public string Text { get; set; }

		public Action Action { get; set; }
	}

	public class ActionSheetConfig
	{
		public string Title { get; set; }

		public ActionSheetOption Cancel { get; set; }

		public IList<ActionSheetOption> Options { get; set; } = new List<ActionSheetOption>();
	}

	public interface IUserDialogs
	{
		void Alert(string message, string title = null, string okText = "OK");
		Task<bool> ConfirmAsync(string message, string title = null, string okText = "OK", string cancelText = "Cancel");
		void ActionSheet(ActionSheetConfig config);
		void ShowLoading(string title = null, MaskType? maskType = null);
		void HideLoading();
		void Toast(string message, int timeoutSeconds = 3, Action onClick = null, MaskType maskType = MaskType.Black);
	}

	public static class UserDialogs
	{
		/// <summary>Null until Init.</summary>
		public static IUserDialogs Instance { get; set; }

		/// <summary>The platform hands in how to reach the top activity.</summary>
		public static void Init(Func<object> topActivityFactory)
		{
			Instance = new ConsoleUserDialogs();
		}
	}

	/// <summary>Shows dialogs as console lines and keeps the open ones for the user to answer.</summary>
	public class ConsoleUserDialogs : IUserDialogs
	{
		private readonly List<string> _shown = new List<string>();
		private TaskCompletionSource<bool> _confirm;
		private ActionSheetConfig _actionSheet;

		/// <summary>Every dialog shown so far, as printed.</summary>
		public IReadOnlyList<string> Shown { get { lock (_shown) return _shown.ToArray(); } }

		public string PendingConfirm { get; private set; }

		public ActionSheetConfig PendingActionSheet => _actionSheet;

		public void Alert(string message, string title = null, string okText = "OK") => Show("Alert: " + message);

		public Task<bool> ConfirmAsync(string message, string title = null, string okText = "OK", string cancelText = "Cancel")
		{
			Show("Confirm: " + message + " [" + okText + "/" + cancelText + "]");
			PendingConfirm = message;
			_confirm = new TaskCompletionSource<bool>();
			return _confirm.Task;
		}

		/// <summary>The user presses OK (true) or Cancel (false) on the open confirmation.</summary>
		public void Answer(bool ok)
		{
			var confirm = _confirm ?? throw new InvalidOperationException("No confirmation is open");
			_confirm = null;
			PendingConfirm = null;
			confirm.SetResult(ok);
		}

		public void ActionSheet(ActionSheetConfig config)
		{
			Show("ActionSheet: " + config.Title + " [" + string.Join(" | ", config.Options.Select(o => o.Text)) + "]");
			_actionSheet = config;
		}

		/// <summary>The user picks the option showing this text (or the cancel button) on the open sheet.</summary>
		public void Pick(string text)
		{
			var sheet = _actionSheet ?? throw new InvalidOperationException("No action sheet is open");
			var option = sheet.Options.Concat(new[] { sheet.Cancel }).First(o => o != null && o.Text.Trim() == text);
			_actionSheet = null;
			option.Action?.Invoke();
		}

		public void ShowLoading(string title = null, MaskType? maskType = null) => Show("Loading...");

		public void HideLoading()
		{
		}

		public void Toast(string message, int timeoutSeconds = 3, Action onClick = null, MaskType maskType = MaskType.Black) => Show("Toast: " + message);

		private void Show(string line)
		{
			lock (_shown) _shown.Add(line);
			Console.WriteLine("[dialog] " + line);
		}
	}
}
