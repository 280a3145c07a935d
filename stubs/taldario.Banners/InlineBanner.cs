// Stand-in for taldario.Banners: a banner shown inside a view.
using System;
using System.Windows;

namespace taldario.Banners
{
    public class InlineBanner
    {
        public InlineBanner(Lazy<UIElement> uiElement)
        {
            UiElement = uiElement;
        }

        public Lazy<UIElement> UiElement { get; }
    }
}
