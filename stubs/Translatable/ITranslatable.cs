// Stand-in for the Translatable library: marks a class whose public string properties are translated texts.
namespace Translatable
{
    public interface ITranslatable
    {
    }
}
