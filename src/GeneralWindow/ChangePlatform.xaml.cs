/*
 * Moves a job and the jobs that depend on it from one platform connection to another. On load, the
 * window asks the server for the jobs dependent on the given job and adds the job itself. It also
 * reads that job's current platform and offers as targets the t_jdbc connections whose driver jar
 * starts with MPP, leaving out the source. Apply first backs up every listed job's deployed file
 * into a timestamped "original" folder. Then, for each job still on the source platform, it
 * switches the job and its steps to the new platform, saves, and writes the deployed file it
 * fetches again into a "modified" folder.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.UserControls;
using System;
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    public partial class ChangePlatform : Window
    {
        /// <summary>
        /// The job the window was opened for; on load it is added to the job list if the server did
        /// not return it.
        /// </summary>
        private string jobName;
        private MainWindow mainWindow;


        public ChangePlatform(string job_name, MainWindow main_window)
        {
            InitializeComponent();
            jobName = job_name;
            mainWindow = main_window;
            labelJob.Content = job_name;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any failure here is swallowed, and the list then keeps whatever it held before.
                string[] jobs = MaestroServerRPC.client.getDependentJobs(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, jobName);
                listJobs.Items.Clear();
                foreach (string item in jobs) listJobs.Items.Add(item);
            }
            catch (Exception) { }

            // The job is loaded lazily and then confirmed before its platform ID is read, and the
            // Apply loop does the same for each job.
            JobItem jobItem = MainWindow.getJobItem(jobName);
            jobItem.loadLazy(jobName);
            jobItem.loadConfirm(jobName);
            tbSrcPlatform.Text = jobItem.getPlatformID();

            // This ensures the chosen job is itself processed even when it is not among the
            // returned dependents.
            if (!GlobalVariables.valueExists(jobName, listJobs)) listJobs.Items.Add(jobName);


            //load platform information
            cbModifiedPlatform.Items.Clear();

            try
            {
                // Doubling single quotes keeps the value inside the SQL string literal, so a'b
                // becomes a''b.
                string srcPlatform = (tbSrcPlatform.Text ?? string.Empty).Replace("'", "''");
                var listPlatform = GlobalVariables.getQueryValueTupleList("select connection_name from t_jdbc where jdbc_driver_jar like 'MPP%' and connection_name != '" + srcPlatform + "'");

                foreach (string item in listPlatform)
                {
                    cbModifiedPlatform.Items.Add(item);
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load MPP platform list", ex.Message, ex.StackTrace, this);
                // Returning early leaves the target list empty, so Apply will stop at the missing
                // new platform check.
                return;
            }

        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                dialog.Description = "Select a folder for your application.";
                dialog.ShowNewFolderButton = true;

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string selectedPath = dialog.SelectedPath;
                    tbFolderPath.Text = selectedPath;
                    // A path typed into the dialog may not exist yet, so it is created here.
                    if (!System.IO.Directory.Exists(selectedPath))
                    {
                        System.IO.Directory.CreateDirectory(selectedPath);
                    }
                }
            }
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            if (GlobalVariables.isNullOrEmpty(tbSrcPlatform))
            {
                MessageBox.Show("Missing Original Platform Connection");
                return;
            }
            if (GlobalVariables.isNullOrEmpty(cbModifiedPlatform))
            {
                MessageBox.Show("Missing New Platform Connection");
                return;
            }
            if (GlobalVariables.isNullOrEmpty(tbFolderPath))
            {
                MessageBox.Show("Missing Folder Path");
                return;
            }

            // Each path reads DateTime.Now separately, so the two 14-digit suffixes can differ if
            // a second passes between the calls.
            string originalFilesPath = tbFolderPath.Text + "\\original_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string modifiedFilesPath = tbFolderPath.Text + "\\modified_" + DateTime.Now.ToString("yyyyMMddHHmmss");

            if (!System.IO.Directory.Exists(originalFilesPath))
            {
                System.IO.Directory.CreateDirectory(originalFilesPath);
            }

            if (!System.IO.Directory.Exists(modifiedFilesPath))
            {
                System.IO.Directory.CreateDirectory(modifiedFilesPath);
            }

            try
            {
                foreach (string item in listJobs.Items)
                {
                    // Every listed job is backed up before any edit, including jobs that will not
                    // be changed, and the job name is used directly as the file name.
                    byte[] data = MaestroServerRPC.client.getDeployedJobFileContentCompressed(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, item);
                    System.IO.File.WriteAllText(originalFilesPath + "\\" + item, GlobalVariables.zipUnCompress(data));
                }

                int jobEdit = 0;
                int stepEdit = 0;

                foreach (string item in listJobs.Items)
                {
                    JobItem jobItem = MainWindow.getJobItem(item);
                    jobItem.loadLazy(item);
                    jobItem.loadConfirm(item);
                    // Only an exact, case-sensitive match with the untrimmed source text is
                    // changed; the other jobs keep their platform.
                    if (jobItem.PLATFORM_UID.Equals(tbSrcPlatform.Text))
                    {

                        // The new ID is set on both the job item and its editor before the steps
                        // are altered and the job detail is saved.
                        JobEditor jobEditor = MainWindow.edit(jobItem);
                        jobItem.PLATFORM_UID = cbModifiedPlatform.Text.Trim();
                        jobEditor.JOB_CONNECTION_UID = cbModifiedPlatform.Text.Trim();



                        jobItem.saveJobConfigurationUpdatePlatformID(cbModifiedPlatform.Text.Trim());

                        foreach (StepItem stepItem in jobEditor.getAllSteps())
                        {
                            stepItem.alterTargetPlatformID(tbSrcPlatform.Text, cbModifiedPlatform.Text.Trim());
                            // The count includes every step visited, whether or not
                            // alterTargetPlatformID changed it.
                            stepEdit = stepEdit + 1;
                        }
                        jobEditor.jobItem.saveJobDetail(jobEditor.canvas, false, jobEditor);
                        jobEditor.Close();
                        jobEdit = jobEdit + 1;
                     

                        // This is fetched after the save, so it holds the server's content at this
                        // point for comparison with the backup.
                        byte[] data = MaestroServerRPC.client.getDeployedJobFileContentCompressed(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, item);
                        System.IO.File.WriteAllText(modifiedFilesPath + "\\" + item, GlobalVariables.zipUnCompress(data));
                    }
                }

                MessageBox.Show("Workflow Platform Edit(s): " + jobEdit.ToString() + "\nStep Edits(s): "+stepEdit.ToString() + "\nOriginal Backup Path: " + originalFilesPath + "\nModified Files Path: " + modifiedFilesPath, "Result");
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Platform change failed", ex.Message, ex.StackTrace, this);
                return;
            }

            try
            {
                // Both folders are opened in the shell's file browser, and any failure to open
                // them is ignored.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = originalFilesPath, UseShellExecute = true, Verb = "open" });
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = modifiedFilesPath, UseShellExecute = true, Verb = "open" });
            }
            catch { }

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing here leaves all jobs unchanged.
            this.Close();
        }

       
    }
}
