// Stand-in for the Translatable library: a source of translated texts, looked up by the English text and its context.
namespace Translatable
{
    public interface ITranslationSource
    {
        string GetTranslation(string translationKey, string context);
    }
}
