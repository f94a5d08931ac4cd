using System;
using System.Linq;
using System.Threading.Tasks;

using PCLStorage;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using QuareVex.Cache;
using QuareVex.Entities;
using QuareVex.Ulti;

namespace QuareVex.Manager
{
    public static class MobileDataManager
    {
        /// <summary>
        /// Lưu lại cache địa chỉ trên thiết bị
        /// </summary>
        public static async Task SaveAddressBookToCacheAsync()
        {
            var addresses = await MobileData.GetAddressBooksAsync();
            // Sorted by FullName before saving so the cache loads back in name order; OrderBy is
            // stable, so equal names keep their device order.
            await ServiceCache.SaveAddressBookAsync(addresses.OrderBy(p => p.FullName).ToArray());
        }

        /// <summary>
        /// Tải địa chỉ đã lưu trên thiết bị
        /// </summary>
        public static async Task<PhoneAddressBook[]> LoadAddressBookAsync()
        {
            // The cache read starts only after this wait completes.
            await CacheManager.WaitForAddessBookCacheAsync();
            var addresses = await ServiceCache.LoadAddressBookAsync();
            return addresses;
        }
    }
}
