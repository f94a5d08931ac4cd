/*
 * Static shortcuts that resolve the platform IMobileData implementation through DependencyService
 * on every call and then forward to it. Nothing is cached, so each address-book request or Version
 * read performs a fresh lookup.
 */
using System.Threading.Tasks;
using QuareVex.Entities;
using QuareVex.Interfaces;

using Xamarin.Forms;

namespace QuareVex.Ulti
{
    public static class MobileData
    {
        public static async Task<PhoneAddressBook[]> GetAddressBooksAsync()
        {
            return await DependencyService.Get<IMobileData>().GetAddressBookAsync();
        }

        public static string Version
        {
            get
            {
                var mobileData = DependencyService.Get<IMobileData>();
                return mobileData.GetVersion();
            }
        }
    }
}
