/*
 * Lets the user set up a Redshift file-load step: the columns to load, where the flat file comes
 * from (a local path, an upstream Sftp step or an upstream Onstage step), and the copy, upload and
 * delete command templates. The constructor reads the step's saved values into the controls and
 * locks the source choice to match the connected upstream step. The radio handlers and the process
 * methods enable or disable controls for the chosen source. Preview runs shell commands through
 * the Maestro RPC client to show the first bytes of the file. OK runs check() and hides the window
 * so the caller can read the controls.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Redshift
{
    /// <summary>
    /// Interaction logic for RSFileLoaderWindow.xaml
    /// </summary>
    public partial class RSFileLoaderWindow : Window
    {

        /// <summary>
        /// The step being edited; the window reads its saved values from it and uses it for the
        /// upstream-step lookups and config arguments.
        /// </summary>
        private RSFileLoader step = null;
        /// <summary>
        /// Set only after check() passes, so the caller can tell whether to copy values out of the
        /// window once ShowDialog returns.
        /// </summary>
        public Boolean okPressed = false;
        /// <summary>
        /// Holds the SmartColumn list that is edited here; check() and supportsMerge() read it, so
        /// it must be built before any other handler runs.
        /// </summary>
        public ColumnContainer container;



        public RSFileLoaderWindow(RSFileLoader stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            tbMetaNote.Text = "Note:\r\n" +
                              "Enabling metadata requires additional 3 columns";

            step = stepItem;

            // create a column container

            container = new ColumnContainer();
            gridContainer.Children.Add(container);

            container.Margin = new Thickness(0, 0, 0, 0);

            // populate the columns

            Sftp sftpStep = step.getSftpStep();
            Onstage onstageStep = step.getOnstageStep();

            // The step's own output columns go in first; Onstage transit columns, if any, are
            // added after them, so the list keeps that order.
            foreach (ColumnMeta col in step.outputColumns)
            {
                container.add(col.getSmartColumn());
            }

            // The source is fixed by whichever upstream step is connected, with Onstage taking
            // precedence over Sftp. All three radio buttons are then disabled so the user cannot
            // pick a source that has no matching input.
            if (onstageStep != null)
            {
                rbOnstage.IsChecked = true;
                rbLocal.IsEnabled = false;
                rbSFTP.IsEnabled = false;
                rbOnstage.IsEnabled = false;

                processOnstage();

                foreach (ColumnMeta col in onstageStep.transitColumns)
                {
                    container.add(col.getSmartColumn());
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

            // Runs after every column has been added, including Onstage transit columns, so each
            // column can show the options for this step.
            foreach (SmartColumn smartColumn in container.lbColumns)
            {
                smartColumn.showOptions(step);
            }

            tbCopyCommand.Text = step.copyCommand;
            tbUploadCommand.Text = step.uploadCommand;
            tbDeleteCommand.Text = step.deleteCommand;

            checkDeleteLoadedFiles.IsChecked = step.isDeleteLocalFile;

            // Empty commands fall back to defaults: copy uses the step's template, while upload
            // and delete use the job's config arguments.
            if (tbCopyCommand.Text.Length == 0)
                tbCopyCommand.Text = step.copyCommandTemplate;

            if (tbUploadCommand.Text.Length == 0)
                tbUploadCommand.Text = step.getJobWindow().configArg.getArgValue("$AWS_DEFAULT_UPLOAD_COMMAND");

            if (tbDeleteCommand.Text.Length == 0)
                tbDeleteCommand.Text = step.getJobWindow().configArg.getArgValue("$AWS_DEFAULT_DELETE_COMMAND");
        }




        private void rbOnstage_Click(Object sender, RoutedEventArgs e)
        {
            rbClick();
        }



        private void rbSFTP_Click(Object sender, RoutedEventArgs e)
        {
            rbClick();
        }



        /// <summary>
        /// Replaces the whole column list with clones of the columns picked in the schema browser.
        /// Cancelling leaves the list unchanged.
        /// </summary>
        private void btnLoadKnownStructure_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                SchemaBrowser win = new SchemaBrowser(step.getJobType(), step.getPlatformID(), 1);
                win.Owner = this;
                win.ShowDialog();

                if (win.okPressed)
                {
                    container.lbColumns.Clear();

                    foreach (SmartColumn col in win.getMppColumnNamesTable())
                    {
                        container.lbColumns.Add(col.clone());
                    }
                }

                win.Close();

                GlobalVariables.CURSOR_ACTIVE();
            }
            catch
            {
            }

            // This runs whether or not the browser succeeded, so options are refreshed on the
            // current list either way.
            foreach (SmartColumn smartColumn in container.lbColumns)
            {
                smartColumn.showOptions(step);
            }
        }




        private void rbLocal_Click(Object sender, RoutedEventArgs e)
        {
            rbClick();
        }




        private void btnOK_Click(Object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hide rather than Close, so that ShowDialog returns while the window's controls
                // stay readable by the caller.
                Hide();
            }
        }



        private void btnCancel_Click(Object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }




        /// <summary>
        /// Shared by all radio-button clicks; it reconfigures the controls for whichever source
        /// button is checked.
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
        /// With an Onstage source, the file structure and the file itself come from the upstream
        /// step, so loading a structure, previewing and the file tab are all disabled.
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
        /// An Sftp source can still load a known structure and preview the remote file, but the
        /// local file tab is disabled because Sftp supplies the path.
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
        /// A selected folder sets only the directory. A selected file sets both the directory (its
        /// parent path) and the file name. Nothing changes if the dialog is cancelled or nothing is
        /// selected.
        /// </summary>
        private void btnBrowseLocalFile_Click(Object sender, RoutedEventArgs e)
        {
            SSHFileBrowser win = new SSHFileBrowser(false, true);
            win.Owner = this;
            win.ShowDialog();

            if (win.okPressed)
            {
                TreeViewItem item = (TreeViewItem)win.treeRoot.SelectedItem;

                if (item != null)
                {
                    SftpFile file = (SftpFile)item.Header;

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

            win.Close();
        }




        /// <summary>
        /// Returns true if the text holds any listed shell character (separators, pipes, redirects,
        /// substitution, quotes, backslash or line breaks). A null value returns false. The preview
        /// paths reject any such name before building a shell command.
        /// </summary>
        private Boolean hasShellMetaCharacters(String value)
        {
            return value != null && value.IndexOfAny(new char[] { ';', '|', '&', '`', '$', '<', '>', '(', ')', '\'', '"', '\\', '\r', '\n' }) >= 0;
        }




        /// <summary>
        /// Previews are local or Sftp only; with Onstage checked nothing happens. Each path first
        /// asks `file --mime` whether the file is binary, then prints its first bytes into
        /// tbPreviewData.
        /// </summary>
        private void btnPreviewFileOutput_Click(Object sender, RoutedEventArgs e)
        {
            if (rbLocal.IsChecked == true)
            {
                if (tbLocalDirectory.Text.Length == 0 || tbLocalFile.Text.Length == 0)
                {
                    MessageBox.Show("Missing directory or file name", "Error");
                    return;
                }

                if (hasShellMetaCharacters(tbLocalDirectory.Text) || hasShellMetaCharacters(tbLocalFile.Text))
                {
                    MessageBox.Show("Directory or file name contains unsupported characters", "Error");
                    return;
                }

                try
                {
                    Boolean isGZ = false;
                    String shellCommand = "file --mime " + tbLocalDirectory.Text + "/" + tbLocalFile.Text;

                    foreach (String lineStr in MaestroService.MaestroServerRPC.client.runLocalShell(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, shellCommand))
                    {
                        // `file --mime` reports charset=binary for non-text files such as gzip
                        // archives; any line that contains it stops the preview.
                        if (lineStr.ToLower().Contains("charset=binary"))
                        {
                            isGZ = true;
                        }
                    }

                    if (isGZ)
                    {
                        MessageBox.Show("Binary file preview is currently not supported.", "Error");
                        return;
                    }

                    shellCommand = "ls -1 " + tbLocalDirectory.Text + "/" + tbLocalFile.Text + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";

                    GlobalVariables.CURSOR_BUSY();

                    tbPreviewData.Text = "";
                    foreach (String lineStr in MaestroService.MaestroServerRPC.client.runLocalShell(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, shellCommand))
                    {
                        tbPreviewData.Text = tbPreviewData.Text + lineStr + "\n";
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
                    // The Sftp path uses the upstream step's source directory, file and SSH
                    // connection, and runs the same two commands on the remote host. If no Sftp
                    // step is connected, nothing is shown.
                    Sftp sftpStep = step.getSftpStep();

                    if (sftpStep != null)
                    {
                        if (hasShellMetaCharacters(sftpStep.sourceDir) || hasShellMetaCharacters(sftpStep.sourceFile))
                        {
                            MessageBox.Show("Directory or file name contains unsupported characters", "Error");
                            return;
                        }

                        GlobalVariables.CURSOR_BUSY();

                        Boolean isGZ = false;
                        String shellCommand = "file --mime " + sftpStep.sourceDir + "/" + sftpStep.sourceFile;

                        foreach (String lineStr in MaestroService.MaestroServerRPC.client.getSSHOutput(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, sftpStep.sshConnectionName, shellCommand))
                        {
                            if (lineStr.ToLower().Contains("charset=binary"))
                            {
                                isGZ = true;
                            }
                        }

                        if (isGZ)
                        {
                            GlobalVariables.CURSOR_ACTIVE();
                            MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                            return;
                        }

                        shellCommand = "ls -1 " + sftpStep.sourceDir + "/" + sftpStep.sourceFile + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";

                        tbPreviewData.Text = "";
                        foreach (String lineStr in MaestroService.MaestroServerRPC.client.getSSHOutput(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, sftpStep.sshConnectionName, shellCommand))
                        {
                            tbPreviewData.Text = tbPreviewData.Text + lineStr + "\n";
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
        /// Validates in a fixed order and stops at the first failure, showing its message. The
        /// order is: at least one column; directory and file name (local source only); the
        /// placeholders required in the upload, delete and copy commands; at least one credential
        /// variable in the copy command.
        /// </summary>
        private Boolean check()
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

            if (tbUploadCommand.Text.Contains("$AWS_BUCKET") == false)
            {
                MessageBox.Show("Please reference bucket name using $AWS_BUCKET on upload command", "Error");
                return false;
            }

            if (tbUploadCommand.Text.Contains("$GUID") == false)
            {
                MessageBox.Show("Please reference GUID using $GUID on upload command", "Error");
                return false;
            }

            if (tbUploadCommand.Text.Contains("$FILENAME") == false)
            {
                MessageBox.Show("Please reference target file name using $FILENAME on upload command", "Error");
                return false;
            }

            if (tbUploadCommand.Text.Contains("$LOCALFILE") == false)
            {
                MessageBox.Show("Please reference local file using $LOCALFILE on upload command", "Error");
                return false;
            }

            if (tbDeleteCommand.Text.Contains("$AWS_BUCKET") == false)
            {
                MessageBox.Show("Please reference bucket name using $AWS_BUCKET on delete command", "Error");
                return false;
            }

            if (tbDeleteCommand.Text.Contains("$GUID") == false)
            {
                MessageBox.Show("Please reference GUID using $GUID on delete command", "Error");
                return false;
            }

            if (tbCopyCommand.Text.Contains("$AWS_BUCKET") == false)
            {
                MessageBox.Show("Please reference bucket name using $AWS_BUCKET on copy command", "Error");
                return false;
            }

            if (tbCopyCommand.Text.Contains("$GUID") == false)
            {
                MessageBox.Show("Please reference GUID using $GUID on copy command", "Error");
                return false;
            }

            if (tbCopyCommand.Text.Contains("$FILENAME") == false)
            {
                MessageBox.Show("Please reference target file name using $FILENAME on copy command", "Error");
                return false;
            }

            if (tbCopyCommand.Text.Contains("$TARGET") == false)
            {
                MessageBox.Show("Please reference table using $TARGET on copy command", "Error");
                return false;
            }

            if (getCredentialReferenceCount() < 1)
            {
                MessageBox.Show("Please reference AWS Credential Variable(s) on copy command", "Error");
                return false;
            }

            return true;
        }




        /// <summary>
        /// Counts the credential lines whose trimmed text appears in the copy command. For example,
        /// credentials "$KEY\n$SECRET" with a copy command that mentions only $KEY gives 1.
        /// </summary>
        private int getCredentialReferenceCount()
        {
            int count = 0;

            foreach (String cred in tbCredentials.Text.Split('\n'))
            {
                if (tbCopyCommand.Text.Contains(cred.Trim()))
                {
                    count++;
                }
            }

            return count;
        }




        /// <summary>
        /// True as soon as any column has its key box checked; false if none does or the list is
        /// empty.
        /// </summary>
        public Boolean supportsMerge()
        {
            foreach (SmartColumn col in container.lbColumns)
            {
                if (col.checkKey.IsChecked == true)
                {
                    return true;
                }
            }

            return false;
        }

        private void RbCloud_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }

        /// <summary>
        /// Fills the credentials box from the output of the job's configured credentials command.
        /// Each line with exactly one '=' adds its trimmed key with a leading '$': "AWS_KEY = abc"
        /// becomes "$AWS_KEY". A line such as "a=b=c" has three parts and is skipped. Any failure
        /// leaves the box with whatever was filled so far.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                String shellCommand = step.getJobWindow().configArg.getArgValue("$AWS_CREDENTIALS_FILE_OUTPUT_COMMAND");

                tbCredentials.Text = "";
                foreach (String lineStr in MaestroService.MaestroServerRPC.client.runLocalShell(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, shellCommand))
                {
                    String[] keyVal = lineStr.Split('=');

                    if (keyVal.Length == 2)
                    {
                        if (tbCredentials.Text.Length > 0)
                        {
                            tbCredentials.Text = tbCredentials.Text + "\n$" + keyVal[0].Trim();
                        }
                        else
                        {
                            tbCredentials.Text = "$" + keyVal[0].Trim();
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
