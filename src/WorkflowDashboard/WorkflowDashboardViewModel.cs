/*
 * Backs the workflow dashboard by building its own view and binding it to itself. It exposes the
 * launched analyses from the IAnalysisInfoCollections in the container, along with two commands
 * that take an IAnalysisInfo. The QC report command either shows the result files in Explorer or
 * publishes the analysis through the event aggregator and asks to enter its result module. The log
 * command lets the user pick a log or errors file from the workflow script's folder and opens it.
 * Closing sets IsBusy and Message when any listed workflow is still active.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Unity;
using Zensaro.AnalysisApplication.Infrastructure;
using Zensaro.WorkflowFramework;
using System.Collections.Generic;
using Utilities;

namespace Zensaro.AnalysisApplication.WorkflowDashboard
{
    /// <summary>
    /// WorkflowDashboard's ViewModel
    /// </summary>
    public class WorkflowDashboardViewModel : ViewModelBase, IViewModel, IDisposable
    {
        private readonly IAnalysisInfoCollections _analysisInfoCollections;
        private readonly IEventAggregator _eventAggregator;
        private IUnityContainer _container = null;

        /// <summary>
        ///  The dashboard view
        /// </summary>
        readonly WorkflowDashboardView _view;

        /// <summary>
        ///Workflow setting of 'Status/Log retain for' value
        /// </summary>
        public string WorkflowRetained { get; private set; }

        /// <summary>
        /// The launched workflows.
        /// </summary>
        public ObservableCollection<IAnalysisInfo> AnalysisInfos { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        public WorkflowDashboardViewModel(IUnityContainer container, IEventAggregator eventAggregator)
        {
            // The view model creates its view and sets itself as the DataContext, so the view's
            // bindings resolve against these properties and commands.
            _view = new WorkflowDashboardView();
            _view.DataContext = this;
            _container = container;
            //Commands
            ViewQCReportCommand = new DelegateCommand<IAnalysisInfo>(ViewQCReportCommandFunction, CanViewQCReportCommandFunction);
            ViewLogCommand = new DelegateCommand<IAnalysisInfo>(ViewLogCommandFunction, CanViewLogCommandFunction);

            // Both the analysis list and the retention days come from whatever
            // IAnalysisInfoCollections the container resolves.
            _analysisInfoCollections = container.Resolve<IAnalysisInfoCollections>();
            AnalysisInfos = _analysisInfoCollections.Collection;
            // DaysRetain is formatted into the resource text, so with 7 days any {0} in that text
            // becomes 7.
            WorkflowRetained = string.Format(ConstResource.WorkflowRetention, _analysisInfoCollections.DaysRetain);
            _eventAggregator = eventAggregator;
        }

        /// <summary>
        /// Property of the view of WorkflowDashboardView
        /// </summary>
        public object View
        {
            get { return _view; }
        }

        /// <summary>
        ///  Command to view QC report
        /// </summary>
        public ICommand ViewQCReportCommand { get; private set; }


        /// <summary>
        ///  Command to view workflow log
        /// </summary>
        public ICommand ViewLogCommand { get; private set; }

        /// <summary>
        /// The command function of opening the QC report
        /// </summary>
        /// <param name="sender"></param>
        private void ViewQCReportCommandFunction(IAnalysisInfo sender)
        {
            // A null or empty ResultModule makes the command do nothing.
            if (!string.IsNullOrEmpty(sender.ModuleInfo.ResultModule))
            {
                // The ResultModule value ViewTextResultsFile shows the files in Explorer and skips
                // both events below.
                if(sender.ModuleInfo.ResultModule == "ViewTextResultsFile")
                {
                    ViewTextResultsFile(sender);
                    return;
                }

                // The analysis is published as QCResultChangedEvent first, and then a
                // ResponseEvent asks to enter the module named by ResultModule, which is sent as
                // the transfer content.
                _eventAggregator.GetEvent<QCResultChangedEvent>().Publish(sender);
                _eventAggregator.GetEvent<ResponseEvent>().Publish(
                new TransferEventArgs
                {
                    ModuleName = "WorkflowDashboardModule",
                    TransType = TransferType.EnterResultViewModule,
                    SendContent = sender.ModuleInfo.ResultModule
                });
            }
        }

        /// <summary>
        /// Show the result files of the analysis in Explorer
        /// </summary>
        /// <param name="sender"></param>
        private void ViewTextResultsFile(IAnalysisInfo sender)
        {
            // With no result files neither branch matches, so nothing is opened.
            if (sender.ModuleInfo.Resultfiles.Count == 1)
            {
                // The /select switch opens the containing folder with the file highlighted, and
                // the quotes keep a path with spaces as one argument.
                Process.Start("explorer.exe", @"/select, " + "\"" + sender.ModuleInfo.Resultfiles[0] + "\"");
            }
            else if (sender.ModuleInfo.Resultfiles.Count > 1)
            {
                // With several files only the first file's directory is opened, so C:\Out\a.txt
                // and C:\Out\b.txt open C:\Out.
                Process.Start("explorer.exe", Path.GetDirectoryName(sender.ModuleInfo.Resultfiles[0]));
            }
        }

        /// <summary>
        /// To determine whetther the command can run
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        private bool CanViewQCReportCommandFunction(IAnalysisInfo sender)
        {
            // Always true, so the command is never disabled and the parameter is not checked here.
            return (true);
        }

        private void ViewLogCommandFunction(IAnalysisInfo sender)
        {
            // Without ModuleInfo there is no script path to browse, so nothing happens.
            if (sender.ModuleInfo != null)
            {
                // The dialog starts in the folder that holds the workflow script, and it is also
                // the only special folder offered.
                string directoryName = Path.GetDirectoryName(sender.ModuleInfo.WorkflowScriptSource);
                IIxmelorAnalysisOpenFileServiceAddSourceDialog dialog = _container.Resolve<IIxmelorAnalysisOpenFileServiceAddSourceDialog>().New();
                string curFilter = IxmelorResource.LogextensionName;
                 
                dialog.AddExtension(curFilter, IxmelorResource.Logextension, IxmelorResource.Errorsextension); 
                dialog.DefaultFilter = curFilter;
                dialog.InitialDirectory = directoryName;
                dialog.Multiselect = false;
                dialog.SpecialFolders = new List<string>() { directoryName };
                // Both prefix filters use WorkflowFolderName, one for the log extension and one
                // for the errors extension.
                dialog.CustomFilters.Add(new FileNameFilter(sender.ModuleInfo.WorkflowFolderName, IxmelorResource.Logextension) { FilterMode = CustomFilterMode.Prefix });
                dialog.CustomFilters.Add(new FileNameFilter(sender.ModuleInfo.WorkflowFolderName, IxmelorResource.Errorsextension) { FilterMode = CustomFilterMode.Prefix });
                dialog.ShowEnableOtherLocations = false;
                bool? dialogResult = dialog.ShowModalDialog(null);

                // Equals(true) on the nullable result is false for both false and null, and an
                // empty FileName is also skipped.
                if (!string.IsNullOrEmpty(dialog.FileName) && dialogResult.Equals(true))
                {
                    string file = dialog.FileName;
                    // Notepad is taken from the system directory, and if it is missing the file is
                    // started directly so its file association opens it.
                    string notepadPath = Environment.SystemDirectory + "\\notepad.exe";

                    if (File.Exists(notepadPath))
                    {
                        Process.Start(notepadPath, file);
                    }
                    else
                    {
                        Process.Start(file);
                    }
                }
            }
        }

        /// <summary>
        /// To determine whetther the command can run
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        private bool CanViewLogCommandFunction(IAnalysisInfo sender)
        {
            return (true);
        }
        /// <summary>
        /// BusyIndicator is checking
        /// </summary>
        public bool IsBusy { get; set; }

        /// <summary>
        /// Message to be displayed
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// able to close WorkflowDashboard
        /// </summary>
        public void Closing()
        {
            // IsBusy is reset first, so a value left over from an earlier call does not remain
            // when nothing is running now.
            IsBusy = false;
        
            foreach (IAnalysisInfo info in AnalysisInfos)
            {
                // One workflow in Initializing, InProgress, Cancelling or Paused is enough, so for
                // the statuses Completed, Paused and InProgress the loop stops at Paused.
                if (info.ProcessInfo.Status.Equals(ExecutionStatus.Initializing) || info.ProcessInfo.Status.Equals(ExecutionStatus.InProgress)
               || info.ProcessInfo.Status.Equals(ExecutionStatus.Cancelling) || info.ProcessInfo.Status.Equals(ExecutionStatus.Paused))
                {
                    IsBusy = true;
                    Message = MessageResource.WFRunning;
                    break;
                }
            }
        }
    }
   
}
