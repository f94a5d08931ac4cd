using System;
using QuareVex.Entities;
using QuareVex.Entities.ListViewItem;
using QuareVex.Entities.Request;

namespace QuareVex.Pages.ListViewCell
{
    /// <summary>
    /// Client row of the conference, called at the client's mobile phone.
    /// </summary>
    public class SelectClientCell : SelectNumberCell
    {
        public SelectClientCell() : base("MobilePhone")
        {
        }

        protected override MeetingMember CreateMember(Guid guid)
        {
            var item = (ClientCellItem)BindingContext;
            return new MeetingMember(guid, CallRequest.CLIENT_CALL_TYPE, item.Name, item.MobilePhone.Replace("Ph: ", ""), 1, this);
        }
    }
}
