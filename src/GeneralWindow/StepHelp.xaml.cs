/*
 * Shows the help text for one platform and step type pair and lets it be saved back. Loading reads
 * v_step_help with case-insensitive matches on both values. Saving deletes the matching
 * t_step_help rows and then inserts one row whose text goes through Crypt.B64_Encode into
 * help_text64.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.Support;
using BRALEVAN.UserControls;
using System;
using System.Windows;

namespace BRALEVAN.GeneralWindow;

/// <summary>
/// Interaction logic for StepHelp.xaml
/// </summary>
public partial class StepHelp : Window
{
    private string platformType = "";
    private string stepType = "";

    private string selectQuery = "";
    private string deleteQuery = "";
    private string insertQuery = "";

    public StepHelp(StepItem step_item)
    {
        InitializeComponent();
        platformType = step_item.getJobType();
        stepType = step_item.getStepType();
        this.Title = $"Document for Platform: ({platformType}), StepType: ({stepType})";
    }

    private static string sqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        selectQuery = "select help_text from v_step_help where upper(platform_type)=upper('" + sqlText(platformType) + "') and upper(step_type)=upper('" + sqlText(stepType) + "')";
        try
        {
            // A lookup error shows an info message saying the document may be missing, and the
            // text box is left as it was.
            tbDocument.Text = MaestroServerRPC.client.getQueryTuple(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "ABC", selectQuery);
        }
        catch (SystemException err)
        {
            MaestroMessageBox.Show($"Info", $"Document is missing or empty. If DEV Save button is visible you can add help material related to this particular step type", err.Message, err.StackTrace, owner: this);
        }
    }

    private void btnSave_Click(object sender, RoutedEventArgs e)
    {
        // Deleting first leaves at most this one row per pair after the insert; if the insert
        // throws, the delete has already run.
        deleteQuery = "delete from t_step_help where upper(platform_type)=upper('" + sqlText(platformType) + "') and upper(step_type)=upper('" + sqlText(stepType) + "')";
        insertQuery = "insert into t_step_help(platform_type,step_type,help_text64) values ('" + sqlText(platformType) + "','" + sqlText(stepType) + "','" + Crypt.B64_Encode(tbDocument.Text.Trim()) + "')";
        try
        {
            MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, deleteQuery);
            MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, insertQuery);
            // The results of both statements are not checked, so Saved appears whenever neither
            // call throws.
            MessageBox.Show("Saved...");
        }
        catch (SystemException err)
        {
            MaestroMessageBox.Show("Error", err, owner: this);
        }
    }
}
