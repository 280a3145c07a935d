/*
 * Minimal Prism region manager backed by SimpleInjector. A dictionary maps each region name to its
 * ItemsControl, which is added to the given panel the first time that name is used. Each
 * registration resolves the view type from the container and appends it to that region. For
 * example, registering A with V1, then B with V2, then A with V3 gives two controls: A holding V1
 * and V3, followed by B holding V2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Prism.Regions;
using SimpleInjector;

namespace taldario.PDFCreator.UI.PrismHelper.Prism.SimpleInjector
{
    /// <summary>
    ///     Places the views, created by the container, into one ItemsControl per region, in the order the regions are first named.
    /// </summary>
    public class SimpleInjectorRegionManager : IRegionManager
    {
        private readonly Container _container;
        private readonly Panel _regionPanel;
        private readonly Dictionary<string, ItemsControl> _regions = new Dictionary<string, ItemsControl>();

        public SimpleInjectorRegionManager(Container container, Panel regionPanel)
        {
            _container = container;
            _regionPanel = regionPanel;
        }

        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
        {
            // Region names are matched case-sensitively, because the dictionary uses the default
            // string comparer.
            if (!_regions.TryGetValue(regionName, out var region))
            {
                region = new ItemsControl();
                _regions.Add(regionName, region);
                _regionPanel.Children.Add(region);
            }

            // The view is created now, at registration, with the lifestyle the container gives its
            // type.
            region.Items.Add(_container.GetInstance(viewType));
            return this;
        }
    }
}
