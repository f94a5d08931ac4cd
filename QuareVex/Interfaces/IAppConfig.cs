/*
 * Contract for app-specific settings: the connection endpoint, phone numbers, login text, and a
 * hook that adds a test account.
 */
using Xamarin.Forms;

namespace QuareVex.Interfaces
{
    public interface IAppConfig
    {
        string[] GetValidNumbers();

        string GetAddress();

        int GetPort();

        string GetDirectCallNumber();

        string GetLoginTitle();

        void AddTestAccount();
    }
}
