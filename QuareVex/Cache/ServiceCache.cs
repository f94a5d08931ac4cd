/*
 * Keeps offline copies of app data: user logins as rows in the local SQLite database, and address
 * book, department and client arrays as JSON files in app-local storage at paths taken from
 * CacheManager. Login and SaveLogin do their database work inside AppDb.GetConnection callbacks.
 * Each Load method checks that its file exists and returns an empty array if not, so callers get
 * an empty array when nothing has been saved. Otherwise it reads and deserializes the whole file.
 * Each Save method serializes the full array and writes it to the same path its Load method reads.
 */
using QuareVex.Entities;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using PCLStorage;
using Newtonsoft.Json;
using QuareVex.Main;
using QuareVex.Manager;
namespace QuareVex.Cache
{
	public static class ServiceCache
	{

		public static User Login(string mobileCode,string employeeNo,string password)
		{
			// Stays null when no row matches, so callers must treat null as a failed login.
			User user =  null;
			AppDb.GetConnection (db => {
				 // A row matches only if all three fields are equal; the password is compared as
				 // given.
				 user = db.Table<User>().FirstOrDefault(p=>p.MobileCode == mobileCode && p.EmployeeNo == employeeNo && p.Password == password );

			});
			return user;
		}
		public static void SaveLogin(User user)
		{
			AppDb.GetConnection (db => {
				// Replaces any row with the same primary key, so logging in again overwrites the
				// row instead of adding another.
				db.InsertOrReplace (user);
			});

		}
		public static async Task<PhoneAddressBook[]>LoadAddressBookAsync()
		{
			var result = await FileSystem.Current.LocalStorage.CheckExistsAsync(CacheManager.AddressBookCachePath);
			// A missing file gives an empty array, not null.
			if(result == ExistenceCheckResult.NotFound)
				return new PhoneAddressBook[0];


			var file = await FileSystem.Current.LocalStorage.GetFileAsync (CacheManager.AddressBookCachePath);
			var json = await file.ReadAllTextAsync();

			// If the file holds the JSON text "null", for example after saving a null array, this
			// returns null.
			return JsonConvert.DeserializeObject<PhoneAddressBook[]>(json);



		}

		public static async Task SaveAddressBookAsync(PhoneAddressBook[] addressBooks)
		{


			var json = JsonConvert.SerializeObject(addressBooks);

			var file = await FileSystem.Current.LocalStorage.CreateFileAsync(CacheManager.AddressBookCachePath,CreationCollisionOption.OpenIfExists);
			await file.WriteAllTextAsync(json);


		}

		public static async Task SaveDepartmentAsync(Department[] departments)
		{
			// Objects mode writes an id for each object and a reference for each repeat.
			// Departments that share objects are then written once instead of being repeated or
			// looping.
			var serializerSettings = new JsonSerializerSettings()
			{
				PreserveReferencesHandling = PreserveReferencesHandling.Objects
			};

			var json = JsonConvert.SerializeObject (departments, serializerSettings);

			var file = await FileSystem.Current.LocalStorage.CreateFileAsync(CacheManager.DepartmentCachePath,CreationCollisionOption.OpenIfExists);
			await file.WriteAllTextAsync(json);
		}

		public static async Task<Department[]>LoadDepartmentAsync()
		{
			var result = await FileSystem.Current.LocalStorage.CheckExistsAsync(CacheManager.DepartmentCachePath);
			if(result == ExistenceCheckResult.NotFound)
				return new Department[0];

			var file = await FileSystem.Current.LocalStorage.GetFileAsync(CacheManager.DepartmentCachePath);
			var json = await file.ReadAllTextAsync();

			return JsonConvert.DeserializeObject<Department[]>(json);

		}
		public static async Task SaveClientAsync (Client[] clients)
		{
			var json = JsonConvert.SerializeObject(clients);
			var file = await FileSystem.Current.LocalStorage.CreateFileAsync(CacheManager.ClientCachePath,CreationCollisionOption.OpenIfExists);
			await file.WriteAllTextAsync (json);
		}
		public static async Task<Client[]> LoadClientAsync()
		{
			var result = await FileSystem.Current.LocalStorage.CheckExistsAsync(CacheManager.ClientCachePath);
			if (result == ExistenceCheckResult.NotFound)
				return new Client[0];

			var file = await FileSystem.Current.LocalStorage.GetFileAsync (CacheManager.ClientCachePath);
			var json = await file.ReadAllTextAsync ();
			return JsonConvert.DeserializeObject<Client[]> (json);

		}
	}
}
