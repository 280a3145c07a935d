// Stand-in for Prism (Prism.Wpf, Prism.Regions): the region manager that places views into the named regions of a shell.
using System;

namespace Prism.Regions
{
    public interface IRegionManager
    {
        IRegionManager RegisterViewWithRegion(string regionName, Type viewType);
    }
}
