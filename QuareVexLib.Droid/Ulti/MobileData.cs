/*
 * Supplies Android device data to shared code through the Xamarin.Forms dependency service:
 * address-book contacts with named entries and normalized phone numbers, and the installed app's
 * version name. GetDeviceNumbers returns null.
 */
using QuareVex.Entities;
using QuareVex.Interfaces;
using SQLite.Net;
using SQLite.Net.Platform.XamarinAndroid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuareVex.Ulti;
using Xamarin.Contacts;
using Android.Telephony;
using Android.Content;
using Android.Util;
using System.Net.NetworkInformation;

[assembly: Xamarin.Forms.Dependency(typeof(QuareVexLib.Droid.Ulti.MobileData))]
namespace QuareVexLib.Droid.Ulti
{
    public class MobileData : IMobileData
    {
        public string GetDeviceNumbers()
        {
            return null;
        }

        public async Task<PhoneAddressBook[]> GetAddressBookAsync()
        {
            var book = new AddressBook(Android.App.Application.Context)
            {
                PreferContactAggregation = true,
            };

            List<PhoneAddressBook> addressBooks = new List<PhoneAddressBook>();

            // Awaiting the continuation, not only the permission request, ensures the list is
            // filled before it is converted; if permission is refused, the method returns an empty
            // array.
            await book.RequestPermission().ContinueWith(t =>
            {

                if (!t.Result)
                {
                    Console.WriteLine("Permission denied by user or manifest");
                    return;
                }

                // Contacts are read sorted by last name, so the returned array keeps that order.
                foreach (var contact in from c in book orderby c.LastName select c)
                {


                    // Contacts with neither a first nor a last name are skipped, even when they
                    // have phone numbers.
                    if (string.IsNullOrWhiteSpace(contact.FirstName) && string.IsNullOrWhiteSpace(contact.LastName))
                        continue;

                    //do not add the user unless they have atleast one phone number
                    if (!contact.Phones.Any())
                        continue;

                    // Each number passes through StringUlti.CorrectPhoneNumber, and the phone type
                    // enum is stored as its integer value.
                    var phones = new List<PhoneAddressBook.Phone>(contact.Phones.Select(phone => new PhoneAddressBook.Phone(phone.Label,StringUlti.CorrectPhoneNumber(phone.Number), (int)phone.Type)));

                    var phoneAddressBook = new PhoneAddressBook(contact.Id,contact.FirstName,contact.MiddleName, contact.LastName,phones);

                    addressBooks.Add(phoneAddressBook);

                    
                }

                

            });

            return addressBooks.ToArray();
        }

        public string GetVersion()
        {
            // Flags of 0 request only the basic package info, which already includes the version
            // name.
            var pinfo = Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName,0);
            return pinfo.VersionName;
        }
    }
}
