/*
 * Signs a user in online, and falls back to a cached credential check when the online call is
 * cancelled or the network is unreachable. LoginAsync reports the outcome as a status code and
 * sets the shared Main.Authentication.User on success. LoginWithAnimationAsync wraps it in a
 * loading indicator, turns the failure codes into alerts, and starts background caching after a
 * successful login.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using QuareVex.Entities;
using QuareVex.Resources;
using QuareVex.Services;
using QuareVex.Cache;
using QuareVex.Logging;
using QuareVex.Ulti;

namespace QuareVex.Manager
{
    public static class UserManager
    {
        /// <summary>
        /// Return  value:
        ///      0  -  authentication successful
        ///      1  -  wrong user name or password
        ///      2  -  other exception
        /// </summary>
        public static async Task<int> LoginAsync(string mobileCode, string employeeNo, string password)
        {
            try
            {
                var response = await OnlineServices.LoginAsync(mobileCode, employeeNo, password);
                // A Result of 0 means the server rejected the credentials, so its Cause is logged
                // and 1 is returned; the offline fallback is not tried in that case.
                if (response.Body.Result == 0)
                {
                    await ErrorLog.WriteErrorLogAsync(response.Body.Cause);
                    return 1;
                }
                //Create user and store
                var user = new User(mobileCode, employeeNo, response.Body.Employees.CompanyId, response.Body.Employees.EmployeeId,
                    response.Body.Employees.EmployeeName,   password, response.Body.Employees.MobilePhone);
                Main.Authentication.User = user;
                // The successful login is handed to ServiceCache, the same class the offline
                // fallback below asks for a user.
                ServiceCache.SaveLogin(Main.Authentication.User);
                return 0;
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Cancellation and unreachable-network errors leave this catch without returning,
                // so control reaches the cached login below; any other error ends the attempt with
                // 2.
                if (!ex.IsNetworkUnreachable())
                {
#pragma warning disable 4014
                    // The log write is not awaited, so 2 is returned at once.
                    ErrorLog.WriteErrorLogAsync(ex);
#pragma warning restore 4014
                    return 2;
                }
            }

            try
            {
                // A null result means the cache did not match these credentials, which is reported
                // like a server rejection.
                var user = ServiceCache.Login(mobileCode, employeeNo, password);
                if (user == null)
                {
                    return 1;
                }
                Main.Authentication.User = user;
                return 0;
            }
            catch (Exception ex)
            {
#pragma warning disable 4014
                ErrorLog.WriteErrorLogAsync(ex);
#pragma warning restore 4014
                return 2;
            }
        }


        public static async Task<bool> LoginWithAnimationAsync(string mobileCode, string ext, string password)
        {
            UserDialogs.Instance.ShowLoading();
            var status = await LoginAsync(mobileCode, ext, password);
            UserDialogs.Instance.HideLoading();
            // Status 0 skips both alert branches.
            if (status == 1)
            {
                UserDialogs.Instance.Alert(AppResource.WrongUserOrPasswordAlert);
                return false;
            }
            if (status == 2)
            {
                UserDialogs.Instance.Alert(AppResource.ErrorOccurredDuringAuthenticationMessage);
                return false;
            }

            //Cache data once logged
#pragma warning disable 4014
            Task.Factory.StartNew(CacheManager.RunCacheInBackgroundAsync, TaskCreationOptions.LongRunning).Forget();
#pragma warning restore 4014
            // Reached only on status 0, after caching has been started on a long-running task; the
            // caller gets true without waiting for it.
            return true;
        }
    }
}
