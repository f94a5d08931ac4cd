namespace QuareVex.Resources
{
    using Xamarin.Forms;

    /// <summary>
    ///     Image source is defined in each platform.
    /// </summary>
    public static class LocalImage
    {
        /// <summary>
        /// Only the file name is given, so each platform project must ship its own
        /// MainMenuIcon.png.
        /// </summary>
        public static ImageSource MainMenuIcon
            => GetImage("MainMenuIcon.png");

        public static ImageSource GetImage(string imageName)
        {
            // FromFile resolves the name through the running platform's own files, not embedded
            // resources.
            return ImageSource.FromFile(imageName);
        }
    }
}
