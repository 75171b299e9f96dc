/*
 * Dialog that edits a SQLFileLoader step. The constructor lists the step's saved columns and picks
 * the source mode from the upstream step: Onstage first, then Sftp, otherwise local. It locks the
 * radio buttons to that mode and reloads the saved text fields. The process methods enable or
 * disable controls for a mode, and rbClick routes radio clicks to them. Preview runs shell
 * commands through the Maestro RPC client, either locally or over the Sftp step's SSH connection,
 * after screening the path for shell metacharacters. OK and Cancel only hide the window and set
 * okPressed, so the caller can still read the controls after ShowDialog and then closes the
 * window.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.MaestroService;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.GeneralWindow;
using System.Data;

namespace BRALEVAN.Steps.SQLWarehouse
{
    public partial class SQLFileLoaderWindow : Window
    {
        /// <summary>
        /// The step being edited; this class reads saved values and upstream steps from it, and the
        /// step's showInterface copies the results back.
        /// </summary>
        SQLFileLoader step;
        /// <summary>
        /// Set true only by btnOK_Click after check passes; the caller reads it once ShowDialog
        /// returns.
        /// </summary>
        public bool okPressed = false;
        /// <summary>
        /// Public so that the step can read lbColumns after the dialog is hidden.
        /// </summary>
        public ColumnContainer container;

        public SQLFileLoaderWindow(SQLFileLoader stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepItem;

            container = new ColumnContainer();
            gridContainer.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            // Both lookups happen before the mode is chosen; when both upstream steps exist, the
            // Onstage branch wins.
            Sftp sftpStep = step.getSftpStep();
            Onstage onstageStep = step.getOnstageStep();

            //add columns
            foreach (ColumnMeta col in step.outputColumns)
                container.add(col.getSmartColumn());

            // The Onstage transit columns are appended after the saved ones; container.add skips
            // a column that is already listed, so reopening the dialog lists each column once.
            if (onstageStep != null)
            {
                //onstageselected
                rbOnstage.IsChecked = true;

                // The upstream step fixes where the file comes from, so none of the three radio
                // buttons can be changed.
                rbLocal.IsEnabled = false;
                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;

                processOnstage();

                //add columns from onstage
                foreach (ColumnMeta col in onstageStep.transitColumns)
                    container.add(col.getSmartColumn());
            }
            else if (sftpStep != null)
            {
                rbSFTP.IsChecked = true;

                rbLocal.IsEnabled = false;
                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;

                processSftp();
            }
            else if (step.isLocal)
            {
                rbLocal.IsChecked = true;
                rbLocal.IsEnabled = true;

                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;

                processLocal();

                //load existing
                tbLocalFile.Text = step.localFilePattern;
                tbLocalDirectory.Text = step.localDir;
            }

            else
            {
                // Same as the isLocal branch: with no upstream Onstage or Sftp step, local mode is
                // the default and only the local button stays enabled.
                rbLocal.IsChecked = true;
                rbLocal.IsEnabled = true;

                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;

                processLocal();

                //load existing
                tbLocalFile.Text = step.localFilePattern;
                tbLocalDirectory.Text = step.localDir;
            }

            // Runs after every column, Onstage ones included, has been added, so each one gets its
            // step-specific options.
            foreach (SmartColumn sCol in container.lbColumns)
                sCol.showOptions(step);

            //load existing
            tbStage.Text = step.stageName;
            tbFormat.Text = step.formatName;
            tbLoadSyntax.Text = step.loadSyntax;
            tbLoadOption.Text = step.loadOption;
            checkDeleteLoadedFiles.IsChecked = step.isDeleteLocalFile;
        }

        private void rbOnstage_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }

        private void rbSFTP_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }

        /// <summary>
        /// Replaces the whole column list with clones of the schema browser's columns; any
        /// exception is caught and ignored, and showOptions still runs on whatever columns are
        /// listed afterwards.
        /// </summary>
        private void btnLoadKnownStructure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SchemaBrowser bro = new SchemaBrowser(step.getJobType(), step.getPlatformID(), 1);
                bro.Owner = this;
                bro.ShowDialog();

                if (bro.okPressed)
                {
                    container.lbColumns.Clear();
                    foreach (SmartColumn col in bro.getMppColumnNamesTable())
                        container.lbColumns.Add(col.clone());
                }
                bro.Close();

                GlobalVariables.CURSOR_ACTIVE();
            }
            catch { }

            foreach (SmartColumn sCol in container.lbColumns)
                sCol.showOptions(step);
        }

        private void rbLocal_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }

        /// <summary>
        /// Hide rather than Close keeps the controls readable after ShowDialog returns.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        /// <summary>
        /// Checks the buttons in the order Onstage, Sftp, local; if none is checked, nothing
        /// changes.
        /// </summary>
        private void rbClick()
        {
            if (rbOnstage.IsChecked == true)
                processOnstage();

            else if (rbSFTP.IsChecked == true)
                processSftp();

            else if (rbLocal.IsChecked == true)
                processLocal();
        }
        /// <summary>
        /// With Onstage the file comes from the upstream step, so loading a known structure,
        /// previewing and the file tab are all disabled.
        /// </summary>
        private void processOnstage()
        {
            btnLoadKnownStructure.IsEnabled = false;
            groupLocalFile.Header = "Flat File Provided By Onstage";
            btnPreviewFileOutput.IsEnabled = false;
            tbPreviewData.IsEnabled = false;

            tabFiles.IsEnabled = false;
        }

        /// <summary>
        /// Structure loading and preview stay available, but the file tab is disabled because the
        /// path comes from the Sftp step.
        /// </summary>
        private void processSftp()
        {
            btnLoadKnownStructure.IsEnabled = true;
            groupLocalFile.Header = "Flat File Provided By Sftp";
            tabFiles.IsEnabled = false;
            btnPreviewFileOutput.IsEnabled = true;
            tbPreviewData.IsEnabled = true;
        }

        private void processLocal()
        {
            groupLocalFile.Header = "Flat File";
            btnLoadKnownStructure.IsEnabled = true;

            tabFiles.IsEnabled = true;

            btnPreviewFileOutput.IsEnabled = true;
            tbPreviewData.IsEnabled = true;
        }

        /// <summary>
        /// Choosing a folder fills only the directory box; choosing a file fills the directory with
        /// its parent path and the file box with its name; cancelling or selecting nothing leaves
        /// both boxes unchanged.
        /// </summary>
        private void btnBrowseLocalFile_Click(object sender, RoutedEventArgs e)
        {
            SSHFileBrowser fileBro = new SSHFileBrowser(false, true);
            fileBro.Owner = this;
            fileBro.ShowDialog();

            if (fileBro.okPressed)
            {
                TreeViewItem treeItem = (TreeViewItem)fileBro.treeRoot.SelectedItem;
                if (treeItem != null)
                {
                    SftpFile file = (SftpFile)treeItem.Header;
                    if (file.isFolder)
                        tbLocalDirectory.Text = file.fullPath;
                    else
                    {
                        tbLocalDirectory.Text = file.parentPath;
                        tbLocalFile.Text = file.tbName.Text;
                    }
                }
            }

            fileBro.Close();
        }

        /// <summary>
        /// Rejects any of ; &amp; | ` $ &lt; &gt; ( ) \ ' " CR or LF, while null passes. For
        /// example, "/data/in" and "*.csv" pass, so glob patterns still reach the shell, but "a;b"
        /// and "$HOME" fail.
        /// </summary>
        private static bool isSafeShellArgument(string value)
        {
            return value == null || !Regex.IsMatch(value, @"[;&|`$<>()\\'""\r\n]");
        }

        /// <summary>
        /// Local mode runs commands with runLocalShell on the text-box path. Sftp mode runs them
        /// with getSSHOutput on the Sftp step's connection, using its sourceDir and sourceFile.
        /// Onstage mode has no branch because its preview button is disabled.
        /// </summary>
        private void btnPreviewFileOutput_Click(object sender, RoutedEventArgs e)
        {
            if (rbLocal.IsChecked == true)
            {
                // Uses the untrimmed lengths, unlike check, so a name made only of spaces gets
                // past this test.
                if (tbLocalDirectory.Text.Length == 0 || tbLocalFile.Text.Length == 0)
                {
                    MessageBox.Show("Missing directory or file name", "Error");
                    return;
                }
                if (!isSafeShellArgument(tbLocalDirectory.Text) || !isSafeShellArgument(tbLocalFile.Text))
                {
                    MessageBox.Show("Invalid characters in directory or file name", "Error");
                    return;
                }
                try
                {
                    bool isBinary = false;
                    // file --mime prints lines such as "x.gz: application/gzip; charset=binary";
                    // any output row containing charset=binary, in any case, stops the preview.
                    string checkCommand = "file --mime " + tbLocalDirectory.Text + "/" + tbLocalFile.Text;
                    foreach (string row in MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, checkCommand))
                    {
                        if (row.ToLower().Contains("charset=binary"))
                            isBinary = true;
                    }

                    if (isBinary)
                    {
                        MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                        return;
                    }

                    // Takes the first path matching the pattern, wraps it in double quotes so
                    // xargs passes it as one argument, and prints up to 65535 bytes of it. For
                    // example, /data and *.csv give "/data/a.csv" when a.csv is listed first.
                    string command = "ls -1 " + tbLocalDirectory.Text + "/" + tbLocalFile.Text + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";

                    GlobalVariables.CURSOR_BUSY();
                    tbPreviewData.Text = "";
                    // Each output row is appended with its own newline, so the preview keeps the
                    // file's line breaks.
                    foreach (string row in MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, command))
                        tbPreviewData.Text += row + "\n"; ;

                    GlobalVariables.CURSOR_ACTIVE();
                }
                catch (System.SystemException ex)
                {
                    GlobalVariables.CURSOR_ACTIVE();

                    MaestroMessageBox.Show("Error", ex, this);
                }
            }

            else if (rbSFTP.IsChecked == true)
            {
                try
                {
                    Sftp sftpStep = step.getSftpStep();
                    // With no Sftp step connected, the click does nothing.
                    if (sftpStep != null)
                    {
                        // The values screened here come from the Sftp step, not from the text
                        // boxes.
                        if (!isSafeShellArgument(sftpStep.sourceDir) || !isSafeShellArgument(sftpStep.sourceFile))
                        {
                            MessageBox.Show("Invalid characters in directory or file name", "Error");
                            return;
                        }

                        bool isBinary = false;
                        string checkCommand = "file --mime " + sftpStep.sourceDir + "/" + sftpStep.sourceFile;
                        foreach (string row in MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftpStep.sshConnectionName, checkCommand))
                        {
                            if (row.ToLower().Contains("charset=binary"))
                                isBinary = true;
                        }

                        if (isBinary)
                        {
                            MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                            return;
                        }
                        GlobalVariables.CURSOR_BUSY();

                        string command = "ls -1 " + sftpStep.sourceDir + "/" + sftpStep.sourceFile + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";
                        tbPreviewData.Text = "";
                        foreach (string row in
                            MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftpStep.sshConnectionName, command))
                            tbPreviewData.Text += row + "\n";

                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
                catch (System.SystemException ex)
                {
                    GlobalVariables.CURSOR_ACTIVE();

                    MaestroMessageBox.Show("Error", ex, this);
                }

            }
        }

        /// <summary>
        /// Stops at the first failure with a message. Columns are always required, the directory
        /// and file only in local mode, and the stage and format in every mode, all compared after
        /// trimming.
        /// </summary>
        private bool check()
        {
            if (container.lbColumns.Count == 0)
            {
                MessageBox.Show("Missing columns", "Error");
                return false;
            }

            if (rbLocal.IsChecked == true)
            {
                if (tbLocalDirectory.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Missing directory", "Error");
                    return false;
                }

                if (tbLocalFile.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Missing file name / pattern", "Error");
                    return false;
                }
            }

            if (tbStage.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing file stage", "Error");
                return false;
            }
            if (tbFormat.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing file format", "Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// supportsMerge feeds the step's enableDeltaLoad.
        /// </summary>
        public bool supportsMerge()
        {
            //if any column is selected as key, then supports merge
            foreach (SmartColumn col in container.lbColumns)
            {
                if (col.checkKey.IsChecked == true)
                    return true;
            }
            return false;
        }

        private void RbCloud_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }

        /// <summary>
        /// Lists the external data sources; in a selected row, index 1 is taken as the name and
        /// index 2 as the location. The location must contain "wasbs", in any case; otherwise
        /// tbStage is cleared and the method returns.
        /// </summary>
        private void BtnBrowseStage_Click(object sender, RoutedEventArgs e)
        {
            SelectDataGrid wind = new SelectDataGrid("Select File Stage"
                    , "select * from sys.external_data_sources order by lower(name)"
                    , step);
            wind.Owner = this;
            wind.ShowDialog();

            if (wind.okPressed)
            {
                DataRowView drv = (DataRowView)wind.dgSelect.SelectedItem;

                if (!drv[2].ToString().ToLower().Contains("wasbs"))
                {
                    MessageBox.Show("Data source location url must start with wasbs://....", "Error");
                    tbStage.Text = "";
                    return;
                }

                tbStage.Text = drv[1].ToString();
            }

            wind.Close();
        }

        private void BtnBrowseFormat_Click(object sender, RoutedEventArgs e)
        {
            SelectDataGrid wind = new SelectDataGrid("Select File Format"
                    , "select * from sys.external_file_formats order by lower(name)"
                    , step);
            wind.Owner = this;
            wind.ShowDialog();

            if (wind.okPressed)
            {
                // Index 1 of the selected row is taken as the file format name.
                DataRowView drv = (DataRowView)wind.dgSelect.SelectedItem;
                tbFormat.Text = drv[1].ToString();
            }

            wind.Close();
        }
    }
}
