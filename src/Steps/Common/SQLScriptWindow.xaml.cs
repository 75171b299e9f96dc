/*
 * Dialog for editing an SQLScript step: it shows the saved query and connection, checks the input
 * on OK, and hides with okPressed set so SQLScript.showInterface can read the chosen connection
 * and query.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Common;

/// <summary>
/// Interaction logic for SQLScriptWindow.xaml
/// </summary>
public partial class SQLScriptWindow 
{
    public bool okPressed = false;
    private readonly SQLScript step;

    public SQLScriptWindow(SQLScript stepItem)
    {
        InitializeComponent();
        GlobalVariables.ApplyStepWindowIcon(this);
        step = stepItem;
        tbQuery.Text = step.sqlScript;
        // The combo box is filled with the job's onstage connections before the saved id is
        // selected, because the selection needs the items to be present.
        step.getJobWindow().populateOnstageConnections(cbConnection);
        GlobalVariables.selectComboConnectionId(cbConnection, step.connectionId);
    }

    private bool check()
    {
        if (cbConnection.SelectedIndex < 0)
        {
            MessageBox.Show("Please select connection", "Error");
            return false;
        }

        // A query made only of spaces is rejected as well, in line with the trimmed text the step
        // stores.
        if (tbQuery.Text.Trim().Length == 0)
        {
            MessageBox.Show("Query is empty", "Error");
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
}
