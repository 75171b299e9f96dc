/*
 * Edits the settings of one script action. The constructor parses a saved argument string into the
 * SQL/SSH radio buttons, a skip-empty box, the script text, a connection list and a thread count.
 * getArgData writes the current control values back into a new argument string. refreshConnections
 * fills the connection list from the server for whichever of SQL or SSH is checked, and runs again
 * when either radio button is clicked.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using System.Windows.Controls;
using System.Windows;
using System;

namespace BRALEVAN.UserControls;
public partial class SmartScriptAction : UserControl
{
    /// <summary>
    /// Parsed saved arguments, read only by the constructor.
    /// </summary>
    AgentArg arg;
    public SmartScriptAction(string arg_data)
    {

        InitializeComponent();
        arg = new AgentArg(arg_data);

        // The radio states must be set before refreshConnections, because it picks which
        // connection list to load from them.
        rbSSH.IsChecked = GlobalVariables.isTrue(arg.getArgValue("isSSH"));
        rbSQL.IsChecked = GlobalVariables.isTrue(arg.getArgValue("isSQL"));

        checkSkipEmpty.IsChecked = GlobalVariables.isTrue(arg.getArgValue("skipEmpty"));

        tbActionScript.Text = arg.getArgValue("script");


        // The list is loaded first, so the saved connection can be matched against real items; the
        // reload has already selected the first item as a default.
        refreshConnections();

        GlobalVariables.selectComboValue(cbConnection, arg.getArgValue("connection"));

        cbThreads.Items.Add("1");
        cbThreads.Items.Add("2");
        cbThreads.Items.Add("4");
        cbThreads.Items.Add("6");
        cbThreads.Items.Add("8");
        cbThreads.Items.Add("10");
        cbThreads.Items.Add("12");
        cbThreads.Items.Add("16");
        cbThreads.Items.Add("20");
        cbThreads.Items.Add("32");
        cbThreads.Items.Add("64");

        // A saved value that matches none of the fixed options, or a missing one, leaves no
        // selection, so the first option, "1", is used.
        GlobalVariables.selectComboValue(cbThreads, arg.getArgValue("threads"));
        if (cbThreads.SelectedIndex < 0)
        {
            cbThreads.SelectedIndex = 0;
        }

        if (cbConnection.SelectedIndex < 0)
        {
            cbConnection.SelectedIndex = 0;
        }

    }

    private void Rb_Click(object sender, RoutedEventArgs e)
    {
        refreshConnections();
    }

    private void refreshConnections()
    {
        // If neither radio button is checked, neither branch runs, and the header and list stay as
        // they were.
        if (rbSQL.IsChecked == true)
        {
            tabHeader.Header = "Run SQL Query";
            try
            {
                string[] conns = MaestroServerRPC.client.getJdbcConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER);
                cbConnection.Items.Clear();
                foreach (string conn in conns)
                {
                    cbConnection.Items.Add(conn);
                }
                if (cbConnection.Items.Count > 0)
                {
                    cbConnection.SelectedIndex = 0;
                }
            }
            catch (SystemException e)
            {
                // The list is cleared only after the call returns, so on failure the previous
                // items stay in place.
                GeneralWindow.MaestroMessageBox.Show("Error", "Cannot load jdbc connections", e.Message, e.StackTrace, null);
            }
        }
        else if (rbSSH.IsChecked == true)
        {
            tabHeader.Header = "Run Shell Script";
            try
            {
                string[] conns = MaestroServerRPC.client.getSSHConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER);
                cbConnection.Items.Clear();
                foreach (string conn in conns)
                {
                    cbConnection.Items.Add(conn);
                }
                if (cbConnection.Items.Count > 0)
                {
                    cbConnection.SelectedIndex = 0;
                }
                else if (cbConnection.Items.Count == 0)
                {
                    // An empty SSH list switches the mode to SQL and reloads. The SQL branch never
                    // calls back, so this recursion is at most one level deep.
                    MessageBox.Show("No ssh connections");
                    rbSSH.IsChecked = false;
                    rbSQL.IsChecked = true;
                    refreshConnections();
                }
            }
            catch (SystemException ex)
            {
                GeneralWindow.MaestroMessageBox.Show("Error", "Cannot load ssh connections", ex.Message, ex.StackTrace, null);
            }
        }
    }
    public string getArgData()
    {
        AgentArg argL = new AgentArg();

        // Concatenating a bool gives the text "True" or "False".
        argL.addArg("isSSH", "" + rbSSH.IsChecked.GetValueOrDefault());
        argL.addArg("isSQL", "" + rbSQL.IsChecked.GetValueOrDefault());

        argL.addArg("skipEmpty", "" + checkSkipEmpty.IsChecked.GetValueOrDefault());

        // A null SelectedValue concatenates to an empty string.
        argL.addArg("threads", "" + cbThreads.SelectedValue);
        argL.addArg("connection", "" + cbConnection.SelectedValue);
        // Only the script is trimmed, so reloading it shows no surrounding whitespace.
        argL.addArg("script", tbActionScript.Text.Trim());

        return argL.getArgData();
    }

}
