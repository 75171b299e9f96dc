/*
 * Modal editor for a SmartScript step. The constructor copies the step's fields into the controls,
 * loading the connection list before selecting the saved connection so it can be found among the
 * loaded items. The radio buttons decide where connections come from: the SQL choice loads JDBC
 * connections and the shell choice loads SSH connections from the remote service, while the
 * source-step choice disables the script group. Add, remove and clear buttons edit the variable
 * and action rows. OK validates, sets okPressed and hides the window, leaving the step to read the
 * controls and close it.
 */
using System;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common
{
    public partial class SmartScriptWindow : Window
    {
        /// <summary>
        /// The step being edited is only read here. The step itself copies values back after the
        /// dialog returns.
        /// </summary>
        private SmartScript step;
        /// <summary>
        /// Read by SmartScript.showInterface after ShowDialog returns; it becomes true only after
        /// check succeeds.
        /// </summary>
        public bool okPressed = false;

        public SmartScriptWindow(SmartScript step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = step_in;
            // The radio states are set before refreshConnections because it chooses between the
            // JDBC and SSH lists from them.
            this.rbSqlScript.IsChecked = this.step.isProviderSQL;
            this.rbShellScript.IsChecked = this.step.isProviderShell;
            this.rbSourceStep.IsChecked = this.step.isProviderStep;
            this.refreshConnections();
            GlobalVariables.selectComboValue(this.cbConnection, this.step.providerConnection);
            this.tbScript.Text = this.step.providerScript;
            foreach (var item in this.step.variables)
            {
                this.listVariables.Items.Add(new SmartScriptVariable(item));
            }
            foreach (var item in this.step.actions)
            {
                this.listActions.Items.Add(new SmartScriptAction(item));
            }
            // Index 0 selects SKIPPED before selectComboValue tries the saved state.
            this.cbExitState.Items.Add("SKIPPED");
            this.cbExitState.Items.Add("FAILED");
            this.cbExitState.SelectedIndex = 0;
            GlobalVariables.selectComboValue(this.cbExitState, this.step.exitState);
            this.tbExitMessage.Text = this.step.exitMessage;
        }

        private void BtnAddVariable_Click(object sender, RoutedEventArgs e)
        {
            // Default names come from the current row count: with two rows present, the new row is
            // named $LINEITEM2.
            int idx = this.listVariables.Items.Count;
            AgentArg argv = new AgentArg();
            argv.addArg("variableName", "$LINEITEM" + idx.ToString());
            argv.addArg("variableValueScript", "echo $COLUMN");
            this.listVariables.Items.Add(new SmartScriptVariable(argv.getArgData()));
        }

        private void BtnRemoveVariable_Click(object sender, RoutedEventArgs e)
        {
            int idx = this.listVariables.SelectedIndex;
            // SelectedIndex is -1 when no row is selected, and then nothing is removed.
            if( idx >= 0)
            {
                this.listVariables.Items.RemoveAt(idx);
            }
        }

        private void BtnClearVariable_Click(object sender, RoutedEventArgs e)
        {
            this.listVariables.Items.Clear();
        }

        private void BtnAddSQLAction_Click(object sender, RoutedEventArgs e)
        {
            int idx = this.listVariables.Items.Count;
            // New actions start with an empty connection and script. The SQL and SSH buttons
            // differ only in which of the two flags is True.
            AgentArg argv = new AgentArg();
            argv.addArg("isSSH", "False");
            argv.addArg("isSQL", "True");
            argv.addArg("connection", "");
            argv.addArg("script", "");
            this.listActions.Items.Add(new SmartScriptAction(argv.getArgData()));
        }

        private void BtnAddSSHAction_Click(object sender, RoutedEventArgs e)
        {
            int idx = this.listVariables.Items.Count;
            AgentArg argv = new AgentArg();
            argv.addArg("isSSH", "True");
            argv.addArg("isSQL", "False");
            argv.addArg("connection", "");
            argv.addArg("script", "");
            this.listActions.Items.Add(new SmartScriptAction(argv.getArgData()));
        }

        private void BtnRemoveAction_Click(object sender, RoutedEventArgs e)
        {
            int idx = this.listActions.SelectedIndex;
            if (idx >= 0)
            {
                this.listActions.Items.RemoveAt(idx);
            }
        }

        private void BtnClearAction_Click(object sender, RoutedEventArgs e)
        {
            this.listActions.Items.Clear();
        }

        private void Rb_Click(object sender, RoutedEventArgs e)
        {
            // The source-step choice needs no script or connection, so the group is disabled and
            // the connection list is left as it is. The other two choices re-enable the group and
            // reload the list for the new kind.
            if (this.rbSourceStep.IsChecked.GetValueOrDefault())
            {
                this.grpScript.IsEnabled = false;
                return;
            }
            else if (this.rbShellScript.IsChecked.GetValueOrDefault())
            {
                this.grpScript.IsEnabled = true;
                this.refreshConnections();
                return;
            }
            else if (this.rbSqlScript.IsChecked.GetValueOrDefault())
            {
                this.grpScript.IsEnabled = true;
                this.refreshConnections();
                return;
            }
        }

        private void refreshConnections()
        {
            if (this.rbSqlScript.IsChecked.GetValueOrDefault())
            {
                try
                {
                    // The remote call happens before Clear, so if it throws, the previous items
                    // stay in the box and the error is shown.
                    string[] rowdata = MaestroServerRPC.client.getJdbcConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER);
                    this.cbConnection.Items.Clear();
                    foreach (string line in rowdata)
                    {
                        this.cbConnection.Items.Add(line);
                    }
                    this.cbConnection.SelectedIndex = 0;
                }
                catch (SystemException err)
                {
                    MaestroMessageBox.Show("Error", "Cannot load jdbc connections", err.Message, err.StackTrace, this);
                    return;
                }
            }
            else if (this.rbShellScript.IsChecked.GetValueOrDefault())
            {
                try
                {
                    string[] rowdata = MaestroServerRPC.client.getSSHConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER);
                    this.cbConnection.Items.Clear();
                    foreach (string line in rowdata)
                    {
                        this.cbConnection.Items.Add(line);
                    }
                    // With no SSH connections, the dialog switches to the SQL choice and reloads.
                    // The recursive call takes the JDBC branch, which does not recurse, so it
                    // stops after one level.
                    if(this.cbConnection.Items.Count > 0)
                    {
                        this.cbConnection.SelectedIndex = 0;
                    }
                    else if (this.cbConnection.Items.Count == 0)
                    {
                        MessageBox.Show("No ssh connections");
                        this.rbShellScript.IsChecked = false;
                        this.rbSourceStep.IsChecked = false;
                        this.rbSqlScript.IsChecked = true;
                        this.refreshConnections();
                    }
                }
                catch (SystemException err)
                {
                    MaestroMessageBox.Show("Error", "Cannot load ssh connections", err.Message, err.StackTrace, this);
                    return;
                }

            }
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                this.okPressed = true;
                // Hide, not Close, keeps the controls readable by the step after ShowDialog
                // returns; the step closes the window itself.
                this.Hide();
            }
        }

        private bool check()
        {
            // A connection is required only for the SQL and shell choices, but at least one
            // variable and one action are required in every mode. The first rule that fails shows
            // its message and stops the check.
            if (this.rbSqlScript.IsChecked.GetValueOrDefault() || this.rbShellScript.IsChecked.GetValueOrDefault())
            {
                if (this.cbConnection.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select provider connection");
                    return false;
                }
            }
            if (this.listVariables.Items.Count == 0)
            {
                MessageBox.Show("Variable count is zero");
                return false;
            }
            if (this.listActions.Items.Count == 0)
            {
                MessageBox.Show("Action count is zero");
                return false;
            }
            return true;

        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel leaves okPressed false, so the step keeps its previous values.
            this.okPressed = false;
            this.Hide();
        }
    }
}
