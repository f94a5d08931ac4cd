/*
 * Drives one row of a hierarchical department list, and what the row shows depends on the bound
 * EmployeeId. A value of zero builds a department row, any other value builds an employee row, and
 * the new layout replaces the cell's View. Tapping a department row asks the enclosing
 * DepartmentPage to load colleagues for DepartId. Tapping the call icon on an employee row asks
 * for confirmation before calling through PhoneManager. DepartLevel indents whichever layout
 * exists and Selected reaches only a department layout, so both need EmployeeId to have been
 * applied first.
 */
using System;
using Acr.UserDialogs;
using MR.Gestures;
using QuareVex.Manager;
using QuareVex.Pages.ListViewCell.CellLayout;
using QuareVex.Resources;
using QuareVex.Ulti;
using Xamarin.Forms;

namespace QuareVex.Pages.ListViewCell
{
	public class DepartmentCell : BaseViewCell
    {
        private DepartmentCellLayout _departmentCellLayout;
        private EmployeeCellLayout _employeeCellLayout;

        public DepartmentCell():base()
        {
            // Starts with an empty grid, which the EmployeeId change handler replaces with the
            // real layout.
            View = new MR.Gestures.Grid();
        }

        private async void DepartmentCellTapping(object sender, TapEventArgs e)
        {
             // Hands loading to the DepartmentPage this cell belongs to, passing this row's bound
             // DepartId.
             await this.GetParent<DepartmentPage>().LoadColleagueAsync(DepartId);
        }

        private async void LayoutOnCallImageTapping(object sender, EventArgs eventArgs)
        {
            // The name and extension come from the employee layout, so this handler applies only
            // to employee rows.
            string msg = string.Format(AppResource.ConfirmCallColleagueMessage, _employeeCellLayout.EmpName);
            if (
                await
                    UserDialogs.Instance.ConfirmAsync(msg, null, AppResource.OKButtonText,
                        AppResource.CancelButtonText))
            {
                await PhoneManager.CallColleagueAsync(EmployeeId, _employeeCellLayout.EmpName,
                    _employeeCellLayout.ExtNumber);
            }
        }

        private void LoadDepartment()
        {
            _departmentCellLayout = new DepartmentCellLayout();
            _departmentCellLayout.Tapping += DepartmentCellTapping;
            View = _departmentCellLayout;
        }


        private void LoadEmployee()
        {
            _employeeCellLayout = new EmployeeCellLayout();
            _employeeCellLayout.CallImageTapping += LayoutOnCallImageTapping;
            View = _employeeCellLayout;
        }

        #region Bindable ViewModel properties and setters

        public static BindableProperty DepartLevelProperty =
               BindableProperty.Create<DepartmentCell, int>(
                   ctrl => ctrl.DepartLevel, 0, BindingMode.OneWay, null,
                   (bindable, onlValue, newValue) =>
                   {
                       var ctrl = (DepartmentCell)bindable;
                       // Uses the department layout if there is one and otherwise the employee
                       // layout. At 10 units per level, DepartLevel 3 gives a left padding of 30.
                       var layout = ctrl._departmentCellLayout ?? (Layout)ctrl._employeeCellLayout;
                       layout.Padding = new Thickness(10 * newValue, 0, 0, 0);
                   });
        public int DepartLevel
        {
            get
            {
                return (int)GetValue(DepartLevelProperty);
            }
            set
            {
                SetValue(DepartLevelProperty, value);
            }
        }

        /// <summary>
        /// The default of -1 differs from 0, so binding 0 fires the change handler and builds a
        /// department layout, while any other bound id builds an employee layout. Each change
        /// creates a fresh layout object.
        /// </summary>
        public static BindableProperty EmployeeIdProperty =
               BindableProperty.Create<DepartmentCell, long>(
                   ctrl => ctrl.EmployeeId, -1, BindingMode.OneWay, null,
                   (bindable, onlValue, newValue) =>
                   {
                       var ctrl = (DepartmentCell)bindable;
                       //department layout
                       if (newValue == 0)
                       {
                           ctrl.LoadDepartment();
                       }
                       //employee layout
                       else
                       {
                           ctrl.LoadEmployee();
                       }
                   });

        public long EmployeeId
        {
            get
            {
                return (long)GetValue(EmployeeIdProperty);
            }
            set
            {
                SetValue(EmployeeIdProperty, value);
            }
        }

        public static BindableProperty DepartIdProperty =
            BindableProperty.Create<DepartmentCell, long>(ctrl => ctrl.DepartId, 0, BindingMode.OneWay);

        public long DepartId
        {
            get
            {
                return (long)GetValue(DepartIdProperty);
            }
            set
            {
                SetValue(DepartIdProperty, value);
            }
        }

        public static BindableProperty SelectedProperty =
         BindableProperty.Create<DepartmentCell, bool>(ctrl => ctrl.Selected, false, BindingMode.OneWay, null,
         (bindable, onlValue, newValue) =>
         {
             var ctrl = (DepartmentCell)bindable;
             // Employee rows have no department layout, so selection is ignored for them.
             if(ctrl._departmentCellLayout==null) return;
             ctrl._departmentCellLayout.Selected = newValue;
         });
        public bool Selected
        {
            get
            {
                return (bool)GetValue(SelectedProperty);
            }
            set
            {
                SetValue(SelectedProperty, value);
            }
        }
        #endregion
    }
}
