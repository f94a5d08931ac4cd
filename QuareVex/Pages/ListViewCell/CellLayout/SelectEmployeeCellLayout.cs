/*
 * Shows an employee's name and extension beside a checkbox in a list-view cell, in a two-column
 * grid where the checkbox spans both rows of the first column. The controls bind to the binding
 * context's Name, Ext, Selected and MobilePhone properties, and the phone number is read back only
 * through PhoneNumberHiddenField. Checkbox changes update the stored state and are re-raised as
 * CheckedChanged.
 */
using System;
using QuareVex.Pages.CustomControls;
using QuareVex.Styles;
using Xamarin.Forms;
using XLabs;
using XLabs.Forms.Controls;
using CheckBox = XLabs.Forms.Controls.CheckBox;

namespace QuareVex.Pages.ListViewCell.CellLayout
{
    class SelectEmployeeCellLayout:MR.Gestures.Grid
    {
        protected Label ExtLabel;        
        protected CheckBox CheckBox;        
        protected Label DepartNameLabel;        
        protected Label EmpNameLabel;        
        protected HiddenField PhoneNumberHiddenField;

        /// <summary>
        /// Updated by both the Checked setter and the checkbox event, so it follows changes from
        /// either side.
        /// </summary>
        private bool _checked;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                // Changes arriving through the "Selected" binding reach the field through
                // CheckBoxOnCheckedChanged.
                _checked = value;
                CheckBox.Checked = value;
            }
        }

        public string EmpName
        {
            get { return EmpNameLabel.Text; }
            set { EmpNameLabel.Text = value; }
        }

        public string ExtNumber
        {
            get { return ExtLabel.Text; }
            set { ExtLabel.Text = value; }
        }

        public string PhoneNumber
        {
            // Has no setter, so the value arrives only through the MobilePhone binding.
            get { return PhoneNumberHiddenField.Text; }
        }

        public SelectEmployeeCellLayout()
        {
            ExtLabel=new Label();
            CheckBox=new CheckBox();
            DepartNameLabel=new Label();
            EmpNameLabel=new Label();
            PhoneNumberHiddenField = new HiddenField();
            // Added without a position, so it sits in row 0, column 0, under the checkbox.
            Children.Add(PhoneNumberHiddenField);
            // Column 0, rows 0 to 2, so the checkbox spans both text rows.
            Children.Add(CheckBox, 0, 1, 0, 2);
            Children.Add(EmpNameLabel, 1, 0);
            Children.Add(ExtLabel, 1, 1);


            Style = AppSkin.Current.CellLayoutStyle;
            ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = AppSkin.Current.CheckBoxCellWidth
            });
            // Has the default star width, so it takes whatever width the checkbox column leaves.
            ColumnDefinitions.Add(new ColumnDefinition());

            EmpNameLabel.SetBinding(Label.TextProperty, "Name");
            EmpNameLabel.Style = AppSkin.Current.NameLabelStyle;


            CheckBox.SetBinding(XLabs.Forms.Controls.CheckBox.CheckedProperty, "Selected");
            CheckBox.VerticalOptions = LayoutOptions.Center;
            // Lets taps pass through to the cell, so the box changes only through the binding or
            // the Checked setter.
            CheckBox.InputTransparent = true;
            CheckBox.CheckedChanged += CheckBoxOnCheckedChanged;

            DepartNameLabel.SetBinding(Label.TextProperty, "Name");
            DepartNameLabel.Style = AppSkin.Current.DepartmentLabelStyle;


            ExtLabel.SetBinding(Label.TextProperty, "Ext");
            ExtLabel.Style = AppSkin.Current.NumberLabelStyle;

            PhoneNumberHiddenField.SetBinding(Label.TextProperty, "MobilePhone");
        }

        protected virtual void OnCheckBoxCheckedChanged(bool e)
        {
            // Copying to a local first means an unsubscribe between the null check and the call
            // cannot cause a null invocation.
            EventHandler<bool> handler = CheckedChanged;
            if (handler != null) handler(this, e);
        }

        private void CheckBoxOnCheckedChanged(object sender, EventArgs<bool> e)
        {
            _checked = e.Value;
            OnCheckBoxCheckedChanged(e.Value);
        }

        public event EventHandler<bool> CheckedChanged;
    }
}
