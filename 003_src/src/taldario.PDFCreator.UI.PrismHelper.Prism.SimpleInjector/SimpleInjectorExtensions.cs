using System;
using System.Collections.Generic;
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
            // Registered transient, so each navigation resolves a new view.
            container.Register<T>();
            // Registering the same name again replaces the earlier type.
            NavigationTargets(container)[name ?? typeof(T).Name] = typeof(T);
        }

        private static Dictionary<string, Type> NavigationTargets(Container container)
        {
            // Stored per container, so each container keeps its own map of navigation targets.
            return container.ContainerScope.GetOrSetItem(typeof(SimpleInjectorExtensions), (c, key) => new Dictionary<string, Type>());
        }
    }
}
