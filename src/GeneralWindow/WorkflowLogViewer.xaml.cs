/*
 * Shows batch processing history as a drill-down: batches, then the runs of the selected batch,
 * then the steps of the selected run, then the log lines of the selected step. It also shows
 * running and finished sessions and a service console log. Each reset method remembers the current
 * selection, re-runs its query through GlobalVariables.getAbcTableMatrix and binds the resulting
 * DataTable view. It then restores the selection, or falls back to a RUNNING row and then to the
 * first row, and calls the next level's reset. LoadingRow handlers colour rows by a status column.
 * The session panel sends a halt request and, when the server says one was already submitted, can
 * mark the run TERMINATED directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;
using BRALEVAN.MetaData;
using BRALEVAN.MaestroService;
using MahApps.Metro.IconPacks;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for WorkflowLogViewer.xaml
    /// </summary>
    public partial class WorkflowLogViewer : Window
    {
        /// <summary>
        /// Set by resetWFNodeDataResult from the selected run number through getInt, so it stays 0
        /// until a run is loaded and becomes 0 when the run number text does not parse as an int.
        /// </summary>
        public long newRunNumber = 0;
        /// <summary>
        /// Reads at most 100 rows of t_console for session 0 and console name CONSOLE, oldest
        /// first; the quoted aliases become the console grid's column headers.
        /// </summary>
        private string console_log_query = "select log_type as \"Log Type\", log_data as \"Message\", date_trunc('second', create_ts) as \"Create Date\" from t_console where session_id=0 and console_name='CONSOLE' order by create_ts limit 100";
        public WorkflowLogViewer()
        {
           
            // Must run first, since every later step reads or binds grids declared in the XAML.
            InitializeComponent();

            refreshSessions();
            // Same query as refreshBatchList; later code depends on its column order, with index 0
            // the name and index 2 the id read by resetWFRunHistory.
            string abc = "select batch_cycle_nm as \"Batch Name\", date_trunc('second', create_ts) as \"Create Date\", batch_cycle_id as \"Batch ID\" from batch_cycle order by upper(batch_cycle_nm)";
            // If this query fails, the batch grid stays empty and the window still opens.
            try
            {
                TableMatrix t = GlobalVariables.getAbcTableMatrix(abc, true);
                dgWorkflowBatchName.ItemsSource = t.getDataTable().DefaultView;
            }
            catch
            {
                
            }

            // LoadingRow fires as each row container is generated, so these handlers colour rows
            // as they appear on screen rather than all at once.
            dgWFRunHistory.LoadingRow += dataGrid_LoadingBatchRunRow;
            dgWFNodeDataResult.LoadingRow += dataGrid_LoadingNodeDataResult;
            dgWFNodeDataLog.LoadingRow += dataGrid_LoadingNodeDataResultLog;
            dgInactiveSessions.LoadingRow += dataGrid_LoadingdgInactiveSessions;
            loadServiceConsoleLogData();

        }

        /// <summary>
        /// Recolours every run-history row from its status in column 1, and unlike
        /// dataGrid_LoadingBatchRunRow also resets other statuses to white and normal weight.
        /// ContainerFromItem gives null for a row with no generated container, and the exception
        /// that follows is swallowed by the catch, leaving the remaining rows untouched.
        /// </summary>
        private void setBatchRunColor()
        {
            try
            {
                String status = "";

                foreach (System.Data.DataRowView r in dgWFRunHistory.Items)
                {
                    DataGridRow row = dgWFRunHistory.ItemContainerGenerator.ContainerFromItem(r) as DataGridRow;

                    status = r[1].ToString();
                    // For example, FAILED gives a tomato row, RUNNING a yellow bold row, and
                    // COMPLETE a white row of normal weight.
                    if (GlobalVariables.match(status, "FAILED") || GlobalVariables.match(status, "CANCELLED") || GlobalVariables.match(status, "TERMINATED"))
                    {
                        row.Background = System.Windows.Media.Brushes.Tomato;
                    }
                    else if (GlobalVariables.match(status, "RUNNING"))
                    {
                        row.Background = new SolidColorBrush(Colors.Yellow);
                        row.FontWeight = FontWeights.ExtraBold;
                    }
                    else
                    {
                        row.Background = System.Windows.Media.Brushes.White;
                        row.FontWeight = FontWeights.Normal;
                    }
                }
            }
            catch
            {
			}
        }

        /// <summary>
        /// Moves the window to a given batch and run. If no batch name matches, the previous batch
        /// selection is kept. resetWFRunHistory picks a run by its own rules, and this method then
        /// overrides that choice with the requested run. For example, run 1234 is compared as
        /// "1234" against column 0 of each run row.
        /// </summary>
        public void selectBatchConsole(string batchName, long run_number_batch)
        {

            foreach (System.Data.DataRowView r in dgWorkflowBatchName.Items)
            {
                if (GlobalVariables.match(batchName, r[0].ToString()))
                {
                    dgWorkflowBatchName.SelectedItem = r;
                    break;
                }
            }
            // The run grid has to be reloaded before it is searched, because until then it still
            // holds the runs of the previously selected batch.
            resetWFRunHistory();

            foreach (System.Data.DataRowView r in dgWFRunHistory.Items)
            {
                if (GlobalVariables.match(run_number_batch.ToString(), r[0].ToString()))
                {
                    dgWFRunHistory.SelectedItem = r;
                    break;
                }
            }
            // Loads steps for the run selected just above, replacing those loaded inside
            // resetWFRunHistory for its own choice of run.
            resetWFNodeDataResult();
        }
        /// <summary>
        /// Reloads up to 50 runs of the selected batch, newest first. It keeps the same run
        /// selected when it is still present, and otherwise picks the first RUNNING run and then
        /// the first row. It then cascades to the steps.
        /// </summary>
        private void resetWFRunHistory()
        {

            String strSelectedRunNumber1 = "";
            if (dgWFRunHistory.SelectedIndex >= 0)
            {
                // The run number is captured before the grid is rebound, because rebinding drops
                // the selection.
                strSelectedRunNumber1 = ((DataRowView)dgWFRunHistory.SelectedItem)[0].ToString();
            }
            GlobalVariables.CURSOR_BUSY();
            try
            {
                if (dgWorkflowBatchName.SelectedIndex >= 0)
                {

                    // Clearing first means a failed query leaves the grid empty instead of showing
                    // runs of the previous batch.
                    dgWFRunHistory.ItemsSource = null;
                    DataRowView selItem = (DataRowView)dgWorkflowBatchName.SelectedItem;

                    String parentBatchProcessName = selItem[0].ToString();
                    // The round trip through long.Parse makes sure the id is a whole number before
                    // it is put into the SQL text. A non-numeric id throws FormatException, which
                    // the SystemException handler below catches.
                    String parentBatchProcessId = long.Parse(selItem[2].ToString()).ToString();
                    String abc = "select batch_run_num as \"Run Number\", batch_status_cd as \"Status\", date_trunc('second', batch_run_start_ts) as \"Start Time\", date_trunc('second', batch_run_end_ts) as \"End Time\" from batch_cycle_run where batch_cycle_id=" +
                                         parentBatchProcessId +
                                         " order by batch_run_start_ts desc limit 50";
                    TableMatrix t = GlobalVariables.getAbcTableMatrix(abc, true);
                    dgWFRunHistory.ItemsSource = t.getDataTable().DefaultView;
                }
                else
                {
                    dgWFRunHistory.ItemsSource = null;
                }
            }
            catch (SystemException sx)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", "Error loading runtimes", sx.Message, sx.StackTrace, this);
            }

            // First choice: the run that was selected before the reload.
            foreach (System.Data.DataRowView r in dgWFRunHistory.Items)
            {
                if (GlobalVariables.match(strSelectedRunNumber1, r[0].ToString()))
                {
                    dgWFRunHistory.SelectedItem = r;
                    break;
                }
            }
            // Second choice: because rows are ordered by start time descending, this picks the
            // most recently started RUNNING run.
            if (dgWFRunHistory.SelectedIndex < 0)
            {
                foreach (System.Data.DataRowView r in dgWFRunHistory.Items)
                {
                    if (GlobalVariables.match("RUNNING", r[1].ToString()))
                    {
                        dgWFRunHistory.SelectedItem = r;
                        break;
                    }
                }
            }
            // Last choice: the first row, which is the newest run.
            if (dgWFRunHistory.SelectedIndex < 0 && dgWFRunHistory.Items.Count > 0)
            {
                dgWFRunHistory.SelectedIndex = 0;
            }
            resetWFNodeDataResult();
            GlobalVariables.CURSOR_ACTIVE();
        }



        /// <summary>
        /// Only sets colours for failed, cancelled, terminated and running statuses; rows with any
        /// other status keep whatever background they already have.
        /// </summary>
        private void dataGrid_LoadingBatchRunRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                dgWFRunHistory.Focus();

                String status = "";
                DataRowView t = e.Row.Item as DataRowView;
                if (t != null)
                {
                    status = t[1].ToString();
                    if (GlobalVariables.match(status, "FAILED") || GlobalVariables.match(status, "CANCELLED") || GlobalVariables.match(status, "TERMINATED"))
                    {
                        e.Row.Background = System.Windows.Media.Brushes.Tomato;
                    }
                    if (GlobalVariables.match(status, "RUNNING"))
                    {
                        e.Row.Background = new SolidColorBrush(Colors.Yellow);
                        e.Row.FontWeight = FontWeights.ExtraBold;
                    }
                }
            }
            catch
			{
			}
        }

        /// <summary>
        /// Same colouring as the run grid, but for the step grid, whose status sits at index 3
        /// (Step ID, Step Name, Type, Status, ...).
        /// </summary>
        private void dataGrid_LoadingNodeDataResult(object sender, DataGridRowEventArgs e)
        {

            try
            {
                dgWFNodeDataResult.Focus();

                DataRowView t = e.Row.Item as DataRowView;
                String status = "";
                if (t != null)
                {
                    status = t[3].ToString();
                    if (GlobalVariables.match(status, "FAILED") || GlobalVariables.match(status, "CANCELLED") || GlobalVariables.match(status, "TERMINATED"))
                    {
                        e.Row.Background = System.Windows.Media.Brushes.Tomato;
                    }
                    if (GlobalVariables.match(status, "RUNNING"))
                    {
                        e.Row.Background = new SolidColorBrush(Colors.Yellow);
                        e.Row.FontWeight = FontWeights.ExtraBold;
                    }
                }
            }
            catch
			{
			}
        }

        /// <summary>
        /// Column 2 is the Is Error column of the step log query; a row whose value matches "t" is
        /// shown in tomato.
        /// </summary>
        private void dataGrid_LoadingNodeDataResultLog(object sender, DataGridRowEventArgs e)
        {

            DataRowView t = e.Row.Item as DataRowView;
            if (t != null)
            {
                dgWFNodeDataLog.Focus();
                String isError = t[2].ToString();
                if (GlobalVariables.match(isError, "t"))
                {
                    e.Row.Background = System.Windows.Media.Brushes.Tomato;
                }
            }
        }

        /// <summary>
        /// Colours a row tomato when its column 2 matches ERROR.
        /// </summary>
        private void dataGrid_LoadingdgBatchConsole(object sender, DataGridRowEventArgs e)
        {

            DataRowView t = e.Row.Item as DataRowView;
            if (t != null)
            {
                if (GlobalVariables.match(t[2].ToString(), "ERROR"))
                {
                    e.Row.Background = new SolidColorBrush(Colors.Tomato);
                }
            }
        }

        /// <summary>
        /// Column 1 is the session Status, so any finished session that is neither COMPLETE nor
        /// SKIPPED, for example FAILED, is shown in tomato.
        /// </summary>
        private void dataGrid_LoadingdgInactiveSessions(object sender, DataGridRowEventArgs e)
        {
            DataRowView t = e.Row.Item as DataRowView;
            if (t != null)
            {
                if (!GlobalVariables.match(t[1].ToString(), "COMPLETE") && !GlobalVariables.match(t[1].ToString(), "SKIPPED"))
                {
                    e.Row.Background = new SolidColorBrush(Colors.Tomato);
                }
            }
        }



        /// <summary>
        /// Reloads every step of the selected run across all its jobs, then restores or picks a
        /// step in the same three-tier way as resetWFRunHistory and cascades to the log detail.
        /// </summary>
        private void resetWFNodeDataResult()
        {
            String curJobName = "";
            String curJobId = "";
            if (dgWFNodeDataResult.SelectedIndex >= 0)
            {
                DataRowView selItem = (DataRowView)dgWFNodeDataResult.SelectedItem;
                // Because of the step query's column order, the remembered key is column 0, Step
                // ID, together with column 6, Parent Job Name.
                curJobName = selItem[0].ToString();
                curJobId = selItem[6].ToString();
            }
            GlobalVariables.CURSOR_BUSY();
            try
            {
                if (dgWFRunHistory.SelectedIndex >= 0)
                {

                    dgWFNodeDataResult.ItemsSource = null;
                    DataRowView selItem = (DataRowView)dgWFRunHistory.SelectedItem;

                    String run_number_batch = selItem[0].ToString();
                    newRunNumber = getInt(run_number_batch);
                    // Steps are sorted by job name and then start time. Job ID sits at index 7,
                    // which resetWFNodeDataLogDetail reads.
                    String abc =   "select step_id as \"Step ID\", step_name as \"Step Name\", step_type as \"Type\", step_status as \"Status\", date_trunc('second', start_ts) as \"Started\", date_trunc('second', end_ts) as \"Ended\", job_nm as \"Parent Job Name\", job.job_id as \"Job ID\" from t_step_status " +
                                     "join job on job.job_id=t_step_status.job_id " +
                                     "where batch_run_num=" +
                                 long.Parse(run_number_batch) +
                                 " order by job_nm, start_ts";
                    TableMatrix t = GlobalVariables.getAbcTableMatrix(abc, true);
                    dgWFNodeDataResult.ItemsSource = t.getDataTable().DefaultView;
                }
                else
                {
                    dgWFNodeDataResult.ItemsSource = null;
                }
            }
            catch (SystemException sx)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", "Error loading step state results", sx.Message, sx.StackTrace, this);
            }
            // First choice: the step whose id and parent job name both match the one selected
            // before.
            foreach (System.Data.DataRowView r in dgWFNodeDataResult.Items)
            {
                if (GlobalVariables.match(curJobName, r[0].ToString()) && GlobalVariables.match(curJobId, r[6].ToString()))
                {
                    dgWFNodeDataResult.SelectedItem = r;
                    break;
                }
            }
            // Second choice: the first RUNNING step.
            if (dgWFNodeDataResult.SelectedIndex < 0)
            {
                foreach (System.Data.DataRowView r in dgWFNodeDataResult.Items)
                {
                    if (GlobalVariables.match("RUNNING", r[3].ToString()))
                    {
                        dgWFNodeDataResult.SelectedItem = r;
                        break;
                    }
                }
            }
            // Last choice: the first step.
            if (dgWFNodeDataResult.SelectedIndex < 0 && dgWFNodeDataResult.Items.Count > 0)
            {
                dgWFNodeDataResult.SelectedIndex = 0;
            }
            // Log lines always follow the step selection chosen here.
            resetWFNodeDataLogDetail();
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void dgWorkflowBatchName_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
                resetWFRunHistory();

        }

        /// <summary>
        /// Reloads the log lines of the selected run and step. There is no key to match, so the
        /// previous selection is restored by index and only when it is still in range. For example,
        /// with index 5 selected and only 3 rows loaded, nothing stays selected.
        /// </summary>
        private void resetWFNodeDataLogDetail()
        {
            int selIndex = dgWFNodeDataLog.SelectedIndex;
            GlobalVariables.CURSOR_BUSY();
            try
            {
                // Both a run and a step must be selected, because the query needs the run number,
                // job id and step id together.
                if (dgWFRunHistory.SelectedIndex >= 0 && dgWFNodeDataResult.SelectedIndex >= 0)
                {
                    dgWFNodeDataLog.ItemsSource = null;
                    DataRowView selItem1 = (DataRowView)dgWFRunHistory.SelectedItem;
                    DataRowView selItem2 = (DataRowView)dgWFNodeDataResult.SelectedItem;
                    // The run number comes from column 0 of the run grid; the job id from column 7
                    // and the step id from column 0 of the step grid.
                    String run_number_batch = long.Parse(selItem1[0].ToString()).ToString();
                    String run_number_job = long.Parse(selItem2[7].ToString()).ToString();
                    String run_number_step = long.Parse(selItem2[0].ToString()).ToString();
                    String abc =   "select step_name as \"Step Name\",step_type as \"Step Type\",log_is_error as \"Is Error\",affected_rows as \"Rows\",affected_size_bytes as \"Bytes\",trim(log_message) as \"Message\",trim(log_message_stack) as \"Message Stack\",log_ts as \"Log Date\" from  t_step_run_detail where batch_run_num=" +
                                 run_number_batch + " and job_id=" + run_number_job + " and step_id=" + run_number_step + " order by log_ts";

                    TableMatrix t = GlobalVariables.getAbcTableMatrix(abc, true);
                    dgWFNodeDataLog.ItemsSource = t.getDataTable().DefaultView;
                }
                else
                {
                    dgWFNodeDataLog.ItemsSource = null;
                }
            }
            catch (SystemException sx)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", "Error loading step log results", sx.Message, sx.StackTrace, this);
            }
            // The cursor is reset here on success as well; the call inside the catch covers only
            // the moment before the error box is shown.
            GlobalVariables.CURSOR_ACTIVE();
            if (selIndex >= 0 && dgWFNodeDataLog.Items.Count > selIndex)
            {
                dgWFNodeDataLog.SelectedIndex = selIndex;
            }
        }



        private void dgWFNodeDataResult_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

                resetWFNodeDataLogDetail();

        }

        private void dispatcherTimer5_Tick(object sender, EventArgs e)
        {
        }

        private void dispatcherTimer10_Tick(object sender, EventArgs e)
        {
        }

        private void do5SecondTick()
        {
        }

        /// <summary>
        /// Refreshing the batch list cascades through runs, steps and log lines; sessions and the
        /// console are reloaded on their own.
        /// </summary>
        private void do10SecondTick()
        {
            refreshBatchList();
            refreshSessions();
            loadServiceConsoleLogData();
        }

        /// <summary>
        /// Rebinds the batch list and reselects the previous batch by name. If that name is gone,
        /// nothing is selected and resetWFRunHistory clears the run grid. Any exception is
        /// swallowed.
        /// </summary>
        private void refreshBatchList()
        {

            String curSelectedProcessName = "";
            if (dgWorkflowBatchName.SelectedIndex >= 0)
            {
                curSelectedProcessName = ((DataRowView)dgWorkflowBatchName.SelectedItem)[0].ToString();
            }
            try
            {
                String abc = "select batch_cycle_nm as \"Batch Name\", date_trunc('second', create_ts) as \"Create Date\", batch_cycle_id as \"Batch ID\" from batch_cycle order by upper(batch_cycle_nm)";
                TableMatrix t = GlobalVariables.getAbcTableMatrix(abc, true);
                // ItemsSource is cleared before the new view is assigned.
                dgWorkflowBatchName.ItemsSource = null;
                dgWorkflowBatchName.ItemsSource = t.getDataTable().DefaultView;
                // The match uses the name captured before rebinding, since the old selected row
                // object no longer belongs to the new view.
                foreach (System.Data.DataRowView r in dgWorkflowBatchName.Items)
                {
                    if (GlobalVariables.match(curSelectedProcessName, r[0].ToString()))
                    {
                        dgWorkflowBatchName.SelectedItem = r;
                        break;
                    }
                }
                resetWFRunHistory();
            }
            catch
			{
			}
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }


        /// <summary>
        /// Returns 0 for any text Int32.Parse rejects, including numbers outside the int range; for
        /// example, "3000000000" gives 0.
        /// </summary>
        private int getInt(String s)
        {
            try
            {
                return Int32.Parse(s);
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Unlike refreshSessions, a failure here is shown to the user in a message box instead of
        /// being swallowed.
        /// </summary>
        public void loadServiceConsoleLogData()
        {
            try
            {
                TableMatrix t = GlobalVariables.getAbcTableMatrix(console_log_query, true);
                dgWebserverConsole.ItemsSource = t.getDataTableUpper().DefaultView;
            }
            catch (Exception lx)
            {
                MaestroMessageBox.Show("Get Server Log", lx, this);
            }
        }

        private void checkStopTrailingBatch_Click(object sender, RoutedEventArgs e)
        {
            if (checkStopTrailingBatch.IsChecked == false)
            {
            }
        }
        /// <summary>
        /// Wraps the console reload in the busy cursor; loadServiceConsoleLogData reports its own
        /// errors.
        /// </summary>
        private void btnRefreshWebserverConsole_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();
                loadServiceConsoleLogData();
            }
            catch
            {
                GlobalVariables.CURSOR_ACTIVE();
            }
            GlobalVariables.CURSOR_ACTIVE();
        }
        /// <summary>
        /// Runs two queries: every RUNNING run, and the 50 newest runs with any other status. The
        /// previously selected active session is reselected by its run number in column 3. The loop
        /// has no break, so when several rows match, the last one stays selected.
        /// </summary>
        private void refreshSessions()
        {
            try
            { 
                String currRunNumber = "";
                if (dgActiveSessions.SelectedIndex >= 0)
                {
                    currRunNumber = ((DataRowView)dgActiveSessions.SelectedItem)[3].ToString();
                }
                // Because this is an inner join, the status condition in the ON clause filters the
                // runs just as a WHERE clause would.
                String abc = "select batch_cycle_nm as \"Process Name\", batch_status_cd as \"Status\", b1.batch_cycle_id as \"ID\", batch_run_num as \"Run Number\",date_trunc('second', batch_run_start_ts) as \"Start Date\", date_trunc('second', coalesce(batch_run_end_ts,b1.last_upd_ts)) as \"End Date\" from batch_cycle_run b1 join batch_cycle b2 on b1.batch_cycle_id = b2.batch_cycle_id and batch_status_cd='RUNNING' order by batch_run_start_ts desc";
                // Without wildcards, not like 'RUNNING' keeps every non-null status other than
                // RUNNING.
                String abc2 = "select batch_cycle_nm as \"Process Name\", batch_status_cd as \"Status\", b1.batch_cycle_id as \"ID\", batch_run_num as \"Run Number\",date_trunc('second', batch_run_start_ts) as \"Start Date\", date_trunc('second', coalesce(batch_run_end_ts,b1.last_upd_ts)) as \"End Date\" from batch_cycle_run b1 join batch_cycle b2 on b1.batch_cycle_id = b2.batch_cycle_id and batch_status_cd not like'RUNNING' order by batch_run_start_ts desc limit 50";

                TableMatrix t = GlobalVariables.getAbcTableMatrix(abc, true);
                dgActiveSessions.ItemsSource = t.getDataTableUpper().DefaultView;
                TableMatrix t2 = GlobalVariables.getAbcTableMatrix(abc2, true);
                dgInactiveSessions.ItemsSource = t2.getDataTableUpper().DefaultView;

                foreach (System.Data.DataRowView r in dgActiveSessions.Items)
                {
                    if (GlobalVariables.match(r[3].ToString(), currRunNumber))
                    {
                        dgActiveSessions.SelectedItem = r;
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Needs a selected active session and a Yes answer. It sends a halt for the run number in
        /// column 3. When the error message contains "Already Submitted", it offers a forced
        /// termination by writing the status directly. Any other error is shown in an error box.
        /// </summary>
        private void btnAbortSession_Click(object sender, RoutedEventArgs e)
        {
            if (dgActiveSessions.SelectedIndex >= 0 && MessageBox.Show("Send terminate command to selected workflow?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                DataRowView selItem = (DataRowView)dgActiveSessions.SelectedItem;

                try
                {
                    // Int64.Parse throws on non-numeric text, and the SystemException handler
                    // below then catches it.
                    MaestroServerRPC.client.haltBatch(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, Int64.Parse(selItem[3].ToString()));
                    MessageBox.Show("Halt command submitted...\nFor run number: " + selItem[3].ToString(), "Command Submitted");
                }
                catch (SystemException sx)
                {
                    if (sx.Message.Contains("Already Submitted"))
                    {
                        if (MessageBox.Show("It looks like halt signal has been already submitted. Would you like to force terminate instead?", "Confirm", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                        {
                            //manual update so next pass of monitor service will make the ui recognize it and kill it
                            try
                            {
                                // Marks the run TERMINATED and stamps last_upd_ts, so anything
                                // reading batch_cycle_run sees the new status.
                                String query = "update batch_cycle_run set batch_status_cd='TERMINATED', last_upd_ts=current_timestamp where batch_run_num=" + Int64.Parse(selItem[3].ToString());
                                // Confirmation is shown only when the call returns 1. Other return
                                // values give no message, and exceptions here are swallowed.
                                if (MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, query) == 1)
                                {
                                    MessageBox.Show("Terminated on server..", "Info");
                                }
                            }
                            catch
							{
							}
                        }
                    }
                    else
                    {
                        MaestroMessageBox.Show("Error", sx, this);
                    }

                }
            }


        }

        /// <summary>
        /// Reloads runs for whichever batch row the click has just selected.
        /// </summary>
        private void dgWorkflowBatchName_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            resetWFRunHistory();
        }
        private void dgWFRunHistory_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The clicked index is kept because resetWFRunHistory may move the selection while it
            // restores by run number. Setting it back and reloading the steps keeps the clicked
            // row in charge, even though resetWFRunHistory has already loaded steps once.
            int selIndex2 = dgWFRunHistory.SelectedIndex;
            resetWFRunHistory();
            dgWFRunHistory.SelectedIndex = selIndex2;
            resetWFNodeDataResult();
        }
        /// <summary>
        /// Reloading keeps the clicked step through its id and job name key and refreshes its log
        /// lines.
        /// </summary>
        private void dgWFNodeDataResult_MouseUp(object sender, MouseButtonEventArgs e)
        {
            resetWFNodeDataResult();
        }

        /// <summary>
        /// Wraps the session reload in the busy cursor; refreshSessions swallows its own errors.
        /// </summary>
        private void btnRefreshSession_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();
                refreshSessions();
            }
            catch
            {
                GlobalVariables.CURSOR_ACTIVE();
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

    }

    
}
