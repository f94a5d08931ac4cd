/*
 * Places calls for the signed-in user, either by asking the server to call the user back or by
 * dialing through the device's phone service. Both public entry points choose the route the same
 * way. They use the callback when Settings.UseCallback is on or when the user's own number doesn't
 * start with any prefix in AppConfig.ValidNumbers, and dial directly otherwise. Each route checks
 * Settings.AllowCall before doing anything else. A call is logged through CallLogManager only
 * after the server reports success, or once a phone service is found, and every outcome is shown
 * to the user as a toast.
 */
using System;
using System.Threading.Tasks;
using PCLStorage;
using QuareVex.Ulti;
using QuareVex.Logging;
using QuareVex.Services;
using QuareVex.Resources;
using static QuareVex.Main.Authentication;
using XLabs.Platform.Device;
using XLabs.Platform.Services;
using XLabs.Ioc;
using Acr.UserDialogs;

namespace QuareVex.Manager
{
    public static class PhoneManager
    {
        public static Boolean IsNetworkReachable
        {
            get
            {
                var device = Resolver.Resolve<IDevice>();
                // The device is resolved from the XLabs container on each read, and any status
                // other than NotReachable counts as reachable.
                return device.Network.InternetConnectionStatus() != NetworkStatus.NotReachable;
            }
        }

        private static Boolean CanUseDirectCall
        {
            get
            {
                var userPhoneNumber = User.MobilePhone;

                // Adds a leading zero when it is missing so the number can be compared with the
                // stored prefixes; for example, "912345678" becomes "0912345678".
                if (userPhoneNumber[0] != '0')
                    userPhoneNumber = "0" + userPhoneNumber;

                foreach (var number in AppConfig.ValidNumbers)
                {
                    // An ordinal IndexOf equal to 0 is a culture-independent prefix test, and the
                    // first matching prefix allows direct dialing.
                    if (userPhoneNumber.IndexOf(number, StringComparison.Ordinal) == 0)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Thực hiện cuộc gọi đến số của đồng nghiệp
        /// </summary>
        public static async Task CallColleagueAsync(Int64 calledId, String calledName, String extNumber)
        {
            // For colleagues, the callback route sends calledId to the server, while the direct
            // route dials extNumber.
            if (Helpers.Settings.UseCallback || !CanUseDirectCall)
                await ApiCallAsync(calledId, calledName, extNumber);
            else
                await DirectCallAsync(calledId, calledName, extNumber);
        }

        /// <summary>
        /// Thực hiện cuộc gọi đến số điện thoại được nhập vào
        /// </summary>
        /// <param name="calledName">Tên người được gọi</param>
        /// <param name="phoneNumber">Số điện thoại được gọi</param>
        public static async Task CallOutAsync(String calledName, String phoneNumber)
        {
            // The number is corrected before either route, so the dialed or sent number and the
            // call log entry use the same form.
            phoneNumber = phoneNumber.CorrectPhoneNumber();

            // The direct route passes 0 as calledId, which DirectCallAsync records as a
            // non-colleague call.
            if (Helpers.Settings.UseCallback || !CanUseDirectCall)
                await ApiCallAsync(calledName, phoneNumber);
            else
                await DirectCallAsync(0, calledName, phoneNumber);
        }

        /// <summary>
        /// Thực hiện cuộc gọi đến số điện thoại khách hàng thông qua API
        /// </summary>
        private static async Task ApiCallAsync(String calledName, String phone)
        {
            if (!Helpers.Settings.AllowCall)
            {
                UserDialogs.Instance.Toast("Call are disabled");
                return;
            }

            try
            {
                var callResp = await OnlineServices.CallOutAsync(User.MobileCode, User.Id, phone);

                // A Result of 1 means the server accepted the request; only then is the call
                // logged, with id 0 and the final flag false.
                if (callResp.Body.Result == 1)
                {
                    CallLogManager.SaveCallLog(0, calledName, phone, false);
                    UserDialogs.Instance.Toast(AppResource.WaitForCallbackMessage);
                }
                else
                {
                    // Any other result writes the server's Cause to the error log before the
                    // generic error toast is shown.
                    await ErrorLog.WriteErrorLogAsync(callResp.Body.Cause);
                    UserDialogs.Instance.Toast(AppResource.ApiCallErrorMessage);
                }
            }
            catch (OperationCanceledException)
            {
                // A canceled request is reported to the user as a socket timeout.
                UserDialogs.Instance.Toast(AppResource.ApiCallSocketTimeoutMessage);
            }
            catch (Exception e)
            {
                // An unreachable network gets its own message, and only other exceptions are
                // written to the error log.
                if (e.IsNetworkUnreachable())
                    UserDialogs.Instance.Toast(AppResource.NetworkIsUnreachableErrorMessage);
                else
                {
                    UserDialogs.Instance.Toast(AppResource.UndefinedErrorMessage);
                    ErrorLog.WriteErrorLogAsync(e);
                }
            }
        }

        /// <summary>
        /// Thực hiên cuộc gọi đến số của đồng nghiệp thông qua API
        /// </summary>
        private static async Task ApiCallAsync(Int64 calledId, String calledName, String extNumber)
        {
            if (!Helpers.Settings.AllowCall)
            {
                UserDialogs.Instance.Toast("Call are disabled");
                return;
            }

            try
            {
                // The server receives the colleague's id rather than a phone number, and extNumber
                // is used only for the log entry.
                var callResp = await OnlineServices.CallCollagueAsync(User.MobileCode, User.Id, calledId);

                if (callResp.Body.Result == 1)
                {
                    // The final flag is true here, which marks the log entry as a colleague call.
                    CallLogManager.SaveCallLog(calledId, calledName, extNumber, true);
                    UserDialogs.Instance.Toast(AppResource.WaitForCallbackMessage);
                }
                else
                {
                    await ErrorLog.WriteErrorLogAsync(callResp.Body.Cause);
                    UserDialogs.Instance.Toast(AppResource.ApiCallErrorMessage);
                }
            }
            catch (OperationCanceledException)
            {
                UserDialogs.Instance.Toast(AppResource.ApiCallSocketTimeoutMessage);
            }
            catch (Exception e)
            {
                if (e.IsNetworkUnreachable())
                    UserDialogs.Instance.Toast(AppResource.NetworkIsUnreachableErrorMessage);
                else
                {
                    UserDialogs.Instance.Toast(AppResource.UndefinedErrorMessage);
                    ErrorLog.WriteErrorLogAsync(e);
                }
            }
        }

        /// <summary>
        /// Thực hiên cuộc gọi trực tiếp mà không thông qua API
        /// </summary>
        private static async Task DirectCallAsync(Int64 calledId, String calledName, String phone)
        {
            // Awaiting an already completed delay continues synchronously, so the checks below run
            // before the method returns.
            await Task.Delay(0);

            if (!Helpers.Settings.AllowCall)
            {
                UserDialogs.Instance.Toast("Call are disabled");
                return;
            }

            var device = Resolver.Resolve<IDevice>();

            // Without a phone service the device cannot dial, so nothing is logged and the user
            // sees a toast instead.
            if (device.PhoneService != null)
            {
                // The log keeps the number without the dialing prefix, and a non-zero calledId
                // marks a colleague call.
                CallLogManager.SaveCallLog(calledId, calledName, phone, calledId != 0);
                // AppConfig.DirectCallNumber is prepended only to the number that is actually
                // dialed.
                phone = AppConfig.DirectCallNumber + phone;
                device.PhoneService.DialNumber(phone);
            }
            else
                UserDialogs.Instance.Toast(AppResource.YourDeviceCantMakeCallMessage);      
        }
    }
}
