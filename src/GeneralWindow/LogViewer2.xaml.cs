/*
 * Shows run logs for batch workflows in three linked levels: a workflow list, that workflow's
 * recent runs, and a tree of the steps in the chosen run, with per-step log lines, data-quality
 * metrics and the tail of the workflow's console log. Choosing an item at one level clears and
 * reloads every level below it through direct calls to the selection handlers, so the order is
 * workflow, run, step tree, step detail. Each query result is read from row 1 onward, so row 0 of
 * each matrix is never treated as data. The optional constructor argument preselects a workflow by
 * name.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.UserControls;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using BRALEVAN.MetaData;
using static BRALEVAN.GlobalVariables;

using System.Xml.Serialization;
using Microsoft.Win32;

using WIN = System.Windows.Input;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.GeneralWindow
{
    public partial class LogViewer2 : Window
    {

        /// <summary>
        /// Static, so it is shared by every open viewer; each constructor replaces it with a new
        /// collection, and search results are filtered from it.
        /// </summary>
        public static ObservableCollection<LogWorkflow> lstWorkflowItems;
        /// <summary>
        /// Name of the workflow to preselect; refreshData does nothing while this is null.
        /// </summary>
        public string wfName;


        public LogViewer2()
        {
            InitializeComponent();
            lstWorkflowItems = new ObservableCollection<LogWorkflow>();
            refreshWorkflows();
        }

        /// <summary>
        /// Finds the first listed workflow whose name matches wfName, selects it, then selects the
        /// newest run (runs load in descending run-number order) and the first top-level step node.
        /// Any exception stops the preselection without a message.
        /// </summary>
        public void refreshData()
        {
            if (wfName != null)
            {
                try
                {

                    foreach (LogWorkflow a in listWorkflow.Items)
                    {
                        if (GlobalVariables.match(a.tbBatchName.Text, wfName))
                        {
                            // select it
                            listWorkflow.SelectedItem = a;
                            // The layout is updated before ScrollIntoView so the newly selected
                            // item is positioned and can be scrolled to.
                            listWorkflow.UpdateLayout();
                            listWorkflow.ScrollIntoView(listWorkflow.Items[listWorkflow.SelectedIndex]);
                            // Called directly with null arguments because the handler reads only
                            // the list's current selection; this loads the run history before it
                            // is inspected below.
                            listWorkflow_SelectionChanged(null, null);

                            if (listRunHistory.Items.Count > 0)
                                listRunHistory.SelectedIndex = 0;

                            if (treeNodes.Items.Count > 0)
                            {
                                TreeViewItem v = (TreeViewItem)treeNodes.Items.GetItemAt(0);
                                v.IsSelected = true;
                            }
                            break;
                        }
                    }
                }
                catch { };
            }

        }

        /// <summary>
        /// Loads the workflow list first, then stores the name and preselects it, because
        /// refreshData searches the items that refreshWorkflows has just bound.
        /// </summary>
        public LogViewer2(string workflow_name)
        {
            InitializeComponent();
            lstWorkflowItems = new ObservableCollection<LogWorkflow>();
            refreshWorkflows();
            wfName = workflow_name;
            refreshData();



        }


        /// <summary>
        /// Rebuilds the workflow list from batch cycles ordered by lowercase name, keeping only
        /// those for which MainWindow.getJobItem returns a non-null item. On failure the error is
        /// shown and whatever rows were added are still bound.
        /// </summary>
        private void refreshWorkflows()
        {
            lstWorkflowItems.Clear();
            try
            {
                GlobalVariables.CURSOR_BUSY();

                TableMatrix n = getAbcTableMatrix("select batch_cycle_nm, batch_cycle_id from batch_cycle order by lower(batch_cycle_nm)", false);

                // Row 0 is skipped; data rows begin at index 1.
                for (int z = 1; z < n.rowCount; z++)
                {
                    LogWorkflow wf = new LogWorkflow(n.getTuple(0, z), n.getTuple(1, z));

                    if ((MainWindow.getJobItem(wf.tbBatchName.Text)) != null)
                    {
                        lstWorkflowItems.Add(wf);
                    }
                }

                GlobalVariables.CURSOR_ACTIVE();

            }
            catch (Exception ex)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", ex, this);
            }

            // Restores the cursor on both the success and the error path before binding the list.
            GlobalVariables.CURSOR_ACTIVE();
            listWorkflow.ItemsSource = lstWorkflowItems;

        }

        /// <summary>
        /// Returns true only if a workflow is selected and its name matches workflow_name; with no
        /// selection it returns false.
        /// </summary>
        public bool isSelectedWorkflow(string workflow_name)
        {
            if (listWorkflow.SelectedIndex >= 0)
            {
                LogWorkflow a = (LogWorkflow)listWorkflow.SelectedItem;
                if (GlobalVariables.match(a.tbBatchName.Text, workflow_name))
                {
                    return true;
                }


            }
            return false;
        }


        /// <summary>
        /// Reloads the run history and the console-log tail for the selected workflow; with no
        /// selection nothing changes.
        /// </summary>
        private void listWorkflow_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listWorkflow.SelectedIndex >= 0)
            {
                LogWorkflow a = (LogWorkflow)listWorkflow.SelectedItem;
                refreshRunNumber(a.batchID);
                BtnRefreshLatestNodeConsoleLog_Click(null, null);
            }
        }

        /// <summary>
        /// Clears every view that depends on a run before loading up to 300 runs of the batch,
        /// newest run number first, with start and end times formatted to the minute.
        /// </summary>
        private void refreshRunNumber(string batch_id)
        {
            listRunHistory.Items.Clear();
            treeNodes.Items.Clear();
            listNodeDetail.Items.Clear();
            dgRuntimeMetrics.ItemsSource = null;

            tbNodeDetailMeta.Text = "No Node Selected";
            try
            {
                GlobalVariables.CURSOR_BUSY();
                TableMatrix a = getAbcTableMatrix("select batch_run_num,batch_status_cd," +
                    "to_char(batch_run_start_ts,'MON-DD-YY HH24:MI') as started," +
                    "to_char(batch_run_end_ts,'MON-DD-YY HH24:MI') as ended from batch_cycle_run " +
                    "where batch_cycle_id=" + batch_id + " order by batch_run_num desc limit 300", false);

                for (int i = 1; i < a.rowCount; i++)
                {
                    LogRunNumber lr = new LogRunNumber(a.getTuple(0, i), a.getTuple(1, i),
                        a.getTuple(2, i), a.getTuple(3, i));


                    listRunHistory.Items.Add(lr);
                }
                GlobalVariables.CURSOR_ACTIVE();

            }
            catch (Exception ex)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", ex, this);
            }
            GlobalVariables.CURSOR_ACTIVE();


        }
        /// <summary>
        /// For the selected run: binds the data-quality metrics grid, finds the job whose name
        /// matches the workflow in that run, and builds the top-level step tree from that job's
        /// step statuses in update order. Any failure leaves the views partly filled without a
        /// message, and the cursor is always restored in finally.
        /// </summary>
        private void listRunHistory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listRunHistory.SelectedIndex >= 0)
            {
                GlobalVariables.CURSOR_BUSY();

                try
                {
                    treeNodes.Items.Clear();
                    listNodeDetail.Items.Clear();
                    tbNodeDetailMeta.Text = "No Node Selected";

                    if (listWorkflow.SelectedIndex < 0)
                    {
                        MessageBox.Show("Workflow not selected", "Error");
                        return;
                    }
                    if (listRunHistory.SelectedIndex < 0)
                    {
                        MessageBox.Show("Run date/time not selected", "Error");
                        return;
                    }

                    LogRunNumber lr = (LogRunNumber)(listRunHistory.SelectedItem);

                    string workflowName = ((LogWorkflow)(listWorkflow.SelectedItem)).tbBatchName.Text;
                    string runNumber = ((LogRunNumber)(listRunHistory.SelectedItem)).runNumber;

                    // The metrics are ordered by object name and then by log ordinal (columns 2
                    // and 7 of the select).
                    TableMatrix dqm = getAbcTableMatrix(


                            "select step_type, upper(metrics_object) as metrics_object, metrics_type, metrics_value, metrics_run_detail, updated_ts, ordinal as log_order " +
                            "from metrics.data_quality_metrics where run_number=" + runNumber +
                            " order by 2,7", true);

                    dgRuntimeMetrics.ItemsSource = dqm.getDataTableUpperNice().DefaultView;

                    // Quotes are doubled so a name such as O'Hara stays inside the SQL string
                    // literal; both sides are compared in upper case.
                    string jobId = getQueryValueTupleAbc("select j.job_id from job j join batch_cycle_run_job b on j.job_id=b.job_id and b.batch_run_num=" + runNumber +
                        " and upper(j.job_nm)=upper('" + workflowName.ToUpper().Trim().Replace("'", "''") + "')");

                     // Duration is the difference in epoch seconds divided by 60, kept to two
                     // decimals; for example a 90-second step shows 1.50.
                     TableMatrix a = getAbcTableMatrix("select batch_run_num, job_id, step_id, step_name, step_type, step_status, " +
                       $"to_char(start_ts,'MON-DD-YY HH24:MI') as started, " +
                       $"to_char(end_ts,'MON-DD-YY HH24:MI') as ended, " +
                       $"cast( (extract(epoch from end_ts) - extract(epoch from start_ts))/60.0 as numeric(20,2)) as duration " +

                       $"from t_step_status where batch_run_num={runNumber} and job_id=" + jobId + " order by update_ts", false);
                    

                    for (int i = 1; i < a.rowCount; i++)
                    {
                        LogNode ln = new LogNode(a.getTuple(0, i), a.getTuple(1, i), a.getTuple(2, i), a.getTuple(3, i), a.getTuple(4, i),
                            a.getTuple(5, i), a.getTuple(6, i), a.getTuple(7, i), a.getTuple(8, i));

                        // Steps that are both TRANSFORMER type and COMPLETE are left out; a
                        // TRANSFORMER still running, or a COMPLETE step of another type, is shown.
                        if ( !((ln.stepType.CompareTo("TRANSFORMER") == 0) && (ln.stepStatus.CompareTo("COMPLETE") == 0)))
                        {
                            TreeViewItem t = new TreeViewItem();
                            t.Header = ln;

                            treeNodes.Items.Add(t);
                            // Each added node is expanded at once, so nested job steps are loaded
                            // recursively when the tree is built.
                            refreshNode(t);
                        }
                    }

                }
                catch
                {
                }
                finally
                {
                    GlobalVariables.CURSOR_ACTIVE();
                }
            }
        }
        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
        }
        /// <summary>
        /// If the selected node already has children it is just expanded and false is returned;
        /// otherwise it is filled through refreshNode, whose result is returned. Any exception,
        /// including no selection, gives false.
        /// </summary>
        private bool expandNode()
        {

            try
            {

                TreeViewItem t = (TreeViewItem)treeNodes.SelectedItem;

                if (t.Items.Count > 0)
                {
                    t.IsExpanded = true;
                    return false;
                }
                return refreshNode(t);

            }
            catch
            {
            }


            return false;


        }

        /// <summary>
        /// Fills a JOBSTEP node with the steps of the child job it names and recurses into each
        /// added child, so nested jobs build a full subtree. Returns true only when a JOBSTEP node
        /// was filled; other step types and failures return false with the cursor restored.
        /// </summary>
        private bool refreshNode(TreeViewItem selectedItem)
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();
                LogNode selected = (LogNode)selectedItem.Header;

                if (GlobalVariables.match(selected.stepType, "JOBSTEP"))
                {
                    selectedItem.Items.Clear();
                    // The step name carries a "JOB: " prefix that is stripped to get the child
                    // job's name; for example "JOB: Load Sales" becomes LOAD SALES before the
                    // lookup.
                    string jobId = getQueryValueTupleAbc("select j.job_id from job j join batch_cycle_run_job b on j.job_id=b.job_id and b.batch_run_num=" + selected.runNumber +
                        " and upper(j.job_nm)=upper('" + selected.stepName.Replace("JOB: ", "").Trim().ToUpper().Replace("'", "''") + "')");

                    TableMatrix a = getAbcTableMatrix("select batch_run_num, job_id, step_id, step_name, step_type, step_status, " +
                        $"to_char(start_ts,'MON-DD-YY HH24:MI') as started, " +
                        $"to_char(end_ts,'MON-DD-YY HH24:MI') as ended, " +
                        $"cast( (extract(epoch from end_ts) - extract(epoch from start_ts))/60.0 as numeric(20,2)) as duration " +
                   $"from t_step_status where batch_run_num={selected.runNumber} and job_id=" + jobId + " order by update_ts", false);



                    for (int i = 1; i < a.rowCount; i++)
                    {
                        LogNode ln = new LogNode(a.getTuple(0, i), a.getTuple(1, i), a.getTuple(2, i), a.getTuple(3, i), a.getTuple(4, i),
                            a.getTuple(5, i), a.getTuple(6, i), a.getTuple(7, i), a.getTuple(8, i));


                        // Same filter as the top level: completed TRANSFORMER steps are hidden.
                        if (!((ln.stepType.CompareTo("TRANSFORMER") == 0) && (ln.stepStatus.CompareTo("COMPLETE") == 0)))
                        {
                            TreeViewItem t = new TreeViewItem();
                            t.Header = ln;
                            selectedItem.Items.Add(t);
                            refreshNode(t);
                        }
                    }
                    GlobalVariables.CURSOR_ACTIVE();
                    return true;

                }
                else
                {
                    GlobalVariables.CURSOR_ACTIVE();
                    return false;
                }
            }
            catch
            {
            }
            GlobalVariables.CURSOR_ACTIVE();
            return false;

        }

        /// <summary>
        /// Double-clicking re-runs the run selection so the metrics and step tree can be reloaded
        /// without changing the selection.
        /// </summary>
        private void listRunHistory_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            listRunHistory_SelectionChanged(sender, null);
        }

        /// <summary>
        /// Shows the header text for the step, then lists at most 10,000 of its log lines ordered
        /// by log time. The log ordinal in column 0 is selected but not passed to LogNodeDetail;
        /// columns 1 to 6 are.
        /// </summary>
        private void refreshStepData(LogNode node)
        {
            try
            {
                listNodeDetail.Items.Clear();
                tbNodeDetailMeta.Text = $"({node.stepType}) {node.stepName}"
                    + ", Status: " + node.stepStatus;

                GlobalVariables.CURSOR_BUSY();
                TableMatrix a = getAbcTableMatrix("select log_ordinal, log_is_error, log_message, log_message_stack, affected_rows, affected_size_bytes, to_char(log_ts,'YYYY-MM-DD HH24:MI:SS') " +
                    $"from t_step_run_detail where batch_run_num={node.runNumber} and job_id={node.jobID} and step_id = {node.stepID} order by log_ts limit 10000", false);

                for (int i = 1; i < a.rowCount; i++)
                {
                    LogNodeDetail ln = new LogNodeDetail(a.getTuple(1, i), a.getTuple(2, i), a.getTuple(3, i), a.getTuple(4, i), a.getTuple(5, i), a.getTuple(6, i));
                    listNodeDetail.Items.Add(ln);
                }
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch
            {
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// When no item is selected, the cast or Header access throws and is caught, leaving the
        /// detail pane as it was.
        /// </summary>
        private void treeNodes_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                TreeViewItem t = (TreeViewItem)treeNodes.SelectedItem;
                refreshStepData((LogNode)t.Header);
            }
            catch { }
        }

        /// <summary>
        /// Reloads the run history and console log of the current workflow.
        /// </summary>
        private void btnRefreshRun_Click(object sender, RoutedEventArgs e)
        {
            listWorkflow_SelectionChanged(null, null);
        }

        /// <summary>
        /// Reloads metrics and the step tree for the current run.
        /// </summary>
        private void btnRefreshStep_Click(object sender, RoutedEventArgs e)
        {
            listRunHistory_SelectionChanged(null, null);
        }

        /// <summary>
        /// Fetches the last lines of the selected workflow's console log by running tail through
        /// the server RPC and decompressing the returned result.
        /// </summary>
        private void BtnRefreshLatestNodeConsoleLog_Click(object sender, RoutedEventArgs e)
        {
            if (listWorkflow.SelectedIndex >= 0)
            {
                LogWorkflow lgw = (LogWorkflow)listWorkflow.SelectedItem;

                // Each single quote becomes '\'' so the name can sit inside a single-quoted shell
                // word; for example a'b becomes a'\''b.
                string safeName = lgw.tbBatchName.Text.Replace("'", "'\\''");
                // The directory variable is in double quotes so the shell expands it, while the
                // file name is single-quoted so it is passed literally.
                string consoleFile = $"\"$MAESTRO_CONSOLE_LOG_DIR\"/'{safeName}.log'";
                try
                {
                    GlobalVariables.CURSOR_BUSY();
                    // A negative count is made positive, so "-50" gives tail -50; non-numeric text
                    // throws and the catch shows "Information not available".
                    int tailCount = Math.Abs(int.Parse(tbLogLineTailCount.Text.Trim()));
                    tbLatestConsoleLog.Text = zipUnCompress(MaestroService.MaestroServerRPC.client.runLocalShellGetCompressedResult(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, $"tail -{tailCount} {consoleFile}"));
                    GlobalVariables.CURSOR_ACTIVE();
                }
                catch
                {
                    GlobalVariables.CURSOR_ACTIVE();
                    tbLatestConsoleLog.Text = "Information not available";
                }

            }

        }

        /// <summary>
        /// Filters the workflow list by a case-insensitive substring of the name; an empty search
        /// keeps every workflow because Contains("") is true.
        /// </summary>
        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string filterName =tbSearch.Text.ToLower() ;

                var query = lstWorkflowItems
                    .Select(LogWorkflow => new { LogWorkflow, item_name = LogWorkflow.tbBatchName.Text.ToLower() })
                    .Where(a => a.item_name.Contains(filterName))
                    .Select(a => a.LogWorkflow);

            
             


                // The list is bound to a deferred query over lstWorkflowItems, so it is evaluated
                // from that collection's current contents when the list enumerates it.
                listWorkflow.ItemsSource = query;

            }
            catch 
            {
            }
        }
    }
}
