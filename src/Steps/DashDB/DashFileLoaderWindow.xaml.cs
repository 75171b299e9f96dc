/*
 * A modal dialog that edits a DashFileLoader step. The constructor fills a ColumnContainer with
 * the step's output columns. It then fixes the file source mode: Onstage if an Onstage step is
 * linked, else SFTP if an Sftp step is linked, else local. After that it disables the source radio
 * buttons and enables the matching controls through the process methods. The preview runs `file
 * --mime` and then a listing-and-head pipeline, either through runLocalShell or over the Sftp
 * step's SSH connection, with paths passed through escapeShellPath. OK runs check() and only hides
 * the window, so the caller can still read okPressed, the controls and the container.
 */
namespace BRALEVAN.Steps.DashDB;

using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

public partial class DashFileLoaderWindow : Window
{
    private DashFileLoader step;

    /// <summary>
    /// Set to true only by btnOK_Click after check() passes.
    /// </summary>
    public bool okPressed = false;

    /// <summary>
    /// Holds the SmartColumns shown in gridContainer; check() and supportsMerge read its lbColumns.
    /// </summary>
    public ColumnContainer container;

    public DashFileLoaderWindow(DashFileLoader stepItem)
    {
        InitializeComponent();
        GlobalVariables.ApplyStepWindowIcon(this);
        step = stepItem;

        //init columns
        container = new ColumnContainer();
        gridContainer.Children.Add(container);
        container.Margin = new Thickness(0, 0, 0, 0);

        Sftp sftpStep = step.getSftpStep();
        Onstage onstageStep = step.getOnstageStep();

        // Output columns are added first; in Onstage mode the transit columns are appended after
        // them.
        foreach (ColumnMeta cm in step.outputColumns)
        {
            container.add(cm.getSmartColumn());
        }

        // Mode precedence is Onstage, then SFTP, then local; each branch disables all three
        // radios, so the mode stays fixed while the window is open.
        if (onstageStep != null)
        {
            // onstage/transit takes precedence, selecting onstage and disable all buttons
            rbOnstage.IsChecked = true;

            rbLocal.IsEnabled = false;
            rbSFTP.IsEnabled = false;
            rbOnstage.IsEnabled = false;

            processOnstage();

            //prepopulate transit columns
            foreach (ColumnMeta cm in onstageStep.transitColumns)
            {
                container.add(cm.getSmartColumn());
            }
        }
        else if (sftpStep != null)
        {
            // select sftp, disable all buttons
            rbSFTP.IsChecked = true;

            rbLocal.IsEnabled = false;
            rbSFTP.IsEnabled = false;
            rbOnstage.IsEnabled = false;

            processSftp();
        }
        else
        {
            // select local, disable all buttons
            rbLocal.IsChecked = true;

            rbLocal.IsEnabled = false;
            rbSFTP.IsEnabled = false;
            rbOnstage.IsEnabled = false;

            processLocal();

            // The stored local directory and file pattern are shown only in local mode.
            tbLocalFile.Text = step.localFilePattern;
            tbLocalDirectory.Text = step.localDir;
        }

        // show options for column (for dbType)
        foreach (SmartColumn sc in container.lbColumns)
        {
            sc.showOptions(step);
        }

        tbLoadQueryTemplate.Text = step.loadQuery;
        tbMergeQueryTemplate.Text = step.mergeQuery;

        // An empty stored template falls back to the step's default, so the placeholder checks in
        // check() see the default text.
        if (tbLoadQueryTemplate.Text.Length == 0)
        {
            tbLoadQueryTemplate.Text = step.loadQueryDefault;
        }

        if (tbMergeQueryTemplate.Text.Length == 0)
        {
            tbMergeQueryTemplate.Text = step.mergeQueryDefault;
        }

        // Both templates start locked in every mode, overriding what the process methods set; the
        // edit checkboxes unlock them.
        tbLoadQueryTemplate.IsEnabled = false;
        tbMergeQueryTemplate.IsEnabled = false;
    }


    // flat file provided by Onstage
    private void rbOnstage_Click(object sender, RoutedEventArgs e)
    {
        rbClick();
    }

    // flat file provided by SFTP
    private void rbSFTP_Click(object sender, RoutedEventArgs e)
    {
        rbClick();
    }

    // Button to load known columns in flat file
    private void btnLoadKnownStructure_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // Owner is set before ShowDialog so the browser opens over this window.
            SchemaBrowser dial = new SchemaBrowser(
                step.getJobType(),
                step.getPlatformID(),
                1
                );

