/*
 * Holds the current translation source and creates translated text objects from it. Switching the
 * source replaces the factory and raises TranslationChanged so listeners can create their texts
 * again.
 */
using System;
using taldario.Obsidian;
using Translatable;

namespace taldario.PDFCreator.Setup.Shared.Translations
{
    public interface ITranslationUpdater : ITranslationProvider
    {
        void UpdateTranslationSource(ITranslationSource translationSource);
    }

    public class TranslationUpdater : ITranslationUpdater
    {
        /// <summary>
        /// Starts with a null source, the same value BuildTranslationSource returns for English.
        /// </summary>
        private TranslationFactory _translationFactory = new TranslationFactory(null);

        public event EventHandler TranslationChanged;

        public T CreateTranslation<T>() where T : ITranslatable, new()
        {
            return _translationFactory.CreateTranslation<T>();
        }

        public void UpdateTranslationSource(ITranslationSource translationSource)
        {
            _translationFactory = new TranslationFactory(translationSource);
            // Objects created earlier keep their old texts; only objects created after the factory
            // is replaced use the new source.
            TranslationChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
