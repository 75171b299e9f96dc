/*
 * Edits the server user's crontab through MaestroServerRPC. It reads the crontab lines, shows the
 * lines that run a workflow jar as schedule items, and lets the user add, modify or remove those
 * items against calendar entries loaded from cron_schedule_meta. Edits stay in lstScheduledItems
 * until Apply. Apply then rebuilds the crontab: it keeps every unrelated line, wraps the managed
 * lines in BEGIN/END markers, appends the old crontab to a history file, and installs the result
 * from a temp file. Refresh order matters, because refreshCurrentSchedule reads the list box that
 * refreshCronDetail fills and hands items the grid that refreshCalendar fills.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using System.Data;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic  for CronScheduler.xaml
    /// </summary>
    public partial class CronScheduler : Window
    {
        /// <summary>
        /// The shell expands the leading ~ both in the mkdir call and in the backup redirect, so
        /// the path is under the remote user's home.
        /// </summary>
        private string history_directory = "~/ELTM_WORKFLOW_HISTORY/cron";
        /// <summary>
        /// getCronData fills only $CRON_DATA, $WORKFLOW_NAME (both places) and $SERVER. The other $
        /// names stay literal for cron's shell to expand at run time, and three of them are the
        /// tokens that later mark a crontab line as managed.
        /// </summary>
        private string cron_template = "$CRON_DATA . ~/.env_integrator; java $MAESTRO_ENGINE_OPTS -jar $MAESTRO_JAR_FILE --server $SERVER --batch $MAESTRO_DEPLOYED_FILES_DIR/$WORKFLOW_NAME 1>$MAESTRO_CONSOLE_LOG_DIR/$WORKFLOW_NAME.log 2>&1";

        /// <summary>
        /// Rebuilt by each refreshCalendar and handed to CronCalendarAddWorkflow so the user can
        /// pick a calendar entry.
        /// </summary>
        private TableMatrix calendarMatrix;

        /// <summary>
        /// Set only after mkdir returns without throwing; Window_Loaded closes the window while it
        /// is false.
        /// </summary>
        private bool isDirInitialized = false;

        /// <summary>
        /// Needed because a removed item is no longer in lstScheduledItems, so hasUnsavedItems
        /// could not otherwise see the change; cleared only after a successful Apply.
        /// </summary>
        private bool hasPendingRemoval = false;

        // === Class constructor ================================
        public CronScheduler()
        {
            // Must run before the refreshes, which fill lbCronDetail, dgCalendar and lbSchedule.
            InitializeComponent();

            try
            {
                // mkdir -p does not fail when the directory already exists; if this call throws,
                // none of the refreshes run.
                MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN,
                                                      MaestroServerRPC.MUSER,
                                                      $"mkdir -p {history_directory} 2>>/dev/null");
                isDirInitialized = true;

                // refreshCurrentSchedule depends on both earlier calls: it parses lbCronDetail and
                // passes dgCalendar to each item.
                refreshCronDetail();
                refreshCalendar();
                refreshCurrentSchedule();
            }
            catch
            {
                // Reached by any exception that escapes mkdir or the refreshes; the window is
                // still built and is closed on load.
                isDirInitialized = false;
            }
        }

        private void refreshCronDetail()
        {
            string cmd = "crontab -l";

            // Cleared before the call, so on failure the list stays empty and
            // refreshCurrentSchedule finds no items.
            lbCronDetail.Items.Clear();
            try
            {
                List<string> lines = new List<string>(MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN,
                                                                                             MaestroServerRPC.MUSER,
                                                                                             cmd));
                foreach (string line in lines)
                {
                    // Blank lines are dropped here, so they are also missing from the crontab that
                    // saveCronDetail writes back.
                    if (line.Trim().Length > 0) lbCronDetail.Items.Add(line);
                }
            }
            catch (SystemException se)
            {
                MaestroMessageBox.Show("Error",
                                       "Error refreshing cron detail — this could be due to empty crontab.",
                                       se.Message,
                                       se.StackTrace,
                                       this);
            }
        }

        private void refreshCalendar()
        {
            // The first column is the cron time entry; the add and modify handlers read it as
            // entry[0].
            string sql = "select cron_tab_entry as \"Cron Entry\", cron_group_code as \"Schedule Group\",cron_tab_desc as \"Description\" from cron_schedule_meta;";


            try
            {
                this.calendarMatrix = GlobalVariables.getAbcTableMatrix(sql, true) as TableMatrix;

                // Clearing ItemsSource before assigning the new view makes the grid detach from
                // the old table first.
                this.dgCalendar.ItemsSource = null;
                this.dgCalendar.ItemsSource = this.calendarMatrix.getDataTable().DefaultView;
            }
            catch (SystemException se)
            {
                MaestroMessageBox.Show("Error",
                                       "Error refreshing calendar",
                                       se.Message,
                                       se.StackTrace,
                                       this);
            }
        }

        /// <summary>
        /// Master list of schedule items. Filtering only swaps lbSchedule's ItemsSource, while
        /// hasUnsavedItems and saveCronDetail always walk this full list.
        /// </summary>
        public ObservableCollection<ScheduledItem> lstScheduledItems = new ObservableCollection<ScheduledItem>();
        private void refreshCurrentSchedule()
        {
            lstScheduledItems.Clear();
            try
            {
                // Only lines that carry all three template tokens become items; any line built by
                // getCronData has them.
                foreach (string line in lbCronDetail.Items)
                {
                    // line contains BraleVan
                    if (line.Contains("$MAESTRO_JAR_FILE")
                     && line.Contains("$MAESTRO_DEPLOYED_FILES_DIR")
                     && line.Contains("$MAESTRO_CONSOLE_LOG_DIR"))
                    {
                        ScheduledItem scheduledItem = new ScheduledItem(line);
                        lstScheduledItems.Add(scheduledItem);
                    }
                }

                lbSchedule.ItemsSource = lstScheduledItems;
            }
            catch (SystemException se)
            {
                MaestroMessageBox.Show("Error",
                                       "Error refreshing workflow schedule",
                                       se.Message,
                                       se.StackTrace,
                                       this);
            }

            // Runs after binding and outside the try, so each listed item gets the calendar grid
            // even if building the list failed partway.
            foreach (ScheduledItem scheduledItem in lbSchedule.Items)
            {
                scheduledItem.updateScheduleInformation(this.dgCalendar);
            }
        }

        private void btnAddCalendar_Click(object sender, RoutedEventArgs e)
        {
            // The editor gets the calendar grid, and the calendar is reloaded from the database
            // only when the user confirms with OK.
            CronCalendarEdit window = new CronCalendarEdit(this.dgCalendar)
            {
                Owner = this
            };
            window.ShowDialog();
            if (window.okPressed)
            {
                refreshCalendar();
            }
            window.Close();
        }

        /// <summary>
        /// Example: entry "0 2 * * *", workflow "load", server "prod" yields "0 2 * * * .
        /// ~/.env_integrator; java ... --server prod --batch $MAESTRO_DEPLOYED_FILES_DIR/load
        /// 1&gt;$MAESTRO_CONSOLE_LOG_DIR/load.log 2&gt;&amp;1".
        /// </summary>
        private string getCronData(string server,
                                   string workflow,
                                   string cron_entry)
        {
            return cron_template.Replace("$CRON_DATA", cron_entry)
                                .Replace("$WORKFLOW_NAME", workflow)
                                .Replace("$SERVER", server);
        }

        private void btnAddBatch_Click(object sender, RoutedEventArgs e)
        {
            // Empty workflow and cron data open the dialog for a new item; the modify handler
            // passes the selected item's values instead.
            CronCalendarAddWorkflow window = new CronCalendarAddWorkflow(this.calendarMatrix, lbSchedule, "", "")
            {
                Owner = this
            };
            window.ShowDialog();
            if (window.okPressed)
            {
                // These casts expect the dialog to have a workflow, a calendar row and a server
                // selected whenever OK was pressed.
                string workflow = ((WorkflowItem)window.listWorkflows.SelectedItem).tbWorkflow.Text;
                DataRowView entry = (DataRowView)window.dgSchedule.SelectedItem;
                string server = window.cbServer.SelectedValue.ToString();

                ScheduledItem scheduledItem = new ScheduledItem(getCronData(server,
                                                                            workflow,
                                                                            entry[0].ToString()));
                scheduledItem.updateScheduleInformation(this.dgCalendar);
                // Marked undeployed so closing the window warns until Apply succeeds.
                scheduledItem.setDeployed(false);

                lstScheduledItems.Add(scheduledItem);
            }
            window.Close();
            // Rebinding to the full list drops any active filter, so the new item is visible.
            lbSchedule.ItemsSource = lstScheduledItems;
        }

        private bool hasUnsavedItems()
        {
            // All items are checked, including those hidden by the filter, and a pending removal
            // also triggers the close warning.
            if (hasPendingRemoval)
            {
                return true;
            }
            foreach (ScheduledItem scheduledItem in lstScheduledItems)
            {
                if (scheduledItem.deployed == false)
                {
                    return true;
                }
            }

            return false;
        }

        private void btnApplyCron_Click(object sender, RoutedEventArgs e)
        {
            // Lists are rebuilt from the server's crontab only after a successful save; on failure
            // the local edits and the pending flag remain.
            if (saveCronDetail())
            {
                hasPendingRemoval = false;
                refreshCronDetail();
                refreshCalendar();
                refreshCurrentSchedule();
            }
        }

        private void btnModifySchedule_Click(object sender, RoutedEventArgs e)
        {
            if (lbSchedule.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a workflow schedule", "Error");
                return;
            }

            ScheduledItem scheduledItem = (ScheduledItem)lbSchedule.SelectedItem;

            CronCalendarAddWorkflow window = new CronCalendarAddWorkflow(this.calendarMatrix,
                                                                         lbSchedule,
                                                                         scheduledItem.tbWorkflow.Text,
                                                                         scheduledItem.tbCronData.Text)
            {
                Owner = this
            };
            window.ShowDialog();
            if (window.okPressed)
            {
                string workflow = ((WorkflowItem)window.listWorkflows.SelectedItem).tbWorkflow.Text;
                DataRowView entry = (DataRowView)window.dgSchedule.SelectedItem;
                string server = window.cbServer.SelectedValue.ToString();

                // The existing item is rewritten in place, so it keeps its position in
                // lstScheduledItems and in the saved crontab order.
                scheduledItem.parseCronData(getCronData(server,
                                                        workflow,
                                                        entry[0].ToString()));
                scheduledItem.updateScheduleInformation(this.dgCalendar);
                scheduledItem.setDeployed(false);
            }
            window.Close();
        }

        private void btnRemoveSchedule_Click(object sender, RoutedEventArgs e)
        {
            if (lbSchedule.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a workflow schedule", "Error");
                return;
            }

            ScheduledItem scheduledItem = (ScheduledItem)lbSchedule.SelectedItem;
            if (MessageBox.Show("Are you sure you want to delete selected workflow schedule", "Confirm", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                // Removal only changes the local list, and the server changes on Apply. A removal
                // is recorded as pending, so closing the window warns about it until Apply
                // succeeds.
                lstScheduledItems.Remove(scheduledItem);
                hasPendingRemoval = true;
                // Rebinding to the full list also clears any filtered view.
                lbSchedule.ItemsSource = lstScheduledItems;
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (hasUnsavedItems())
            {
                if (MessageBox.Show("Modified/Added workflow(s) schedule is not saved.\n\nAre you sure you want to exit without updating schedule on server?",
                                    "Question",
                                       MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    // Cancelling the close event keeps the window open with its unsaved edits.
                    e.Cancel = true;
                }
            }
        }

        private Boolean saveCronDetail()
        {
            string backupFile = getBackupFile();
            if (backupFile == null)
            {
                MessageBox.Show("Cannot initialize backup file", "Error");
                return false;
            }

            // The "N" format gives 32 hex digits without hyphens, so each Apply writes its own
            // temp file.
            String tempFile = "/tmp/maestro_cron_setting_" + Guid.NewGuid().ToString("N") + ".txt";
            // With >> a save in the same second as an earlier one appends to the same backup file
            // rather than overwriting it.
            string backupCommand = $"crontab -l >> {backupFile}";
            // The marker is printed only when crontab accepts the file, so a failed install shows.
            string cmd = $"crontab {tempFile} && echo MAESTRO_CRONTAB_INSTALLED";
            string cmdDone = $"rm -f {tempFile}";

            // Counts what the list box shows, which after filtering may be fewer than
            // lstScheduledItems; zero stops the save.
            if (lbSchedule.Items.Count == 0)
            {
                MessageBox.Show("No workflow schedule defined..", "Error");
                return false;
            }

            List<String> lines = new List<String>();
            // Built from the crontab as last read into lbCronDetail, not from a fresh read at save
            // time.
            foreach (string line in lbCronDetail.Items)
            {
                // filter line that contains BraleVan
                if (line.Contains("$MAESTRO_JAR_FILE")
                    && line.Contains("$MAESTRO_DEPLOYED_FILES_DIR")
                    && line.Contains("$MAESTRO_CONSOLE_LOG_DIR"))
                { 
                    // do nothing 
                }
                else if (line.Contains("#BEGIN_MAESTRO_MANAGED_SCHEDULE")
                      || line.Contains("#END_MAESTRO_MANAGED_SCHEDULE"))
                { 
                    // do nothing 
                }
                else 
                {  
                    lines.Add(line);
                }
            }

            // Old marker lines were skipped above, so repeated saves keep exactly one BEGIN/END
            // pair around the managed block.
            lines.Add("#BEGIN_MAESTRO_MANAGED_SCHEDULE <do not modify below this line>");

            foreach (ScheduledItem scheduledItem in lstScheduledItems)
            {
                // Every item in the master list is written, including items hidden by the filter,
                // in list order.
                lines.Add(scheduledItem.tbCronData.Text);
            }
            lines.Add("#END_MAESTRO_MANAGED_SCHEDULE <do not modify above this line>");

            string linesContent = "";
            foreach (string line in lines)
            {
                // Every line, the last included, ends in "\n"; cron ignores a final entry that has
                // no trailing newline.
                linesContent += line + "\n";
            }

            try
            {
                // If the file cannot be written, neither the backup nor the install runs.
                if (!MaestroServerRPC.client.writeLocalFile(MaestroServerRPC.TOKEN,
                                                        MaestroServerRPC.MUSER,
                                                        tempFile,
                                                        linesContent))
                {
                    MessageBox.Show("Error pushing change to server..");
                    return false;
                }

                // Order matters: the new content is already in the temp file, the old crontab is
                // backed up next, and only then is the crontab replaced. The backup's result is
                // not checked, because crontab -l fails when the user has no crontab yet.
                MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN,
                                                      MaestroServerRPC.MUSER,
                                                      backupCommand);

                string[] installed = MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN,
                                                                           MaestroServerRPC.MUSER,
                                                                           cmd);

                // The temp file is removed whether or not the install worked, and before the
                // result is checked.
                MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN,
                                                      MaestroServerRPC.MUSER,
                                                      cmdDone);
                // Only the echoed marker proves crontab accepted the file; a null result or output
                // without it counts as failure.
                if (installed == null || !installed.Any(line => line.Contains("MAESTRO_CRONTAB_INSTALLED")))
                {
                    MessageBox.Show("Server crontab was not replaced..", "Error");
                    return false;
                }
                MessageBox.Show("Server crontab data updated..\n\nAdditionally you can also verify the changes by executing command [crontab -l] on Bralevan Server", "Info");

                // Runs only after the crontab is installed. It stores each item's label text as
                // job_schedule for the row whose job_name equals the workflow, with single quotes
                // doubled for the SQL literal, so O'Neil becomes O''Neil.
                foreach (ScheduledItem item in lstScheduledItems)
                {
                    // If Content is null, the interpolation writes an empty job_schedule.
                    string schedule = item.labelInfo.Content?.ToString()?.Replace("'", "''");
                    string jobName = item.tbWorkflow.Text?.Replace("'", "''");
                    GlobalVariables.executAbcQuery($"update public.t_job_meta set job_schedule='{schedule}' where job_name='{jobName}'");
                }
                return true;
            }
            catch (SystemException se)
            {
                MaestroMessageBox.Show("Error",
                                       "Error deploying schedule",
                                       se.Message,
                                       se.StackTrace,
                                       this);
                // An exception thrown during the database updates also returns false, even though
                // the crontab is already replaced.
                return false;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Closing happens here rather than in the constructor, where the failure was detected.
            if (!isDirInitialized)
            {
                MessageBox.Show("Cron history directory cannot be initialized", "Error");
                this.Close();
            }
        }

        private string getBackupFile()
        {
            try
            {
                // With unixTimeNow() at 1700000000 this gives
                // ~/ELTM_WORKFLOW_HISTORY/cron/cron_1700000000.txt.
                return history_directory + "/cron_" + unixTimeNow().ToString() + ".txt";
            }
            catch {}
            return null;
        }

        public long unixTimeNow()
        {
            // UtcNow minus the 1970-01-01 epoch gives seconds since the Unix epoch, and the cast
            // drops the fractional part.
            var timeSpan = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0));
            return (long)timeSpan.TotalSeconds;
        }

        private void tbSelectItem_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Matching ignores case and accepts any workflow name that contains the text;
                // empty text matches every item.
                string filter = tbSelectItem.Text.ToLower();
                var result = lstScheduledItems
                     .Select(ScheduledItem => new
                     {
                          ScheduledItem,
                          item_name = ScheduledItem.tbWorkflow.Text
                     })
                     .Where(a => a.item_name.ToLower().StartsWith(filter.ToLower())
                                          || a.item_name.ToLower().Contains(filter.ToLower()))
                     .Select(a => a.ScheduledItem);
                // The filtered query yields the same ScheduledItem objects, so modifying a
                // filtered item changes the master list; errors while filtering leave the previous
                // view in place.
                lbSchedule.ItemsSource = result;
            }
            catch { }
        }
    }
}
