// Stand-in for taldario.Obsidian (MVVM library): which view, or which handler, shows an interaction type.
using System;
using System.Collections.Generic;
using taldario.Obsidian.Helper;

namespace taldario.Obsidian.Interaction
{
    public static class ViewRegistry
    {
        private static readonly Dictionary<Type, Type> Views = new Dictionary<Type, Type>();
        private static readonly Dictionary<Type, Action<object>> Handlers = new Dictionary<Type, Action<object>>();
        private static readonly Dictionary<Type, WindowOptions> Options = new Dictionary<Type, WindowOptions>();

        public static void RegisterInteraction(Type interactionType, Type viewType)
        {
            Views[interactionType] = viewType;
        }

        public static void RegisterInteraction(Type interactionType, Type viewType, WindowOptions windowOptions)
        {
            RegisterInteraction(interactionType, viewType);
            Options[interactionType] = windowOptions;
        }

        public static void RegisterInteraction<T>(Action<T> handler)
        {
            Handlers[typeof(T)] = interaction => handler((T)interaction);
        }

        public static Type GetViewType(Type interactionType) => Views[interactionType];

        public static WindowOptions GetWindowOptions(Type interactionType) => Options.TryGetValue(interactionType, out var windowOptions) ? windowOptions : new WindowOptions();

        public static bool TryGetHandler(Type interactionType, out Action<object> handler) => Handlers.TryGetValue(interactionType, out handler);
    }
}
