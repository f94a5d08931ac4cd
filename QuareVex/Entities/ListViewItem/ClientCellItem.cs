/*
 * Projects Client records into selectable list rows, prefixing the phone with "Ph: " and the
 * company with "Co: ". A company "Blue" becomes "Co: Blue", and a null company still yields "Co:
 * ".
 */
using System.Linq;

namespace QuareVex.Entities.ListViewItem
{
    public class ClientCellItem
    {
        public string CompanyName { get; set; }

        public long Id { get; set; }

        public string MobilePhone { get; set; }

        public string Name { get; set; }

        public bool Selected { get; set; }

        public static ClientCellItem[] Parse(Client[] clients)
        {
            return clients.Select(p => new ClientCellItem
            {
                Name = p.ClientName,
                MobilePhone = "Ph: " + p.MobilePhone,
                Id = p.Id,
                CompanyName = "Co: " + p.CompanyName
            }).ToArray();
        }
    }
}
