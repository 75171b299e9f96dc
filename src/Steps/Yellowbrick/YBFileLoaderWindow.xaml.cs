/*
 * Dialog for editing a YBFileLoader step. The constructor fills the column list from the step and
 * locks the source choice to Onstage or SFTP when such a step feeds this one; otherwise it offers
 * only Local with the saved directory and pattern. The radio handlers and the process methods
 * switch which controls are usable for the chosen source. Preview runs file --mime and then reads
 * the head of the first matching file, through MaestroServerRPC runLocalShell for Local or
 * getSSHOutput with the Sftp step's connection for SFTP. OK runs check and then hides the window,
 * so YBFileLoader.showInterface can read okPressed, the controls and container before closing it.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.Steps.Common;

using MahApps.Metro.IconPacks;

namespace BRALEVAN.Steps.Yellowbrick
{
    /// <summary>
    /// Interaction logic for YBFileLoaderWindow.xaml
    /// </summary>
    public partial class YBFileLoaderWindow : Window
    {

        private YBFileLoader step;
        /// <summary>
        /// Set true only by btnOK_Click after check passes; YBFileLoader.showInterface reads it
        /// once ShowDialog returns.
        /// </summary>
        public bool okPressed = false;
        /// <summary>
        /// The caller reads the final column list back through container.lbColumns.
        /// </summary>
        public ColumnContainer container;
        public YBFileLoaderWindow(YBFileLoader stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = stepItem;
            this.container = new ColumnContainer();
            this.gridContainer.Children.Add(container);
            this.container.Margin = new Thickness(0, 0, 0, 0);

            Sftp sftp = this.step.getSftpStep();
            Onstage onstage = this.step.getOnstageStep();
            // The step's saved columns are loaded first; with an Onstage source, its transit
            // columns are appended after them.
            foreach (ColumnMeta column in step.outputColumns)
            {
                this.container.add(column.getSmartColumn());
            }

            // An upstream Onstage takes precedence over an Sftp, and either one disables all three
            // radio buttons, so the source cannot be changed here.
            if (onstage != null)
            {
                this.rbOnstage.IsChecked = true;
                this.rbLocal.IsEnabled = false;
                this.rbSFTP.IsEnabled = false;
                this.rbOnstage.IsEnabled = false;
                processOnstage();
                foreach (ColumnMeta column in onstage.transitColumns)
                {
                    this.container.add(column.getSmartColumn());
                }
            }
            else if (sftp != null)
            {
                this.rbSFTP.IsChecked = true;
                this.rbLocal.IsEnabled = false;
                this.rbSFTP.IsEnabled = false;
                this.rbOnstage.IsEnabled = false;
                processSftp();
            }
            else if (step.isLocal)
            {
                this.rbLocal.IsChecked = true;
                this.rbLocal.IsEnabled = true;
                this.rbSFTP.IsEnabled = false;
                this.rbOnstage.IsEnabled = false;

                processLocal();
                this.tbLocalFile.Text = step.localFilePattern;
                this.tbLocalDirectory.Text = step.localDir;
            }
            else
            {
                this.rbLocal.IsChecked = true;
                this.rbLocal.IsEnabled = true;
                this.rbSFTP.IsEnabled = false;
                this.rbOnstage.IsEnabled = false;

                processLocal();
                this.tbLocalFile.Text = step.localFilePattern;
                this.tbLocalDirectory.Text = step.localDir;
            }
            // showOptions runs on every column only after all of them, including any Onstage ones,
            // are in place.
            foreach (SmartColumn smartColumn in this.container.lbColumns)
            {
                smartColumn.showOptions(this.step);
            }
            this.tbYbLoadCommand.Text = this.step.ybLoadCommand;
            this.checkDeleteLoadedFiles.IsChecked = this.step.isDeleteLocalFile;
            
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
        /// When the SchemaBrowser returns OK, the column list is replaced with a clone of each
        /// column it picked; any exception from the browser is swallowed.
        /// </summary>
        private void btnLoadKnownStructure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SchemaBrowser schemaBrowser = new SchemaBrowser(this.step.getJobType(), this.step.getPlatformID(), 1);
                schemaBrowser.Owner = this;
                schemaBrowser.ShowDialog();
                if (schemaBrowser.okPressed == true)
                {
                    this.container.lbColumns.Clear();
                    foreach (SmartColumn column in schemaBrowser.getMppColumnNamesTable())
                    { this.container.lbColumns.Add(column.clone()); }

                }
                schemaBrowser.Close();
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch { }
            // showOptions is reapplied whether the browser was confirmed, cancelled or failed.
            foreach (SmartColumn smartColumn in this.container.lbColumns)
            {
                smartColumn.showOptions(this.step);
            }
        }






        private void rbLocal_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }

        /// <summary>
        /// Hide rather than Close ends ShowDialog while keeping the controls readable for the
        /// caller, which closes the window itself.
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
        /// Checking Onstage, then SFTP, then Local in that order decides which panel state applies;
        /// if none is checked, nothing changes.
        /// </summary>
        private void rbClick()
        {
            if (this.rbOnstage.IsChecked.GetValueOrDefault())
            {
                processOnstage();
            }
            else if (this.rbSFTP.IsChecked.GetValueOrDefault())
            {
                processSftp();
            }
            else if (this.rbLocal.IsChecked.GetValueOrDefault())
            {
                processLocal();
            }
        }

        /// <summary>
        /// With Onstage the file comes from that step, so structure loading, preview and the files
        /// tab are all disabled.
        /// </summary>
        private void processOnstage()
        {
            this.btnLoadKnownStructure.IsEnabled = false;
            this.groupLocalFile.Header = "Flat File Provided By Onstage";

            this.btnPreviewFileOutput.IsEnabled = false;
            this.tbPreviewData.IsEnabled = false;
            this.tabFiles.IsEnabled = false;

        }

        /// <summary>
        /// Sftp supplies the path, so the files tab is disabled while structure loading and preview
        /// stay on.
        /// </summary>
        private void processSftp()
        {
            this.btnLoadKnownStructure.IsEnabled = true;
            this.groupLocalFile.Header = "Flat File Provided By Sftp";
            this.tabFiles.IsEnabled = false;
            this.btnPreviewFileOutput.IsEnabled = true;
            this.tbPreviewData.IsEnabled = true;

        }

        /// <summary>
        /// Local enables everything, because the directory and pattern are typed or browsed here.
        /// </summary>
        private void processLocal()
        {
            this.groupLocalFile.Header = "Flat File";
            this.btnLoadKnownStructure.IsEnabled = true;
            this.tabFiles.IsEnabled = true;
            this.btnPreviewFileOutput.IsEnabled = true;
            this.tbPreviewData.IsEnabled = true;

        }

        /// <summary>
        /// Picking a folder fills only the directory; picking a file fills the directory with its
        /// parent path and the pattern with its name. Nothing changes on cancel or when nothing is
        /// selected.
        /// </summary>
        private void btnBrowseLocalFile_Click(object sender, RoutedEventArgs e)
        {
            SSHFileBrowser win = new SSHFileBrowser(false, true);
            win.Owner = this;
            win.ShowDialog();
            if (win.okPressed == true)
            {
                TreeViewItem tvi;
                tvi = (TreeViewItem)win.treeRoot.SelectedItem;
                if (tvi != null)
                {
                    SftpFile file = (SftpFile)tvi.Header;
                    if (file.isFolder == true)
                    {
                        this.tbLocalDirectory.Text = file.fullPath;
                    }
                    else
                    {
                        this.tbLocalDirectory.Text = file.parentPath;
                        this.tbLocalFile.Text = file.tbName.Text;
                    }
                }
            }
            win.Close();

        }

        // Escapes shell metacharacters with a backslash while keeping wildcard characters usable.
        private static string escapeShellKeepWildcards(string value)
        {
            // Null gives an empty string. Each character that is not a letter, a digit or one of *
            // ? [ ] . _ - / ~ gets a backslash, so spaces and metacharacters reach the shell
            // literally while globs still expand. For example, my file*.csv becomes my\ file*.csv
            // and a;b becomes a\;b.
            if (value == null) { return ""; }
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                if (char.IsLetterOrDigit(ch) || "*?[]._-/~".IndexOf(ch) >= 0)
                {
                    sb.Append(ch);
                }
                else
                {
                    sb.Append('\\').Append(ch);
                }
            }
            return sb.ToString();
        }

        private void btnPreviewFileOutput_Click(object sender, RoutedEventArgs e)
        {
            // Preview runs only for Local or SFTP; with Onstage selected, neither branch runs.
            if (this.rbLocal.IsChecked.GetValueOrDefault())
            {
                // This test uses untrimmed lengths, so whitespace-only input passes here but fails
                // check.
                if (this.tbLocalDirectory.Text.Length == 0 || this.tbLocalFile.Text.Length == 0)
                {
                    MessageBox.Show("Missing directory or file name", "Error");
                    return;
                }
                try
                {
                    Boolean isBinary = false;
                    // Directory and pattern are escaped separately and joined with /, so a pattern
                    // such as *.csv still globs on the server.
                    string filePath = escapeShellKeepWildcards(this.tbLocalDirectory.Text) + "/" + escapeShellKeepWildcards(this.tbLocalFile.Text);
                    string shellCommand = "file --mime " + filePath;
                    // file --mime prints one line per matching file; if any line contains
                    // charset=binary, compared case-insensitively, the preview stops before any
                    // content is read.
                    string[] shellCommands = MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, shellCommand);
                    foreach (string shell in shellCommands)
                    {
                        if (shell.ToLower().Contains("charset=binary")) { isBinary = true; }
                    }
                    if (isBinary == true)
                    {
                        MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                        return;
                    }

                    // ls -1 lists the matches one per line and head -n1 keeps the first. The two
                    // sed calls wrap it in double quotes so xargs passes a name with spaces as one
                    // argument, and head -c 65535 reads at most 65535 bytes of that single file.
                    shellCommand = "ls -1 " + filePath + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";

                    GlobalVariables.CURSOR_BUSY();
                    this.tbPreviewData.Text = "";
                    shellCommands = MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, shellCommand);
                    // Each returned line is appended with a newline, so the text box shows the
                    // output line by line.
                    foreach (string shell in shellCommands)
                    {
                        this.tbPreviewData.Text = this.tbPreviewData.Text + shell + "\n";
                    }
                    GlobalVariables.CURSOR_ACTIVE();

                }
                catch (SystemException ex)
                {
                    // Only SystemException is caught. The cursor is reset here because the busy
                    // state may have been set before the failure.
                    GlobalVariables.CURSOR_ACTIVE();
                    MaestroMessageBox.Show("Error", ex, this);
                }
            }
            else if (this.rbSFTP.IsChecked.GetValueOrDefault())
            {
                try
                {
                    // The SFTP path runs the same two commands over the Sftp step's SSH
                    // connection, using its sourceDir and sourceFile; with no upstream Sftp step,
                    // nothing happens.
                    Sftp sftp = this.step.getSftpStep();
                    if (sftp != null)
                    {
                        Boolean isBinary = false;
                        string filePath = escapeShellKeepWildcards(sftp.sourceDir) + "/" + escapeShellKeepWildcards(sftp.sourceFile);
                        string shellCommand = "file --mime " + filePath;
                        string[] shellCommands = MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftp.sshConnectionName, shellCommand);
                        foreach (string shell in shellCommands)
                        {
                            if (shell.ToLower().Contains("charset=binary")) { isBinary = true; }
                        }
                        if (isBinary == true)
                        {
                            MessageBox.Show("Binary/Compressed file preview is currently not supported.", "Error");
                            return;
                        }

                        GlobalVariables.CURSOR_BUSY();
                        shellCommand = "ls -1 " + filePath + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";

                        this.tbPreviewData.Text = "";
                        shellCommands = MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftp.sshConnectionName, shellCommand);
                        foreach (string shell in shellCommands)
                        {
                            this.tbPreviewData.Text = this.tbPreviewData.Text + shell + "\n";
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
        /// Checks run in this order: columns, then for Local the trimmed directory and pattern,
        /// then the trimmed ybLoadCommand. The first failure shows its message and returns false.
        /// </summary>
        private bool check()
        {

            if (this.container.lbColumns.Count == 0)
            {
                MessageBox.Show("Missing columns", "Error");
                return false;
            }
            if (this.rbLocal.IsChecked.GetValueOrDefault())
            {
                if (this.tbLocalDirectory.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Missing directory", "Error");
                    return false;
                }
                if (this.tbLocalFile.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Missing file name / pattern", "Error");
                    return false;
                }
            }
            if(this.tbYbLoadCommand.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing ybload command", "Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true at the first column whose key box is checked, and false when none is
        /// checked or the list is empty; YBFileLoader stores the result as enableDeltaLoad.
        /// </summary>
        public bool supportsMerge()
        {

            foreach (SmartColumn column in this.container.lbColumns)
            {
                if (column.checkKey.IsChecked.GetValueOrDefault())
                {
                   return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Routes to rbClick like the other radio handlers.
        /// </summary>
        private void RbCloud_Click(object sender, RoutedEventArgs e)
        {
            rbClick();
        }
    }
}
