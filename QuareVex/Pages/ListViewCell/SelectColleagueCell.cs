/*
 * Colleague row whose box comes from SelectEmployeeCellLayout; a row counts as an employee only
 * when its EmployeeId is not zero. For other rows, the department headers, both taps and check
 * changes stop here, so those rows never add or remove a member. Employees are added as staff call
 * members with their extension.
 */
using System;
using MR.Gestures;
using QuareVex.Entities;
using QuareVex.Entities.ListViewItem;
using QuareVex.Entities.Request;
using QuareVex.Pages.ListViewCell.CellLayout;

namespace QuareVex.Pages.ListViewCell
{
    /// <summary>
    /// Colleague row of the conference; department rows are headers and do not check.
    /// </summary>
    public class SelectColleagueCell : SelectMemberCell
    {
        private readonly SelectEmployeeCellLayout _layout = new SelectEmployeeCellLayout();

        public SelectColleagueCell()
        {
            // The layout reports each new value here, which passes it into SelectMemberCell's add
            // and remove logic.
            _layout.CheckedChanged += OnCheckedChanged;
            View = _layout;
        }

        private DepartmentCellItem Item
        {
            get { return (DepartmentCellItem)BindingContext; }
        }

        protected override bool Checked
        {
            get { return _layout.Checked; }
            set { _layout.Checked = value; }
        }

        protected override void OnTapping(object sender, TapEventArgs tapEventArgs)
        {
            if (Item.EmployeeId != 0)
                base.OnTapping(sender, tapEventArgs);
        }

        /// <summary>
        /// A department row's box follows its expanded state and adds nobody.
        /// </summary>
        protected override void OnCheckedChanged(object sender, bool value)
        {
            if (Item.EmployeeId != 0)
                base.OnCheckedChanged(sender, value);
        }

        protected override MeetingMember CreateMember(Guid guid)
        {
            return new MeetingMember(guid, CallRequest.STAFF_CALL_TYPE, Item.EmployeeId, Item.Name, Item.Ext, 1, this);
        }
    }
}
