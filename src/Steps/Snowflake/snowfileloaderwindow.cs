/*
 * Edits a Snowflake file-loader step: it chooses where the flat file comes from (an upstream
 * Onstage step, an SFTP or write-file step, or a local directory and pattern), the stage and file
 * format, and the column list held in a ColumnContainer. The constructor reads the step's upstream
 * links, picks a source, locks the radio buttons and fills the fields. The process* methods then
 * switch on or off the controls that suit that source. Columns can come from the step's saved
 * output columns, an Onstage step's transit columns, a table template picked through a connection
 * and schema browser, or a local file profiler. Preview runs shell commands through the server RPC
 * client, either locally or over the SFTP step's SSH connection. OK runs check() and hides the
 * window, leaving okPressed and container for the caller to read.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Snowflake
{
    public partial class SnowFileLoaderWindow : Window
    {
        /// <summary>
        /// Step being edited; its upstream links decide the source mode, and it is passed to
        /// dialogs and to showOptions.
        /// </summary>
        private SnowFileLoader step;
        /// <summary>
        /// Set to true only after check() passes and to false on Cancel; both buttons hide rather
        /// than close, so the caller can still read the controls.
        /// </summary>
        public bool okPressed;
        /// <summary>
        /// Column list the user edits; public so the caller can take the final columns after the
        /// dialog returns.
        /// </summary>
        public ColumnContainer container;

        /// <summary>
        /// The container is placed in the grid before any columns are added, and showOptions runs
        /// only once the whole list, including any Onstage transit columns, has been built.
        /// </summary>
        public SnowFileLoaderWindow(SnowFileLoader stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepItem;
            container = new ColumnContainer();
            gridContainer.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            Sftp sftpStep = step.getSftpStep();
            Onstage onstageStep = step.getOnstageStep();
            WriteFile writeFileStep = step.getWriteFileStep();

            // Saved output columns go in first; with an Onstage step its transit columns are
            // appended after them, and Window_Loaded later replaces the lot with the transit
            // columns alone.
            foreach (ColumnMeta column in step.outputColumns)
            {
                container.add(column.getSmartColumn());
            }

            // Onstage takes priority over SFTP or write-file, which takes priority over local; in
            // the first two cases all three radio buttons are disabled, so the source is fixed.
            if (onstageStep != null)
            {
                rbOnstage.IsChecked = true;
                rbLocal.IsEnabled = false;
                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;
                processOnstage();
                foreach (ColumnMeta column in onstageStep.transitColumns)
                {
                    container.add(column.getSmartColumn());
                }
            }
            else if (sftpStep != null || writeFileStep != null)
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
                tbLocalFile.Text = step.localFilePattern;
                tbLocalDirectory.Text = step.localDir;
            }
            else
            {
                rbLocal.IsChecked = true;
                rbLocal.IsEnabled = true;
                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;
                processLocal();
                tbLocalFile.Text = step.localFilePattern;
                tbLocalDirectory.Text = step.localDir;
            }

            foreach (SmartColumn smartColumn in container.lbColumns)
            {
                smartColumn.showOptions(step);
            }

            tbStage.Text = step.stageName;
            tbFormat.Text = step.formatName;
            checkDeleteLoadedFiles.IsChecked = step.isDeleteLocalFile;
            isAutoWatermark.IsChecked = step.isAutoWatermark;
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
        /// Two dialogs in sequence: a connection is picked from t_jdbc, sorted case-insensitively,
        /// and cancelling returns at once; then a schema browser picks a table. On OK the whole
        /// column list is replaced.
        /// </summary>
        private void btnLoadKnownStructure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string connectionName = "";
                string sql = "select connection_name, jdbc_driver_name from t_jdbc order by lower(connection_name)";
                SelectDataGrid selectConnection = new SelectDataGrid("Select Connection", sql, "ABC");
                selectConnection.Owner = this;
                selectConnection.ShowDialog();
                if (selectConnection.okPressed)
                {
                    // Index 0 is connection_name, the first column of the query above.
                    connectionName = ((DataRowView)selectConnection.dgSelect.SelectedItem)[0].ToString();
                    selectConnection.Close();
                }
                else
                {
                    selectConnection.Close();
                    return;
                }

                SchemaBrowser schemaBrowser = new SchemaBrowser("onstage", connectionName, 1);
                schemaBrowser.Owner = this;
                schemaBrowser.ShowDialog();
                if (schemaBrowser.okPressed)
                {
                    container.lbColumns.Clear();
                    // Each template column is cloned, and a clone is kept only if
                    // setOnstageDataType accepts it for the job type, so columns without a mapping
                    // are dropped.
                    foreach (SmartColumn column in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), connectionName, schemaBrowser.catalogObject.catalogValue, schemaBrowser.catalogObject.schemaValue, schemaBrowser.catalogObject.tableValue, "SELECT * FROM $TARGET $LIMIT_EXPRESSION"))
                    {
                        SmartColumn cloned = column.clone();
                        if (cloned.setOnstageDataType(step.getJobType()))
                        {
                            container.lbColumns.Add(cloned);
                        }
                    }
                }
                schemaBrowser.Close();
                // Runs even when the schema browser was cancelled, re-applying options to the
                // existing columns.
                container.showOptions(step);
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private void rbLocal_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }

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
        /// Checks onstage, then SFTP, then local; the first checked button decides which process*
        /// method sets up the controls.
        /// </summary>
        private void rbClick()
        {
            if (rbOnstage.IsChecked == true)
            {
                processOnstage();
                return;
            }
            if (rbSFTP.IsChecked == true)
            {
                processSftp();
                return;
            }
            if (rbLocal.IsChecked == true)
            {
                processLocal();
            }
        }

        /// <summary>
        /// With an Onstage source, column editing, preview and the files tab are all disabled.
        /// </summary>
        private void processOnstage()
        {
            btnAddMetadataColumns.IsEnabled = false;
            btnLoadKnownStructure.IsEnabled = false;
            groupLocalFile.Header = "Flat File Provided By Onstage";
            btnPreviewFileOutput.IsEnabled = false;
            tbPreviewData.IsEnabled = false;
            tabFiles.IsEnabled = false;
        }

        /// <summary>
        /// Columns stay editable but the files tab is not. Preview is turned back off for a
        /// write-file source because the preview code only reads the SFTP step's directory and
        /// file.
        /// </summary>
        private void processSftp()
        {
            btnAddMetadataColumns.IsEnabled = true;
            btnLoadKnownStructure.IsEnabled = true;
            groupLocalFile.Header = "Flat File Provided By Input Step";
            tabFiles.IsEnabled = false;
            btnPreviewFileOutput.IsEnabled = true;
            tbPreviewData.IsEnabled = true;
            if (step.getWriteFileStep() != null)
            {
                btnPreviewFileOutput.IsEnabled = false;
                tbPreviewData.IsEnabled = false;
            }
        }

        private void processLocal()
        {
            btnAddMetadataColumns.IsEnabled = true;
            groupLocalFile.Header = "Flat File";
            btnLoadKnownStructure.IsEnabled = true;
            tabFiles.IsEnabled = true;
            btnPreviewFileOutput.IsEnabled = true;
            tbPreviewData.IsEnabled = true;
        }

        /// <summary>
        /// Picking a folder sets only the directory and keeps the file field. Picking a file sets
        /// the directory to its parent and the file field to its name.
        /// </summary>
        private void btnBrowseLocalFile_Click(object sender, RoutedEventArgs e)
        {
            SSHFileBrowser browser = new SSHFileBrowser(false, true);
            browser.Owner = this;
            browser.ShowDialog();
            if (browser.okPressed)
            {
                TreeViewItem selected = (TreeViewItem)browser.treeRoot.SelectedItem;
                if (selected != null)
                {
                    SftpFile file = (SftpFile)selected.Header;
                    if (file.isFolder)
                    {
                        tbLocalDirectory.Text = file.fullPath;
                    }
                    else
                    {
                        tbLocalDirectory.Text = file.parentPath;
                        tbLocalFile.Text = file.tbName.Text;
                    }
                }
            }
            browser.Close();
        }

        /// <summary>
        /// Letters, digits and / . _ - * ? [ ] ~ pass through, so glob patterns still expand in the
        /// shell, and every other character gets a backslash; for example "my dir/a b*.csv" becomes
        /// "my\ dir/a\ b*.csv". Null is treated as an empty string.
        /// </summary>
        private static string ShellEscapePattern(string value)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char ch in value ?? "")
            {
                if (char.IsLetterOrDigit(ch) || "/._-*?[]~".IndexOf(ch) >= 0) escaped.Append(ch);
                else escaped.Append('\\').Append(ch);
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Two shell runs per source: file --mime first, stopping if any output line mentions
        /// charset=binary in any case; then ls lists the pattern's matches, head keeps the first,
        /// sed wraps it in double quotes, and xargs head prints at most 65535 bytes of that one
        /// file. For data_*.csv matching a.csv and b.csv, only a.csv is shown.
        /// </summary>
        private void btnPreviewFileOutput_Click(object sender, RoutedEventArgs e)
        {
            if (rbLocal.IsChecked == true)
            {
                // Raw lengths are tested here, while check() trims; a blank-only field gets past
                // this test.
                if (tbLocalDirectory.Text.Length == 0 || tbLocalFile.Text.Length == 0)
                {
                    MessageBox.Show("Missing directory or file name", "Error");
                    return;
                }
                try
                {
                    bool isBinary = false;
                    // Directory and file are joined before escaping, so a wildcard in the file
                    // name still works as a glob.
                    string filePath = ShellEscapePattern(tbLocalDirectory.Text + "/" + tbLocalFile.Text);
                    string mimeCommand = "file --mime " + filePath;
                    foreach (string line in MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, mimeCommand))
                    {
                        if (line.ToLower().Contains("charset=binary")) isBinary = true;
                    }
                    if (isBinary)
                    {
                        MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                        return;
                    }
                    string previewCommand = "ls -1 " + filePath + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";
                    GlobalVariables.CURSOR_BUSY();
                    tbPreviewData.Text = "";
                    foreach (string line in MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, previewCommand))
                    {
                        // Each returned line is appended with a newline, rebuilding the text box
                        // content on every line.
                        tbPreviewData.Text = tbPreviewData.Text + line + "\n";
                    }
                    GlobalVariables.CURSOR_ACTIVE();
                }
                catch (SystemException ex)
                {
                    GlobalVariables.CURSOR_ACTIVE();
                    MaestroMessageBox.Show("Error", ex, this);
                }
            }
            else if (rbSFTP.IsChecked == true)
            {
                try
                {
                    // Without an SFTP step nothing happens, which is the write-file case where
                    // processSftp has already disabled this button.
                    Sftp sftpStep = step.getSftpStep();
                    if (sftpStep != null)
                    {
                        bool isBinary = false;
                        string filePath = ShellEscapePattern(sftpStep.sourceDir + "/" + sftpStep.sourceFile);
                        string mimeCommand = "file --mime " + filePath;
                        // Same mime test as the local branch, but run over the SFTP step's named
                        // SSH connection.
                        foreach (string line in MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftpStep.sshConnectionName, mimeCommand))
                        {
                            if (line.ToLower().Contains("charset=binary")) isBinary = true;
                        }
                        if (isBinary)
                        {
                            MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                            return;
                        }
                        GlobalVariables.CURSOR_BUSY();
                        string previewCommand = "ls -1 " + filePath + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";
                        tbPreviewData.Text = "";
                        foreach (string line in MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftpStep.sshConnectionName, previewCommand))
                        {
                            tbPreviewData.Text = tbPreviewData.Text + line + "\n";
                        }
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
                catch (SystemException ex)
                {
                    GlobalVariables.CURSOR_ACTIVE();
                    MaestroMessageBox.Show("Error", ex, this);
                }
            }
        }

        /// <summary>
        /// Messages come in a fixed order and stop at the first failure. Columns, stage and format
        /// are always required, directory and file only in local mode, and text fields are trimmed
        /// first.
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
        /// True as soon as any column has its key box ticked; an empty list gives false.
        /// </summary>
        public bool supportsMerge()
        {
            foreach (SmartColumn column in container.lbColumns)
            {
                if (column.checkKey.IsChecked == true) return true;
            }
            return false;
        }

        private void BtnBrowseStage_Click(object sender, RoutedEventArgs e)
        {
            // Stages are listed in the schema named by the job's $SYSTEM_DEFAULT_DATABASE and
            // $SYSTEM_DEFAULT_SCHEMA arguments.
            SelectDataGrid selectStage = new SelectDataGrid("Select File Stage", "SHOW STAGES IN SCHEMA " + step.getJobWindow().configArg.getArgValue("$SYSTEM_DEFAULT_DATABASE") + "." + step.getJobWindow().configArg.getArgValue("$SYSTEM_DEFAULT_SCHEMA"), step);
            selectStage.Owner = this;
            selectStage.ShowDialog();
            if (selectStage.okPressed)
            {
                DataRowView row = (DataRowView)selectStage.dgSelect.SelectedItem;
                // Index 10 of the SHOW STAGES row must read EXTERNAL exactly; otherwise the field
                // is cleared and the choice is rejected.
                if (row[10].ToString().CompareTo("EXTERNAL") != 0)
                {
                    MessageBox.Show("File(s) provided by onstage, sftp or local must use stage type EXTERNAL", "Error");
                    tbStage.Text = "";
                    return;
                }
                // Builds a quoted three-part name from columns 2, 3 and 1, which SHOW output gives
                // as database, schema and object name.
                tbStage.Text = "\"" + row[2].ToString() + "\".\"" + row[3].ToString() + "\".\"" + row[1].ToString() + "\"";
            }
            selectStage.Close();
        }

        private void BtnBrowseFormat_Click(object sender, RoutedEventArgs e)
        {
            SelectDataGrid selectFormat = new SelectDataGrid("Select File Format", "SHOW FILE FORMATS IN SCHEMA " + step.getJobWindow().configArg.getArgValue("$SYSTEM_DEFAULT_DATABASE") + "." + step.getJobWindow().configArg.getArgValue("$SYSTEM_DEFAULT_SCHEMA"), step);
            selectFormat.Owner = this;
            selectFormat.ShowDialog();
            if (selectFormat.okPressed)
            {
                DataRowView row = (DataRowView)selectFormat.dgSelect.SelectedItem;
                // Same quoted three-part name as for stages, but no type is checked for formats.
                tbFormat.Text = "\"" + row[2].ToString() + "\".\"" + row[3].ToString() + "\".\"" + row[1].ToString() + "\"";
            }
            selectFormat.Close();
        }

        /// <summary>
        /// Needs an existing column list. Each of the three file-metadata columns is added only if
        /// no column of that name exists, so repeated clicks add no duplicates.
        /// </summary>
        private void BtnAddMetadataColumns_Click(object sender, RoutedEventArgs e)
        {
            if (container.lbColumns.Count == 0)
            {
                MessageBox.Show("Please select a table structure first", "Error");
                return;
            }
            if (container.lbColumns.Count > 0)
            {
                if (container.getSmartColumnByName("_ELTM_META_FILE_NAME") == null)
                {
                    container.add(new SmartColumn("_ELTM_META_FILE_NAME", "VARCHAR(256)"));
                }
                if (container.getSmartColumnByName("_ELTM_META_FILE_CREATED") == null)
                {
                    container.add(new SmartColumn("_ELTM_META_FILE_CREATED", "TIMESTAMPNTZ"));
                }
                if (container.getSmartColumnByName("_ELTM_META_FILE_MODIFIED") == null)
                {
                    container.add(new SmartColumn("_ELTM_META_FILE_MODIFIED", "TIMESTAMPNTZ"));
                }
            }
        }

        /// <summary>
        /// With an Onstage step, the list built in the constructor is cleared and reloaded with
        /// only the transit columns. Any exception here is ignored.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (step.getOnstageStep() != null)
                {
                    container.clear();
                    foreach (ColumnMeta column in step.getOnstageStep().transitColumns)
                    {
                        container.add(column.getSmartColumn());
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does nothing unless both directory and file are filled in. On OK the column list becomes
        /// clones of the profiler's columns, and the directory and file are taken back from the
        /// profiler, where the user may have changed them.
        /// </summary>
        private void btnProfileData_Click(object sender, RoutedEventArgs e)
        {
            if (tbLocalDirectory.Text.Length > 0 && tbLocalFile.Text.Length > 0)
            {
                LocalFileProfiler profiler = new LocalFileProfiler(step, tbLocalDirectory.Text, tbLocalFile.Text);
                profiler.Owner = this;
                profiler.ShowDialog();
                if (profiler.okPressed)
                {
                    container.lbColumns.Clear();
                    foreach (SmartColumn column in profiler.container.lbColumns)
                    {
                        container.add(column.clone());
                    }
                    tbLocalDirectory.Text = profiler.tbDirectory.Text;
                    tbLocalFile.Text = profiler.tbFileName.Text;
                }
                profiler.Close();
            }
        }
    }
}
