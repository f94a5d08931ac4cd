// Stand-in of Xamarin.Mobile's contacts: the device's address book, read from contacts.json in
// the device's storage, which is seeded from the sample shipped beside this assembly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Newtonsoft.Json;

namespace Xamarin.Contacts
{
	/// <summary>The same order as the app's Entities.PhoneType.</summary>
	public enum PhoneType { Home, HomeFax, Work, WorkFax, Pager, Mobile, Other }

	public class Phone
	{
		public string Label { get; set; }

		public string Number { get; set; }

		public PhoneType Type { get; set; }
	}

	public class Contact
	{
		public string Id { get; set; }

		public string FirstName { get; set; }

		public string MiddleName { get; set; }

		public string LastName { get; set; }

		public IEnumerable<Phone> Phones { get; set; } = new Phone[0];
	}

	public class AddressBook : IEnumerable<Contact>
	{
		public AddressBook(Context context)
		{
		}

		/// <summary>The device's contacts file.</summary>
		public static string StoragePath => Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
			"device", "contacts.json");

		public bool PreferContactAggregation { get; set; }

		/// <summary>Granted when the app's manifest asks for READ_CONTACTS.</summary>
		public Task<bool> RequestPermission() =>
			Task.FromResult(Android.App.Application.HasPermission("android.permission.READ_CONTACTS"));

		public IEnumerator<Contact> GetEnumerator()
		{
			if (!File.Exists(StoragePath))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(StoragePath));
				File.Copy(Path.Combine(AppContext.BaseDirectory, "contacts.json"), StoragePath);
			}
			return JsonConvert.DeserializeObject<List<Contact>>(File.ReadAllText(StoragePath)).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
