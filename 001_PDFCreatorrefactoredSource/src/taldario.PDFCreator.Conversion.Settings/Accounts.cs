using System.Collections.Generic;

namespace taldario.PDFCreator.Conversion.Settings
{
    public class Accounts
    {
        public List<TimeServerAccount> TimeServerAccounts { get; set; } = new List<TimeServerAccount>();

        /// <summary>The time server account the profile's signature names; null when there is none.</summary>
        public TimeServerAccount GetTimeServerAccount(ConversionProfile profile)
        {
            return TimeServerAccounts.Find(account => account.AccountId == profile.PdfSettings.Signature.TimeServerAccountId);
        }
    }
}
