/*
 * Displays one workflow name and marks it as scheduled by turning its background light green and
 * showing a tooltip message, restoring the original look when unscheduled.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Logica di interazione per WorkflowItem.xaml
    /// </summary>
    public partial class WorkflowItem : UserControl
    {
        private Brush defaultBackground;

        public WorkflowItem(string str)
        {
            InitializeComponent();
            // Captures the background from markup before any change, so unscheduling can restore
            // it.
            defaultBackground = this.Background;
            tbWorkflow.Text = str;
            setScheduled(false, "");
        }

        public void setScheduled(bool status, string message)
        {
            if(status)
            {
                this.ToolTip = message;
                this.Background = Brushes.LightGreen;
            }
            else
            {
                this.ToolTip = null;
                this.Background = defaultBackground;
            }
        }
    }
}
