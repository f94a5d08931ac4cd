/*
 * Flattens device address-book entries into selectable list rows, one per entry in input order.
 * Each row keeps the entry Id, its FullName and at most one mobile number.
 */
using System.Linq;

namespace QuareVex.Entities.ListViewItem
{
    public class AddressBookCellItem
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }

        public bool Selected { get; set; }

        public static AddressBookCellItem[] Parse(PhoneAddressBook[] clients)
        {
            return clients.Select(p => new AddressBookCellItem
            {
                Name = p.FullName,
                Number = GetMobilePhone(p.Phones),
                Id = p.Id
            }).ToArray();
        }

        /// <summary>
        /// Returns the first phone whose Type is Mobile. A null or empty list, or one with no
        /// mobile entry, gives an empty string rather than null.
        /// </summary>
        private static string GetMobilePhone(System.Collections.Generic.List<PhoneAddressBook.Phone> phones)
        {
            if (phones == null || phones.Count == 0)
            {
                return string.Empty;
            }

            var phone = phones.FirstOrDefault(p => p.Type == PhoneType.Mobile);
            if (phone != null)
            {
                return phone.Number;
            }

            return string.Empty;
        }
    }
}
