/*
 * Turns address-book entries into display rows whose Phones text joins every number with a comma
 * and a space, so "123" and "456" give "123, 456". A null phone list gives an empty string.
 */
using System.Linq;

namespace QuareVex.Entities.ListViewItem
{
    public class AddressBookItem
    {
        public string Name { get; set; }

        public string Phones { get; set; }

        public static AddressBookItem[] Parse(PhoneAddressBook[] addressBooks)
        {
            return addressBooks.Select(p => new AddressBookItem
            {
                Name = p.FullName,
                Phones = p.Phones == null
                    ? string.Empty
                    : string.Join(", ", p.Phones.Select(q => q.Number))
            }).ToArray();
        }
    }
}
