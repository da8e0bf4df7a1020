namespace RevoluionOS.Core.User
{
    class User
    {
        /// <summary>
        /// The name that the login screen and Profile show, and Profile changes.
        /// </summary>
        public static string Username = "Admin";
    }
}
