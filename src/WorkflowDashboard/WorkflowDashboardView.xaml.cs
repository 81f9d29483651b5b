/*
 * Code-behind for the dashboard view: pressing Down on the last workflow list item keeps that item
 * selected and puts focus back on the list.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Zensaro.AnalysisApplication.WorkflowDashboard
{
    /// <summary>
    /// WorkflowDashboardView
    /// </summary>
    public partial class WorkflowDashboardView : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WorkflowDashboardView()
        {
            InitializeComponent();
        }

        private void listWorkflow_KeyDown(object sender, KeyEventArgs e)
        {
            // An empty list also matches, since -1 equals Count - 1.
            if ( e.Key == Key.Down && listWorkflow.SelectedIndex == listWorkflow.Items.Count - 1 )
            {
                listWorkflow.SelectedIndex = listWorkflow.Items.Count - 1;
                listWorkflow.Focus();
            }
        }
    }
}
