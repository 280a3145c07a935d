// Stand-in for taldario.Obsidian (MVVM library): a view model whose Translation follows the selected language.
using System;
using Translatable;

namespace taldario.Obsidian
{
    public interface ITranslationProvider
    {
        event EventHandler TranslationChanged;

        T CreateTranslation<T>() where T : ITranslatable, new();
    }

    public abstract class TranslatableViewModelBase<T> : ObservableObject where T : class, ITranslatable, new()
    {
        private T _translation;

        protected TranslatableViewModelBase(ITranslationProvider translationProvider)
        {
            _translation = translationProvider.CreateTranslation<T>();
            translationProvider.TranslationChanged += (sender, args) => Translation = translationProvider.CreateTranslation<T>();
        }

        public T Translation
        {
            get => _translation;
            set
            {
                _translation = value;
                OnTranslationChanged();
                RaisePropertyChanged(nameof(Translation));
            }
        }

        protected virtual void OnTranslationChanged()
        {
        }
    }
}
