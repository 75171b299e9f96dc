/*
 * Edits the settings of a Netezza file-load step in a modal WPF window: the column list, the file
 * location and the load and merge query templates. The constructor looks up the step's upstream
 * Onstage and Sftp steps and fixes the source mode to Onstage, Sftp or Local, in that priority.
 * The matching process method then enables or disables controls for that mode. Columns come from
 * the step itself, a schema browser or a file profiler, and each of these replaces the container
 * contents. Preview runs shell commands through the Maestro RPC client, either locally or over the
 * Sftp step's SSH connection. OK runs check() and hides the window, and the caller then reads
 * okPressed, container and the text boxes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using System.IO;

using BRALEVAN.GeneralWindow;
using BRALEVAN.Steps.Common;
using BRALEVAN.UserControls;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.MaestroService;

namespace BRALEVAN.Steps.Netezza
{
    /// <summary>
    /// Interaction logic for NZFileLoaderWindow.xaml
    /// </summary>
    public partial class NZFileLoaderWindow : Window
    {
        /// <summary>
        /// Step being edited; it supplies the columns, directory, file pattern and query templates,
        /// and is passed to each column's showOptions.
        /// </summary>
        private NZFileLoader step;

        /// <summary>
        /// Set true only by OK after check() passes; callers test it once ShowDialog returns.
        /// </summary>
        public bool okPressed = false;
        /// <summary>
        /// Holds the SmartColumn rows shown in gridContainer; its lbColumns is what check(),
        /// supportsMerge and the caller read.
        /// </summary>
        public ColumnContainer container;

        public NZFileLoaderWindow(NZFileLoader stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = stepItem;

            // The container is created in code and placed in gridContainer here, so it exists
            // before any columns are added below.
            this.container = new ColumnContainer();
            gridContainer.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            // Either may be null; when both are null the Local branch below is taken.
            Sftp sftp = step.getSftpStep();
            Onstage onstage = step.getOnstageStep();  
            
            // The step's saved output columns are loaded first in every mode.
            foreach (MetaData.ColumnMeta m in step.outputColumns)
            {
                container.add(m.getSmartColumn());
            }

            // Onstage takes priority over Sftp when both are connected. Every branch disables all
            // three radio buttons, so the mode follows the upstream steps rather than a user
            // choice.
            if (onstage != null)
            {
                rbOnstage.IsChecked = true;

                rbLocal.IsEnabled = false;
                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;

                processOnstage();

                // In Onstage mode the Onstage step's transit columns are appended after the step's
                // own output columns.
                foreach (MetaData.ColumnMeta m in onstage.transitColumns)
                {
                    container.add(m.getSmartColumn());
                }
            }
            else if (sftp != null)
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

                // Only Local mode fills the file fields from the step; in the other modes the file
                // comes from the upstream step.
                tbLocalFile.Text = (step.localFilePattern);
                tbLocalDirectory.Text = step.localDir;
            }

            // showOptions runs on every column once the list is complete, including any appended
            // transit columns.
            foreach (SmartColumn c in container.lbColumns)
            {
                c.showOptions(step);
            }

            // Query
            tbLoadQueryTemplate.Text = step.loadQuery;
            tbMergeQueryTemplate.Text = step.mergeQuery;

            // An empty saved template is replaced by the step's default template, for load and
            // merge alike.
            if (tbLoadQueryTemplate.Text.Length == 0)
            {
                tbLoadQueryTemplate.Text = (step.loadQueryDefault);
            }
            if (tbMergeQueryTemplate.Text.Length == 0)
            {
                tbMergeQueryTemplate.Text = (step.mergeQueryDefault);
            }

            // These lines run after the process method, so both templates start disabled whatever
            // the mode; checkEditLoadQuery and checkModifyMergeQuery enable them again.
            tbLoadQueryTemplate.IsEnabled = false;
            tbMergeQueryTemplate.IsEnabled = false;
        }

        // READER TYPE SELECTION
        private void rbOnstage_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }
       
        private void rbSFTP_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }

        /// <summary>
        /// Replaces the column list with clones of the columns chosen in a schema browser opened
        /// for the step's job type and platform. When the browser is cancelled, the list is left as
        /// it was.
        /// </summary>
        private void btnLoadKnownStructure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SchemaBrowser browser = new SchemaBrowser(step.getJobType(), step.getPlatformID(), 1);
                browser.Owner = this;
                browser.ShowDialog();

                if (browser.okPressed)
                {
                    container.lbColumns.Clear();
                    foreach (SmartColumn c in browser.getMppColumnNamesTable())
                    {
                        container.lbColumns.Add(c.clone());
                    }
                }
                browser.Close();
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch
            {
            }

            // The catch discards any exception, so this refresh of column options runs whether or
            // not the browser call succeeded.
            foreach (SmartColumn c in container.lbColumns)
            {
                c.showOptions(step);
            }
        }
        
        private void rbLocal_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }

        /// <summary>
        /// Hide rather than Close ends ShowDialog while keeping the controls readable by the
        /// caller; on a failed check the window stays up so the user can correct it.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        /// <summary>
        /// Applies the control layout for whichever radio button is checked; if none is checked,
        /// nothing changes.
        /// </summary>
        private void rbClick()
        {
            if (rbOnstage.IsChecked.GetValueOrDefault())
            {
                processOnstage();
            }
            else if (rbSFTP.IsChecked.GetValueOrDefault())
            {
                processSftp();
            }
            else if (rbLocal.IsChecked.GetValueOrDefault())
            {
                processLocal();
            }
        }

        /// <summary>
        /// Onstage mode: the file comes from the Onstage step, so structure loading, the file
        /// fields, preview and load query editing are disabled, and only the merge query tab stays
        /// available.
        /// </summary>
        private void processOnstage()
        {
            btnLoadKnownStructure.IsEnabled = false;
            groupLocalFile.IsEnabled = false;
            groupLocalFile.Header = "Flat File Provided By Onstage";

            btnPreviewFileOutput.IsEnabled = false;
            tbPreviewData.IsEnabled = false;

            // Load/Load Query
            tabMergeQuery.IsEnabled = true;
            checkEditLoadQuery.IsEnabled = false;
            tbLoadQueryTemplate.IsEnabled = false;  
        }

        /// <summary>
        /// Sftp mode: the file fields stay disabled because the directory and name come from the
        /// Sftp step, but structure loading, preview and load query editing are enabled.
        /// </summary>
        private void processSftp()
        {
            btnLoadKnownStructure.IsEnabled = true;
            groupLocalFile.IsEnabled = false;
            groupLocalFile.Header = "Flat File Provided By Sftp";

            // Load/Load Query
            tabMergeQuery.IsEnabled = true;

            btnPreviewFileOutput.IsEnabled = true;
            tbPreviewData.IsEnabled = true;

            checkEditLoadQuery.IsEnabled = true;
            tbLoadQueryTemplate.IsEnabled = true;
        }

        /// <summary>
        /// Local mode: every file, preview and query control is enabled.
        /// </summary>
        private void processLocal()
        {

            groupLocalFile.Header = "Flat File";
            btnLoadKnownStructure.IsEnabled = true;
            groupLocalFile.IsEnabled = true;

            // Load/Load Query
            tabMergeQuery.IsEnabled = true;

            btnPreviewFileOutput.IsEnabled = true;
            tbPreviewData.IsEnabled = true;

            checkEditLoadQuery.IsEnabled = true;
            tbLoadQueryTemplate.IsEnabled = true;
        }

        /// <summary>
        /// Browses files over SSH. Choosing a folder sets only the directory and keeps the current
        /// file name; choosing a file sets the directory to its parent path and the file field to
        /// its name. With no selection both fields stay unchanged.
        /// </summary>
        private void btnBrowseLocalFile_Click(object sender, RoutedEventArgs e)
        {
            SSHFileBrowser ff = new SSHFileBrowser(false, true);
            ff.Owner = this;
            ff.ShowDialog();
            if (ff.okPressed)
            {
                var selectedItem = (TreeViewItem)ff.treeRoot.SelectedItem;
                if (selectedItem != null)
                {
                    SftpFile f = (SftpFile)selectedItem.Header;
                    if (f.isFolder)
                    {
                        this.tbLocalDirectory.Text = f.fullPath;
                    }
                    else
                    {
                        tbLocalDirectory.Text = f.parentPath;
                        tbLocalFile.Text = f.tbName.Text;
                    }
                }
            }
            ff.Close();
        }

        /// <summary>
        /// Returns false when the value contains any listed shell metacharacter, quote, backslash
        /// or line break, and true for null. For example /data/in passes and a;b fails.
        /// </summary>
        private static bool isSafeShellValue(string value)
        {
            if (value == null)
            {
                return true;
            }
            return value.IndexOfAny(new char[] { ';', '&', '|', '`', '<', '>', '(', ')', '"', '\'', '\\', '\n', '\r' }) < 0;
        }

        /// <summary>
        /// Shows the start of the source file in tbPreviewData. Each mode first runs file --mime on
        /// directory/file and refuses the file when the output mentions charset=binary; otherwise
        /// it reads up to 65535 bytes of the first match. Local uses runLocalShell with the text
        /// box values, and Sftp uses getSSHOutput on the Sftp step's connection with its sourceDir
        /// and sourceFile. In Onstage mode nothing happens.
        /// </summary>
        private void btnPreviewFileOutput_Click(object sender, RoutedEventArgs e)
        {
            if (rbLocal.IsChecked.GetValueOrDefault())
            {
                if (tbLocalDirectory.Text.Length == 0 || tbLocalFile.Text.Length == 0)
                {
                    MessageBox.Show("Missing directory or file name", "Error");
                }
                else if (!isSafeShellValue(tbLocalDirectory.Text) || !isSafeShellValue(tbLocalFile.Text))
                {
                    MessageBox.Show("Invalid characters in directory or file name", "Error");
                }
                else
                {
                    try
                    {
                        bool isBinary = false;
                        string fileProfileCommand = "file --mime " + tbLocalDirectory.Text + "/" + tbLocalFile.Text;   
                        
                        foreach (string line in MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, fileProfileCommand))                                
                        {
                            // Lower-casing makes the match case-insensitive, and any single output
                            // line containing charset=binary marks the file as binary.
                            if(line.ToLower().Contains("charset=binary"))
                            {
                                isBinary = true;
                            }
                        }

                        if (isBinary)
                        {
                            MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                        }
                        else
                        {
                            // ls -1 lists matches one per line and head -n1 keeps the first. The
                            // two sed calls wrap that name in double quotes so xargs passes a name
                            // with spaces as one argument. head -c 65535 then reads at most 65535
                            // bytes. For a pattern matching a.csv and b.csv, only a.csv is shown.
                            string cat_command = "ls -1 " + tbLocalDirectory.Text + "/" + tbLocalFile.Text + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";

                            GlobalVariables.CURSOR_BUSY();
                            tbPreviewData.Text = "";
                            foreach (string line in MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, cat_command))
                            {
                                // Each returned line is appended with a newline, so the preview
                                // keeps the file's line layout.
                                tbPreviewData.Text = (tbPreviewData.Text + line + "\n");
                            }
                            GlobalVariables.CURSOR_ACTIVE();
                        }
                    }
                    catch(System.SystemException exp)
                    {
                        GlobalVariables.CURSOR_ACTIVE();
                        MaestroMessageBox.Show("Error", exp, this);
                    }
                }
            }
            else if (rbSFTP.IsChecked.GetValueOrDefault())
            {
                try
                {
                    Sftp sftpStep = step.getSftpStep();
                    // With no Sftp step connected, the preview does nothing.
                    if (sftpStep != null)
                    {
                        // The Sftp step's own directory and file are checked here, since they are
                        // not typed into this window.
                        if (!isSafeShellValue(sftpStep.sourceDir) || !isSafeShellValue(sftpStep.sourceFile))
                        {
                            MessageBox.Show("Invalid characters in directory or file name", "Error");
                            return;
                        }

                        bool isBinary = false;
                        string fileProfileCommand = "file --mime " + sftpStep.sourceDir + "/" + sftpStep.sourceFile;

                        foreach (string line in MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftpStep.sshConnectionName,fileProfileCommand))
                        {
                            if (line.ToLower().Contains("charset=binary"))
                            {
                                isBinary = true;
                            }
                        }

                        if (isBinary)
                        {
                            MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                        }
                        else
                        {
                            string cat_command = "ls -1 " + sftpStep.sourceDir + "/" + sftpStep.sourceFile + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";

                            GlobalVariables.CURSOR_BUSY();
                            tbPreviewData.Text = "";
                            foreach (string line in MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftpStep.sshConnectionName, cat_command))
                            {
                                tbPreviewData.Text = (tbPreviewData.Text + line + "\n");
                            }
                            GlobalVariables.CURSOR_ACTIVE();
                        }
                    }
                }
                catch(System.SystemException exp)
                {
                    GlobalVariables.CURSOR_ACTIVE();
                    MaestroMessageBox.Show("Error", exp, this);
                }
            }
        }

        /// <summary>
        /// Ties the load template's editability to the checkbox state.
        /// </summary>
        private void checkEditLoadQuery_Click(object sender, RoutedEventArgs e)
        {
            if (checkEditLoadQuery.IsChecked.GetValueOrDefault())
            {
                tbLoadQueryTemplate.IsEnabled = true;
            }
            else
            {
                tbLoadQueryTemplate.IsEnabled = false;
            }
        }

        /// <summary>
        /// Validates in order and stops at the first failure with a message. There must be at least
        /// one column. The load template must contain $TARGET, $FILENAME and $LOGDIR, and the merge
        /// template $SOURCE, $TARGET, $KEY_COLUMNS and $COLUMNS. In Local mode, directory and file
        /// must be non-blank after trimming. Contains is case-sensitive, so $target does not
        /// satisfy $TARGET.
        /// </summary>
        private bool check()
        {
            if (container.lbColumns.Count == 0)
            {
                MessageBox.Show("Missing columns", "Error");
                return false;
            }
            else if (!tbLoadQueryTemplate.Text.Contains("$TARGET") || !tbLoadQueryTemplate.Text.Contains("$FILENAME") || !tbLoadQueryTemplate.Text.Contains("$LOGDIR"))
            {
                MessageBox.Show("Missing one or more variables for $TARGET, $FILENAME, $LOGDIR", "Error");
                return false;
            }
            else if (!tbMergeQueryTemplate.Text.Contains("$SOURCE") || !tbMergeQueryTemplate.Text.Contains("$TARGET") || !tbMergeQueryTemplate.Text.Contains("$KEY_COLUMNS") || !tbMergeQueryTemplate.Text.Contains("$COLUMNS"))
            {
                MessageBox.Show("Missing one or more variables for $SOURCE, $TARGET, $COLUMNS, $KEY_COLUMNS", "Error");
                return false;
            }
            else
            {
                if (rbLocal.IsChecked.GetValueOrDefault())
                {
                    if (tbLocalDirectory.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Missing directory", "Error");
                        return false;
                    }
                    else if (tbLocalFile.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Missing file name / pattern", "Error");
                        return false;
                    }                    
                }
            } 
            return true;
        }

        /// <summary>
        /// Ties the merge template's editability to the checkbox state.
        /// </summary>
        private void checkModifyMergeQuery_Click(object sender, RoutedEventArgs e)
        {
            if (checkModifyMergeQuery.IsChecked.GetValueOrDefault())
            {
                tbMergeQueryTemplate.IsEnabled = (true);
            }
            else
            {
                tbMergeQueryTemplate.IsEnabled = (false);
            }
        }

        /// <summary>
        /// True when at least one column has its key checkbox ticked; an empty list gives false.
        /// </summary>
        public bool supportsMerge()
        {
            foreach (SmartColumn item in container.lbColumns)
            {
                if (item.checkKey.IsChecked.GetValueOrDefault())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs only when both local fields are non-empty. On OK, clones of the profiler's columns
        /// replace the list, and the profiler's directory and file name overwrite the local fields
        /// so they match what was profiled.
        /// </summary>
        private void brnProfileData_Click(object sender, RoutedEventArgs e)
        {
            if (tbLocalDirectory.Text.Length > 0 && tbLocalFile.Text.Length > 0)
            {
                LocalFileProfiler sf = new LocalFileProfiler(step, tbLocalDirectory.Text, tbLocalFile.Text);
                sf.Owner = this;
                sf.ShowDialog();
                if (sf.okPressed)
                {
                    container.lbColumns.Clear();
                    foreach (SmartColumn c in sf.container.lbColumns)
                    {
                        container.add(c.clone());
                    }
                    this.tbLocalDirectory.Text = (sf.tbDirectory.Text);
                    this.tbLocalFile.Text = (sf.tbFileName.Text);
                }
                sf.Close();
            }
        }
    }
}