            // set owner for correct popup positioning and center dialog over the owner, if still in bounds
            dial.Owner = this;
            dial.ShowDialog();

            if (dial.okPressed)
            {
                // On OK the current columns are replaced. Each column is cloned, so the container
                // holds its own copies rather than the dialog's objects.
                container.lbColumns.Clear();
                foreach (var smartCol in dial.getMppColumnNamesTable())
                {
                    container.lbColumns.Add(smartCol.clone());
                }
            }

            dial.Close();
            GlobalVariables.CURSOR_ACTIVE();
        }
        catch { }

        // show options for column (for dbType)
        foreach (SmartColumn sc in container.lbColumns)
        {
            sc.showOptions(step);
        }
    }

    // flat file provided locally
    private void rbLocal_Click(object sender, RoutedEventArgs e)
    {
        rbClick();
    }

    // Button to save to current configuration and close window
    private void btnOK_Click(object sender, RoutedEventArgs e)
    {
        // check() shows its own message on failure, and the window stays open.
        if (check())
        {
            okPressed = true;
            // Hide keeps the window alive so the caller can read its controls after ShowDialog
            // returns.
            this.Hide();
        }
    }

    // Button to close window without saving
    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
        okPressed = false;
        this.Hide();
    }


    /// <summary>
    /// Dispatches on the checked radio in the same Onstage, SFTP, local order the constructor uses.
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
    /// In Onstage mode the file comes from the Onstage step, so structure loading, local file
    /// fields, preview and load query editing are all off; only the merge tab stays active.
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
    /// In SFTP mode the path comes from the Sftp step, so the local group stays disabled while
    /// structure loading and preview remain available.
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
        SSHFileBrowser sshFileBrowser = new SSHFileBrowser(false, true);
        sshFileBrowser.Owner = this;
        sshFileBrowser.ShowDialog();

        if (sshFileBrowser.okPressed)
        {
            TreeViewItem tvi = (TreeViewItem) sshFileBrowser.treeRoot.SelectedItem;

            if (tvi != null)
            {
                SftpFile sftpFile = (SftpFile) tvi.Header;
                // Choosing a folder sets only the directory. Choosing a file sets the directory to
                // its parent and fills in the file name.
                if (sftpFile.isFolder)
                {
                    tbLocalDirectory.Text = sftpFile.fullPath;
                }
                else
                {
                    tbLocalDirectory.Text = sftpFile.parentPath;
                    tbLocalFile.Text = sftpFile.tbName.Text;
                }
            }
        }

        sshFileBrowser.Close();
    }

    private void btnPreviewFileOutput_Click(object sender, RoutedEventArgs e)
    {
        if (rbLocal.IsChecked == true)
        {
            // Both fields are required here; unlike check(), this test does not trim, so a value
            // of spaces alone passes.
            if (tbLocalDirectory.Text.Length == 0 || tbLocalFile.Text.Length == 0)
            {
                MessageBox.Show("Missing directory or file name", "Error");
                return;
            }

            try
            {
                // preview file and check if binary
                bool isBinary = false;
                // `file --mime` reports charset=binary for binary content. The match ignores case,
                // and any single matching output line blocks the preview.
                string checkBin = "file --mime " + escapeShellPath(tbLocalDirectory.Text) + "/" + escapeShellPath(tbLocalFile.Text);
                foreach (string line in MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, checkBin))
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

                // The pipeline lists paths matching the pattern and keeps the first one. The two
                // sed commands wrap it in double quotes so xargs passes a path containing spaces
                // as one argument. head -c then shows at most 65535 bytes. Example: `data *.csv`
                // expands, the first match becomes `"data 1.csv"`, and that file's first 65535
                // bytes are shown.
                string commandString = "ls -1 " + escapeShellPath(tbLocalDirectory.Text) + "/" + escapeShellPath(tbLocalFile.Text)
                + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";

                GlobalVariables.CURSOR_BUSY();

                tbPreviewData.Text = "";
                foreach (string line in MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, commandString))
                {
                    // Each returned line is appended with a newline, rebuilding the file text line
                    // by line.
                    tbPreviewData.Text += line + "\n";
                }

                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException se)
            {
                // The cursor is restored on failure too, since CURSOR_BUSY may already have been
                // set.
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", se, this);
            }
        }
        else if (rbSFTP.IsChecked == true)
        {
            try
            {
                // SFTP preview uses the Sftp step's sourceDir, sourceFile and SSH connection
                // rather than the text boxes; without an Sftp step, nothing happens.
                Sftp sftpStep = step.getSftpStep();

                if (sftpStep != null)
                {
                    // preview file and check if binary
                    bool isBinary = false;
                    string checkBin = "file --mime " + escapeShellPath(sftpStep.sourceDir) + "/" + escapeShellPath(sftpStep.sourceFile);
                    foreach (string line in MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sftpStep.sshConnectionName, checkBin))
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

                    string commandString = "ls -1 " + escapeShellPath(sftpStep.sourceDir) + "/" + escapeShellPath(sftpStep.sourceFile)
                       + " | head -n1 | sed s/'^'/'\"'/g | sed s/\"$\"/'\"'/g | xargs head -c 65535";

                    GlobalVariables.CURSOR_BUSY();

                    tbPreviewData.Text = "";
                    foreach (string line in MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                        sftpStep.sshConnectionName, commandString))
                        {
                        tbPreviewData.Text += line + "\n";
                    }

                    GlobalVariables.CURSOR_ACTIVE();
                }
            }
            catch (SystemException se)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", se, this);
            }
        }
    }

    private void checkEditLoadQuery_Click(object sender, RoutedEventArgs e)
    {
        if (checkEditLoadQuery.IsChecked == true)
        {
            tbLoadQueryTemplate.IsEnabled = true;
            return;
        }

        tbLoadQueryTemplate.IsEnabled = false;
    }


    /// <summary>
    /// Checks run in order (columns, load placeholders, merge placeholders, local fields), and the
    /// first failure shows its message and returns false.
    /// </summary>
    private bool check()
    {
        // check columns are defined
        if (container.lbColumns.Count == 0)
        {
            MessageBox.Show("Missing columns", "Error");
            return false;
        }

        // check mandatory template variables
        if (!tbLoadQueryTemplate.Text.Contains("$TARGET") ||
            !tbLoadQueryTemplate.Text.Contains("$FILENAME") ||
            !tbLoadQueryTemplate.Text.Contains("$LOGDIR")
            )
        {
            MessageBox.Show("Missing one or more variables for $TARGET, $FILENAME, $LOGDIR", "Error");
            return false;
        }

        // `$KEY_COLUMNS` contains the substring `$COLUMNS`, so a template that has only
        // `$KEY_COLUMNS` also passes the `$COLUMNS` test.
        if (!tbMergeQueryTemplate.Text.Contains("$SOURCE") ||
            !tbMergeQueryTemplate.Text.Contains("$TARGET") ||
            !tbMergeQueryTemplate.Text.Contains("$KEY_COLUMNS") ||
            !tbMergeQueryTemplate.Text.Contains("$COLUMNS")
            )
        {
            MessageBox.Show("Missing one or more variables for $SOURCE, $TARGET, $COLUMNS, $KEY_COLUMNS", "Error");
            return false;
        }

        if (rbLocal.IsChecked == true)
        {
            // Trim makes a directory or pattern made only of whitespace count as missing.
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

    private void checkModifyMergeQuery_Click(object sender, RoutedEventArgs e)
    {
        if (checkModifyMergeQuery.IsChecked == true)
        {
            tbMergeQueryTemplate.IsEnabled = true;
            return;
        }

        tbMergeQueryTemplate.IsEnabled = false;
    }

    // backslash-escape shell characters, keeping glob pattern characters active
    private static string escapeShellPath(string path)
    {
        // ASCII letters, digits and `/._-*?[]~` pass through unchanged, so glob patterns still
        // expand. Every other character gets a backslash: `my file.csv` becomes `my\ file.csv`. A
        // newline is wrapped in single quotes instead, because a backslash before a newline joins
        // lines in the shell. Null becomes an empty string, and non-ASCII letters are
        // backslash-prefixed.
        StringBuilder sb = new StringBuilder();
        foreach (char c in path ?? "")
        {
            if (char.IsAsciiLetterOrDigit(c) || "/._-*?[]~".IndexOf(c) >= 0)
            {
                sb.Append(c);
            }
            else if (c == '\n')
            {
                sb.Append("'\n'");
            }
            else
            {
                sb.Append('\\').Append(c);
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Returns true as soon as any column has its key box checked; with no key column, or no
    /// columns at all, it returns false.
    /// </summary>
    public bool supportsMerge()
    {
        foreach (SmartColumn sc in container.lbColumns)
        {
            if (sc.checkKey.IsChecked == true)
            {
                return true;
            }
        }
        return false;
    }
}
