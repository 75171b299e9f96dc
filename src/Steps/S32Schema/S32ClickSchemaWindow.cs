/*
 * Dialog that edits an S32ClickSchema step: connection, catalog and schema, table name prefix,
 * loader threads, storage connection and the profiles to load. Profiles move from the available
 * list into the load list through addProfileTarget. The available list is filled by a name search
 * or from a connected group loader step. addProfileTarget skips duplicate names, loads each
 * profile's column choices and suggests a table name. The step's profiles are cloned in, so edits
 * reach the step only through OK, which runs check and then hides the window for the step to read.
 */
using BRALEVAN.UserControls;
using System;
using System.Windows.Input;
using BRALEVAN.MaestroService;
using BRALEVAN.Steps.Spark;
using System.Windows;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.S32Schema;

/// <summary>
/// Interaction logic for S32ClickSchemaWindow.xaml
/// </summary>
public partial class S32ClickSchemaWindow : Window
{
    private S32ClickSchema step;
    public bool okPressed = false;
    /// <summary>
    /// Default listing query; btnSearch_Click and Window_Loaded replace it.
    /// </summary>
    private string query = "select profile_name from public.pipe_schema2s3 order by 1 limit 500";

    public S32ClickSchemaWindow(S32ClickSchema step_in)
    {
        InitializeComponent();
        GlobalVariables.ApplyStepWindowIcon(this);
        this.step = step_in;

        foreach (string connection in step.connectionList)
        {
            cbConnection.Items.Add(connection);
        }
        GlobalVariables.selectComboValue(cbConnection, step.connection);
        // Falls back to the first connection when the stored one is not selected.
        if (this.cbConnection.SelectedIndex < 0 && this.cbConnection.Items.Count > 0)
        {
            cbConnection.SelectedIndex = 0;
        }
        tbCatalog.Text = step.database;
        tbSchema.Text = step.schema;
        tbPrefix.Text = step.prefix;
        listLoadProfiles.Items.Clear();
        foreach (FireProfile profile in step.profiles)
        {
            addProfileTarget(profile.clone());
        }
        string[] theads = new string[] { "1", "2", "4", "6", "8", "10", "12", "14", "16", "20", "24", "30", "32", "64"};
        foreach (string t in theads)
        {
            cbThreads.Items.Add(t);
        }
        // "4" is used when the stored thread count is not one of the listed choices.
        GlobalVariables.selectComboValue(cbThreads, step.loaderThreads);
        if (cbThreads.SelectedIndex < 0)
        {
            GlobalVariables.selectComboValue(cbThreads, "4");
        }
        cbCliConnection.Items.Clear();
        try
        {
            // Only AWS S3 and Azure Blob general connections are offered as storage.
            foreach (string cliConnection in GlobalVariables.getQueryValueTupleList("select connection_name from public.t_connection_general where connection_type_name in ('AWS S3','AZURE BLOB') order by 1"))
            {
                cbCliConnection.Items.Add(cliConnection);
            }
        }
        catch (SystemException e)
        {
            MaestroMessageBox.Show("Error", "Failed to load cloud connection list", e.Message, e.StackTrace, this);
        }
        // A lone storage connection is preselected; the stored value is applied afterwards.
        if (cbCliConnection.Items.Count == 1)
        {
            cbCliConnection.SelectedIndex = 0;
        }
        GlobalVariables.selectComboValue(cbCliConnection, step.cliConnection);
    }

    /// <summary>
    /// Doubles single quotes so the value stays inside one SQL string literal; null passes through
    /// as null.
    /// </summary>
    private static string escapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    private void addProfileAvailable(string str)
    {
        if (!GlobalVariables.listContains(this.listAvailableProfiles, str))
        {
            listAvailableProfiles.Items.Add(str);
        }
    }

