/*
 * Shows the log of one step within one batch run and lets the user reload it. Log rows come from
 * t_step_run_detail filtered by batch run, job and step, and each becomes a LogNodeDetail in
 * listLogMessages. The cache button needs both a loaded log line mentioning cached transit data
 * and a finished batch status before it calls refreshCacheData, which clears rawGrid.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Support;
using BRALEVAN.UserControls;
using System;
using System.Linq;
using System.Windows;

namespace BRALEVAN.GeneralWindow;

/// <summary>
/// Interaction logic for StepDetailWindow.xaml
/// </summary>
public partial class StepDetailWindow : Window
{
    private readonly long batchRun;
    private readonly long jobID;
    private readonly StepItem step;

    public StepDetailWindow(long batch_run_number, long job_id, StepItem step_item)
    {
        InitializeComponent();
        batchRun = batch_run_number;
        jobID = job_id;
        step = step_item;
        this.Title = $"Step Execution Detail: {step_item.getStepName()}";
        refreshStepData();
    }

    private void refreshStepData()
    {
        try
        {
            listLogMessages.Items.Clear();
            // Rows are ordered by timestamp and capped at 10000; any error is swallowed, leaving
            // the list cleared or only partly filled.
            TableMatrix logMatrix = GlobalVariables.getAbcTableMatrix($"select log_ordinal, log_is_error, log_message, log_message_stack, affected_rows, affected_size_bytes, to_char(log_ts,'YYYY-MM-DD HH24:MI:SS') from t_step_run_detail where batch_run_num={batchRun} and job_id={jobID} and step_id = {step.stepID} order by log_ts limit 10000", false);
            // Starts at row index 1, so row 0 of the matrix never becomes a log node; columns 1 to
            // 6, error flag through formatted timestamp, feed each node.
            for (int i = 1; i < logMatrix.rowCount; i++)
            {
                LogNodeDetail logNode = new LogNodeDetail(logMatrix.getTuple(1, i), logMatrix.getTuple(2, i), logMatrix.getTuple(3, i), logMatrix.getTuple(4, i), logMatrix.getTuple(5, i), logMatrix.getTuple(6, i));
                listLogMessages.Items.Add(logNode);
            }
        }
        catch { }
    }

    private void btnRefreshLog_Click(object sender, RoutedEventArgs e)
    {
        refreshStepData();
    }

    private bool isDonePreviewState()
    {
        try
        {
            // Matches status text by lower-case substring, so COMPLETED, FAILED or TERMINATED
            // return true and RUNNING returns false; a failed query or a null status also ends in
            // false.
            string status = GlobalVariables.getQueryValueTupleAbc("select batch_status_cd from batch_cycle_run where batch_run_num="+batchRun);
            if (status.ToLower().Contains("complete")) return true;
            if (status.ToLower().Contains("cancelled")) return true;
            if (status.ToLower().Contains("completed")) return true;
            if (status.ToLower().Contains("failed")) return true;
            if (status.ToLower().Contains("terminated")) return true;
            if (status.ToLower().Contains("term")) return true;
            if (status.ToLower().Contains("fail")) return true;
            return false;
        }
        catch { }
        return false;
    }

    private void btnRefreshData_Click(object sender, RoutedEventArgs e)
    {

        bool isAvailableCacheMessage = false;
        // Only messages already loaded in the list are searched, so the result depends on the last
        // refreshStepData.
        foreach (LogNodeDetail logNode in listLogMessages.Items)
        {
            if (logNode.tbMessage.Text.Contains("Caching Transit Data:"))
            {
                isAvailableCacheMessage = true;
                break;
            }
        }
        if (isAvailableCacheMessage == false)
        {
            MessageBox.Show($"Cache data is not available");
            return;
        }

        if (isDonePreviewState() == false)
        {
            MessageBox.Show($"Cache data is not available. Batch state is not finalized to [COMPLETE], [CANCELLED], [TERMINATED] or [FAILED]");
            return;
        }
        refreshCacheData();
    }

    private void refreshCacheData()
    {
        try
        {
            // Children are copied to a list first because removing from the collection while
            // enumerating it directly would throw.
            foreach (UIElement child in rawGrid.Children.Cast<UIElement>().ToList())
            {
                rawGrid.Children.Remove(child);
            }
        }
        catch (SystemException err)
        {
            GlobalVariables.CURSOR_ACTIVE();
            MaestroMessageBox.Show($"Error", $"Previewing cache data failed", err.Message, err.StackTrace, owner: this);
        }
    }
}
