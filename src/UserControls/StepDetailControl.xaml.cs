/*
 * A WPF panel that shows one step of a batch run: the step's log rows and, when conditions allow,
 * a preview of the step's cached data. init stores the batch run number, job id and step, then
 * loads the log through refreshStepData. refreshStepData also enables the cache tab only when a
 * log message mentions caching transit data. The cache preview runs a platform-specific query
 * through the remote server and shows the result in a new read-only grid, but only after the cache
 * marker is found and the batch state is finished. The shared refresh button acts on whichever tab
 * is selected.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for stepDetailControl.xaml
    /// </summary>
    public partial class StepDetailControl : UserControl
    {

        /// <summary>
        /// batchRun, jobID and step are set by init and used in every query, so the other methods
        /// expect init to have run first.
        /// </summary>
        public long batchRun;
        long jobID;
        public StepItem step;

        public StepDetailControl()
        {
            InitializeComponent();
        }

        public void init(long batch_run_number, long job_id, StepItem step_item)
        {
            // Removes any earlier cache preview so that a reused control does not show data from
            // the previous step.
            rawGrid.Children.Clear();
            batchRun = batch_run_number;
            jobID = job_id;
            step = step_item;
            refreshStepData();
            loggingTab.Focus();
            tbNodeName.Text = "Name: " + step_item.itemName.Text + ", Type: " + step_item.getStepType();
        }
        public void refreshStepData()
        {
            try
            {
                // Messages longer than twice size_limit (1024 characters) are cut to their first
                // 512 and last 512 characters with a marker line between. A 3000-character message
                // therefore comes back as 512 + marker + 512. At most 500 rows are fetched, in log
                // timestamp order.
                int size_limit = 512;
                listLogMessages.Items.Clear();

                TableMatrix tabQueryLog = GlobalVariables.getAbcTableMatrix("select log_ordinal, log_is_error, case when length(log_message) > " + size_limit * 2 + " then concat(left(log_message," + size_limit + "),chr(13),chr(10),'********** <log data has been trimmed> **********',chr(13),chr(10),right(log_message," + size_limit + ")) else log_message end as log_message, case when length(log_message_stack) > " + size_limit * 2 + " then concat(left(log_message_stack," + size_limit + "),chr(13),chr(10),'********** <log data has been trimmed> **********',chr(13),chr(10),right(log_message_stack," + size_limit + ")) else log_message_stack end as log_message_stack, affected_rows, affected_size_bytes, to_char(log_ts,'YYYY-MM-DD HH24:MI:SS') from t_step_run_detail where batch_run_num=" + batchRun + " and job_id=" + jobID + " and step_id = " + step.stepID + " order by log_ts limit 500", false);
                // Row 0 and column 0 of the matrix are never read. Columns 1 through 6 are passed
                // in order to each LogNodeDetail.
                for (int nr = 1; nr < tabQueryLog.rowCount; nr++)
                {
                    LogNodeDetail lnd = new(tabQueryLog.getTuple(1, nr), tabQueryLog.getTuple(2, nr), tabQueryLog.getTuple(3, nr), tabQueryLog.getTuple(4, nr), tabQueryLog.getTuple(5, nr), tabQueryLog.getTuple(6, nr));
                    listLogMessages.Items.Add(lnd);
                }
                
                // isCacheAvailable scans the items loaded just above, so it must run after the
                // loop.
                if (isCacheAvailable() ) cacheTab.IsEnabled = true; else cacheTab.IsEnabled = false;
            }
            catch
            {
                // avoid the window to throw an exception because it is starting while the batch begin to run, or any other weird
                // situation. So, if this window breaks ... just avoid it and try to update next time.
            }
        }
        private void btnRefreshLog_Click(object sender, RoutedEventArgs e)
        {
            refreshStepData();
        }

        /// <summary>
        /// Matches lower-cased substrings of the batch status, so any status containing "term",
        /// "fail" or "complete" counts as finished. If the query throws, the result is false.
        /// </summary>
        private bool isDonePreviewState()
        {
            try
            {
                string batch_state = GlobalVariables.getQueryValueTupleAbc("select batch_status_cd from batch_cycle_run where batch_run_num=" + batchRun);
                if (batch_state.ToLower().Contains("complete")) return true;
                if (batch_state.ToLower().Contains("cancelled")) return true;
                if (batch_state.ToLower().Contains("completed")) return true;
                if (batch_state.ToLower().Contains("failed")) return true;
                if (batch_state.ToLower().Contains("terminated")) return true;
                if (batch_state.ToLower().Contains("term")) return true;
                if (batch_state.ToLower().Contains("fail")) return true;
                else return false;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Check if there data cache is available from the logging list.
        /// </summary>
        /// <returns></returns>
        public bool isCacheAvailable()
        {
            bool cacheAvailable = false;
            // lookup cache in logging list
            try
            {
                // Stops at the first matching message. An item that is not a LogNodeDetail throws
                // in the cast, which is caught, and the method returns false.
                foreach (Object o in listLogMessages.Items)
                {
                    if (((LogNodeDetail)o).tbMessage.Text.Contains("Caching Transit Data:"))
                    {
                        cacheAvailable = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return cacheAvailable;
        }
        /// <summary>
        /// The cheap local check on the log list runs first. The batch state query runs only when
        /// the cache marker is present.
        /// </summary>
        private void btnRefreshData_Click(object sender, RoutedEventArgs e)
        {
            // only allowing preview if cache exist.
            if (!isCacheAvailable())
            {
                MessageBox.Show("Cache data is not available");
                return;
            }

            // only allowing preview if job is finished.
            if (!isDonePreviewState())
            {
                MessageBox.Show("Cache data is not available. Batch state is not finalized to [COMPLETE], [CANCELLED], [TERMINATED] or [FAILED]");
                return;
            }

            refreshCacheData();
        }
        public string getCacheName()
        {
            // For example, jobID 42 and stepID 7 give "CACHE_42_7".
            return ("cache_" + jobID + "_" + step.stepID).ToUpper().Trim();
        }

        private void refreshCacheData()
        {
            try
            {
                while (rawGrid.Children.Count != 0) rawGrid.Children.RemoveAt(0);
            }
            catch
            {
            }

            try
            {
                // transitional cache exist. Just need to preview it.
                if (GlobalVariables.match(step.getJobType(), "NETEZZA") || 
                    GlobalVariables.match(step.getJobType(), "REDSHIFT") || 
                    GlobalVariables.match(step.getJobType(), "DASHDB") || 
                    GlobalVariables.match(step.getJobType(), "GREENPLUM") || 
                    GlobalVariables.match(step.getJobType(), "SNOWFLAKE") ||
                    GlobalVariables.match(step.getJobType(), "YELLOWBRICK"))
                {
                    GlobalVariables.CURSOR_BUSY();

                    // The $QUERY_PREVIEW_CACHE template comes from the job window's configuration.
                    // $TARGET is replaced with the cache table for getCacheName(), and $LIMIT with
                    // 1000.
                    string sql = step.getJobWindow().configArg.getArgValue("$QUERY_PREVIEW_CACHE");
                    sql = sql.Replace("$TARGET", step.getCacheTable(getCacheName())).Replace("$LIMIT", 1000.ToString());
                    // display the data

                    TableMatrix tm = new(GlobalVariables.zipUnCompress(MaestroServerRPC.client.getJdbcResultDataGridCompressed(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, step.getPlatformID(), step.getJobWindow().configArg.getArgValue("$SYSTEM_DEFAULT_DATABASE"), sql, 500)), '\n', ',', true);
                    // The server result arrives compressed. It is unzipped and parsed into tm as
                    // newline-separated rows of comma-separated values, and a fresh read-only grid
                    // is bound to its DataTable view.
                    DataGrid dg = new();
                    dg.IsReadOnly = true;
                    dg.ItemsSource = tm.getDataTable().DefaultView;
                    rawGrid.Children.Add(dg);
                    GlobalVariables.CURSOR_ACTIVE();
                }
                else
                {
                    GlobalVariables.CURSOR_ACTIVE();
                    MessageBox.Show("Data cache not implemented for platform type: " + step.getJobType());
                }
            }
            catch (SystemException se)
            {
                // Resets the busy cursor on failure so the UI does not stay busy, then shows the
                // error message and stack trace.
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", "Previewing cache data failed", se.Message, se.StackTrace, null);
            }
        }
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // One button serves both tabs: it reloads the log, or runs the checked cache preview.
            if (loggingTab.IsSelected) btnRefreshLog_Click(sender, e);
            else if (cacheTab.IsSelected) btnRefreshData_Click(sender, e);
        }

        private void btnRefresh_MouseEnter(object sender, MouseEventArgs e)
        {
            // Thickens the border on hover; MouseLeave sets it back.
            btnRefresh.BorderThickness = GlobalVariables.thickness1;
        }

        private void btnRefresh_MouseLeave(object sender, MouseEventArgs e)
        {
            btnRefresh.BorderThickness = GlobalVariables.thickness0;
        }
    }
}
