/*
 * Dialog that edits a GPFileLoader. It fixes the file source from the steps wired upstream, keeps
 * an editable column list, previews the file through shell commands run by the server, and checks
 * the load template. The constructor chooses the source once, with Onstage before Sftp before a
 * local file, checks that radio button, disables all three and calls the matching process method
 * to set which controls can be used. OK and Cancel only set okPressed and hide the window, so
 * GPFileLoader.showInterface can still read the controls and then close it.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System.Windows;
using System.Windows.Controls;
using System;
using System.Windows.Input;

namespace BRALEVAN.Steps.Greenplum
{
    /// <summary>
    /// This is the interface where user will set the parameters for this step.
    /// </summary>
    public partial class GPFileLoaderWindow : Window
    {
        /// <summary>
        /// This is the step being edited. The window only reads from it, and
        /// GPFileLoader.showInterface copies the results back itself.
        /// </summary>
        private GPFileLoader step;
        public bool okPressed = false;
        public ColumnContainer container;
        public GPFileLoaderWindow(GPFileLoader stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepItem;

            // The container is built in code and added to gridContainer. Its lbColumns list is
            // read by check, supportsMerge and GPFileLoader.showInterface.
            container = new ColumnContainer();
            
            gridContainer.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            Sftp sftpStep = step.getSftpStep();
            Onstage onstageStep = step.getOnstageStep();

            foreach (ColumnMeta columnMeta in step.outputColumns)
            {
                container.add(columnMeta.getSmartColumn());
            }

            // An upstream Onstage step takes precedence over an Sftp step, and a local file is the
            // fallback when neither is wired in. With Onstage, its transit columns are appended
            // after the saved ones.
            if (onstageStep != null)
            {
                rbOnstage.IsChecked = true;
                rbLocal.IsEnabled = false;
                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;
                processOnstage();

                foreach (ColumnMeta columnMeta in onstageStep.transitColumns)
                {
                    container.add(columnMeta.getSmartColumn());
                }
            }
            else if (sftpStep != null)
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

                // load saved parameters for local
                tbLocalFile.Text = step.localFilePattern;
                tbLocalDirectory.Text = step.localDir;
            }

            foreach (SmartColumn c in container.lbColumns)
            {
                c.showOptions(step);
            }

            // An empty saved template falls back to loadQueryDefault, so the field never starts
            // blank.
            tbLoadQueryTemplate.Text = step.loadQuery;

            // if stuff is still empty ... fill it with the original values that are stored in the step
            if (tbLoadQueryTemplate.Text.Length == 0)
            {
                tbLoadQueryTemplate.Text = step.loadQueryDefault;
            }

            // This runs after processSftp or processLocal has enabled the template box, so the box
            // always starts read-only until checkEditLoadQuery is ticked.
            tbLoadQueryTemplate.IsEnabled = false; // by default read-only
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
        /// The column list is replaced in full by clones of the SchemaBrowser selection, not by the
        /// browser's own objects. Exceptions are swallowed, and showOptions runs afterwards in
        /// every case.
        /// </summary>
        private void btnLoadKnownStructure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SchemaBrowser win = new SchemaBrowser(step.getJobType(), step.getPlatformID(), 1);
                win.Owner = this;
                win.ShowDialog();
                if (win.okPressed)
                {
                    container.lbColumns.Clear();
                    // clone it
                    foreach (SmartColumn c in win.getMppColumnNamesTable())
                    {
                        container.lbColumns.Add(c.clone());
                    }
                }
                win.Close();
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch { }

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
        /// The window is hidden only when check passes, so on invalid input it stays open for
        /// correction.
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
        /// This re-applies the enabled state of the controls for whichever radio button is now
        /// checked.
        /// </summary>
        private void rbClick()
        {
            if (rbOnstage.IsChecked == true)
            {
                processOnstage();
            }
            else if (rbSFTP.IsChecked == true)
            {
                processSftp();
            }
            else if (rbLocal.IsChecked == true)
            {
                processLocal();
            }
        }
        /// <summary>
        /// Everything is disabled because the Onstage step supplies both the file and its columns.
        /// </summary>
        private void processOnstage()
        {
            btnLoadKnownStructure.IsEnabled = false;
            groupLocalFile.IsEnabled = false;
            groupLocalFile.Header = "Flat File Provided By Onstage";
            btnPreviewFileOutput.IsEnabled = false;
            tbPreviewData.IsEnabled = false;
            checkEditLoadQuery.IsEnabled = false;
            tbLoadQueryTemplate.IsEnabled = false;

        }
        /// <summary>
        /// The path group is disabled because the directory and file come from the Sftp step, while
        /// structure loading, preview and template editing stay available.
        /// </summary>
        private void processSftp()
        {
            btnLoadKnownStructure.IsEnabled = true;
            groupLocalFile.IsEnabled = false;
            groupLocalFile.Header = "Flat File Provided By Sftp";
            btnPreviewFileOutput.IsEnabled = true;
            tbPreviewData.IsEnabled = true;
            checkEditLoadQuery.IsEnabled = true;
            tbLoadQueryTemplate.IsEnabled = true;
        }
        /// <summary>
        /// Every control is enabled, including the path group, because the user supplies the
        /// directory and file name directly.
        /// </summary>
        private void processLocal()
        {
            groupLocalFile.Header = "Flat File";
            btnLoadKnownStructure.IsEnabled = true;
            groupLocalFile.IsEnabled = true;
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
                // A selected folder fills only the directory. A selected file fills its parent
                // directory and its name. The tree items' headers are expected to be SftpFile
                // objects.
                TreeViewItem item = (TreeViewItem)win.treeRoot.SelectedItem;
                if (item!=null)
                {
                    SftpFile sftpObj = (SftpFile)item.Header;
                    if (sftpObj.isFolder)
                    {
                        tbLocalDirectory.Text = sftpObj.fullPath;
                    }
                    else
                    {
                        tbLocalDirectory.Text = sftpObj.parentPath;
                        tbLocalFile.Text = sftpObj.tbName.Text;
                    }
                }
            }
            win.Close();
        }

        // escapes shell metacharacters while keeping wildcard patterns usable
        private static string escapeShellPath(string value)
        {
            // Null or empty input gives "", so a blank directory turns into a path such as
            // "/name".
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char ch in value)
            {
                // A backslash is placed before every character that is neither a letter or digit
                // nor one of / . _ - * ? [ ] ~, so wildcards still expand in the shell. For
                // example, "my file(1).csv" becomes "my\ file\(1\).csv". char.IsLetterOrDigit also
                // passes non-ASCII letters without escaping.
                if (!char.IsLetterOrDigit(ch) && "/._-*?[]~".IndexOf(ch) < 0)
                {
                    sb.Append('\\');
                }
                sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Preview happens in two shell calls. The first, file --mime, detects binary content. The
        /// second prints the start of the first matching file. Local mode runs on the server
        /// through runLocalShell, and Sftp mode runs over the Sftp step's SSH connection with that
        /// step's directory and file. Onstage mode does nothing here.
        /// </summary>
        private void btnPreviewFileOutput_Click(object sender, RoutedEventArgs e)
        {
            // make sure ALL input params are complete!
            if (rbLocal.IsChecked==true)
            {
                if (tbLocalDirectory.Text.Length==0 || tbLocalFile.Text.Length==0)
                {
                    MessageBox.Show("Missing directory or file name", "Error");
                    return;
                }

                // PREVIA FILE
                try
                {
                    bool isBinary = false;
                    string filePath = escapeShellPath(tbLocalDirectory.Text) + "/" + escapeShellPath(tbLocalFile.Text);
                    string shellCommand = "file --mime " + filePath;

                    string[] resultArr = MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, shellCommand);
                    foreach (var line in resultArr)
                    {
                        // A line containing "charset=binary" in any letter case marks the file as
                        // binary, and then no content is fetched.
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
                        // ls -1 with head -n1 picks the first file that matches the pattern. The
                        // two sed calls wrap that name in double quotes so xargs passes a name
                        // with spaces as one argument, and head -c limits the preview to 65535
                        // bytes.
                        shellCommand = "ls -1 " + filePath + " | head -n1 | sed s/\'^\'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";
                        GlobalVariables.CURSOR_BUSY();
                        tbPreviewData.Text = "";

                        resultArr = MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, shellCommand);
                        foreach (var line in resultArr)
                        {
                            // Each returned line is appended with "\n", which rebuilds the line
                            // breaks in the preview box.
                            tbPreviewData.Text = tbPreviewData.Text + line + "\n";
                        }

                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
                catch (SystemException exc)
                {
                    // The cursor is reset here too, because the exception may have come after
                    // CURSOR_BUSY.
                    GlobalVariables.CURSOR_ACTIVE();
                    MaestroMessageBox.Show("Error", exc, this);
                }
            }

            else if (rbSFTP.IsChecked == true)
            {
                // VALIDATE IF SFTP IS EXISTS
                try
                {
                    Sftp sftpStep = step.getSftpStep();
                    // Without an upstream Sftp step, the Sftp branch does nothing and shows no
                    // message.
                    if (sftpStep != null)
                    {
                        bool isBinary = false;
                        string filePath = escapeShellPath(sftpStep.sourceDir) + "/" + escapeShellPath(sftpStep.sourceFile);
                        string shellCommand = "file --mime " + filePath;

                        string[] resultArr = MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,sftpStep.sshConnectionName,shellCommand);
                        foreach (var line in resultArr)
                        {
                            if (line.ToLower().Contains("charset=binary"))
                            {
                                isBinary = true;
                            }
                        }

                        if (isBinary)
                        {
                            MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                        } else {
                            shellCommand = "ls -1 " + filePath + " | head -n1 | sed s/\'^\'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";
                            GlobalVariables.CURSOR_BUSY();
                            tbPreviewData.Text = "";

                            resultArr = MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftpStep.sshConnectionName, shellCommand);
                            foreach (var line in resultArr)
                            {
                                tbPreviewData.Text = tbPreviewData.Text + line + "\n";
                            }

                            GlobalVariables.CURSOR_ACTIVE();
                        }
                    }
                }
                catch (SystemException exc)
                {
                    GlobalVariables.CURSOR_ACTIVE();
                    MaestroMessageBox.Show("Error", exc, this);
                }
            }
        }

        private void checkEditLoadQuery_Click(object sender, RoutedEventArgs e)
        {
            // The checkbox is the only control that makes the template editable after the
            // constructor has disabled it.
            if (checkEditLoadQuery.IsChecked == true)
            {
                tbLoadQueryTemplate.IsEnabled = true;
            } else
            {
                tbLoadQueryTemplate.IsEnabled = false;
            }
        }

        private bool check()
        {
            // The rules are checked in order: at least one column, then all five template tokens,
            // matched as case-sensitive substrings, then in local mode a directory and a file
            // pattern that are not blank after trimming. The first failure shows a message and
            // returns false.
            if (container.lbColumns.Count == 0)
            {
                MessageBox.Show("Missing columns", "Error");
                return false;
            }
            if (!tbLoadQueryTemplate.Text.Contains("$TARGET") ||
                !tbLoadQueryTemplate.Text.Contains("$FILENAME") ||
                !tbLoadQueryTemplate.Text.Contains("$EXTERNAL_TABLE") ||
                !tbLoadQueryTemplate.Text.Contains("$GPFDISTPORT") ||
                !tbLoadQueryTemplate.Text.Contains("$INTEGRATOR_HOST"))
            {
                MessageBox.Show("Missing one or more variables for $TARGET, $FILENAME, $EXTERNAL_TABLE, $INTEGRATOR_HOST, $GPFDISTPORT", "Error");
                return false;
            }
            if (rbLocal.IsChecked==true)
            {
                if (tbLocalDirectory.Text.Trim().Length==0)
                {
                    MessageBox.Show("Missing directory", "Error");
                    return false;
                }

                if (tbLocalFile.Text.Trim().Length==0)
                {
                    MessageBox.Show("Missing file name / pattern", "Error");
                    return false;
                }
            }
            return true;
        }

        // is there any column set as Key Column? if yes,.. support merge/insert or delete rows!
        public bool supportsMerge()
        {
            // This returns true at the first column whose key box is checked.
            // GPFileLoader.showInterface stores the result in enableDeltaLoad.
            foreach (SmartColumn c in container.lbColumns)
            {
                if (c.checkKey.IsChecked == true)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
