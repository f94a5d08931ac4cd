/*
 * Binds the number label to Number and builds a callout member from the contact's name and number.
 * On a check it compares the number with the MobilePhone of each member of ConferencePage.Active.
 * A match shows a toast, sets Checked back to false and returns before the base class would add a
 * member.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using QuareVex.Entities;
using QuareVex.Entities.ListViewItem;
using QuareVex.Entities.Request;
using QuareVex.Resources;

namespace QuareVex.Pages.ListViewCell
{
    /// <summary>
    /// Address-book contact added to the conference as a temporary member; a number already in
    /// the member list is refused.
    /// </summary>
    public class SelectAddressBookCell : SelectNumberCell
    {
        public SelectAddressBookCell() : base("Number")
        {
        }

        private AddressBookCellItem Item
        {
            get { return (AddressBookCellItem)BindingContext; }
        }

        protected override void OnCheckedChanged(object sender, bool value)
        {
            // Only a check is tested. The comparison is exact string equality, so the same number
            // written differently is not caught.
            if (value && ConferencePage.Active.MeetingMembers.Any(p => p.MobilePhone == Item.Number))
            {
                UserDialogs.Instance.Toast(AppResource.AddTempMemberDuplicateMessage);
                Checked = false;
                return;
            }
            base.OnCheckedChanged(sender, value);
        }

        protected override MeetingMember CreateMember(Guid guid)
        {
            return new MeetingMember(guid, CallRequest.CALLOUT_CALL_TYPE, Item.Name, Item.Number, 1, this);
        }
    }
}
