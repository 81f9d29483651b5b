// Stands in for Prism 4's Microsoft.Practices.Prism.Regions.
using System.Collections.Generic;
using System.Windows.Controls;

namespace Microsoft.Practices.Prism.Regions
{
    public interface IRegionManager
    {
        IDictionary<string, IRegion> Regions { get; }
    }

    public interface IRegion
    {
        object GetView(string viewName);

        void Add(object view, string viewName);

        void Activate(object view);
    }

    public class RegionManager : IRegionManager
    {
        public IDictionary<string, IRegion> Regions { get; } = new Dictionary<string, IRegion>();
    }

    public class Region : IRegion
    {
        private readonly ContentControl host;
        private readonly Dictionary<string, object> views = new Dictionary<string, object>();

        public Region(ContentControl host)
        {
            this.host = host;
        }

        public object GetView(string viewName)
        {
            object view;
            this.views.TryGetValue(viewName, out view);
            return view;
        }

        public void Add(object view, string viewName)
        {
            this.views.Add(viewName, view);
        }

        /// <summary>
        /// Shows any view in the host, even one never added, unlike Prism, which throws for a view
        /// the region does not contain.
        /// </summary>
        public void Activate(object view)
        {
            this.host.Content = view;
        }
    }
}
