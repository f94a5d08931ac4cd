/*
 * Fetches the client list from the online service, maps each response item to a Client entity and
 * stores the result in the service cache. Reads go through the cache only, after waiting until the
 * client cache is ready. Errors during fetching or saving are shown as a toast and logged rather
 * than thrown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using QuareVex.Entities;
using QuareVex.Cache;
using QuareVex.Logging;
using Acr.UserDialogs;
using QuareVex.Entities.Response;
using QuareVex.Resources;

namespace QuareVex.Manager
{
    public static class ClientManager
    {
        /// <summary>
        /// Reads never call the online service, so results are only as fresh as the last
        /// SaveClientToCacheAsync.
        /// </summary>
        public static async Task<Client[]> LoadClientAsync()
        {
           await CacheManager.WaitForClientCacheAsync();

           return await Cache.ServiceCache.LoadClientAsync();
        }

        public static async Task SaveClientToCacheAsync(string mobileCode, long employeeId, long companyId)
        {
            try
            {
                GetClientListResponse.MessageBodyClients[] clientInfo = await Services.OnlineServices.LoadClientAsync(mobileCode, employeeId, companyId);
                // A null response becomes an empty array, so the cache is still written and any
                // earlier clients are replaced with none.
                var clients = clientInfo != null ? clientInfo.Select(p => new Entities.Client()
                    {
                        Id = p.ClientId,
                        ClientName = p.ClientName,
                        ClientStatus = p.ClientStatus,
                        ClientType = p.ClientType,
                        CompanyId = p.CompanyId,
                        CompanyName = p.CompanyName,
                        Email = p.Email,
                        EmployeeId = p.EmployeeId,
                        EnterpriseId = p.EnterpriseId,
                        Fax= p.Fax,
                        HomePhone = p.HomePhone,
                        MobilePhone = p.MobilePhone,
                        NickName = p.NickName,
                        OfficePhone = p.OfficePhone,
                        SpecialTelLine = p.SpecialTelLine,
                        Title = p.Title
                    }).ToArray()
                    : new Entities.Client[] { };
                //Cache storing
                await Cache.ServiceCache.SaveClientAsync(clients);
            }
            catch (Exception exc)
            {
                // The exception is swallowed, so callers see a completed task even when nothing
                // was saved.
                UserDialogs.Instance.Toast(AppResource.LoadClientErrorMessage, 3, null, MaskType.Black);
                ErrorLog.WriteErrorLogAsync(exc);
            }
        }
    }
}
