/*
 * Supplies named Xamarin.Forms image sources that are read from image files embedded in the
 * assembly. Each static property passes a fixed file name to GetImage, which adds the resource
 * prefix and returns the ImageSource. Nothing is stored, so every read of a property calls
 * GetImage again and gets a new source object.
 */
namespace QuareVex.Resources
{
    using Xamarin.Forms;

    /// <summary>
    /// The class is static and holds no state, so any page can read these properties directly
    /// without creating or setting anything up first.
    /// </summary>
    public static class ImageResource
    {
        /// <summary>
        /// Each property name matches its file name without the ".png" extension. A new image needs
        /// its file placed under Resources/Images as an embedded resource, plus a property written
        /// the same way.
        /// </summary>
        public static ImageSource AddClientButton
        {
            get { return GetImage("AddClientButton.png"); }
        }

        public static ImageSource AddColleagueButton
        {
            get { return GetImage("AddColleagueButton.png"); }
        }

        public static ImageSource Addressbook
        {
            get { return GetImage("Addressbook.png"); }
        }

        public static ImageSource AddTempMemberButton
        {
            get { return GetImage("AddTempMemberButton.png"); }
        }

        public static ImageSource CallButton
        {
            get { return GetImage("CallButton.png"); }
        }

        public static ImageSource Client
        {
            get { return GetImage("Client.png"); }
        }

        public static ImageSource Conference
        {
            get { return GetImage("Conference.png"); }
        }

        public static ImageSource DeleteButton
        {
            get { return GetImage("DeleteButton.png"); }
        }

        public static ImageSource DialDelButton
        {
            get { return GetImage("DialDelButton.png"); }
        }

        public static ImageSource DialPad
        {
            get { return GetImage("DialPad.png"); }
        }

        public static ImageSource Employee
        {
            get { return GetImage("Employee.png"); }
        }

        public static ImageSource EmployeeNoAvatar
        {
            get { return GetImage("EmployeeNoAvatar.png"); }
        }

        public static ImageSource Exit
        {
            get { return GetImage("Exit.png"); }
        }

        public static ImageSource HelpButton
        {
            get { return GetImage("HelpButton.png"); }
        }

        public static ImageSource Logo
        {
            get { return GetImage("Logo.png"); }
        }

        public static ImageSource PhoneCall
        {
            get { return GetImage("PhoneCall.png"); }
        }

        public static ImageSource SetupPasswordButton
        {
            get { return GetImage("SetupPasswordButton.png"); }
        }

        public static ImageSource SetupTimeButton
        {
            get { return GetImage("SetupTimeButton.png"); }
        }

        public static ImageSource Voice
        {
            get { return GetImage("Voice.png"); }
        }

        public static ImageSource VoiceMute
        {
            get { return GetImage("VoiceMute.png"); }
        }

        /// <summary>
        /// GetImage is public, so callers can load an image in the Images folder that has no
        /// property of its own. The name must include the file extension, as the properties above
        /// do.
        /// </summary>
        public static ImageSource GetImage(string imageName)
        {
            // FromResource looks up an embedded manifest resource by its full name. "Logo.png"
            // becomes "QuareVex.Resources.Images.Logo.png", so a file moved out of the
            // Resources/Images folder or renamed no longer matches.
            return ImageSource.FromResource("QuareVex.Resources.Images." + imageName);
        }
    }
}
