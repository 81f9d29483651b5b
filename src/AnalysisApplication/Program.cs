/*
 * Starts the application: builds the main window with one region named MainRegion that shows its
 * views, registers one shared instance each of the region manager, event aggregator, workflow
 * collection and file dialog in a Unity container, then resolves and initializes the dashboard
 * module and runs the window. Closing the window first tells the dashboard's view model to close,
 * and the close is cancelled while it is still busy.
 */
using System;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Unity;
using Zensaro.AnalysisApplication.Infrastructure;
using Zensaro.AnalysisApplication.WorkflowDashboard;

namespace Zensaro.AnalysisApplication
{
    /// <summary>
    /// Start of the analysis application
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Creates the container and its services, loads the dashboard module and shows the main window
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var application = new Application();
            var window = new Window { Title = "Zensaro Analysis Application" };
            var regionManager = new RegionManager();
            regionManager.Regions.Add("MainRegion", new Region(window));

            IUnityContainer container = new UnityContainer();
            container.RegisterInstance<IRegionManager>(regionManager);
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IAnalysisInfoCollections>(new AnalysisInfoCollections());
            container.RegisterInstance<IIxmelorAnalysisOpenFileServiceAddSourceDialog>(new IxmelorAnalysisOpenFileServiceAddSourceDialog());
            // The registrations come first because Resolve builds the module from the container at
            // this call.
            container.Resolve<WorkflowDashboardModule>().Initialize();

            window.Closing += (sender, e) =>
            {
                // Assumes the window's content is a FrameworkElement whose DataContext is the
                // dashboard view model; any other content fails here with a cast or null error.
                var viewModel = (WorkflowDashboardViewModel)((FrameworkElement)window.Content).DataContext;
                viewModel.Closing();
                // IsBusy is read after Closing(), so it reflects whatever that call left.
                if (viewModel.IsBusy)
                {
                    MessageBox.Show(window, viewModel.Message);
                    // Cancelling keeps the window open, so application.Run does not return yet.
                    e.Cancel = true;
                }
            };
            application.Run(window);
        }
    }
}
