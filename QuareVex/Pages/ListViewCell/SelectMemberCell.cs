/*
 * The rows of a conference select view share one flow: a tap flips Checked, the box reports the
 * change, and OnCheckedChanged either adds a new member to ConferencePage.Active or removes the
 * one the row added. Each row keeps the id of its last added member for that removal. Subclasses
 * supply the box through Checked and the member through CreateMember, and SelectNumberCell builds
 * the box, name and number layout for rows called at a number.
 */
using System;
using MR.Gestures;
using QuareVex.Entities;
using QuareVex.Interfaces;
using QuareVex.Styles;
using Xamarin.Forms;
using CheckBox = XLabs.Forms.Controls.CheckBox;
using Grid = Xamarin.Forms.Grid;
using Label = Xamarin.Forms.Label;

namespace QuareVex.Pages.ListViewCell
{
    /// <summary>
    /// Row of a conference select view: a tap checks it, which adds its member to the active
    /// conference, and unchecking removes that member again.
    /// </summary>
    public abstract class SelectMemberCell : BaseViewCell, ISelectMemberCell
    {
        /// <summary>
        /// Id given to the member this row last added; a new one is made on every check, and
        /// unchecking removes by it.
        /// </summary>
        private Guid _guid;

        protected SelectMemberCell()
        {
            Tapping += OnTapping;
        }

        protected abstract bool Checked { get; set; }

        protected abstract MeetingMember CreateMember(Guid guid);

        public void Uncheck()
        {
            Checked = false;
        }

        protected virtual void OnTapping(object sender, TapEventArgs tapEventArgs)
        {
            Checked = !Checked;
        }

        protected virtual void OnCheckedChanged(object sender, bool value)
        {
            if (value)
            {
                _guid = Guid.NewGuid();
                ConferencePage.Active.AddMeetingMember(CreateMember(_guid));
            }
            else
            {
                ConferencePage.Active.RemoveMeetingMember(_guid);
            }
        }
    }

    /// <summary>
    /// Check box beside a name and the number bound from the given path.
    /// </summary>
    public abstract class SelectNumberCell : SelectMemberCell
    {
        protected CheckBox CheckBox = new CheckBox();
        protected Label NameLabel = new Label();
        protected Label NumberLabel = new Label();

        protected SelectNumberCell(string numberPath)
        {
            CheckBox.SetBinding(CheckBox.CheckedProperty, "Selected");
            // The box ignores touches, so a touch reaches the cell's tap handler, which toggles
            // the box once through Checked.
            CheckBox.InputTransparent = true;
            CheckBox.CheckedChanged += (sender, args) => OnCheckedChanged(sender, args.Value);
            NameLabel.SetBinding(Label.TextProperty, "Name");
            NameLabel.Style = AppSkin.Current.NameLabelStyle;
            NumberLabel.SetBinding(Label.TextProperty, numberPath);
            NumberLabel.Style = AppSkin.Current.NumberLabelStyle;

            var grid = new Grid
            {
                Style = AppSkin.Current.CellLayoutStyle,
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = AppSkin.Current.CheckBoxCellWidth},
                    new ColumnDefinition()
                }
            };
            // The box spans rows 0 and 1 of the first column, beside the name above the number in
            // the second.
            grid.Children.Add(CheckBox, 0, 1, 0, 2);
            grid.Children.Add(NameLabel, 1, 0);
            grid.Children.Add(NumberLabel, 1, 1);
            View = grid;
        }

        protected override bool Checked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }
    }
}
