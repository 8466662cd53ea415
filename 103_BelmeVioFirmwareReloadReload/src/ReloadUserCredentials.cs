/*
 * Holds a username and password that can be changed after construction; they count as valid only
 * while both are non-null and non-empty.
 */
namespace BelmeVio.FirmwareReload.Reload
{
    public sealed class ReloadUserCredentials
    {
        public ReloadUserCredentials(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool Valid => !(string.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password));
    }
}
