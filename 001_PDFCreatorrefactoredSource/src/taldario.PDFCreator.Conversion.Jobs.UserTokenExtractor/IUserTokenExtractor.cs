/*
 * Contract for reading user tokens from a job's PDF into the job.
 */
using taldario.PDFCreator.Conversion.Jobs.Jobs;

namespace taldario.PDFCreator.Conversion.Jobs.UserTokenExtractor
{
    public interface IUserTokenExtractor
    {
        void ExtractUserTokens(Job job);
    }
}
