/*
 * Dialog for editing an Sftp step. The constructor loads the step's fields into the controls. The
 * browse buttons fill the paths from a remote file browser or pick a connection. OK validates and
 * then hides the window with okPressed set, leaving Sftp.showInterface to read the controls and
 * close it.
 */
using System;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common;

using System.Windows;
using System.Windows.Controls;

/// <summary>
/// Interaction logic for SftpWindow.xaml
/// </summary>
public partial class SftpWindow : Window
{
    private Sftp step;
    public Boolean okPressed;
    public SftpWindow(Sftp stepItem)
    {
        InitializeComponent();
        GlobalVariables.ApplyStepWindowIcon(this);
        step = stepItem;
        tbConnectionName.Text = step.sshConnectionName;
        tbSourceDir.Text = step.sourceDir;
        tbFileName.Text = step.sourceFile;
        tbTargetDir.Text = step.targetDir;
        checkWatermark.IsChecked = step.isWatermark;
        checkAutoClean.IsChecked = step.isAutoClean;
        checkAutoArchive.IsChecked = step.isAutoArchive;
        checkUpdateFileTime.IsChecked = step.updateFileTimestamp;
        tbSourceDir2.Text = step.sourceDir2;
    }

    /// <summary>
    /// Rejects a connection name of two characters or fewer: "ab" fails, while "abc" passes.
    /// </summary>
    private bool checkLogin() {
        if (tbConnectionName.Text.Length <= 2)
        {
            System.Windows.MessageBox.Show("Connection missing", "Error");
            return false;
        }
        return true;
    }
    /// <summary>
    /// Checks in order and stops at the first failure. Lengths are untrimmed here, so a blank entry
    /// of spaces passes. It becomes empty after the trim in Sftp.showInterface and is then caught
    /// by checkMiddle.
    /// </summary>
    private Boolean check()
    {   
        if (!checkLogin()) return false;
        if (tbSourceDir.Text.Length < 1)
        {
            System.Windows.MessageBox.Show("Source directory missing", "Error");
            return false;
        }
        if (tbFileName.Text.Length < 1)
        {
            System.Windows.MessageBox.Show("Source file or pattern missing", "Error");
            return false;
        }
        if (tbTargetDir.Text.Length < 1)
        {
            System.Windows.MessageBox.Show("Target directory missing", "Error");
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// Browsing needs a connection name first. The selected tree item's Header is cast to SftpFile.
    /// Picking a folder sets the directory and the pattern "*.*", while picking a file splits it
    /// into its parent path and file name.
    /// </summary>
    private void btnBrowseSource_Click(object sender, RoutedEventArgs e)
    {
        if (checkLogin())
        {
            GeneralWindow.SSHFileBrowser window = new GeneralWindow.SSHFileBrowser(tbConnectionName.Text, true, true);
            window.Owner = this;
            window.ShowDialog();
            if (window.okPressed)
            {
                TreeViewItem item = (TreeViewItem)window.treeRoot.SelectedItem;
                if (item != null)
                {
                    UserControls.SftpFile sftpFile = (UserControls.SftpFile)item.Header;
                    if (sftpFile.isFolder)
                    {
                        tbSourceDir.Text = sftpFile.fullPath;
                        tbFileName.Text = "*.*";
                    }
                    else
                    {
                        tbSourceDir.Text = sftpFile.parentPath;
                        tbFileName.Text= sftpFile.tbName.Text;
                    }
                }
            }
            window.Close();
        }
    }

    private void btnBrowseTarget_Click(object sender, RoutedEventArgs e)
    {
            // Unlike source browsing, this runs without a connection check. A picked file sets the
            // target to its parent folder.
            GeneralWindow.SSHFileBrowser window = new GeneralWindow.SSHFileBrowser(true, false);
            window.Owner = this;
            window.ShowDialog();
            if (window.okPressed)
            {
                TreeViewItem item = (TreeViewItem)window.treeRoot.SelectedItem;
                if (item != null)
                {
                    UserControls.SftpFile sftpFile = (UserControls.SftpFile)item.Header;
                    if (sftpFile.isFolder)
                    {
                        tbTargetDir.Text = sftpFile.fullPath;
                    }
                    else
                    {
                        tbTargetDir.Text = sftpFile.parentPath;
                    }
                }
            }
            window.Close();
    }

    private void btnOk_Click(object sender, RoutedEventArgs e)
    {
        if (check())
        {
            this.okPressed = true;
            this.Hide();
        }
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
        this.okPressed = false;
        this.Hide();
    }

    /// <summary>
    /// Same picker flow as the SetVariable window: exceptions are swallowed, and the picker is
    /// always closed.
    /// </summary>
    private void btnBrowseSSH_Click(object sender, RoutedEventArgs e)
    {
        GeneralWindow.SelectSSHConnection selectSSHConnection = new GeneralWindow.SelectSSHConnection();
        selectSSHConnection.Owner = this;
        try
        {
            selectSSHConnection.ShowDialog();
            if (selectSSHConnection.okPressed)
            {
                tbConnectionName.Text = selectSSHConnection.getSelectedValue();
            }
        }
        catch { }
        selectSSHConnection.Close();
    }
}
