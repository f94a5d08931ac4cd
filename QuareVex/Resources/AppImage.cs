/*
 * Gives the app one place to obtain its bundled images. Each image property below calls GetImage
 * with a PNG file name, and GetImage turns that name into an ImageSource read from the assembly's
 * embedded resources. Nothing is cached: every property read calls GetImage again and so calls
 * ImageSource.FromResource again. Renaming an embedded file therefore means changing the string in
 * the matching property, because the string is the only link between the two.
 */
using Xamarin.Forms;

namespace QuareVex.Resources
{
    /// <summary>
    /// Static and stateless. After GetImage, every member is a read-only property whose getter is a
    /// single GetImage call with a literal file name.
    /// </summary>
    public static class AppImage
    {
        //Method to retrieve Images from the Embed folder
        public static ImageSource GetImage(string imageName)
        {
            // The manifest resource id is this prefix plus the file name, for example "Logo.png"
            // becomes "QuareVex.Resources.Images.Logo.png". The file must be embedded under
            // exactly that name.
            return ImageSource.FromResource("QuareVex.Resources.Images." + imageName);
        }

        //Assigned specific image properties
        public static ImageSource AddClientButton { get { return GetImage("AddClientButton.png"); } }
        /// <summary>
        /// Gray entries pair by name with the property lacking the suffix, e.g. AddClientButtonGray
        /// beside AddClientButton. Each of the pair loads its own embedded file, so both files must
        /// be embedded.
        /// </summary>
        public static ImageSource AddClientButtonGray { get { return GetImage("AddClientButtonGray.png"); } }
        public static ImageSource AddColleagueButton { get { return GetImage("AddColleagueButton.png"); } }
        public static ImageSource AddColleagueButtonGray { get { return GetImage("AddColleagueButtonGray.png"); } }
        public static ImageSource Addressbook { get { return GetImage("Addressbook.png"); } }
        /// <summary>
        /// Red entries follow the same pattern: AddressbookRed loads AddressbookRed.png, a file
        /// separate from Addressbook.png.
        /// </summary>
        public static ImageSource AddressbookRed { get { return GetImage("AddressbookRed.png"); } }
        public static ImageSource AddTempMemberButton { get { return GetImage("AddTempMemberButton.png"); } }
        public static ImageSource AddTempMemberButtonGray { get { return GetImage("AddTempMemberButtonGray.png"); } }
        /// <summary>
        /// The property name and the file name match here, as in most entries. The string passed to
        /// GetImage, not the property name, selects the resource.
        /// </summary>
        public static ImageSource BackButton { get { return GetImage("BackButton.png"); } }
        public static ImageSource CheckBoxChecked { get { return GetImage("CheckBoxChecked.png"); } }
        public static ImageSource CheckBoxUnchecked { get { return GetImage("CheckBoxUnchecked.png"); } }
        public static ImageSource Client { get { return GetImage("Client.png"); } }
        public static ImageSource ClientRed { get { return GetImage("ClientRed.png"); } }
        public static ImageSource Collapse { get { return GetImage("Collapse.png"); } }
        public static ImageSource Conference { get { return GetImage("Conference.png"); } }
        public static ImageSource ConferenceGray { get { return GetImage("ConferenceGray.png"); } }
        public static ImageSource ConferenceRed { get { return GetImage("ConferenceRed.png"); } }
        public static ImageSource DeleteButton { get { return GetImage("DeleteButton.png"); } }
        /// <summary>
        /// DialPadView assigns this image to its backspace button, so renaming the property means
        /// updating that use as well.
        /// </summary>
        public static ImageSource DialDelButton { get { return GetImage("DialDelButton.png"); } }
        public static ImageSource DialerHide { get { return GetImage("DialerHide.png"); } }
        public static ImageSource DialerShow { get { return GetImage("DialerShow.png"); } }
        public static ImageSource DialPad { get { return GetImage("DialPad.png"); } }
        public static ImageSource DialPadRed { get { return GetImage("DialPadRed.png"); } }
        public static ImageSource Employee { get { return GetImage("Employee.png"); } }
        public static ImageSource EmployeeRed { get { return GetImage("EmployeeRed.png"); } }
        public static ImageSource Exit { get { return GetImage("Exit.png"); } }
        public static ImageSource ExitRed { get { return GetImage("ExitRed.png"); } }
        public static ImageSource Expand { get { return GetImage("Expand.png"); } }
        public static ImageSource ExtIcon { get { return GetImage("ExtIcon.png"); } }
        public static ImageSource HelpButton { get { return GetImage("HelpButton.png"); } }
        public static ImageSource Icon { get { return GetImage("Icon.png"); } }
        public static ImageSource Logo { get { return GetImage("Logo.png"); } }
        public static ImageSource MenuHide { get { return GetImage("MenuHide.png"); } }
        public static ImageSource MenuShow { get { return GetImage("MenuShow.png"); } }
        public static ImageSource MobileCodeIcon { get { return GetImage("MobileCodeIcon.png"); } }
        public static ImageSource NextButton { get { return GetImage("NextButton .png"); } }
        public static ImageSource NoAvatar { get { return GetImage("NoAvatar.png"); } }
        public static ImageSource PasswordIcon { get { return GetImage("PasswordIcon.png"); } }
        /// <summary>
        /// PhoneCall and PhoneCalling are two separate files, and a read of either returns a new
        /// ImageSource.
        /// </summary>
        public static ImageSource PhoneCall { get { return GetImage("PhoneCall.png"); } }
        public static ImageSource PhoneCalling { get { return GetImage("PhoneCalling.png"); } }
        public static ImageSource PreviousButton { get { return GetImage("PreviousButton.png"); } }
        public static ImageSource Setting { get { return GetImage("Setting.png"); } }
        public static ImageSource SettingRed { get { return GetImage("SettingRed.png"); } }
        public static ImageSource SetupPasswordButton { get { return GetImage("SetupPasswordButton.png"); } }
        public static ImageSource SetupPasswordButtonGray { get { return GetImage("SetupPasswordButtonGray.png"); } }
        public static ImageSource SetupTimeButton { get { return GetImage("SetupTimeButton.png"); } }
        public static ImageSource SetupTimeButtonGray { get { return GetImage("SetupTimeButtonGray.png"); } }
        /// <summary>
        /// Switching a control between Voice and VoiceMute assigns a different ImageSource instance
        /// rather than altering a shared one.
        /// </summary>
        public static ImageSource Voice { get { return GetImage("Voice.png"); } }
        public static ImageSource VoiceMute { get { return GetImage("VoiceMute.png"); } }
    }
}
