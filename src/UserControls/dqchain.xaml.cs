/*
 * Shows one data quality chain node labelled by its four ids, which the constructor stores before
 * it builds the label.
 */
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for DQChain.xaml
    /// </summary>
    public partial class DQChain : UserControl
    {
        private long batchId;
        private long batchRunNumber;
        private long jobId;
        private long nodeId;
        private string lastUpdated;

        public DQChain(long batch_id, long batch_run_number, long job_id, long node_id, string last_updated)
        {
            InitializeComponent();
            this.batchId = batch_id;
            this.batchRunNumber = batch_run_number;
            this.jobId = job_id;
            this.nodeId = node_id;
            this.lastUpdated = last_updated;
            setName();
        }

        public void setName()
        {
            // Ids are joined by underscores, so batch 3, run 7, job 12 and node 5 give "3_7_12_5".
            this.tbNodeName.Text = batchId.ToString() + "_" + batchRunNumber.ToString() + "_" + jobId.ToString() + "_" + nodeId.ToString();
        }
    }
}
