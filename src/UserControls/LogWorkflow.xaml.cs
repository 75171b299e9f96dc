/*
 * A log list entry for a batch that shows its name and keeps its id as a string. The tooltip adds
 * the job type when MainWindow.getJobItem finds a job of that name and otherwise shows just the
 * name.
 */
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for LogWorkflow.xaml
    /// </summary>
    public partial class LogWorkflow : UserControl
    {
        /// <summary>
        /// Stays "0" only until the constructor replaces it with the id passed in.
        /// </summary>
        public string batchID = "0";
       
        public LogWorkflow(string batch_name,string batch_id)
        {

            InitializeComponent();
            this.tbBatchName.Text = batch_name;
            this.batchID = batch_id;
            JobItem ji = MainWindow.getJobItem(batch_name);
            if (ji != null)
            {
                this.ToolTip = "Type: " + ji.jobType + ", Name: " + batch_name;
            }
            else
            {
                this.ToolTip = batch_name;
            }

        }
    }

}
