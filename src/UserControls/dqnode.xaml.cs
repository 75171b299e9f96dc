/*
 * Builds a tree of data quality chain nodes by walking backwards from a node to the steps that fed
 * it. propagate looks up chain rows whose target is this node's sourceNodeId and adds a child tree
 * item holding a new DQNode for each one. It then recurses into that child. When a child cannot go
 * further, propagateLast adds the step that the child's source id names as a final leaf. Each
 * query returns rows as comma-joined text, which is split and parsed into node fields.
 */
using BRALEVAN.GeneralWindow;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for DQNode.xaml
    /// </summary>
    public partial class DQNode : UserControl
    {
        private long batchId;
        private long batchRunNumber;
        private long jobId;
        private long nodeId;

        /// <summary>
        /// The id of the step that feeds this node; 0 stops propagate from going further.
        /// </summary>
        public long sourceNodeId;
        public string stepType = "<unknown>";

        public DQNode(long batch_id, long batch_run_number, long job_id, long node_id)
        {
            InitializeComponent();
            this.batchId = batch_id;
            this.batchRunNumber = batch_run_number;
            this.jobId = job_id;
            this.nodeId = node_id;
            // stepType still holds "<unknown>" here, so callers set stepType and call setName
            // again.
            this.setName();
        }

        public void setName()
        {
            this.tbNodeName.Text = stepType;
        }

        public Boolean propagateLast(TreeViewItem thisTree)
        {
            try
            {
                // The single result field is "step_id,step_type", read back by splitting on the
                // comma.
                String s = "select step_id||','||step_type from public.t_step_status where batch_run_num = " + batchRunNumber.ToString() + " and job_id = " + jobId.ToString() + " and step_id = " + sourceNodeId.ToString();
                MessageBox.Show("Last for: " + stepType + ", ID: " + sourceNodeId.ToString() + ", SQL: " + s);

                var l = GlobalVariables.getQueryValueTupleList(s);
                foreach (var item in l)
                {
                    String[] parts = item.Split(',');
                    // The leaf reuses this node's batch, run and job, takes the looked-up step id
                    // as its node id, and gets sourceNodeId 0 so it is never expanded.
                    DQNode d = new DQNode(batchId, batchRunNumber, jobId, long.Parse(parts[0]));
                    d.sourceNodeId = 0;
                    d.stepType = parts[1];
                    d.setName();
                    TreeViewItem t = new TreeViewItem();
                    t.Header = d;
                    thisTree.Items.Add(t);
                }
                return true;
            } catch (Exception e)
            {
                // On any failure, such as a field that does not parse, the error is shown and the
                // method returns false; leaves added before the failure stay in the tree.
                MaestroMessageBox.Show("Error", e);
            }
            return false;
        }

        public Boolean propagate(TreeViewItem thisTree)
        {
            // A node with no source has nothing to look up, and the false result tells the caller
            // to use propagateLast instead.
            if (sourceNodeId == 0)
            {
                return false;
            }

            try
            {
                // Each row gives seven comma-joined fields: batch, run, job, node, source node,
                // target node and step type, with "unknown" when no step status row matches.
                String s = "select\r\n" +
                "c.batch_id||','||c.batch_run||','||c.job_id||','||c.node_id||','||c.source_node_id||','||c.target_node_id||','||coalesce(ts.step_type,'unknown') as node_info\r\n" +
                "from metrics.data_quality_chain c\r\n" +
                "left join public.t_step_status ts on c.batch_run = ts.batch_run_num and c.job_id = ts.job_id and c.target_node_id = ts.step_id\r\n" +
                "where c.batch_id = $batch_id and c.batch_run = $batch_run and c.job_id = $job_id and c.target_node_id = $target_node_id";

                s = s.Replace("$batch_id", batchId.ToString());
                s = s.Replace("$batch_run", batchRunNumber.ToString());
                s = s.Replace("$job_id", jobId.ToString());
                // The match is on target_node_id = this node's sourceNodeId, so each returned row
                // is a chain link that produced this node's input.
                s = s.Replace("$target_node_id", sourceNodeId.ToString());

                var l = GlobalVariables.getQueryValueTupleList(s);
                foreach (var item in l)
                {
                    String[] parts = item.Split(',');
                    DQNode d = new DQNode(long.Parse(parts[0]), long.Parse(parts[1]), long.Parse(parts[2]), long.Parse(parts[3]));
                    d.sourceNodeId = long.Parse(parts[4]);
                    // Index 5, the target node id, is not read because it equals this node's
                    // sourceNodeId.
                    d.stepType = parts[6];
                    d.setName();
                    TreeViewItem t = new TreeViewItem();
                    t.Header = d;
                    thisTree.Items.Add(t);
                    // Recursion goes depth first; when a child's sourceNodeId is 0, propagate
                    // returns false and the child's source step is added as a leaf instead.
                    if (d.propagate(t) == false)
                    {
                        d.propagateLast(t);
                    }
                }
                return true;
            } catch (Exception)
            {

            }
            // Any exception ends the walk with false and no message; children added before it stay
            // in the tree.
            return false;
        }

    }
}
