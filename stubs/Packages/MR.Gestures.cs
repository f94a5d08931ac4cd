// Stand-in for MR.Gestures (not served by any registry): gesture-aware Xamarin.Forms elements.
// The Android stand-in raises their events when the user (a test or a try) touches an element.
using System;
using XF = Xamarin.Forms;

namespace MR.Gestures
{
	public enum GestureType { Down, Up, Tapping, LongPressing }

	/// <summary>
	/// These event args carry no data in this stub, unlike MR.Gestures, whose gesture event args
	/// report the touches and their positions.
	/// </summary>
	public class DownUpEventArgs : EventArgs { }

	public class TapEventArgs : EventArgs { }

	public class LongPressEventArgs : EventArgs { }

	/// <summary>Implemented by every gesture-aware element; the platform calls it on touch.</summary>
	public interface IGestureAwareControl
	{
		void RaiseGesture(GestureType type);
	}

	internal static class Gesture
	{
		internal static void Raise(object sender, GestureType type, EventHandler<DownUpEventArgs> down, EventHandler<DownUpEventArgs> up,
			EventHandler<TapEventArgs> tapping, EventHandler<LongPressEventArgs> longPressing)
		{
			switch (type)
			{
				case GestureType.Down: down?.Invoke(sender, new DownUpEventArgs()); break;
				case GestureType.Up: up?.Invoke(sender, new DownUpEventArgs()); break;
				case GestureType.Tapping: tapping?.Invoke(sender, new TapEventArgs()); break;
				case GestureType.LongPressing: longPressing?.Invoke(sender, new LongPressEventArgs()); break;
			}
		}
	}

	public class ContentPage : XF.ContentPage, IGestureAwareControl
	{
		/// <summary>
		/// Only Down, Up, Tapping and LongPressing exist on these elements; MR.Gestures elements
		/// also raise DoubleTapping, Panning, Pinching, Rotating and Swiped, and offer a matching
		/// command for each event.
		/// </summary>
		public event EventHandler<DownUpEventArgs> Down, Up;
		public event EventHandler<TapEventArgs> Tapping;
		public event EventHandler<LongPressEventArgs> LongPressing;
		public void RaiseGesture(GestureType type) => Gesture.Raise(this, type, Down, Up, Tapping, LongPressing);
	}

	public class ContentView : XF.ContentView, IGestureAwareControl
	{
		public event EventHandler<DownUpEventArgs> Down, Up;
		public event EventHandler<TapEventArgs> Tapping;
		public event EventHandler<LongPressEventArgs> LongPressing;
		public void RaiseGesture(GestureType type) => Gesture.Raise(this, type, Down, Up, Tapping, LongPressing);
	}

	public class Label : XF.Label, IGestureAwareControl
	{
		public event EventHandler<DownUpEventArgs> Down, Up;
		public event EventHandler<TapEventArgs> Tapping;
		public event EventHandler<LongPressEventArgs> LongPressing;
		public void RaiseGesture(GestureType type) => Gesture.Raise(this, type, Down, Up, Tapping, LongPressing);
	}

	public class Image : XF.Image, IGestureAwareControl
	{
		public event EventHandler<DownUpEventArgs> Down, Up;
		public event EventHandler<TapEventArgs> Tapping;
		public event EventHandler<LongPressEventArgs> LongPressing;
		public void RaiseGesture(GestureType type) => Gesture.Raise(this, type, Down, Up, Tapping, LongPressing);
	}

	public class Grid : XF.Grid, IGestureAwareControl
	{
		public event EventHandler<DownUpEventArgs> Down, Up;
		public event EventHandler<TapEventArgs> Tapping;
		public event EventHandler<LongPressEventArgs> LongPressing;
		public void RaiseGesture(GestureType type) => Gesture.Raise(this, type, Down, Up, Tapping, LongPressing);
	}

	public class ListView : XF.ListView, IGestureAwareControl
	{
		public event EventHandler<DownUpEventArgs> Down, Up;
		public event EventHandler<TapEventArgs> Tapping;
		public event EventHandler<LongPressEventArgs> LongPressing;
		public void RaiseGesture(GestureType type) => Gesture.Raise(this, type, Down, Up, Tapping, LongPressing);
	}

	public class Button : XF.Button, IGestureAwareControl
	{
		public event EventHandler<DownUpEventArgs> Down, Up;
		public event EventHandler<TapEventArgs> Tapping;
		public event EventHandler<LongPressEventArgs> LongPressing;
		public void RaiseGesture(GestureType type) => Gesture.Raise(this, type, Down, Up, Tapping, LongPressing);
	}

	public class ViewCell : XF.ViewCell, IGestureAwareControl
	{
		public event EventHandler<DownUpEventArgs> Down, Up;
		public event EventHandler<TapEventArgs> Tapping;
		public event EventHandler<LongPressEventArgs> LongPressing;
		public void RaiseGesture(GestureType type) => Gesture.Raise(this, type, Down, Up, Tapping, LongPressing);
	}
}
