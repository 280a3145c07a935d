// Stand-in for the Translatable library: creates a translation class and fills its texts from a translation source.
using System.Linq;
using System.Reflection;

namespace Translatable
{
    public class TranslationFactory
    {
        private readonly ITranslationSource _translationSource;

        public TranslationFactory(ITranslationSource translationSource)
        {
            _translationSource = translationSource;
        }

        public T CreateTranslation<T>() where T : ITranslatable, new()
        {
            var translation = new T();
            if (_translationSource == null)
                return translation;

            for (var type = typeof(T); type != null; type = type.BaseType)
            {
                var properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(p => p.PropertyType == typeof(string) && p.CanWrite && !p.SetMethod.IsAbstract);
                foreach (var property in properties)
                {
                    var context = property.GetCustomAttribute<ContextAttribute>()?.Context;
                    property.SetValue(translation, _translationSource.GetTranslation((string)property.GetValue(translation), context));
                }
            }

            return translation;
        }
    }
}
