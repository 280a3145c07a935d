// Stand-in for taldario.LicenseValidator: the user name and password for a proxy.
namespace taldario.LicenseValidator.Data
{
    public class ProxyCredentials
    {
        public ProxyCredentials(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public string Username { get; }

        public string Password { get; }
    }
}
