/*
 * Dialog for editing an SSH step. It keeps the three mode radio buttons mutually exclusive and
 * enables the scan string box only for the two string modes. It restores the step's saved fields,
 * lets the user pick a connection through SelectSSHConnection, checks the input on OK, and hides
 * with okPressed set so SSH.showInterface can read the controls.
 */
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.Common;

public partial class SSHWindow
{
    public bool okPressed = false;
    private readonly SSH step;

    public SSHWindow(SSH stepItem)
    {
        InitializeComponent();
        GlobalVariables.ApplyStepWindowIcon(this);
        step = stepItem;
        tbCommand.Text = step.sshCommand;
        tbConnectionName.Text = step.sshConnectionName;
        // Saved flags are restored with exit status first, then normal, then failure; if no flag
        // is set, no radio button is marked.
        if (step.scanExitStatus) markExitStatus();
        else if (step.scanNormal) markNormal();
        else if (step.scanAbNormal) markAbNormal();
        tbScanString.Text = step.scanString;

        // The handlers are attached after the initial marking, so restoring the saved mode does
        // not run rb_Checked through these subscriptions.
        rbExitStatus.Checked += rb_Checked;
        rbNormalString.Checked += rb_Checked;
        rbFailureString.Checked += rb_Checked;
    }

    private void rb_Checked(object sender, RoutedEventArgs e)
    {
        // When more than one button reads as checked, the failure string wins over the normal
        // string, which wins over exit status.
        if (rbFailureString.IsChecked == true)
            markAbNormal();
        else if (rbNormalString.IsChecked == true)
            markNormal();
        else if (rbExitStatus.IsChecked == true)
            markExitStatus();
    }

    private void markNormal()
    {
        rbNormalString.IsChecked = true;
        rbExitStatus.IsChecked = false;
        rbFailureString.IsChecked = false;
        tbScanString.IsEnabled = true;
    }

    private void markAbNormal()
    {
        rbNormalString.IsChecked = false;
        rbExitStatus.IsChecked = false;
        rbFailureString.IsChecked = true;
        tbScanString.IsEnabled = true;
    }

    private void markExitStatus()
    {
        rbNormalString.IsChecked = false;
        rbExitStatus.IsChecked = true;
        rbFailureString.IsChecked = false;
        // Exit status mode needs no scan string, so its box is disabled.
        tbScanString.IsEnabled = false;
    }

    private bool check()
    {
        // The connection name must be longer than two characters, so "ab" is rejected and "abc"
        // passes.
        if (tbConnectionName.Text.Length <= 2)
        {
            MessageBox.Show("Connection name missing", "Error");
            return false;
        }

        if (tbCommand.Text.Length < 1)
        {
            MessageBox.Show("Command missing", "Error");
            return false;
        }

        // A scan string of one character or none is rejected only in the two string modes.
        if (tbScanString.Text.Length <= 1)
            if (rbNormalString.IsChecked == true || rbFailureString.IsChecked == true)
            {
                MessageBox.Show("Scan string missing", "Error");
                return false;
            }

        return true;
    }

    private void btnOk_Click(object sender, RoutedEventArgs e)
    {
        if (check())
        {
            okPressed = true;
            Hide();
        }
        else
        {
            okPressed = false;
        }
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
        okPressed = false;
        Hide();
    }

    private void btnBrowse_Click(object sender, RoutedEventArgs e)
    {
        var selectSSHConnection = new SelectSSHConnection();
        selectSSHConnection.Owner = this;
        try
        {
            selectSSHConnection.ShowDialog();
            // The name is replaced only when the picker ends with OK; any exception from the
            // picker is ignored, and the picker is closed either way.
            if (selectSSHConnection.okPressed) tbConnectionName.Text = selectSSHConnection.getSelectedValue();
        }
        catch
        {
        }

        selectSSHConnection.Close();
    }
}
