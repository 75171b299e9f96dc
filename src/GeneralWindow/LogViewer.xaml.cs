/*
 * Browses workflow execution logs in a WPF window. The window lists workflows that have run at
 * least once and that the main window's job list knows about. Choosing a workflow loads its recent
 * runs and a tail of its console log. Choosing a run loads its runtime metrics and its top-level
 * step tree, and choosing a tree node loads that step's log lines and lazily loads the child steps
 * of a job step. The second constructor preselects a workflow by name and walks that chain in
 * code; every query shows the busy cursor around it and most failures are swallowed.
 */
#pragma warning disable CS8600 
#pragma warning disable CS8601 
#pragma warning disable CS8604 
#pragma warning disable CS8605 
#pragma warning disable CS8602
#pragma warning disable CS8629 
#pragma warning disable IDE1006 // IGNORE ALL MICROSOFT MESSAGES WARNING THAT PROPERTIES MUST START WITH UPPERCASE
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRALEVAN.MaestroService;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for LogViewer.xaml
    /// </summary>
    public partial class LogViewer : Window
    {
        
        /// <summary>
        /// Full, unfiltered workflow list; refreshWorkflows refills it and BtnSearch_Click filters
        /// from it, so a search always starts from every loaded workflow rather than from a
        /// previous filter result.
        /// </summary>
        public ObservableCollection<LogWorkflow> lstWorkflowItems;
        /// <summary>
        /// Workflow to preselect; only the name-taking constructor sets it, and refreshData does
        /// nothing while it is null.
        /// </summary>
        public string wfName;
        public LogViewer()
        {
            InitializeComponent();
            lstWorkflowItems = new ObservableCollection<LogWorkflow>();
            // wfName is still null here, so no workflow is preselected.
            refreshWorkflows();
        }

        /// <summary>
        /// Finds the first listed workflow whose name matches wfName and selects it. It then loads
        /// its runs by calling the selection handler directly, picks the newest run and the first
        /// step node. Any exception stops the walk silently, leaving whatever was selected so far.
        /// </summary>
        public void refreshData()
        {
            if (wfName != null)
            {
                try
                {
                    foreach (LogWorkflow lg in listWorkflow.Items)
                    {
                        if (GlobalVariables.match(lg.tbBatchName.Text, wfName))
                        {
                            listWorkflow.SelectedItem = lg;
                            // Layout is updated before scrolling so the list has generated the
                            // item's container for ScrollIntoView.
                            listWorkflow.UpdateLayout();
                            listWorkflow.ScrollIntoView(listWorkflow.Items[(listWorkflow.SelectedIndex)]);
                            // The handler ignores its arguments, so nulls are passed.
                            listWorkflow_SelectionChanged(null, null);
                            // Runs are ordered by run number descending, so index 0 is the most
                            // recent run.
                            if (listRunHistory.Items.Count > 0) { listRunHistory.SelectedIndex = 0; }
                            // Tree items are TreeViewItem objects built in
                            // listRunHistory_SelectionChanged, so the cast holds.
                            if (treeNodes.Items.Count > 0) { ( (TreeViewItem)(treeNodes.Items).GetItemAt(0) ).IsSelected=true; }
                            break;
                        }
                    }
                }
                catch{}
            }
        }

        /// <summary>
        /// refreshWorkflows must fill the list before wfName is set and refreshData runs, because
        /// refreshData searches listWorkflow.Items.
        /// </summary>
        public LogViewer(string workflow_name)
        {
            InitializeComponent();
            lstWorkflowItems = new ObservableCollection<LogWorkflow>();
            refreshWorkflows();
            wfName = workflow_name;
            refreshData();
        }

        /// <summary>
        /// Reloads the workflow list from workflows joined to at least one run, sorted
        /// case-insensitively by name. On a query error a message box is shown and the list may be
        /// partial or empty.
        /// </summary>
        private void refreshWorkflows()
        {
            lstWorkflowItems.Clear();
            try
            {
                GlobalVariables.CURSOR_BUSY();
                // TableMatrix only includes workflows which have executed at least once ...
                MetaData.TableMatrix tm = GlobalVariables.getAbcTableMatrix("select b.batch_cycle_nm, b.batch_cycle_id, count(*) from batch_cycle b \r\njoin batch_cycle_run r on b.batch_cycle_id = r.batch_cycle_id\r\ngroup by 1,2\r\nhaving count(*) > 0\r\norder by lower(batch_cycle_nm)", false);
                // The loop starts at row 1, so row 0 of the matrix is never turned into a
                // workflow; column 0 is the name, column 1 the id.
                for (int i = 1; i < tm.rowCount; i++)
                {
                    LogWorkflow LogWorkflow = new LogWorkflow(tm.getTuple(0,i), tm.getTuple(1,i));
                    // Workflows without a matching job item in MainWindow are left out.
                    if ( MainWindow.getJobItem(LogWorkflow.tbBatchName.Text) != null ) { lstWorkflowItems.Add(LogWorkflow); }
                }
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (Exception exc) 
            { 
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", exc, this);
            }
            // The cursor is restored on every path, including after an error.
            GlobalVariables.CURSOR_ACTIVE();
            // Rebinding to the full collection also drops any filter applied by BtnSearch_Click.
            listWorkflow.ItemsSource = lstWorkflowItems;
        }

        /// <summary>
        /// True only when a workflow is selected and its name matches workflow_name under
        /// GlobalVariables.match.
        /// </summary>
        public bool isSelectedWorkflow(string workflow_name)
        {
            bool flag = false;
            if ((listWorkflow.SelectedIndex >= 0 ) && (GlobalVariables.match( ((LogWorkflow)listWorkflow.SelectedItem).tbBatchName.Text, workflow_name)) ) { flag = true; }
            return flag;
        }

        /// <summary>
        /// Loads run history, then the console log tail, for the selected workflow; with nothing
        /// selected nothing changes.
        /// </summary>
        private void listWorkflow_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listWorkflow.SelectedIndex >= 0)
            {
                LogWorkflow lw = (LogWorkflow)listWorkflow.SelectedItem;
                refreshRunNumber(lw.batchID);
                BtnRefreshLatestNodeConsoleLog_Click(null, null);
            }
        }

        /// <summary>
        /// Clears the run list, step tree, step details and metrics first, so nothing from the
        /// previous workflow stays visible even if the query fails. It then loads at most 300 runs,
        /// newest first, with status and formatted start and end times.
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
                // QUERY AT MAXIMUM 300 MOST RECENT EXECUTIONS
                MetaData.TableMatrix tm = GlobalVariables.getAbcTableMatrix("select batch_run_num,batch_status_cd,to_char(batch_run_start_ts,'MON-DD-YY HH24:MI') as started,to_char(batch_run_end_ts,'MON-DD-YY HH24:MI') as ended from batch_cycle_run where batch_cycle_id=" + batch_id + " order by batch_run_num desc limit 300", false);
                for (int i = 1; i < tm.rowCount; i++)
                {
                    LogRunNumber LogRunNumber = new LogRunNumber(tm.getTuple(0, i), tm.getTuple(1, i), tm.getTuple(2, i), tm.getTuple(3, i));
                    listRunHistory.Items.Add(LogRunNumber);
                }
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (Exception exc) 
            { 
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", exc, this);
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Loads the runtime metrics grid and the top-level step tree for the selected run of the
        /// selected workflow. The cursor is restored in finally, so the early returns inside the
        /// try also reset it.
        /// </summary>
        private void listRunHistory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listRunHistory.SelectedIndex >= 0)
            {
                GlobalVariables.CURSOR_BUSY();
                try
                {
                    LogRunNumber lrn = (LogRunNumber)listRunHistory.SelectedItem;
                    listNodeDetail.Items.Clear();
                    treeNodes.Items.Clear();
                    tbNodeDetailMeta.Text = "No Node Selected";
                    if (listWorkflow.SelectedIndex < 0) { MessageBox.Show("Workflow not selected", "Error"); return; }
                    if (listRunHistory.SelectedIndex < 0) { MessageBox.Show("Run date/time not selected", "Error"); return; }
                    string bname = ((LogWorkflow)listWorkflow.SelectedItem).tbBatchName.Text;
                    // The run number is spliced into the SQL below as raw text.
                    string brun = ((LogRunNumber)listRunHistory.SelectedItem).runNumber;
                    // load runtime metrics ...
                    MetaData.TableMatrix tr_tm = GlobalVariables.getAbcTableMatrix(
                        "select"
                        + " step_type,"
                        + " upper(metrics_object) as metrics_object,"
                        + " metrics_type,"
                        + " metrics_value,"
                        + " metrics_run_detail,"
                        + " updated_ts,"
                        + " ordinal as log_order"
                        + " from metrics.data_quality_metrics"
                        + " where run_number=" + brun
                        + " order by 2,7"
                        , true
                        );
                    // The metrics grid binds to a DataTable view built from the matrix.
                    dgRuntimeMetrics.ItemsSource = tr_tm.getDataTableUpperNice().DefaultView;
                    // load the node tree ...
                    string jobId = GlobalVariables.getQueryValueTupleAbc("select j.job_id from job j join batch_cycle_run_job b on j.job_id=b.job_id and b.batch_run_num=" + brun + " and upper(j.job_nm)=upper('" + bname.ToUpper().Trim().Replace("'", "''") + "')");
                    // The CTE keeps only the newest row per run, job and step by create_ts, so a
                    // step recorded several times appears once with its latest status.
                    string sql0 = "with t_step_status_cache as (select batch_run_num, job_id, step_id, step_name, step_type, step_status, start_ts, end_ts, create_ts, update_ts from (select batch_run_num, job_id, step_id, step_name, step_type, step_status, start_ts, end_ts, create_ts, update_ts, row_number() over (partition by batch_run_num, job_id, step_id order by create_ts desc) as row_num from public.t_step_status where batch_run_num = " + brun + ")K where row_num=1)";
                    // Duration is in minutes with two decimals: a step from 10:00:00 to 10:01:30
                    // gives 90 / 60.0 = 1.50. Rows come in update_ts order.
                    string sql1 = "select batch_run_num, job_id, step_id, step_name, step_type, step_status, to_char(start_ts,'MON-DD-YY HH24:MI') as started, to_char(end_ts,'MON-DD-YY HH24:MI') as ended, cast((extract(epoch from end_ts) - extract(epoch from start_ts))/60.0 as numeric(20,2)) as duration from t_step_status_cache where batch_run_num=" + brun + " and job_id=" + jobId + " order by update_ts";
                    MetaData.TableMatrix tm = GlobalVariables.getAbcTableMatrix(sql0 + " " + sql1, false);
                    for (int i = 1; i < tm.rowCount; i++)
                    {
                        // All nine columns are passed in query order, the last being duration.
                        LogNode LogNode = new LogNode(tm.getTuple(0, i), tm.getTuple(1, i), tm.getTuple(2, i), tm.getTuple(3, i), tm.getTuple(4, i), tm.getTuple(5, i), tm.getTuple(6, i), tm.getTuple(7, i), tm.getTuple(8, i));
                        // skip Transformers which completed successfully ...
                        if (! (LogNode.stepType.CompareTo("TRANSFORMER") == 0 && LogNode.stepStatus.CompareTo("COMPLETE") == 0) )
                        {
                            // Each step becomes a childless tree item; refreshNode fills in
                            // children when a job step is selected.
                            TreeViewItem node=new TreeViewItem();
                            node.Header = LogNode;
                            treeNodes.Items.Add(node);
                        }
                    }    
                }
                catch{}
                finally { GlobalVariables.CURSOR_ACTIVE(); }
            }
        }

        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Expands the selected node, loading children first when it has none. Returns true only
        /// when it called refreshNode, even if that added no children. An exception, such as
        /// nothing selected, returns false.
        /// </summary>
        private bool expandNode()
        {
            try
            {
                // expand current node if needed ...
                TreeViewItem n1 = (TreeViewItem)treeNodes.SelectedItem;
                if (n1.Items.Count > 0)
                {
                    n1.IsExpanded = true;
                }
                else
                {
                    refreshNode(n1);
                    n1.IsExpanded = true;
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Returns true at once when children exist, so a loaded node is not queried again. Only
        /// JOBSTEP nodes get children: the named sub-job's id is looked up within the same run and
        /// its steps are loaded with the same query and filter as the top level. Other step types
        /// and errors return false.
        /// </summary>
        bool refreshNode(TreeViewItem selectedItem)
        {
            try
            {
                if(selectedItem.Items.Count > 0) { return true; }
                GlobalVariables.CURSOR_BUSY();
                LogNode n = (LogNode) selectedItem.Header;
                // if Job then refresh full job contents in steps box
                if (GlobalVariables.match(n.stepType,"JOBSTEP")) 
                {
                    selectedItem.Items.Clear();
                    // A step named "JOB: load_sales" becomes "LOAD_SALES" and is compared with
                    // upper(job_nm); single quotes are doubled to keep the SQL literal intact.
                    string id = GlobalVariables.getQueryValueTupleAbc("select j.job_id from job j join batch_cycle_run_job b on j.job_id=b.job_id and b.batch_run_num=" + n.runNumber + " and upper(j.job_nm)=upper('" + n.stepName.Replace("JOB: ","").Trim().ToUpper().Replace("'", "''") + "')");
                    string sql0 = "with t_step_status_cache as (select batch_run_num, job_id, step_id, step_name, step_type, step_status, start_ts, end_ts, create_ts, update_ts from (select batch_run_num, job_id, step_id, step_name, step_type, step_status, start_ts, end_ts, create_ts, update_ts, row_number() over (partition by batch_run_num, job_id, step_id order by create_ts desc) as row_num from public.t_step_status where batch_run_num = " + n.runNumber + ")K where row_num=1)";
                    string sql1 = "select batch_run_num, job_id, step_id, step_name, step_type, step_status, to_char(start_ts,'MON-DD-YY HH24:MI') as started, to_char(end_ts,'MON-DD-YY HH24:MI') as ended, cast((extract(epoch from end_ts) - extract(epoch from start_ts))/60.0 as numeric(20,2)) as duration from t_step_status_cache where batch_run_num=" + n.runNumber + " and job_id=" + id + " order by update_ts";
                    MetaData.TableMatrix tm = GlobalVariables.getAbcTableMatrix(sql0 + " " + sql1, false);
                    for (int i = 1; i < tm.rowCount; i++)
                    {
                        LogNode n1 = new LogNode(tm.getTuple(0, i), tm.getTuple(1, i), tm.getTuple(2, i), tm.getTuple(3, i), tm.getTuple(4, i), tm.getTuple(5, i), tm.getTuple(6, i), tm.getTuple(7, i), tm.getTuple(8, i));
                        // skip Transformers which completed successfully ...
                        if (! (n1.stepType.CompareTo("TRANSFORMER") == 0 && n1.stepStatus.CompareTo("COMPLETE") == 0) )
                        {
                            TreeViewItem node=new TreeViewItem();
                            node.Header = n1;
                            selectedItem.Items.Add(node);
                        }
                    }
                    GlobalVariables.CURSOR_ACTIVE();
                    return true;
                }
                GlobalVariables.CURSOR_ACTIVE();
            } 
            catch {}
            GlobalVariables.CURSOR_ACTIVE();
            return false;
        }

        /// <summary>
        /// Double-clicking reloads the selected run even if the selection did not change.
        /// </summary>
        private void listRunHistory_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            listRunHistory_SelectionChanged(sender, null);
        }

        /// <summary>
        /// Shows the step's type, name and status in the header, then lists up to 10000 log lines
        /// for that run, job and step in log_ts order. Errors leave the list empty or partial.
        /// </summary>
        private void refreshStepData(LogNode node)
        {
            try
            {
                listNodeDetail.Items.Clear();
                tbNodeDetailMeta.Text = "(" + node.stepType + ") " + node.stepName + ", Status: " + node.stepStatus;
                GlobalVariables.CURSOR_BUSY();
                MetaData.TableMatrix tm = GlobalVariables.getAbcTableMatrix("select log_ordinal, log_is_error, log_message, log_message_stack, affected_rows, affected_size_bytes, to_char(log_ts,'YYYY-MM-DD HH24:MI:SS') from t_step_run_detail where batch_run_num=" + node.runNumber + " and job_id=" + node.jobID + " and step_id = " + node.stepID + " order by log_ts limit 10000", false);
                for (int i = 1; i < tm.rowCount; i++)
                {
                    // LogNodeDetail receives columns 1 to 6; column 0, the ordinal, is not passed
                    // on.
                    LogNodeDetail n1 = new LogNodeDetail(tm.getTuple(1, i), tm.getTuple(2, i), tm.getTuple(3, i),tm.getTuple(4,i), tm.getTuple(5,i), tm.getTuple(6,i));
                    listNodeDetail.Items.Add(n1);
                }
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch { }
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Step details are loaded before expansion; a null or non-TreeViewItem selection throws
        /// and is swallowed.
        /// </summary>
        private void treeNodes_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                TreeViewItem tvi = (TreeViewItem)treeNodes.SelectedItem;
                refreshStepData((LogNode)tvi.Header);
                expandNode();
            }
            catch { }
        }

        /// <summary>
        /// Reloads runs and console log for the current workflow.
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
            listRunHistory_SelectionChanged(null,null);
        }

        /// <summary>
        /// Tails the workflow's console log on the server through the RPC shell call and shows the
        /// uncompressed output.
        /// </summary>
        private void BtnRefreshLatestNodeConsoleLog_Click(object sender, RoutedEventArgs e)
        {
            if (listWorkflow.SelectedIndex >= 0)
            {
                LogWorkflow lw = (LogWorkflow)listWorkflow.SelectedItem;
                // The variable sits in double quotes so the shell expands it, and the file name in
                // single quotes; each quote in the name becomes '\'' so the name stays one
                // argument, e.g. a'b gives 'a'\''b.log'.
                string logFile = "\"$MAESTRO_CONSOLE_LOG_DIR\"/'" + lw.tbBatchName.Text.Replace("'", "'\\''") + ".log'";
                int tailCount;
                // The tail count must parse as a non-negative integer; "200" runs tail -200, while
                // blank or "-5" shows the fallback text with no server call.
                if (!int.TryParse(tbLogLineTailCount.Text.Trim(), out tailCount) || tailCount < 0)
                {
                    tbLatestConsoleLog.Text = "Information not available";
                    return;
                }
                try
                {
                    GlobalVariables.CURSOR_BUSY();
                    tbLatestConsoleLog.Text = GlobalVariables.zipUnCompress(MaestroServerRPC.client.runLocalShellGetCompressedResult(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "tail -" + tailCount + " " + logFile));
                    GlobalVariables.CURSOR_ACTIVE();
                }
                catch
                {
                    GlobalVariables.CURSOR_ACTIVE();
                    // Any RPC or decompression failure shows the same fallback text.
                    tbLatestConsoleLog.Text = "Information not available";
                }
            }
        }

        // do inline search for workflow
        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Case-insensitive substring match on workflow names; an empty search matches
                // every workflow.
                string filterValue = tbSearch.Text.ToLower();
                var filteredItems = lstWorkflowItems.Select(LogWorkflow => new { LogWorkflow = LogWorkflow, item_name = LogWorkflow.tbBatchName.Text.ToLower() }).Where(a => a.item_name.Contains(filterValue)).Select(a => a.LogWorkflow);
                // The filtered sequence replaces the full collection as the list source until
                // refreshWorkflows rebinds lstWorkflowItems.
                listWorkflow.ItemsSource = filteredItems;
            }
            catch { }
        }
    }
}
