// Stand-in for taldario.LicenseValidator: an activation the licence server granted for a key.
namespace taldario.LicenseValidator.Interface.Data
{
    public class Activation
    {
        public string Key { get; set; }

        public bool IsILS { get; set; }
    }
}
