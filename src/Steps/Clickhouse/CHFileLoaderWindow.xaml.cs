/*
 * Edits a ClickHouse file-load step: its column list, where the flat file comes from (an upstream
 * Onstage step, an upstream Sftp step, or a local path), and its load and merge query templates.
 * The constructor picks the source from whichever upstream step exists, locks that choice, and
 * calls the matching process method to enable or disable the controls. Preview runs shell commands
 * through MaestroServerRPC, either locally or over the Sftp step's SSH connection. OK runs check()
 * and then hides the window rather than closing it, leaving okPressed, container and the text
 * boxes readable by the owner.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Clickhouse
{
    /// <summary>
    /// Interaction logic for CHFileLoaderWindow.xaml
    /// </summary>
    public partial class CHFileLoaderWindow : Window
    {
        /// <summary>
        /// Only read in this window, to seed the controls and to find upstream steps; none of its
        /// fields are assigned here.
        /// </summary>
        private CHFileLoader step;
        /// <summary>
        /// Becomes true only after check() passes in btnOK_Click; Cancel resets it to false.
        /// </summary>
        public bool okPressed = false;
        /// <summary>
        /// Holds the SmartColumn rows; check() and supportsMerge() both inspect its lbColumns.
        /// </summary>
        public ColumnContainer container;

        public CHFileLoaderWindow(CHFileLoader stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepItem;
            // The column container is built in code and placed into gridContainer with no margin.
            container = new ColumnContainer();
            gridContainer.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            // Source precedence is Onstage, then Sftp, then local: if both upstream steps exist,
            // the Onstage branch wins.
            Sftp sftpStep = step.getSftpStep();
            Onstage onstageStep = step.getOnstageStep();

            // The step's saved output columns go in first; in the Onstage branch the upstream
            // transit columns are appended after them.
            foreach (ColumnMeta columnMeta in step.outputColumns)
            {
                container.add(columnMeta.getSmartColumn());
            }

            if(onstageStep != null)
            {
                rbOnstage.IsChecked = true;
                // All three radio buttons are disabled in every branch, so the source is fixed for
                // the dialog's lifetime and the rb*_Click handlers cannot fire from user clicks.
                rbLocal.IsEnabled = false;
                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;
                processOnstage();
                foreach (ColumnMeta columnMeta in onstageStep.transitColumns)
                {
                    container.add(columnMeta.getSmartColumn());
                }
                
            }else if (sftpStep != null)
            {
                rbSFTP.IsChecked = true;
                rbLocal.IsEnabled = false;
                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;
                processSftp();
            }
            else
            {
                rbLocal.IsChecked = true;
                rbLocal.IsEnabled = false;
                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;
                processLocal();
                // Saved local path values are restored only in the local branch; the other sources
                // never fill these boxes.
                tbLocalFile.Text = step.localFilePattern;
                tbLocalDirectory.Text = step.localDir;
            }

            // showOptions runs after every column has been added, including Onstage transit
            // columns.
            foreach (SmartColumn column in container.lbColumns)
            {
                column.showOptions(step);
            }

            tbLoadQueryTemplate.Text = step.loadQuery;
            tbMergeQueryTemplate.Text = step.mergeQuery;

            // An empty saved template falls back to the step's default, e.g. loadQuery "" shows
            // loadQueryDefault instead.
            if(tbLoadQueryTemplate.Text.Length == 0)
            {
                tbLoadQueryTemplate.Text = step.loadQueryDefault;
            }

            if (tbMergeQueryTemplate.Text.Length == 0)
            {
                tbMergeQueryTemplate.Text = step.mergeQueryDefault;
            }

            // This overrides the enabling done by processSftp or processLocal, so both templates
            // start read-only until their edit checkboxes are ticked.
            tbLoadQueryTemplate.IsEnabled = false;
            tbMergeQueryTemplate.IsEnabled = false;
        }

        private void rbOnstage_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }

        private void rbSFTP_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }

        private void btnLoadKnownStructure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The schema browser is modal; its columns are cloned into this list only when the
                // user confirms.
                SchemaBrowser win = new SchemaBrowser(step.getJobType(), step.getPlatformID(), 1);
                win.Owner = this;
                win.ShowDialog();
                if (win.okPressed)
                {
                    // Confirming replaces the whole column list rather than merging into it.
                    container.lbColumns.Clear();
                    foreach (SmartColumn item in win.getMppColumnNamesTable())
                    {
                        container.lbColumns.Add(item.clone());
                    }
                }
                win.Close();
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch { }

            // Options are reapplied to every column whether or not the browser was confirmed,
            // because this loop sits outside the try.
            foreach (SmartColumn column in container.lbColumns)
            {
                column.showOptions(step);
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
        /// Only the first checked source is processed, tested in the order Onstage, Sftp, local.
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
        /// The file comes from the Onstage step, so structure loading, the local file group,
        /// preview and load-query editing are all turned off; the merge tab stays usable.
        /// </summary>
        private void processOnstage()
        {
            btnLoadKnownStructure.IsEnabled = false;
            groupLocalFile.IsEnabled = false;
            groupLocalFile.Header = "Flat File Provided By Onstage";
            btnPreviewFileOutput.IsEnabled = false;
            tbPreviewData.IsEnabled = false;
            tabMergeQuery.IsEnabled = true;
            checkEditLoadQuery.IsEnabled = false;
            tbLoadQueryTemplate.IsEnabled = false;
        }

        /// <summary>
        /// The file location comes from the Sftp step, so the local path group is disabled while
        /// preview, structure loading and load-query editing stay available.
        /// </summary>
        private void processSftp()
        {
            btnLoadKnownStructure.IsEnabled = true;
            groupLocalFile.IsEnabled = false;
            groupLocalFile.Header = "Flat File Provided By Sftp";
            tabMergeQuery.IsEnabled = true;
            btnPreviewFileOutput.IsEnabled = true;
            tbPreviewData.IsEnabled = true;
            checkEditLoadQuery.IsEnabled = true;
            tbLoadQueryTemplate.IsEnabled = true;
        }

        /// <summary>
        /// Local source enables every file control, including the path group used by preview,
        /// profiling and check().
        /// </summary>
        private void processLocal()
        {
            groupLocalFile.Header = "Flat File";
            btnLoadKnownStructure.IsEnabled = true;
            groupLocalFile.IsEnabled = true;
            tabMergeQuery.IsEnabled = true;
            btnPreviewFileOutput.IsEnabled = true;
            tbPreviewData.IsEnabled = true;
            checkEditLoadQuery.IsEnabled = true;
            tbLoadQueryTemplate.IsEnabled = true;
        }

        private void btnBrowseLocalFile_Click(object sender, RoutedEventArgs e)
        {
            SSHFileBrowser win = new SSHFileBrowser(false, true);
            win.Owner = this;
            win.ShowDialog();
            if (win.okPressed)
            {
                // The selected tree node's Header is cast to SftpFile; a folder sets only the
                // directory, while a file sets the directory from its parent path and the name
                // from its label.
                TreeViewItem item = (TreeViewItem)win.treeRoot.SelectedItem;

                if (item != null)
                {
                    SftpFile file = (SftpFile)item.Header;
                    if(file.isFolder)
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
            win.Close();
        }

        /// <summary>
        /// Puts a backslash before each shell-special character; null gives "". Example: "my
        /// file;x" becomes "my\ file\;x". The characters * and ? are not in the set, so a file
        /// pattern still expands in the shell.
        /// </summary>
        private static string shellEscape(string value)
        {
            if (value == null)
            {
                return "";
            }

            StringBuilder escaped = new StringBuilder();
            foreach (char ch in value)
            {
                if ("\\'\"$`;&|<>() \t\r\n!#{}".IndexOf(ch) >= 0)
                {
                    escaped.Append('\\');
                }
                escaped.Append(ch);
            }
            return escaped.ToString();
        }

        private void btnPreviewFileOutput_Click(object sender, RoutedEventArgs e)
        {
            if (rbLocal.IsChecked == true)
            {
                // Uses raw Length here, so whitespace-only values pass this test, unlike the
                // trimmed test in check().
                if(tbLocalDirectory.Text.Length == 0 || tbLocalFile.Text.Length == 0)
                {
                    MessageBox.Show("Missing directory or file name", "Error");
                    return;
                }

                try
                {
                    bool isBinary = false;
                    // file --mime reports charset=binary for binary and compressed files such as
                    // gzip archives; any output line containing it stops the preview.
                    string cmd = "file --mime " + shellEscape(tbLocalDirectory.Text) + "/" + shellEscape(tbLocalFile.Text);
                    foreach (string line in MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, cmd))
                    {
                        if (line.ToLower().Contains("charset=binary"))
                        {
                            isBinary = true;
                        }
                    }

                    if (isBinary)
                    {
                        MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                        return;
                    }

                    // ls -1 expands the possibly wildcard pattern, head -n1 keeps the first match,
                    // the two sed calls wrap that name in double quotes so xargs passes it as one
                    // argument, and head -c 65535 reads at most 65535 bytes of it.
                    string cmd2 = "ls -1 " + shellEscape(tbLocalDirectory.Text) + "/" + shellEscape(tbLocalFile.Text) + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";
                    // The busy cursor is set only after the binary check, so the early return
                    // above leaves the cursor untouched.
                    GlobalVariables.CURSOR_BUSY();
                    tbPreviewData.Text = "";
                    foreach (string line in MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, cmd2))
                    {
                        // Each returned line gets a trailing newline, so the preview ends with one
                        // extra line break.
                        tbPreviewData.Text = tbPreviewData.Text + line + "\n";
                    }
                    GlobalVariables.CURSOR_ACTIVE();
                }
                catch (System.SystemException ex)
                {
                    // The cursor is restored before the error is shown, since the normal restore
                    // above is skipped when an exception is thrown.
                    GlobalVariables.CURSOR_ACTIVE();
                    MaestroMessageBox.Show("Error", ex,this);
                }
            }
            else if (rbSFTP.IsChecked == true)
            {
                try
                {
                    // The Sftp preview ignores the local text boxes and uses the Sftp step's
                    // sourceDir and sourceFile over its named SSH connection; with no Sftp step
                    // nothing happens.
                    Sftp sftpStep = step.getSftpStep();
                    if (sftpStep != null)
                    {
                        bool isBinary = false;
                        string cmd = "file --mime " + shellEscape(sftpStep.sourceDir) + "/" + shellEscape(sftpStep.sourceFile);
                        foreach (string line in MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftpStep.sshConnectionName, cmd))
                        {
                            if (line.ToLower().Contains("charset=binary"))
                            {
                                isBinary = true;
                            }
                        }

                        if(isBinary)
                        {
                            MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                            return;
                        }

                        // Same first-match, 65535-byte pipeline as the local branch, run on the
                        // remote host through getSSHOutput.
                        string cmd2 = "ls -1 " + shellEscape(sftpStep.sourceDir) + "/" + shellEscape(sftpStep.sourceFile) + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";
                        GlobalVariables.CURSOR_BUSY();
                        tbPreviewData.Text = "";
                        foreach (string line in MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftpStep.sshConnectionName,cmd2))
                        {
                            tbPreviewData.Text = tbPreviewData.Text + line + "\n";
                        }
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
                catch (System.SystemException ex)
                {
                    GlobalVariables.CURSOR_ACTIVE();
                    MaestroMessageBox.Show("Error", ex,this);
                }
            }
        }

        /// <summary>
        /// Ticking the box lets the load template be edited; unticking makes it read-only again
        /// without undoing edits.
        /// </summary>
        private void checkEditLoadQuery_Click(object sender, RoutedEventArgs e)
        {
            if (checkEditLoadQuery.IsChecked == true)
            {
                tbLoadQueryTemplate.IsEnabled = true;
            }
            else
            {
                tbLoadQueryTemplate.IsEnabled = false;
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: at least one column, load
        /// placeholders, merge placeholders, then trimmed local path and pattern for the local
        /// source only. Contains is case-sensitive, so "$target" does not satisfy "$TARGET".
        /// </summary>
        private bool check()
        {
            if(container.lbColumns.Count == 0)
            {
                MessageBox.Show("Missing columns", "Error");
                return false;
            }

            // Example: a load template with $TARGET but no $FILENAME fails here.
            if (!tbLoadQueryTemplate.Text.Contains("$TARGET") || !tbLoadQueryTemplate.Text.Contains("$FILENAME"))
            {
                MessageBox.Show("Missing one or more variables for $TARGET, $FILENAME, $LOGDIR", "Error");
                return false;
            }

            // The merge template is checked for all four placeholders even when no column is
            // marked as key.
            if (!tbMergeQueryTemplate.Text.Contains("$SOURCE") || !tbMergeQueryTemplate.Text.Contains("$TARGET") || !tbMergeQueryTemplate.Text.Contains("$KEY_COLUMNS") || !tbMergeQueryTemplate.Text.Contains("$COLUMNS"))
            {
                MessageBox.Show("Missing one or more variables for $SOURCE, $TARGET, $COLUMNS, $KEY_COLUMNS", "Error");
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

            return true;
        }

        /// <summary>
        /// Same enable toggle as the load template checkbox, applied to the merge template.
        /// </summary>
        private void checkModifyMergeQuery_Click(object sender, RoutedEventArgs e)
        {
            if(checkModifyMergeQuery.IsChecked == true)
            {
                tbMergeQueryTemplate.IsEnabled = true;
            }
            else
            {
                tbMergeQueryTemplate.IsEnabled = false;
            }
        }

        /// <summary>
        /// True as soon as one column has its key checkbox ticked; an empty column list returns
        /// false.
        /// </summary>
        public bool supportsMerge()
        {
            foreach(SmartColumn smartColumn in container.lbColumns)
            {
                if(smartColumn.checkKey.IsChecked == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Does nothing unless both the directory and the file name are filled in.
        /// </summary>
        private void brnProfileData_Click(object sender, RoutedEventArgs e)
        {
            if (tbLocalDirectory.Text.Length > 0 && tbLocalFile.Text.Length > 0)
            {
                LocalFileProfiler win = new LocalFileProfiler(step, tbLocalDirectory.Text, tbLocalFile.Text);
                win.Owner = this;
                win.ShowDialog();

                if (win.okPressed)
                {
                    // On confirm the profiler's columns replace the current list as clones, and
                    // the directory and file name it ended with are copied back.
                    container.lbColumns.Clear();
                    foreach (SmartColumn column in win.container.lbColumns)
                    {
                        container.add(column.clone());
                    }
                    tbLocalDirectory.Text = win.tbDirectory.Text;
                    tbLocalFile.Text = win.tbFileName.Text;
                }
                win.Close();
            }
        }
    }
}
