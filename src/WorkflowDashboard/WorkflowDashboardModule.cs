using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Unity;
using Zensaro.AnalysisApplication.Infrastructure;

namespace Zensaro.AnalysisApplication.WorkflowDashboard
{
    /// <summary>
    /// Module to manage the workflow dashboard interface
    /// </summary>
    [Module(ModuleName = "WorkflowDashboardModule")]
    public class WorkflowDashboardModule : IModule
    {
        /// <summary>
        /// Unity container
        /// </summary>
        private readonly IUnityContainer container;

        /// <summary>
        /// Prism region manager
        /// </summary>
        private readonly IRegionManager regionManager;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        public WorkflowDashboardModule(IUnityContainer container)
        {
            this.container = container;
            // The region manager is resolved once here, and "MainRegion" must already be
            // registered by the time Initialize runs.
            this.regionManager = container.Resolve<IRegionManager>();
        }

        /// <summary>
        /// Prism module init
        /// </summary>
        public void Initialize()
        {
            ActivateView();
        }

        /// <summary>
        /// Show the main window of the module
        /// </summary>
        private void ActivateView()
        {
            IRegion mainRegion = this.regionManager.Regions["MainRegion"];
            const string ContractName = "WorkflowDashboardModule";

            // The view is looked up by contract name first, so running Initialize again
            // reactivates the existing view instead of registering and adding a second one.
            var view = mainRegion.GetView(ContractName);
            if (view == null)
            {
                // The view model is registered and resolved under the same contract name that keys
                // the view in the region.
                this.container.RegisterType<IViewModel, WorkflowDashboardViewModel>(ContractName);
                IViewModel viewModel = this.container.Resolve<IViewModel>(ContractName);
                view = viewModel.View;
                mainRegion.Add(view, ContractName);
            }

            mainRegion.Activate(view);
        }
    }
}
