// Stand-in of the device and of the packages' Android halves: XLabs' AndroidDevice (phone
// service and network state), MR.Gestures' licence setting and SQLite.Net's Android platform.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using XLabs.Platform.Services;

namespace XLabs.Platform.Device
{
	public class AndroidDevice : IDevice
	{
		public static IDevice CurrentDevice { get; } = new AndroidDevice();

		public IPhoneService PhoneService { get; } = new Phone();

		public INetwork Network { get; } = new NetworkState();

		/// <summary>Records and prints each number dialled; it rings no phone.</summary>
		public class Phone : IPhoneService
		{
			private readonly List<string> _dialled = new List<string>();

			public IReadOnlyList<string> Dialled { get { lock (_dialled) return _dialled.ToArray(); } }

			public void DialNumber(string number)
			{
				lock (_dialled) _dialled.Add(number);
				Console.WriteLine("[phone] dial " + number);
			}
		}

		/// <summary>Reachable while this machine has a network interface up other than loopback.</summary>
		private class NetworkState : INetwork
		{
			public NetworkStatus InternetConnectionStatus() =>
				NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
					&& n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
					? NetworkStatus.ReachableViaWiFiNetwork
					: NetworkStatus.NotReachable;
		}
	}
}

namespace MR.Gestures.Android
{
	public static class Settings
	{
		private static string _licenseKey;

		/// <summary>No key is valid for this replacement, so the app runs unlicensed and is told so.</summary>
		public static string LicenseKey
		{
			get { return _licenseKey; }
			set
			{
				_licenseKey = value;
				Console.WriteLine("[MR.Gestures] the license key is not valid for this app; running unlicensed");
			}
		}
	}
}

namespace SQLite.Net.Platform.XamarinAndroid
{
	public class SQLitePlatformAndroid : SQLite.Net.Interop.ISQLitePlatform
	{
	}
}
