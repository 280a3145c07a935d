using System;
using System.Globalization;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public interface ITrialExpirationHelper
    {
        bool HasTrialExpired(string trialExpireDate);
    }

    /// <summary>A trial build names its expiry date as yyyy-MM-dd; a build without one does not expire.</summary>
    public class TrialExpirationHelper : ITrialExpirationHelper
    {
        public bool HasTrialExpired(string trialExpireDate)
        {
            return !string.IsNullOrEmpty(trialExpireDate)
                   && DateTime.ParseExact(trialExpireDate, "yyyy-MM-dd", CultureInfo.InvariantCulture) < DateTime.Today;
        }
    }
}
