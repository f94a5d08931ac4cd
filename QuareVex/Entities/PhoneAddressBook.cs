/*
 * Models a device contact and its phone list. The full constructor stamps the contact Id onto each
 * Phone so a number can be traced back to its contact.
 */
using System.Collections.Generic;

namespace QuareVex.Entities
{
    public class PhoneAddressBook
    {
        public string FirstName { get; set; }

        public string FullName
        {
            get
            {
                // Null parts join as empty text, so first name "Ann" with no middle or last name
                // gives "Ann" followed by two spaces.
                return FirstName + " " + MidName + " " + LastName;
            }
        }

        public string Id { get; set; }

        public string LastName { get; set; }

        public string MidName { get; set; }

        public List<Phone> Phones { get; set; }

        public PhoneAddressBook(string id, string firstName, string midName, string lastName, List<Phone> phones)
        {
            FirstName = firstName;
            MidName = midName;
            LastName = lastName;
            Phones = phones;
            Id = id;
            // Phones must not be null here, or the loop throws.
            foreach (var p in Phones)
            {
                p.AddressBookId = Id;
            }
        }

        public PhoneAddressBook()
        {

        }

        public class Phone
        {
            public string AddressBookId { get; set; }

            public string Label { get; set; }

            public string Number { get; set; }

            public PhoneType Type { get; set; }

            public Phone()
            {

            }

            public Phone(string label, string number, int type)
            {
                Label = label;
                // Dashes are stripped, so "12-34" becomes "1234". The int type is cast to
                // PhoneType without a range check.
                Number = number.Replace("-", "");
                Type = (PhoneType)type;
            }
        }
    }
}
