using SimpleInjector;

namespace taldario.PDFCreator.UI.PrismHelper.Prism.SimpleInjector
{
    public static class SimpleInjectorExtensions
    {
        /// <summary>
        ///     Registers a view that regions navigate to; the name is the navigation target, null for the view's type name.
        /// </summary>
        public static void RegisterTypeForNavigation<T>(this Container container, string name) where T : class
        {
            container.Register<T>();
        }
    }
}
