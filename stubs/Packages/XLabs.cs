// Stand-in for XLabs (Ioc, Platform, Forms.Controls; not served by any registry): only the
// members the app calls.
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace XLabs
{
	public class EventArgs<T> : EventArgs
	{
		public EventArgs(T value)
		{
			Value = value;
		}

		public T Value { get; private set; }
	}
}

namespace XLabs.Ioc
{
	public interface IResolver
	{
		T Resolve<T>() where T : class;
	}

	public class SimpleContainer
	{
		private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

		public SimpleContainer Register<T>(T instance) where T : class
		{
			_instances[typeof(T)] = instance;
			return this;
		}

		public IResolver GetResolver() => new Resolver(_instances);

		private class Resolver : IResolver
		{
			private readonly Dictionary<Type, object> _instances;

			public Resolver(Dictionary<Type, object> instances)
			{
				_instances = instances;
			}

			public T Resolve<T>() where T : class => _instances.TryGetValue(typeof(T), out var instance) ? (T)instance : null;
		}
	}

	public static class Resolver
	{
		private static IResolver _resolver;

		public static bool IsSet => _resolver != null;

		public static void SetResolver(IResolver resolver)
		{
			_resolver = resolver;
		}

		public static T Resolve<T>() where T : class
		{
			if (_resolver == null)
				throw new InvalidOperationException("IResolver not set");
			return _resolver.Resolve<T>();
		}
	}
}

namespace XLabs.Platform.Services
{
	public enum NetworkStatus { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaWiFiNetwork }

	public interface INetwork
	{
		NetworkStatus InternetConnectionStatus();
	}

	public interface IPhoneService
	{
		void DialNumber(string number);
	}
}

namespace XLabs.Platform.Device
{
	using XLabs.Platform.Services;

	public interface IDevice
	{
		IPhoneService PhoneService { get; }

		INetwork Network { get; }
	}
}

namespace XLabs.Forms.Controls
{
	public class CheckBox : View
	{
		public static readonly BindableProperty CheckedProperty = BindableProperty.Create(nameof(Checked), typeof(bool), typeof(CheckBox), false,
			BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
				((CheckBox)bindable).CheckedChanged?.Invoke(bindable, new EventArgs<bool>((bool)newValue)));

		public bool Checked
		{
			get { return (bool)GetValue(CheckedProperty); }
			set { SetValue(CheckedProperty, value); }
		}

		/// <summary>
		/// DefaultText, CheckedText and UncheckedText are plain properties in this stub, so they
		/// cannot be binding targets; XLabs declares them as bindable properties.
		/// </summary>
		public string DefaultText { get; set; }

		public string CheckedText { get; set; }

		public string UncheckedText { get; set; }

		public event EventHandler<EventArgs<bool>> CheckedChanged;
	}

	public class CircleImage : Image
	{
	}
}
