/*
 * Edits one step that assigns a job variable, using one of three value sources: a fixed value, a
 * SQL query or a shell script. The constructor fills the combos from the step and selects the
 * saved source. The radio buttons then drive which input group is enabled. Test runs the current
 * choice, through the server RPC client for SQL and shell, and shows the result under the
 * variable's name. OK and Cancel only set okPressed and hide the window, so the caller can still
 * read the controls afterwards.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Common;

/// <summary>
/// Interaction logic for SetVariableWindow.xaml
/// </summary>
public partial class SetVariableWindow : Window
{
    private SetVariable step;
    public Boolean okPressed;
    public SetVariableWindow(SetVariable stepItem)
    {
        InitializeComponent();
        GlobalVariables.ApplyStepWindowIcon(this);
        step = stepItem;
        // The handlers are wired before IsChecked is set below, so restoring the saved source also
        // fires rb_Checked and re-applies the same group state.
        rbFixed.Checked+=new RoutedEventHandler(rb_Checked);
        rbSql.Checked += new RoutedEventHandler(rb_Checked);
        rbShell.Checked += new RoutedEventHandler(rb_Checked);
        foreach (String s in step.getStaticVariables())
        {
            // Static names go into the fixed-value combo only, but job variable names go into both
            // combos. A fixed value can therefore be copied from another variable.
            cbFixedValue.Items.Add(s);
        }

        step.getJobWindow().populateOnstageConnections(cbConnection);
        foreach (MetaData.JobVariable v in step.getVariables())
        {

            cbFixedValue.Items.Add(v.variableName);

            cbVariableName.Items.Add(v.variableName);
        }
        GlobalVariables.selectComboValue(cbVariableName, step.variableName);
        if (step.isFixed)
        {
            markFixed();
            rbFixed.IsChecked = true;
            // A static fixed value goes back into the free-text box. Otherwise staticValue holds a
            // name, which is selected in the combo.
            if (step.isStatic)
            {
                
                tbFixedValue.Text = step.staticValue;
            }
            else
            {
                GlobalVariables.selectComboValue(cbFixedValue, step.staticValue);
            }
        }
        else if (step.isSQL)
        {
            markSql();
            rbSql.IsChecked = true;
            GlobalVariables.selectComboConnectionId(cbConnection, step.sqlConnection);
            tbQuery.Text = step.sqlQuery;
        }else if (step.isShell)
        {
            markShell();
            rbShell.IsChecked= true;
            tbConnection.Text=step.sshConnectionName;
            tbShellScript.Text=step.sshScript;
        }
    }

    private void rb_Checked(object sender, RoutedEventArgs e)
    {
        mark();
    }
    /// <summary>
    /// Called on every Checked event. Exactly one group is enabled, matching whichever radio button
    /// is now checked.
    /// </summary>
    private void mark()
    {
        if (rbFixed.IsChecked == true)
        {
            markFixed();
        }
        else if (rbSql.IsChecked == true) { 
            markSql(); 
        }else if (rbShell.IsChecked == true)
        {
            markShell();
        }

    }
    private void markFixed()
    {
        groupFixed.IsEnabled = true;
        groupSQL.IsEnabled = false;
        groupShell.IsEnabled = false;
        groupFixed.Focus();
    }
    private void markSql()
    {
        groupFixed.IsEnabled = false;
        groupSQL.IsEnabled = true;
        groupShell.IsEnabled = false;
        groupSQL.Focus();
    }
    private void markShell()
    {
        groupFixed.IsEnabled = false;
        groupSQL.IsEnabled = false;
        groupShell.IsEnabled = true;
        groupShell.Focus();
    }

    /// <summary>
    /// Clears both fixed-value inputs, so neither the selection nor the typed text feeds the value.
    /// </summary>
    private void btnClearFixed_Click(object sender, RoutedEventArgs e)
    {
        cbFixedValue.SelectedIndex = -1;
        tbFixedValue.Text = "";
    }
    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
        this.okPressed = false;
        this.Hide();
    }

    /// <summary>
    /// Validates before OK and Test, showing a message for the first problem found. A variable must
    /// always be selected. The fixed mode accepts either typed text or a combo choice, and its text
    /// is not trimmed. The SQL and shell modes reject whitespace-only input. If no radio button is
    /// checked, only the variable check applies.
    /// </summary>
    private Boolean check()
    {
        if (cbVariableName.SelectedIndex < 0)
        {
            MessageBox.Show("Please select variable to set", "Error");
            return false;
        }
        if (rbFixed.IsChecked == true)
        {
            if (tbFixedValue.Text.Length == 0 && cbFixedValue.SelectedIndex<0)
            {
                MessageBox.Show("Static value or another variable name missing");
                return false;
            }
        }
        else if (rbSql.IsChecked == true)
        {
            if (cbConnection.SelectedIndex<0 || tbQuery.Text.Trim().Length==0)
            {
                MessageBox.Show("Connection and SQL query are required");
                return false;
            }
        }else if (rbShell.IsChecked == true)
        {
            if (tbConnection.Text.Trim().Length==0 || tbShellScript.Text.Trim().Length==0)
            {
                MessageBox.Show("Connection and Shell Script values are required");
                return false;
            }
        }
        return true;


    }
    private void btnOk_Click(object sender, RoutedEventArgs e)
    {
        if (check())
        {
                this.okPressed = true;
                this.Hide();
        }

    }

    private void btnTest_Click(object sender, RoutedEventArgs e)
    {
        if (check())
        {
            if (rbFixed.IsChecked == true)
            {
                // A combo choice takes precedence over typed text, even when both are filled.
                if (cbFixedValue.SelectedIndex>=0)
                {
                    MessageBox.Show(cbFixedValue.SelectedValue.ToString(), cbVariableName.SelectedValue.ToString());
                }
                else
                {
                    MessageBox.Show(tbFixedValue.Text, cbVariableName.SelectedValue.ToString());
                }
            }
            else if (rbSql.IsChecked == true)
            {
                // The query runs on the server against the selected connection id, authenticated
                // with the shared TOKEN and MUSER. Its result string is shown as-is.
                try
                {
                    MessageBox.Show(MaestroService.MaestroServerRPC.client.getQueryTuple(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboConnectionId(this.cbConnection), this.tbQuery.Text)
                    , cbVariableName.SelectedValue.ToString());
                }
                catch(SystemException ee)
                {
                    GeneralWindow.MaestroMessageBox.Show("Error", ee, this);
                }
            }
            else if (rbShell.IsChecked == true)
            {
                try
                {
                    // Only the first element of the returned SSH output is shown.
                    MessageBox.Show(MaestroService.MaestroServerRPC.client.getSSHOutput(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, this.tbConnection.Text
                        ,this.tbShellScript.Text)[0]
                    , cbVariableName.SelectedValue.ToString());
                }
                catch(SystemException es)
                {
                    GeneralWindow.MaestroMessageBox.Show("Error", es, this);
                }
            }
        }
    }

    /// <summary>
    /// Any exception from the picker is swallowed. The picker is closed either way, and the
    /// connection box changes only on OK.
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
                tbConnection.Text = selectSSHConnection.getSelectedValue();
            }
        }
        catch { }
        selectSSHConnection.Close();
    }
}
