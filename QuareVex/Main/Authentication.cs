using QuareVex.Entities;

namespace QuareVex.Main
{
    /// <summary>
    /// The signed-in user of this run; null while nobody is signed in.
    /// </summary>
    public static class Authentication
    {
        public static User User { get; set; }

        public static bool IsAuthenticated
        {
            get { return User != null; }
        }
    }
}
