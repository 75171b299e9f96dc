/*
 * Monitors and controls batch runs on the server. Two grids show running cycles and the latest 100
 * non-running ones, each filled from a SQL query through GlobalVariables.getAbcTableMatrix. A list
 * shows server processes parsed from ADMIN_SHOW_MPROCESS. Abort sends haltBatch for the selected
 * run number; if the server says a halt was already submitted, it can instead mark the run
 * TERMINATED directly in batch_cycle_run. Killing a process is refused while its workflow name is
 * in the active grid, which the constructor loads before the process list.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Data;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for RuntimeOpsWindow.xaml
    /// </summary>
    public partial class RuntimeOpsWindow : Window
    {        
        public RuntimeOpsWindow()
        {            
            InitializeComponent();
            refreshActiveSessions();
            refreshInactiveSessions();
            btnRefreshPID_Click(null, null);
        }

        void refreshActiveSessions()
        {
            GlobalVariables.CURSOR_BUSY();
            try
            {
                string selName = "";
                // Column 3 is "Run Number". It is remembered so the same run can be selected again
                // after the grid is reloaded.
                if (dgActive.SelectedIndex >= 0) selName = ((DataRowView)dgActive.SelectedItem)[3].ToString();
                // Returns only RUNNING runs, newest start first. The end date falls back to the
                // last update time while the run has no end timestamp.
                TableMatrix table = GlobalVariables.getAbcTableMatrix("select batch_cycle_nm as \"Process Name\", batch_status_cd as \"Status\", b1.batch_cycle_id as \"ID\", batch_run_num as \"Run Number\",date_trunc('second', batch_run_start_ts) as \"Start Date\", date_trunc('second', coalesce(batch_run_end_ts,b1.last_upd_ts)) as \"End Date\" from batch_cycle_run b1 join batch_cycle b2 on b1.batch_cycle_id = b2.batch_cycle_id and batch_status_cd='RUNNING' order by batch_run_start_ts desc",true);
                dgActive.ItemsSource = table.getDataTableUpper().DefaultView;

                foreach (DataRowView r in dgActive.Items)
                {
                    if(GlobalVariables.match(r[3].ToString(),selName))
                    {
                        // Reselects the row whose run number matches the remembered one. With
                        // nothing selected before, the empty name is matched as
                        // GlobalVariables.match decides.
                        dgActive.SelectedItem = r;
                    }
                }
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch
            {
                // Restores the cursor if the query or binding fails. The grid then keeps its
                // earlier contents.
                GlobalVariables.CURSOR_ACTIVE();
            }            
            GlobalVariables.CURSOR_ACTIVE();
        }

        private bool isActiveWorkflow(string workflow_name)
        {
            try
            {
                // Compares against column 0 ("Process Name") of the grid as last loaded, so the
                // answer is only as fresh as the last refresh.
                foreach (DataRowView r in dgActive.Items)
                {                    
                    if (GlobalVariables.match(r[0].ToString(), workflow_name)) return true; 
                }
                return false;
            }
            catch
            { }
            // Reached only when reading the grid throws. It raises an error rather than answering
            // either way.
            throw new Exception("Cannot determine if workflow is active or not");

        }

        private void btnRefreshActive_Click(object sender, RoutedEventArgs e)
        {
            refreshActiveSessions();
        }

        private void btnAbortActive_Click(object sender, RoutedEventArgs e)
        {
            bool doRefresh = false;
            if (dgActive.SelectedIndex >= 0)
                if (MessageBox.Show("Send terminate command to selected workflow?", "Question",MessageBoxButton.YesNo,MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    DataRowView selectedRow = (DataRowView)dgActive.SelectedItem;
                    try
                    {
                        GlobalVariables.CURSOR_BUSY();
                        // The halt targets the run number in column 3, parsed as a long.
                        MaestroServerRPC.client.haltBatch(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, long.Parse(selectedRow[3].ToString()));
                        GlobalVariables.CURSOR_ACTIVE();
                        MessageBox.Show("Halt command submitted...\nFor run number: " + selectedRow[3].ToString(), "Command Submitted");
                        doRefresh = true;
                    }
                    catch(SystemException syex)
                    {
                        GlobalVariables.CURSOR_ACTIVE();
                        // An already-submitted halt is recognised only by this text in the
                        // exception message.
                        if (syex.Message.Contains("Already Submitted"))
                        {
                            if (MessageBox.Show("It looks like halt signal has been already submitted. Would you like to force terminate instead?", "Confirm", MessageBoxButton.YesNo,MessageBoxImage.Warning) == MessageBoxResult.Yes)
                            {
                                try
                                {
                                    GlobalVariables.CURSOR_BUSY();
                                    // The run number goes through long.Parse before being joined
                                    // into the statement, so only digits and a sign reach the SQL.
                                    String q = "update batch_cycle_run set batch_status_cd='TERMINATED', last_upd_ts=current_timestamp where batch_run_num="+long.Parse(selectedRow[3].ToString());
                                    // Success is reported only when exactly one row was updated,
                                    // but the grid is refreshed either way. Any failure in this
                                    // branch is silently ignored.
                                    if (MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN,MaestroServerRPC.MUSER,q) == 1)
                                    {
                                        GlobalVariables.CURSOR_ACTIVE();
                                        MessageBox.Show("Terminated on server..", "Info");
                                    }
                                    GlobalVariables.CURSOR_ACTIVE();
                                    doRefresh = true;
                                }
                                catch
                                { }
                                GlobalVariables.CURSOR_ACTIVE();
                            }                            
                            GlobalVariables.CURSOR_ACTIVE();
                        }
                        else
                        {
                            MaestroMessageBox.Show("Error", syex, this);
                        }
                    }
                }
            GlobalVariables.CURSOR_ACTIVE();
            if (doRefresh)
            {
                GlobalVariables.CURSOR_BUSY();
                // Waits five seconds on the calling thread before the active grid is queried
                // again.
                Thread.Sleep(5000);
                GlobalVariables.CURSOR_ACTIVE();
                btnRefreshActive_Click(sender, e);
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void refreshInactiveSessions()
        {
            GlobalVariables.CURSOR_BUSY();
            try
            {
                // Lists every non-RUNNING run except one named cycle, compared in upper case,
                // capped at the 100 most recent starts.
                TableMatrix table = GlobalVariables.getAbcTableMatrix("select batch_cycle_nm as \"Process Name\", batch_status_cd as \"Status\", b1.batch_cycle_id as \"ID\", batch_run_num as \"Run Number\",date_trunc('second', batch_run_start_ts) as \"Start Date\", date_trunc('second', coalesce(batch_run_end_ts,b1.last_upd_ts)) as \"End Date\" from batch_cycle_run b1 join batch_cycle b2 on b1.batch_cycle_id = b2.batch_cycle_id and batch_status_cd not like'RUNNING' and upper(batch_cycle_nm) not like 'ROLLUP ABC CONTROL TESTS' order by batch_run_start_ts desc limit 100",true);
                dgInActive.ItemsSource = table.getDataTableUpper().DefaultView;
            }
            catch
            {
                GlobalVariables.CURSOR_ACTIVE();
            }            
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void btnRefreshInActive_Click(object sender, RoutedEventArgs e)
        {
            refreshInactiveSessions();
        }

        private void btnRefreshPID_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();
                // The server reply is read as one process per line.
                string[] lines = MaestroServerRPC.client.ADMIN_SHOW_MPROCESS(MaestroServerRPC.TOKEN,MaestroServerRPC.MUSER).Split('\n');
                listActivePID.Items.Clear();
                foreach (string line in lines)
                {
                    // Only lines with exactly four '|'-separated fields become rows. Blank lines,
                    // including any after a final newline, and lines of other shapes are skipped.
                    if (line.Split('|').Length == 4)
                    {
                        PIDRow row = new PIDRow(line);
                        // Processes whose workflow text contains the shell redirection "2>&1" are
                        // left out of the list.
                        if(!row.tbWorkflow.Text.Contains("2>&1")) listActivePID.Items.Add(row);
                    }
                }
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException syex)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", syex, this);
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void btnKillPID_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (listActivePID.SelectedIndex >= 0)
                {                    
                    PIDRow selRow = (PIDRow)listActivePID.SelectedItem;
                    // The workflow text is matched against active process names, so a run still
                    // showing as RUNNING blocks the kill.
                    if (isActiveWorkflow(selRow.tbWorkflow.Text))
                    {
                        MessageBox.Show("Please stop/terminate workflow first before issuing kill command", "Workflow is active", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }                   

                    if (MessageBox.Show("Are you sure you want to issue command [kill " + selRow.tbPID.Text + "] ?", "Confirm", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        GlobalVariables.CURSOR_BUSY();
                        // The PID text is parsed as an int. A non-numeric PID throws a
                        // FormatException, which the catch below shows as an error.
                        MaestroServerRPC.client.ADMIN_KILL_MPROCESS(MaestroServerRPC.TOKEN,MaestroServerRPC.MUSER, int.Parse(selRow.tbPID.Text));

                        GlobalVariables.CURSOR_BUSY();
                        // Waits five seconds before reloading the process list.
                        Thread.Sleep(5000);
                        GlobalVariables.CURSOR_ACTIVE();

                        btnRefreshPID_Click(null, null);
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }

            }
            catch (SystemException syex)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", syex, this);
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void btnRefreshServerLog_Click(object sender, RoutedEventArgs e)
        {
            try
            {                
                GlobalVariables.CURSOR_BUSY();
                // Replaces the whole text box with the server's current log text.
                string log = MaestroServerRPC.client.ADMIN_SHOW_WEBSERVER_LOG(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER);
                tbServerLog.Text = log;
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException syex)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", syex, this);
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void btnRefreshAgentLog_Click(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
