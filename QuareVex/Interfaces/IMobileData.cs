/*
 * Contract for device data: the phone address book, fetched asynchronously, and a version string.
 */
using QuareVex.Entities;
using System.Threading.Tasks;

namespace QuareVex.Interfaces
{
    public interface IMobileData
    {
        Task<PhoneAddressBook[]> GetAddressBookAsync();

        string GetVersion();
    }
}
