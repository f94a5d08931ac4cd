// Stand-in for Xam.Plugins.Settings (not served by any registry): values are kept in a JSON file
// in the app's local storage, so they survive a restart.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using PCLStorage;
using Refractored.Xam.Settings.Abstractions;

namespace Refractored.Xam.Settings.Abstractions
{
	public interface ISettings
	{
		T GetValueOrDefault<T>(string key, T defaultValue = default(T));

		bool AddOrUpdateValue<T>(string key, T value);
	}
}

namespace Refractored.Xam.Settings
{
	public static class CrossSettings
	{
		public static ISettings Current { get; } = new FileSettings();
	}

	internal class FileSettings : ISettings
	{
		private static string FilePath => Path.Combine(FileSystem.Current.LocalStorage.Path, "Settings.json");

		public T GetValueOrDefault<T>(string key, T defaultValue = default(T))
		{
			lock (this)
				return Read().TryGetValue(key, out var value) ? (T)Convert.ChangeType(value, typeof(T)) : defaultValue;
		}

		public bool AddOrUpdateValue<T>(string key, T value)
		{
			lock (this)
			{
				var values = Read();
				var text = Convert.ToString(value);
				if (values.TryGetValue(key, out var old) && old == text)
					return false;
				values[key] = text;
				File.WriteAllText(FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));
				return true;
			}
		}

		private static Dictionary<string, string> Read() => File.Exists(FilePath)
			? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath))
			: new Dictionary<string, string>();
	}
}
