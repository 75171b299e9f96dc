/*
 * Main workspace window of a WPF client that signs in to a remote RPC server, lists workflow jobs
 * from a metadata table and opens editor and tool windows for them. On load it hides itself behind
 * a modal login dialog. After a successful login it creates a per-server local cache folder, fills
 * the workflow grid from a compressed query result merged with the server's crontab schedules, and
 * checks license expiry. Job editors opened through the static helpers go into a shared static
 * list. Those helpers use the list to avoid opening the same job twice, and the main window
 * refuses to close while any listed editor is still loaded.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Support;
using BRALEVAN.UserControls;
using MaestroRPC;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
namespace BRALEVAN
{
    public partial class MainWindow : Window
    {
        public static string USER_DIR = System.Environment.GetEnvironmentVariable("USERPROFILE"); // C:\Users\<username>
        public static string SYNC_DIR = System.Environment.GetEnvironmentVariable("USERPROFILE") + "\\BraleVan_Cache";   // local cache root for workflows
        /// <summary>
        /// Set only in Window_Loaded after a successful login; stays null until then or when login
        /// is cancelled.
        /// </summary>
        public static string LOCAL_WORKFLOW_DIR = null;                 // local workflow folder for the connected server

        /// <summary>
        /// Static copy of the server grid so the static getServerAddress can read its rows; stays
        /// null if the server query in Window_Loaded fails.
        /// </summary>
        public static DataGrid dgMaestroServers = null;
        /// <summary>
        /// The job context menu is built in code in the constructor and attached to the workflow
        /// grid there, not in XAML.
        /// </summary>
        ContextMenu jContext = new ContextMenu();
        MenuItem jobAction = new MenuItem();
        MenuItem jobChangePlatform = new MenuItem();
        MenuItem jobChangeBatchType = new MenuItem();
        MenuItem jobChangeHistory = new MenuItem();
        MenuItem jobWatermark = new MenuItem();

        /// <summary>
        /// These keep "none" until login succeeds; afterwards they feed the cache folder name and
        /// the status line.
        /// </summary>
        public string serverName = "none";
        public string serverPort = "none";
        public string serverUser = "none";
        /// <summary>
        /// syncWorkflows appends an optional where clause and "order by 1" to this base query; the
        /// rest of the window reads column 0 of each row as the job name.
        /// </summary>
        string query = "select * from public.t_job_meta j";


        /// <summary>
        /// Every editor opened through edit is added here; isJobOpen checks IsLoaded, so an entry
        /// whose window has been closed doesn't count as open.
        /// </summary>
        static System.Collections.Generic.List<JobEditor> recentlyOpenedJobs = null;
        public MainWindow()
        {
            InitializeComponent();
            // Each MainWindow construction replaces the static list, so editors recorded by an
            // earlier instance are no longer tracked.
            recentlyOpenedJobs = new System.Collections.Generic.List<JobEditor>();
            // Menu shape: an "Action(s)" submenu holding the platform and batch-type items, then
            // history and watermark items at the top level.
            jobAction.Header = "Action(s)";
            jobChangePlatform.Header = "Change Platform Connection";
            jobChangeBatchType.Header = "Change Batch Cycle Type";
            jobAction.Items.Add( jobChangePlatform );
            jobAction.Items.Add( jobChangeBatchType );
            jContext.Items.Add( jobAction );
            jobChangePlatform.Click += JobChangePlatform_Click;
            jobChangeBatchType.Click += JobChangeBatchType_Click;
            jobChangeHistory.Header = "Show Change History";
            jContext.Items.Add( jobChangeHistory );
            jobChangeHistory.Click += JobChangeHistory_Click;
            jobWatermark.Header = "Watermark Management";
            jContext.Items.Add( jobWatermark );
            jobWatermark.Click += JobWatermark_Click;
            dg_workflow.ContextMenu = jContext;
        }
        private void JobChangePlatform_Click(object sender, RoutedEventArgs e)
        {
            // Scans every application window so that only one ChangePlatform window exists at a
            // time; an existing one is focused and nothing new opens.
            foreach (Window window in Application.Current.Windows)  //can not allow multiple edit
            {
                if (window is BRALEVAN.GeneralWindow.ChangePlatform win)
                {
                    MessageBox.Show("Another window is already open for this action.", "Information");
                    win.Focus();
                    return;
                }
            }
            JobItem jobItem = getSelectedJobItem();
            if (jobItem != null)
            {
                // Modeless window that receives this main window as a constructor argument instead
                // of having Owner set.
                new BRALEVAN.GeneralWindow.ChangePlatform( jobItem.jobName, this ).Show();
            }
            else
            {
                MessageBox.Show( "Please select a workflow", "Information" ); return;
            }
        }
        private void JobChangeBatchType_Click(object sender, RoutedEventArgs e)
        {
            JobItem jobItem = getSelectedJobItem();
            if (jobItem != null)
            {
                // Modal dialog owned by this window; the context-menu click returns only after it
                // closes.
                new BRALEVAN.GeneralWindow.ChangeBatchType( jobItem.jobName ) { Owner = this }.ShowDialog();
            }
            else
            {
                MessageBox.Show( "Please select a workflow", "Information" ); return;
            }
        }

        private void JobChangeHistory_Click(object sender, RoutedEventArgs e)
        {
            JobItem jobItem = getSelectedJobItem();
            if (jobItem != null)
            {
                // Modeless, so several history windows for different jobs can be open together.
                new BRALEVAN.GeneralWindow.ChangeHistoryWindow( jobItem.jobName ) { Owner = this }.Show();
            }
            else
            {
                MessageBox.Show( "Please select a workflow", "Information" ); return;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateThemeMenuChecks();
            try
            {
                // Restored before login so the first syncWorkflows call already filters by the
                // last saved search text.
                tb_search_workflow.Text = Properties.Settings.Default.LAST_WF_SEARCH;

                // Hidden while the modal login dialog runs; shown again only after a successful
                // login.
                this.Visibility = Visibility.Hidden;



                Login w1 = new Login();
                w1.Owner = this;
                w1.ShowDialog();

                if (w1.okPressed)
                {

                    // Connection details are read from static fields of the RPC class once the
                    // login dialog reports OK.
                    serverName = MaestroService.MaestroServerRPC.MHOST;
                    serverPort = MaestroService.MaestroServerRPC.MPORT;
                    serverUser = MaestroService.MaestroServerRPC.MUSER;
                    w1.Close();
                    // The folder name joins host, user and port, e.g. host name as returned by
                    // getProperName, user "user1" and port "9090" give SYNC_DIR +
                    // "\server_<host>_user1_9090", so each server login gets its own cache.
                    LOCAL_WORKFLOW_DIR = SYNC_DIR + "\\server_" + GlobalVariables.getProperName( serverName, false ) + "_" + serverUser + "_" + serverPort;
                    if (!Directory.Exists( LOCAL_WORKFLOW_DIR ))
                    {
                        Directory.CreateDirectory( LOCAL_WORKFLOW_DIR ); //user - host - port
                    }
                    tbServerInformation.Text = "User: " + serverUser + ", Host: " + serverName + ", Port: " + serverPort;
                    this.Visibility = Visibility.Visible;
                    try
                    {
                        // Only an admin user gets the server configuration menu enabled; an RPC
                        // failure here is shown but the rest of loading still runs.
                        if (MaestroService.MaestroServerRPC.client.isAdmin( MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER ))
                        {
                            this.mConfigureServer.IsEnabled = true;
                        }
                    }
                    catch (SystemException ex) { GeneralWindow.MaestroMessageBox.Show( "Error", ex, this ); }

                    // Runs in this order once the window is visible: workflow grid, license check,
                    // batch-type codes, then the read-uncommitted setting.
                    syncWorkflows();
                    updateLicenseWarning();
                    GlobalVariables.loadBatchTypeCodes();
                    GlobalVariables.loadOnstageReadUncommitted();
                    try
                    {
                        // Loads non-master servers joined to their host-type connection; the
                        // result columns in order are server_name, server_address, port_num,
                        // login_nm, password_encrypted_txt and ssh_name, which getServerAddress
                        // reads by index.
                        TableMatrix t2 = GlobalVariables.getAbcTableMatrix( "select \r\n\tserver_name,\r\n\tserver_address,\r\n\tport_num,\r\n\tlogin_nm,\r\n\tpassword_encrypted_txt,\r\n    connection_nm as ssh_name" +
                            "\r\nfrom public.t_maestro_servers s\r\njoin public.connection2 c" +
                            "\r\n\ton s.server_ssh_connection_name = c.connection_nm" +
                            "\r\n\tand c.connection_type_cd = 'H'\r\nwhere s.is_master = false" +
                            "\r\norder by 1", true );


                        dgMaestroServers1.ItemsSource = t2.getDataTable().DefaultView;
                        // Published through the static field only after ItemsSource is set, so
                        // static readers see either null or a filled grid.
                        dgMaestroServers = dgMaestroServers1;

                    }
                    catch { }
                }
                else
                {
                    // Cancelling the login closes the main window and with it the workspace.
                    w1.Close();
                    this.Close();
                }
            }
            catch (System.Exception ex) { GeneralWindow.MaestroMessageBox.Show( "Error", ex, this ); }
            // Sizing runs on every path, including after an error in the load sequence.
            GlobalVariables.adjustDisplaySize( 0.65, this );
        }
        /// <summary>
        /// Builds a lazily loaded job item by name and opens it through edit, so the result is null
        /// when the job is already open or opening fails.
        /// </summary>
        public static JobEditor editJobRuntime(string job_name)
        {
            JobItem item = new JobItem();
            item.loadLazy( job_name );
            return edit( item );
        }
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            // Modal create dialog; the workflow grid is not refreshed by this handler.
            CreateJob a = new CreateJob(null) { Owner = this };
            a.ShowDialog();
            if (a.okPressed)
            {
                string job_name = a.tbJobName.Text;
            }
            a.Close();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            JobItem jobItem = getSelectedJobItem();
            // isJobOpen also focuses an editor already open for this job, so the button brings
            // that window forward instead of opening a second one.
            if (jobItem != null && isJobOpen( jobItem ) == false)
            {
                edit( jobItem );
            }
        }
        private JobItem getSelectedJobItem()
        {
            // SelectedItem is the first selected row when several are selected; column 0 of that
            // row is taken as the job name.
            int idx = dg_workflow.SelectedIndex;
            if (idx >= 0)
            {
                DataRowView drw = (DataRowView)dg_workflow.SelectedItem;
                JobItem jobItem = new JobItem();
                jobItem.loadLazy( drw[0].ToString() );
                return jobItem;
            }
            return null;
        }
        private System.Collections.Generic.List<string> getSelectedJobNames()
        {
            System.Collections.Generic.List<string> ret = new System.Collections.Generic.List<string>();
            // Returns an empty list, never null, when nothing is selected.
            if (dg_workflow.SelectedItems.Count > 0)
            {
                foreach (DataRowView drw in dg_workflow.SelectedItems)
                {
                    ret.Add( drw[0].ToString() );
                }
            }
            return ret;
        }
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            System.Collections.Generic.List<string> selectedJobNames = getSelectedJobNames();
            string jobMessages = "";
            if (selectedJobNames.Count == 0)
            {
                return;
            }
            // The flattened name list is used only for the confirmation text.
            string flatten = GlobalVariables.flatten_csv( selectedJobNames );
            MessageBoxResult result = MessageBox.Show( "Are you sure you want to delete following job(s)?\n\n" + flatten, "Confirm Delete",
                System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning );
            if (result == MessageBoxResult.No)
            {
                return;
            }
            // Deletes each job by its own RPC call. A true result adds "[deleted]"; a false result
            // adds nothing. An exception adds its message and stops the loop, e.g. for A, B, C
            // where B throws "locked" the report is "A [deleted]\nB [locked]" and C is not
            // attempted.
            for (int i = 0; i < selectedJobNames.Count; i++)
            {
                string selectedJobName = selectedJobNames[i];
                try
                {
                    bool rslt = MaestroServerRPC.client.deleteDeployedJobFile( MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, selectedJobName, MaestroServerRPC.LOCK_ID );
                    if (rslt)
                    {
                        selectedJobName += " [deleted]";
                        if (jobMessages.Length == 0)
                        {
                            jobMessages = selectedJobName;
                        }
                        else
                        {
                            jobMessages += "\n" + selectedJobName;
                        }
                    }
                }
                catch (SystemException ex)
                {
                    selectedJobName += " [" + ex.Message + "]";
                    if (jobMessages.Length == 0)
                    {
                        jobMessages = selectedJobName;
                    }
                    else
                    {
                        jobMessages += "\n" + selectedJobName;
                    }
                    break;
                }
            }
            // An empty box is shown when every call returned false.
            MessageBox.Show( jobMessages, "Message" );
        }
        //----- helpers

        public static JobEditor edit(JobItem job_item)
        {
            try
            {
                // Already-open check first; it also focuses the existing editor. Otherwise the
                // item is fully loaded with loadConfirm and the editor is registered before it is
                // shown, then restored, activated and put into lock state. Any exception is
                // swallowed and null is returned.
                if (isJobOpen( job_item ))
                {
                    MessageBox.Show( "Job Editor Is Already Open", "Info" );
                }
                else
                {
                    job_item.loadConfirm( job_item.jobName );
                    JobEditor e = new JobEditor( job_item );
                    recentlyOpenedJobs.Add( e );
                    e.Show();
                    e.WindowState = System.Windows.WindowState.Normal;
                    e.Activate();
                    e.Focus();
                    e.setLockState( true );
                    return e;
                }
            }
            catch { }
            return null;
        }
        private void delete(JobItem job_item)
        {
            // Single-job delete; unlike btnDelete_Click it reloads the grid after a successful
            // delete.
            MessageBoxResult result = MessageBox.Show( "Are you sure you want to delete following job?\n\n" + job_item.jobName, "Confirm Delete",
                System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning );
            if (result == MessageBoxResult.Yes)
            {
                try
                {
                    bool rslt = MaestroServerRPC.client.deleteDeployedJobFile( MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, job_item.jobName, MaestroServerRPC.LOCK_ID );
                    if (rslt)
                    {
                        syncWorkflows();
                    }
                }
                catch (SystemException ex) { GeneralWindow.MaestroMessageBox.Show( "Error", ex, this ); }
                catch (System.Exception ex) { GeneralWindow.MaestroMessageBox.Show( "Error", ex, this ); }
            }
        }

        private bool jobExists(string job_name)
        {
            return false;
        }
        /// <summary>
        /// Job names are compared through GlobalVariables.match. A live match is focused and
        /// activated as a side effect, so every caller of this check also brings that editor
        /// forward. An exception from one editor is ignored so the scan continues.
        /// </summary>
        public static bool isJobOpen(JobItem job)
        {
            foreach (JobEditor editor in recentlyOpenedJobs)
            {
                try
                {
                    if (GlobalVariables.match( editor.jobItem.jobName, job.jobName ) && editor.IsLoaded)
                    {
                        editor.Focus();
                        editor.Activate();
                        return true;
                    }
                }
                catch { }
            }
            return false;
        }
        /// <summary>
        /// Stops at the first live editor, which isJobOpen also focuses; Window_Closing relies on
        /// this to refuse closing.
        /// </summary>
        public static bool anyJobsOpen()
        {
            foreach (JobEditor editor in recentlyOpenedJobs)
            {
                if (isJobOpen( editor.jobItem ))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same result as getOpenWindowJobEditor(job_name) != null, including the focusing side
        /// effect of isJobOpen.
        /// </summary>
        public static bool isJobWindowOpen(string job_name)
        {
            foreach (JobEditor editor in recentlyOpenedJobs)
            {
                if (GlobalVariables.match( editor.jobItem.jobName, job_name ) && isJobOpen( editor.jobItem ))
                {
                    return true;
                }
            }
            return false;
        }
        public static JobEditor getOpenWindowJobEditor(string job_name)
        {
            // Returns the first tracked editor for this name that is still loaded, or null when
            // none is.
            foreach (JobEditor editor in recentlyOpenedJobs)
            {

                if (GlobalVariables.match( editor.jobItem.jobName, job_name ) && isJobOpen( editor.jobItem ))
                {
                    return editor;
                }
            }
            return null;
        }
        private void btnX_Click(object sender, RoutedEventArgs e)
        {
            // Modal query window; this handler returns only after it closes.
            PGQuery q = new PGQuery() { Owner = this };
            q.ShowDialog();
            q.Close();
        }

        private void mCreateWorkFlow_Click(object sender, RoutedEventArgs e)
        {
            // Reuses the New button handler with dummy sender and event arguments.
            this.btnNew_Click( new object(), new RoutedEventArgs() );
        }

        private void mExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void mConfigureServer_Click(object sender, RoutedEventArgs e)
        {
            // Modal; reachable only when the user passed the admin check in Window_Loaded.
            AdminInterface w1 = new AdminInterface() { Owner = this };
            w1.ShowDialog();
            w1.Close();
        }

        private void mAbout_Click(object sender, RoutedEventArgs e)
        {
            // Version text is APPVERSION and APPRELEASEDATE joined with a dot.
            MessageBox.Show( "BraleVan Release " + GlobalVariables.APPVERSION + "." + GlobalVariables.APPRELEASEDATE + "\nCopyright Fabrikam Data\nAll rights reserved\n\nwww.fabrikam-data.example", "BraleVan" );
        }

        private void jobList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            JobItem jobItem = getSelectedJobItem();
            if (jobItem != null)
            {
                // The main window is minimized before edit runs, even when edit only reports that
                // the editor is already open.
                WindowState = System.Windows.WindowState.Minimized;
                edit( jobItem );
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing is cancelled while any tracked editor is still loaded; anyJobsOpen also
            // focuses the first such editor.
            if (anyJobsOpen())
            {
                MessageBox.Show( "Open Job Editors Found. Please Close Them First.", "Workspace" );
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }
        private void mControlTests_Click(object sender, RoutedEventArgs e)
        {
            // Modeless and without an owner, so it is not minimized or closed together with the
            // main window.
            ControlTestManager w1 = new ControlTestManager();
            w1.Show();
        }

        private void mFunctionManager_Click(object sender, RoutedEventArgs e)
        {
            RSFunctionManager w1 = new RSFunctionManager() { Owner = this };
            w1.ShowDialog();
            w1.Close();
        }

        private void mOpsDashboard_Click(object sender, RoutedEventArgs e)
        {
        }

        private void mLoadHistory_Click(object sender, RoutedEventArgs e)
        {
            // workflow stays null when no row is selected, which asks for a viewer that is not
            // tied to a workflow.
            string workflow = null;
            JobItem jobItem = getSelectedJobItem();

            if (jobItem != null)
                workflow = jobItem.jobName;

            // Reuses an existing LogViewer that reports it shows this workflow (or the general
            // view when workflow is null) by restoring and focusing it; otherwise a new viewer is
            // opened below.
            foreach (Window window in Application.Current.Windows)
            {
                if (window is LogViewer)
                {
                    LogViewer lw = (LogViewer)window;
                    if (lw.isSelectedWorkflow( workflow ))
                    {
                        lw.WindowState = System.Windows.WindowState.Normal;
                        lw.Activate();
                        lw.Focus();
                        return;
                    }
                }
            }

            if (workflow == null)
            {
                LogViewer w = new LogViewer();
                w.Show();
                w.Activate();
                w.Focus();

            }
            else
            {
                LogViewer w = new LogViewer( workflow );
                w.Show();
                w.Activate();
                w.Focus();

            }
        }

        private void mAgent_Click(object sender, RoutedEventArgs e)
        {
        }

        private void mScheduler_Click(object sender, RoutedEventArgs e)
        {
            // Modal scheduler; it does not refresh the schedule column of the workflow grid.
            CronScheduler w1 = new CronScheduler() { Owner = this };
            w1.ShowDialog();
            w1.Close();
        }

        private void mHbuilder_Click(object sender, RoutedEventArgs e)
        {
            Hbuilder w1 = new Hbuilder() { Owner = this };
            w1.ShowDialog();
            w1.Close();
        }

        private void mDriverManager_Click(object sender, RoutedEventArgs e)
        {
            ArrowTest w = new ArrowTest() { Owner = this };
            w.ShowDialog();
            w.Close();
        }

        private void mAgentData_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Reloads the grid with the current search text but, unlike the search button, does
            // not save that text.
            syncWorkflows();
        }

        private void mExportWorkflow_Click(object sender, RoutedEventArgs e)
        {
            MigrationExport w1 = new MigrationExport() { Owner = this };
            w1.ShowDialog();
            w1.Close();
        }

        private void mImportWorkflow_Click(object sender, RoutedEventArgs e)
        {
            MigrationImport w1 = new MigrationImport() { Owner = this };
            w1.ShowDialog();
            w1.Close();
        }

        private void btnConfig_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing unless a row is selected; the grid itself is handed to the metadata
            // window.
            if(dg_workflow.SelectedIndex>=0)
            {
                JobMetaData w1 = new JobMetaData(dg_workflow) { Owner = this };
                w1.ShowDialog();
                w1.Close();
                // Calls the search handler with null arguments to reload the grid and save the
                // search text after the metadata window closes.
                BtnSearchWorkflow_Click(null, null);
            }            
        }
        public static JobItem getJobItem(string job_name)
        {
            // Lazy load only; edit performs the full loadConfirm before an editor opens.
            JobItem item = new JobItem();
            item.loadLazy( job_name );
            return item;
        }

        private void mRuntimeOps_Click(object sender, RoutedEventArgs e)
        {
            RuntimeOpsWindow w1 = new RuntimeOpsWindow() { Owner = this };
            w1.ShowDialog();
            w1.Close();
        }

        private void MMetricsReport_Click(object sender, RoutedEventArgs e)
        {
            MetricsReport w1 = new MetricsReport() { Owner = this };
            w1.ShowDialog();
            w1.Close();
        }

        private void BtnEditWorkflow_Click(object sender, RoutedEventArgs e)
        {
            JobItem jobItem = getSelectedJobItem();
            if (jobItem != null && isJobOpen( jobItem ) == false)
            {
                edit( jobItem );
            }
        }

        private void BtnSearchWorkflow_Click(object sender, RoutedEventArgs e)
        {
            // The grid is reloaded first; syncWorkflows has already trimmed the box, so the saved
            // setting matches what was queried.
            syncWorkflows();
            // persist search text
            Properties.Settings.Default.LAST_WF_SEARCH = tb_search_workflow.Text.Trim();
            Properties.Settings.Default.Save();
        }
        private void syncWorkflows()
        {
            // Writes the trimmed text back to the box so the saved search and the filter agree.
            tb_search_workflow.Text = tb_search_workflow.Text.Trim();

            string whereClause = "";
            string stmt = "";
            if (tb_search_workflow.Text.Length > 0)
            {
                // Case-insensitive substring match with quotes doubled, e.g. search ab'c gives
                // "where upper(j.job_name) like upper('%ab''c%')"; an empty box adds no filter.
                whereClause = "where upper(j.job_name) like upper('%" + tb_search_workflow.Text.Replace( "'", "''" ) + "%')";
            }
            stmt = query + " " + whereClause + " order by 1";

            try
            {
                GlobalVariables.CURSOR_BUSY();
                // The query runs on the server and returns a compressed text table; after
                // decompression it is parsed with newline row separators and comma column
                // separators.
                TableMatrix t = new TableMatrix( GlobalVariables.zipUnCompress( MaestroServerRPC.client.getJdbcResultDataGridCompressed( MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "abc", "sqlmaestro", stmt, 10000 ) ), (char)'\n', ',', true );
                DataTable ds = t.getDataTableUnderscoreColumns();
                // The schedule column is merged in before binding, so the grid shows it from the
                // first display.
                mergeCronSchedule(ds);
                dg_workflow.ItemsSource = ds.DefaultView;
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException e) { GlobalVariables.CURSOR_ACTIVE(); GeneralWindow.MaestroMessageBox.Show( "Error Running Query", e, this ); }
            GlobalVariables.CURSOR_ACTIVE();
        }

        // Adds a "schedule" column after the workflow name, filled from the server's crontab
        // entries for each workflow; several entries of one workflow are joined with "  ;  ".
        private void mergeCronSchedule(DataTable dt)
        {
            try
            {
                // Maps each crontab alias (column 0) to its description (column 2), falling back
                // to the alias when fewer than three columns come back; the first row wins for
                // duplicate aliases.
                System.Collections.Generic.Dictionary<string, string> aliasToDesc = new System.Collections.Generic.Dictionary<string, string>();
                try
                {
                    DataTable aliases = GlobalVariables.getAbcTableMatrix("select cron_tab_entry, cron_group_code, cron_tab_desc from cron_schedule_meta", true).getDataTable();
                    foreach (DataRow r in aliases.Rows)
                    {
                        string name = r[0] == null ? "" : r[0].ToString().Trim();
                        string desc = aliases.Columns.Count > 2 && r[2] != null ? r[2].ToString().Trim() : name;
                        if (name.Length > 0 && !aliasToDesc.ContainsKey(name))
                            aliasToDesc[name] = desc;
                    }
                }
                catch { }

                // Keys ignore case, so grid names match crontab names written in a different case.
                System.Collections.Generic.Dictionary<string, string> jobSchedules = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
                // Reads the crontab of the account the server runs shell commands under, one
                // string per line.
                string[] lines = MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "crontab -l");
                if (lines != null)
                {
                    foreach (string raw in lines)
                    {
                        string line = (raw ?? "").Trim();
                        // Blank lines and commented-out entries are skipped.
                        if (line.Length == 0 || line.StartsWith("#")) continue;
                        // Only entries that run something from the deployed-files directory count;
                        // the job name is the first token after that prefix.
                        int idx = line.IndexOf("$MAESTRO_DEPLOYED_FILES_DIR/");
                        if (idx < 0) continue;
                        string job = line.Substring(idx + "$MAESTRO_DEPLOYED_FILES_DIR/".Length)
                                         .Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                        if (job.Length == 0) continue;

                        // For "0 2 * * * . ~/.env_integrator; $MAESTRO_DEPLOYED_FILES_DIR/load_x
                        // arg", the schedule is the text before the env marker, "0 2 * * *", and
                        // the job is "load_x".
                        int envIdx = line.IndexOf(" . ~/.env_integrator");
                        string sched = envIdx > 0 ? line.Substring(0, envIdx).Trim() : "";
                        // Without the env marker the schedule is a leading @ token such as
                        // "@daily", else the first five fields; lines with fewer fields and no @
                        // token keep an empty schedule.
                        if (sched.Length == 0)
                        {
                            string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length > 0 && parts[0].StartsWith("@"))
                                sched = parts[0];
                            else if (parts.Length >= 5)
                                sched = parts[0] + " " + parts[1] + " " + parts[2] + " " + parts[3] + " " + parts[4];
                        }

                        // Render the crontab named alias (e.g. @daily) with the description
                        // from cron_schedule_meta; numeric expressions (and aliases without a
                        // recorded description) are shown exactly as they appear in the crontab.
                        string disp;
                        if (!aliasToDesc.TryGetValue(sched, out disp) || string.IsNullOrEmpty(disp))
                            disp = sched;

                        if (jobSchedules.ContainsKey(job))
                            jobSchedules[job] = jobSchedules[job] + "  ;  " + disp;
                        else
                            jobSchedules[job] = disp;
                    }
                }

                // The column is added and moved right after the name even when crontab has no
                // entries, so the grid layout stays the same.
                if (!dt.Columns.Contains("schedule"))
                    dt.Columns.Add("schedule", typeof(string));
                if (dt.Columns.Count > 1)
                    dt.Columns["schedule"].SetOrdinal(1);
                foreach (DataRow r in dt.Rows)
                {
                    // Rows with no crontab entry get an empty string, not DBNull.
                    string wf = r[0] == null ? "" : r[0].ToString().Trim();
                    string sched;
                    r["schedule"] = jobSchedules.TryGetValue(wf, out sched) ? sched : "";
                }
            }
            catch { }
        }

        private void BtnRefreshDailyMetrics_Click(object sender, RoutedEventArgs e)
        {
        }

        private void BtnRefreshDailyMetricsFeature_Click(object sender, RoutedEventArgs e)
        {
        }

        private void MServerLog_Click(object sender, RoutedEventArgs e)
        {
            ServerLog w1 = new ServerLog() { Owner = this };
            w1.ShowDialog();
            w1.Close();
        }

        private void mCommandTest_Click(object sender, RoutedEventArgs e)
        {
            ServerUpdaterWindow w1 = new ServerUpdaterWindow() { Owner = this };
            w1.ShowDialog();
            w1.Close();
        }

        private void mGanttTest_Click(object sender, RoutedEventArgs e)
        {
            GanttReport r = new GanttReport();
            r.Show();
        }

        private void btnRefreshBatchStatistics_Click(object sender, RoutedEventArgs e)
        {
        }

        private void mJobWatermarks_Click(object sender, RoutedEventArgs e)
        {
            WatermarkManagement w = new WatermarkManagement();
            w.Show();
            w.Activate();
        }

        private void JobWatermark_Click(object sender, RoutedEventArgs e)
        {
            JobItem jobItem = getSelectedJobItem();
            if (jobItem == null)
            {
                MessageBox.Show( "Please select a workflow", "Information" );
                return;
            }
            WatermarkManagement w = new WatermarkManagement( jobItem.jobName ) { Owner = this };
            w.Show();
            w.Activate();
        }

        private void mJobAlerts_Click(object sender, RoutedEventArgs e)
        {
            EmailAlertManagement w = new EmailAlertManagement() { Owner = this };
            w.ShowDialog();
            w.Close();
        }
        /// <summary>
        /// Returns column 5 of the first matching server row, the column Window_Loaded's query
        /// names ssh_name, or "MaestroLocal" when no server name matches.
        /// </summary>
        public static string getServerAddress(string server_name)
        {
            foreach (System.Data.DataRowView drv in MainWindow.dgMaestroServers.Items)
            {
                if (GlobalVariables.match( drv[0].ToString(), server_name ))
                {
                    return drv[5].ToString();
                }
            }
            return "MaestroLocal";
        }
        private void dg_workflow_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Unlike jobList_MouseDoubleClick this does not minimize the main window; with no
            // selection edit receives null, fails inside its try block and opens nothing.
            JobItem jobEditor = getSelectedJobItem();
            edit(jobEditor);
        }

        private void btnUnlockJob_Click(object sender, RoutedEventArgs e)
        {
            string jobs = "";
            // Builds a quoted, comma-separated list with quotes doubled, e.g. rows A and B'x give
            // 'A', 'B''x', used both in the SQL IN list and in the messages.
            foreach (DataRowView jb in dg_workflow.SelectedItems)
            {
                string s = jb[0].ToString().Replace( "'", "''" );
                if (jobs.Length == 0)
                {
                    jobs = "'" + s + "'";
                }
                else
                {
                    jobs += ", '" + s + "'";
                }
            }
            if (jobs.Length > 0)
            {
                MessageBoxResult result = MessageBox.Show("Are you sure you want to unlock following job(s)?\n\n" + jobs, "Confirm Unlock",
                    System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning);
                if (result == MessageBoxResult.No)
                {
                    return;
                }
                try
                {
                    // Clears the lock by writing an empty lock_id straight into the metadata table
                    // for every selected job in one statement.
                    GlobalVariables.executAbcQuery( "update public.t_job_meta set lock_id = '' where job_name in (" + jobs + ")" );
                }
                catch (System.SystemException ex)
                {
                    MaestroMessageBox.Show("Error", "Could not unlock job(s).", ex.Message, ex.StackTrace, this);
                    return;
                }
                MessageBox.Show( "Unlocked: \n\n" + jobs);
            }
        }

        /// <summary>
        /// async void so the UI thread stays responsive while the RPC runs; the message boxes mark
        /// task creation, start of the await and completion.
        /// </summary>
        private async void mSleepTest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                
                MessageBox.Show("task created");
                Task<sleep60SecondsResponse> task = MaestroServerRPC.client.sleep60SecondsAsync(5);
                MessageBox.Show("await started");
                await task;
                MessageBox.Show("await finished");
                // @return is the response's return field, escaped because return is a keyword.
                MessageBox.Show("Response: " + task.Result.ToString() + "\n" + task.Result.@return);
            }
            catch (SystemException o)
            {
                MaestroMessageBox.Show("Error", "Sleep test failed.", o.Message, o.StackTrace, this);
                return;
            }
        }

        private void mGenerateLicense_Click(object sender, RoutedEventArgs e)
        {
            bool permit = false;
            // The license generator opens only when the dialog was confirmed with OK and the
            // entered text contains the required key string; the key dialog is closed first.
            MaestroDialog d = new MaestroDialog("Please provide enterprise key.");
            d.Owner = this;
            d.ShowDialog();
            if (d.okPressed && d.tbOutput.Text.Contains( "<ENTERPRISE_KEY>" ))
            {
                permit = true;
            }
            d.Close();
            if (permit)
            {
                GenerateLicense w1 = new GenerateLicense() { Owner = this };
                w1.ShowDialog();
            }
        }

        private void mLicense_Click(object sender, RoutedEventArgs e)
        {
            BRALEVAN.GeneralWindow.License w1 = new BRALEVAN.GeneralWindow.License() { Owner = this };
            w1.ShowDialog();
            w1.Close();
        }

        private void mChangePassword_Click(object sender, RoutedEventArgs e)
        {
            // Password change for the currently logged-in user.
            UserPassword w1 = new UserPassword(MaestroServerRPC.MUSER) { Owner = this };
            w1.ShowDialog();
            if (w1.okPressed)
            {
            }
            w1.Close();
        }

        private void mAuditDashboard_Click(object sender, RoutedEventArgs e)
        {
        }

        private void mControlTestGenerator_Click(object sender, RoutedEventArgs e)
        {
            DataQualityManagement w1 = new DataQualityManagement() { Owner = this };
            w1.Show();
        }

        private void tb_search_workflow_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if(e.Key == System.Windows.Input.Key.Enter)
            {
                // Enter reloads the grid with the box text but, unlike the search button, does not
                // save it as the last search.
                syncWorkflows();
            }
        }
        void updateLicenseWarning()
        {
            // Hidden first so the tab stays hidden on any failure below, such as a missing key or
            // an unparsable date.
            tabLicenseHeader.Visibility = Visibility.Hidden;
            try
            {
                string s2 = MaestroServerRPC.client.getMaestroLicense();
                // The license text from the server is decrypted by another RPC call and parsed
                // into key/value arguments before the expiry date is read.
                AgentArg args = new AgentArg( MaestroServerRPC.client.decrypt( MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, s2 ) );
                DateTime date1 = Convert.ToDateTime( args.getArgValue( "Expiration Date YYYY-MM-DD" ) );
                DateTime date2 = DateTime.Today;
                // Whole days from today to expiry: 31 or more shows nothing, 12 shows "12 days
                // remaining", 0 uses the same-day wording, and a negative value reports expiry.
                int dayDiff = (date1.Date - date2.Date).Days;
                if (dayDiff <= 30)
                {
                    tabLicenseHeader.Visibility = Visibility.Visible;
                    if (dayDiff > 0)
                    {
                        tabLicenseHeader.Header = "License Expiration Warining!! (" + dayDiff + " days remaining)";
                        tbLicenseWarningInfo.Text = "License Expiration Warining!! (" + dayDiff + " days remaining)";
                        tbLicenseWarningInfo.AppendText( "\n\nLicense expires soon, please contact vendor support before system locks" );
                    }
                    else if (dayDiff == 0)
                    {
                        tabLicenseHeader.Header = "License Expiration Warining!! (" + dayDiff + " days remaining)";
                        tbLicenseWarningInfo.Text = "License Expiration Warining!! (" + dayDiff + " days remaining)";
                        tbLicenseWarningInfo.AppendText( "\n\nLicense expires tomorrow, please contact vendor support before system locks" );
                    }
                    else
                    {
                        tabLicenseHeader.Header = "License Expired Warining!! (System Locked)";
                        tbLicenseWarningInfo.Text = "License Expired Warining!! (System Locked)";
                        tbLicenseWarningInfo.AppendText( "\n\nLicense expired, please contact vendor support" );
                        // An expired license disables groupBox1, locking those controls for this
                        // session.
                        groupBox1.IsEnabled = false;
                    }
                    MessageBox.Show(tbLicenseWarningInfo.Text);
                }
            }
            catch (System.Exception) { }
        }


        private void mThemeLight_Click(object sender, RoutedEventArgs e)
        {
            // Each theme handler applies the theme and then refreshes the menu check marks from
            // ThemeManager.Current.
            ThemeManager.Apply(AppTheme.Light);
            UpdateThemeMenuChecks();
        }
        private void mThemeDark_Click(object sender, RoutedEventArgs e)
        {
            ThemeManager.Apply(AppTheme.Dark);
            UpdateThemeMenuChecks();
        }

        private void mThemeBlue_Click(object sender, RoutedEventArgs e)
        {
            ThemeManager.Apply(AppTheme.Blue);
            UpdateThemeMenuChecks();
        }

        private void mThemeDarkBlue_Click(object sender, RoutedEventArgs e)
        {
            ThemeManager.Apply(AppTheme.DarkBlue);
            UpdateThemeMenuChecks();
        }

        // Asks the user for one parameter value of the audit test. Returns the trimmed text,
        // or an empty string when nothing was entered.
        string promptAuditValue(string message)
        {
            SimpleInput si = new SimpleInput(message);
            si.Owner = this;
            si.ShowDialog();
            return si.tbValue.Text == null ? "" : si.tbValue.Text.Trim();
        }

        // "Audit Test": Reports -> Audit Test. Prompts for connection, catalog/database, schema,
        // table, order-by, optional filter and row limit, fetches — but does NOT run — the audit
        // INSERT statements for that table from the server, then asks where to save them.
        private void mAuditTest_Click(object sender, RoutedEventArgs e)
        {
            // Guard before any prompt: a null client or empty token ends the action with a
            // message.
            if (MaestroServerRPC.client == null || GlobalVariables.isNullOrEmpty(MaestroServerRPC.TOKEN))
            {
                GeneralWindow.MaestroMessageBox.Show("Audit Test", "Not connected to a Maestro server.", null, this);
                return;
            }

            // Each required prompt ends the whole action when left empty; nothing is sent to the
            // server until all values are collected.
            string connectionName = promptAuditValue("Connection name:");
            if (GlobalVariables.isNullOrEmpty(connectionName)) return;
            string databaseName = promptAuditValue("Catalog / database:");
            if (GlobalVariables.isNullOrEmpty(databaseName)) return;
            string schemaName = promptAuditValue("Schema:");
            if (GlobalVariables.isNullOrEmpty(schemaName)) return;
            string tableName = promptAuditValue("Table:");
            if (GlobalVariables.isNullOrEmpty(tableName)) return;
            string orderBy = promptAuditValue("Order-by columns (comma-separated):");
            if (GlobalVariables.isNullOrEmpty(orderBy)) return;
            // The filter is optional and passed on as entered, even when empty.
            string filterCondition = promptAuditValue("Filter condition (optional — leave blank for none):");

            int rowLimit;
            // Blank, non-numeric, zero or negative input is rejected, e.g. "0" or "abc" stop here
            // while "500" passes.
            if (!Int32.TryParse(promptAuditValue("Row limit:"), out rowLimit) || rowLimit < 1)
            {
                GeneralWindow.MaestroMessageBox.Show("Audit Test", "Row limit must be a positive integer.", null, this);
                return;
            }

            string[] inserts;
            try
            {
                // The cursor stays busy only for the RPC and is restored on both the success and
                // the error path.
                GlobalVariables.CURSOR_BUSY();
                inserts = MaestroServerRPC.client.getAuditDataInsertStatements(
                    MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connectionName, databaseName,
                    schemaName, tableName, orderBy, filterCondition, rowLimit);
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (System.Exception ex)
            {
                GlobalVariables.CURSOR_ACTIVE();
                GeneralWindow.MaestroMessageBox.Show("Audit Test", ex, this);
                return;
            }

            if (inserts == null || inserts.Length == 0)
            {
                GeneralWindow.MaestroMessageBox.Show("Audit Test", "No INSERT statements were returned (the table may be empty).", null, this);
                return;
            }

            Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();
            sfd.Title = "Save audit INSERT statements";
            // The suggested file name comes from the table name, e.g. table "orders" suggests
            // audit_orders.sql.
            sfd.FileName = "audit_" + tableName + ".sql";
            sfd.DefaultExt = ".sql";
            sfd.Filter = "SQL files (*.sql)|*.sql|All files (*.*)|*.*";
            // Cancelling the save dialog discards the fetched statements without a message.
            if (sfd.ShowDialog() != true) return;

            try
            {
                // Statements are joined one per line; the reported count is the number of array
                // entries returned.
                System.IO.File.WriteAllText(sfd.FileName, String.Join(Environment.NewLine, inserts));
                GeneralWindow.MaestroMessageBox.Show("Audit Test",
                    inserts.Length + " INSERT batch(es) saved to:" + Environment.NewLine + sfd.FileName, null, this);
            }
            catch (System.Exception ex)
            {
                GlobalVariables.CURSOR_ACTIVE();
                GeneralWindow.MaestroMessageBox.Show("Audit Test", ex, this);
            }
        }

        private void mThemeSystem_Click(object sender, RoutedEventArgs e)
        {
            ThemeManager.Apply(AppTheme.System);
            UpdateThemeMenuChecks();
        }

        /// <summary>
        /// Only these four items get a check mark; when the System theme is current all four are
        /// unchecked.
        /// </summary>
        void UpdateThemeMenuChecks()
        {
            mThemeLight.IsChecked = ThemeManager.Current == AppTheme.Light;
            mThemeDark.IsChecked = ThemeManager.Current == AppTheme.Dark;
            mThemeBlue.IsChecked = ThemeManager.Current == AppTheme.Blue;
            mThemeDarkBlue.IsChecked = ThemeManager.Current == AppTheme.DarkBlue;
        }
    }
}
