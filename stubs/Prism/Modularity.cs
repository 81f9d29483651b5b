// Stands in for Prism 4's Microsoft.Practices.Prism.Modularity.
using System;

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleAttribute : Attribute
    {
        /// <summary>
        /// Prism's attribute also has OnDemand, which this stub lacks.
        /// </summary>
        public string ModuleName { get; set; }
    }
}