    /// <summary>
    /// Ignores a profile whose name is already in the load list. The suggested table name is the
    /// prefix plus the last dot-separated part of the profile name; for example, prefix "stg_" and
    /// profile "sales.orders" give "stg_orders". It is used only when the table name is empty and
    /// uses the prefix as typed at that moment.
    /// </summary>
    private void addProfileTarget(FireProfile profile)
    {
        if (!this.listContains(profile.tbProfileName.Text))
        {
            listLoadProfiles.Items.Add(profile);
            profile.initializeColumnsList();
            string[] tt = profile.tbProfileName.Text.Split('.');
            string suggestedTableName = (tbPrefix.Text.Trim() + tt[tt.Length - 1]).Trim();
            if (GlobalVariables.isNullOrEmpty(profile.tbTableName))
            {
                profile.tbTableName.Text = suggestedTableName;
            }
        }
    }

    private bool listContains(string profileName)
    {
        foreach (object o in this.listLoadProfiles.Items)
        {
            if (GlobalVariables.match(((FireProfile)o).tbProfileName.Text, profileName))
            {
                return true;
            }
        }
        return false;
    }

    private void btnBrowse_Click(object sender, RoutedEventArgs e)
    {
        if (cbConnection.SelectedIndex < 0)
        {
            MessageBox.Show("Please select connection first", "Error");
            return;
        }
        SchemaBrowser win = new SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(this.cbConnection), 3);
        win.Owner = this;
        win.ShowDialog();
        if (win.okPressed)
        {
            // Only catalog and schema are taken from the browser; the connection stays as
            // selected.
            this.tbCatalog.Text = win.catalogObject.catalogValue;
            this.tbSchema.Text = win.catalogObject.schemaValue;
        }
        win.Close();
    }

    private void btnSearch_Click(object sender, RoutedEventArgs e)
    {
        // Returns early when Window_Loaded has disabled search for a group loader source.
        if (!btnSearch.IsEnabled)
        {
            return;
        }
        this.query = "select profile_name from public.pipe_schema2s3 order by 1 limit 500";
        if (tbSearch.Text.Trim().Length > 0)
        {
            // The trimmed, lowercased text is matched anywhere in the profile name, capped at 500
            // rows like the default query.
            this.query = "select profile_name from public.pipe_schema2s3 where profile_name like ('%" + escapeSql(tbSearch.Text.Trim().ToLower()) + "%') order by 1 limit 500";
        }
        try
        {
            // The list is cleared before querying, so a failed query leaves it empty or partly
            // filled.
            listAvailableProfiles.Items.Clear();
            foreach (String str in GlobalVariables.getQueryValueTupleList(this.query))
            {
                listAvailableProfiles.Items.Add(str);
            }
            GlobalVariables.CURSOR_BUSY();
        }
        catch (SystemException ex)
        {
            GlobalVariables.CURSOR_ACTIVE();
        }
        GlobalVariables.CURSOR_ACTIVE();

    }

    private void mAddSelected_Click(object sender, RoutedEventArgs e)
    {
        foreach (String str in listAvailableProfiles.SelectedItems)
        {
            // Each new profile starts with empty settings, so its table name comes from the
            // suggestion in addProfileTarget.
            addProfileTarget(new FireProfile(str, new AgentArg()));
        }
    }

    private void mClearAll_Click(object sender, RoutedEventArgs e)
    {
        listLoadProfiles.Items.Clear();
    }

    /// <summary>
    /// Stops with a message at the first missing top-level field. Every profile is checked before
    /// reporting, so all invalid ones are highlighted at once. The storage connection is checked
    /// last.
    /// </summary>
    private bool check()
    {
        if (cbConnection.SelectedIndex < 0)
        {
            MessageBox.Show("Connection is missing");
            return false;
        }
        if (this.tbCatalog.Text.Trim().Length == 0)
        {
            MessageBox.Show("Catalog is missing");
            return false;
        }
        if (this.tbSchema.Text.Trim().Length == 0)
        {
            MessageBox.Show("Schema is missing");
            return false;
        }
        if (this.listLoadProfiles.Items.Count == 0)
        {
            MessageBox.Show("Load profile(s) missing");
            return false;
        }
        bool err = false;
        foreach (FireProfile profile in this.listLoadProfiles.Items)
        {
            if (!profile.check())
            {
                err = true;
            }
        }
        if (err)
        {
            MessageBox.Show("Please check profile configurations");
            return false;
        }
        if (cbCliConnection.SelectedIndex < 0)
        {
            MessageBox.Show("Please select storage connection");
            return false;
        }
        return true;
    }

    private void btnOK_Click(object sender, RoutedEventArgs e)
    {
        if (check())
        {
            this.okPressed = true;
            this.Hide();
        }
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
        // Hidden, not closed, like OK, so the owning step decides when to close.
        this.okPressed = false;
        this.Hide();
    }

    /// <summary>
    /// Removes only the item at SelectedIndex. With nothing selected the index is -1, RemoveAt
    /// throws and the empty catch leaves the list unchanged.
    /// </summary>
    private void mClearSelected_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            int i = listLoadProfiles.SelectedIndex;
            this.listLoadProfiles.Items.RemoveAt(i);
            listLoadProfiles.SelectedIndex = -1;
        }
        catch
        {

        }
    }

    private void listLoadProfiles_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Delete)
        {
            // Reuses the menu handler, which never reads its null sender and arguments.
            this.mClearSelected_Click(null, null);
        }
    }

    /// <summary>
    /// For each source step that is a SparkGroupLoader with a feature type containing "schema2s3",
    /// manual search is disabled. The available list is then filled with profiles matching that
    /// loader's source connection and each onstage record's data object path, ordered by
    /// updated_ts. Each query is logged to the job window.
    /// </summary>
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        try
        {
            this.listAvailableProfiles.Items.Clear();
            GlobalVariables.CURSOR_BUSY();
            SparkGroupLoader groupLoader = null;
            foreach (StepArrow arrow in this.step.getSourceArrows())
            {
                if (arrow.sourceItem.getFeatureType().ToLower().Contains("schema2s3"))
                {
                    if (arrow.sourceItem is SparkGroupLoader)
                    {
                        this.tbSearch.IsEnabled = false;
                        this.btnSearch.IsEnabled = false;
                        groupLoader = (SparkGroupLoader)arrow.sourceItem;
                        this.tbSearch.Text = "Profiles from: " + groupLoader.itemName.Text;
                        foreach (OnstageRecord record in groupLoader.onstageRecordList)
                        {
                            query = "select profile_name from public.pipe_schema2s3 where source_connection='" + escapeSql(groupLoader.sourceConnection) + "' and data_object_path='" + escapeSql(record.getDataObjectPath()) + "' order by updated_ts";
                            step.getJobWindow().info(query);
                            foreach (String str in GlobalVariables.getQueryValueTupleList(query))
                            {
                                this.listAvailableProfiles.Items.Add(str);
                            }
                        }
                    }
                }
            }
            if (groupLoader != null)
            {
                // The storage connection is taken from the group loader and locked.
                GlobalVariables.selectComboValue(this.cbCliConnection, groupLoader.cliConnection);
                this.cbCliConnection.IsEnabled = false;
            }
            // Moves every found profile into the load list. Because the list was cleared above,
            // only group loader profiles reach here.
            if (this.listAvailableProfiles.Items.Count > 0)
            {
                foreach (string str in this.listAvailableProfiles.Items)
                {
                    addProfileTarget(new FireProfile(str, new AgentArg()));
                }
            }
        }
        catch (Exception ex)
        {
            // On failure the error is shown, and profiles added before it remain in the lists.
            GlobalVariables.CURSOR_ACTIVE();
            MaestroMessageBox.Show("Error", ex, this);
        }
        GlobalVariables.CURSOR_ACTIVE();
    }
}
