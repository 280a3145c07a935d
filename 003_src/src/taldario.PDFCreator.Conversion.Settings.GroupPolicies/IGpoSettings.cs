/*
 * Empty interface that GpoReaderSettings implements; it declares no members.
 */
namespace taldario.PDFCreator.Conversion.Settings.GroupPolicies
{
    public interface IGpoSettings
    {
    }
}
