/*
 * Lets the user build a comma-separated list of metric ids for an SQLMetrics step. The text box
 * holds the chosen list, and the grid shows candidate rows fetched with the step's SQL templates.
 * Ids arrive in three ways: by copying the first column of grid rows the user picks, by searching
 * with the step's filter template, or by importing ids found for the onstage records of
 * ClickHouse, Redshift and Snowflake group loaders linked to the step by arrows. Both the
 * row-picking and import paths append through add. OK requires a non-empty list before it hides
 * the window and sets okPressed.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Clickhouse;
using BRALEVAN.Steps.Redshift;
using BRALEVAN.Steps.Snowflake;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common;

/// <summary>
/// Interaction logic for SQLMetricsWindow.xaml
/// </summary>
public partial class SQLMetricsWindow : Window
{
    /// <summary>
    /// Set only by the OK and Cancel handlers; true means the dialog ended with a non-empty
    /// selection.
    /// </summary>
    public bool okPressed = false;
    private SQLMetrics step;

    public SQLMetricsWindow(SQLMetrics step)
    {
        InitializeComponent();
        GlobalVariables.ApplyStepWindowIcon(this);
        this.step = step;
        // The grid is filled with the rows for the saved ids before the text box is set, and both
        // come from the same metricsList string.
        refreshByIDArray(step.metricsList);
        checkRunSource.IsChecked = step.isSource;
        checkRunTarget.IsChecked = step.isTarget;
        tbSelectedMetrics.Text = step.metricsList;
    }

    private void btnOk_Click(object sender, RoutedEventArgs e)
    {
        // Only an empty string is rejected; text made only of spaces passes this check.
        if (tbSelectedMetrics.Text.Length > 0)
        {
            okPressed = true;
            // Hides instead of closing, so the window's state stays readable after the modal call
            // returns.
            Hide();
        }
        else
        {
            MessageBox.Show("Selected metrics list id is empty", "Error");
            okPressed = false;
        }
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
        okPressed = false;
        Hide();
    }

    private void mAdd_Click(object sender, RoutedEventArgs e)
    {
        var dgItems = dgAvailableMetrics.SelectedItems;
        // Takes the first column of each selected row as the id and skips any id that isAdded
        // already finds, so picking the same row twice adds it once.
        foreach (System.Data.DataRowView item in dgItems)
            if (!isAdded(item[0].ToString()))
                add(item[0].ToString());
    }

    private void mClear_Click(object sender, RoutedEventArgs e)
    {
        // Empties both the selection text and the grid; the step's stored list is not changed
        // here.
        tbSelectedMetrics.Clear();
        dgAvailableMetrics.ItemsSource = null;
    }

    private void mRefresh_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // The trimmed search text replaces $filter after its single quotes are doubled, so
            // O'Neil becomes O''Neil inside the template's literal. Any failure in the query
            // leaves the grid as it was.
            var m = GlobalVariables.getAbcTableMatrix(step.sqlFilterText.Replace("$filter", escapeLiteral(tbSearch.Text.Trim())), true);
            dgAvailableMetrics.ItemsSource = m.getDataTable().DefaultView;
        }
        catch
        {
        }
    }

    private void mImport_Click(object sender, RoutedEventArgs e)
    {
        var list = new List<StepItem>();
        foreach (var a in step.getSourceArrows())
            if (a.sourceItem is CHGroupLoader || a.sourceItem is RSGroupLoader || a.sourceItem is SnowGroupLoader)
                list.Add(a.sourceItem);
        foreach (var a in step.getTargetArrows())
            if (a.targetItem is CHGroupLoader || a.targetItem is RSGroupLoader || a.targetItem is SnowGroupLoader)
                list.Add(a.targetItem);
        MessageBox.Show("Found Group Loaders: " + list.Count);
        var totalImported = 0;
        foreach (var o in list)
        {
            if (o is CHGroupLoader)
            {
                var clickhouseGroupLoader = (CHGroupLoader)o;
                // Each onstage record fills dqSQL with the loader's source connection, this step's
                // platform id, the record's source object and its target text box, all
                // quote-escaped, and the returned value is appended as one id. A record whose
                // lookup throws is skipped and not counted.
                foreach (var s in clickhouseGroupLoader.onstageRecordList)
                    try
                    {
                        add(GlobalVariables.getQueryValueTupleAbc(dqSQL.Replace("$source_connection", escapeLiteral(clickhouseGroupLoader.sourceConnection))
                            .Replace("$target_connection", escapeLiteral(step.getPlatformID()))
                            .Replace("$source_object", escapeLiteral(s.sourceObject))
                            .Replace("$target_object", escapeLiteral(s.tbTargetObject.Text))));
                        totalImported++;
                    }
                    catch
                    {
                    }
            }

            // Same lookup as the ClickHouse branch, using the Redshift loader's connection and
            // records.
            if (o is RSGroupLoader)
            {
                var redshiftGroupLoader = (RSGroupLoader)o;
                foreach (var s in redshiftGroupLoader.onstageRecordList)
                    try
                    {
                        add(GlobalVariables.getQueryValueTupleAbc(dqSQL.Replace("$source_connection", escapeLiteral(redshiftGroupLoader.sourceConnection))
                            .Replace("$target_connection", escapeLiteral(step.getPlatformID()))
                            .Replace("$source_object", escapeLiteral(s.sourceObject))
                            .Replace("$target_object", escapeLiteral(s.tbTargetObject.Text))));
                        totalImported++;
                    }
                    catch
                    {
                    }
            }

            // Same lookup again, for Snowflake loaders.
            if (o is SnowGroupLoader)
            {
                var snowGroupLoader = (SnowGroupLoader)o;
                foreach (var s in snowGroupLoader.onstageRecordList)
                    try
                    {
                        add(GlobalVariables.getQueryValueTupleAbc(dqSQL.Replace("$source_connection", escapeLiteral(snowGroupLoader.sourceConnection))
                            .Replace("$target_connection", escapeLiteral(step.getPlatformID()))
                            .Replace("$source_object", escapeLiteral(s.sourceObject))
                            .Replace("$target_object", escapeLiteral(s.tbTargetObject.Text))));
                        totalImported++;
                    }
                    catch
                    {
                    }
            }
        }

        // The grid is reloaded from the whole list. The count shown as imported is the number of
        // comma-separated entries, so ids present before the import are counted too: "5" followed
        // by two successful lookups gives "5,11,12" and shows 3.
        refreshByIDArray(tbSelectedMetrics.Text.Trim());
        if (tbSelectedMetrics.Text.Length > 0)
            MessageBox.Show("Total Ingestion Detected: " + totalImported + "\nTotal Imported: " + tbSelectedMetrics.Text.Trim().Split(',').Length,
                "Import Result");
        else
            MessageBox.Show("Total Ingestion Detected: " + totalImported + "\nTotal Imported: " + 0, "Import Result");
    }

    /// <summary>
    /// Doubles single quotes so a value can sit inside the quoted literals of the SQL templates; a
    /// null value stays null.
    /// </summary>
    private static string escapeLiteral(string value)
    {
        return value?.Replace("'", "''");
    }

    private bool isAdded(string data)
    {
        // Blank text means nothing is selected yet; otherwise data is compared with each
        // comma-separated entry through GlobalVariables.match.
        if (string.IsNullOrEmpty(tbSelectedMetrics.Text.Trim()))
            return false;
        var c = tbSelectedMetrics.Text.Split(',');
        foreach (var a in c)
            if (GlobalVariables.match(data, a))
                return true;
        return false;
    }

    private void add(string data)
    {
        // The first id replaces blank text, and later ids are appended after a comma, so "3"
        // followed by "9" gives "3,9".
        if (string.IsNullOrEmpty(tbSelectedMetrics.Text.Trim()))
            tbSelectedMetrics.Text = data;
        else
            tbSelectedMetrics.Text = tbSelectedMetrics.Text + "," + data;
    }

    private void refreshByIDArray(string id_list)
    {
        // Lists of two characters or fewer, such as "42", skip the lookup. Each part is trimmed
        // and kept only if it is plain digits, because NumberStyles.None allows no sign or spaces;
        // "12, 7,abc" becomes "12,7" for $list. If no part remains, or the query fails, the grid
        // is left as it was.
        if (id_list.Length > 2)
        {
            try
            {
                var ids = new List<string>();
                foreach (var part in id_list.Split(','))
                {
                    var id = part.Trim();
                    if (long.TryParse(id, NumberStyles.None, CultureInfo.InvariantCulture, out _))
                        ids.Add(id);
                }

                if (ids.Count == 0)
                    return;
                var m = GlobalVariables.getAbcTableMatrix(step.sqlFilterID.Replace("$list", string.Join(",", ids)), true);
                dgAvailableMetrics.ItemsSource = m.getDataTable().DefaultView;
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Query template returning dq_id from metrics.dq_definition joined to metrics.dq_group_schema
    /// by group id. It matches the source and target connections and the catalog/schema/table paths
    /// without regard to case, and mImport_Click fills its $ placeholders.
    /// </summary>
    private string dqSQL = "select\r\n\tdq_id\r\nFROM metrics.dq_group_schema gs\r\njoin metrics.dq_definition df\r\n\ton gs.dq_group_id = df.dq_group_id\r\nwhere lower(src_connection) = lower('$source_connection')\r\nand lower(tgt_connection) = lower('$target_connection')\r\nand lower(src_catalog||'/'||src_schema||'/'||src_table) = lower('$source_object')\r\nand lower(tgt_catalog||'/'||tgt_schema||'/'||tgt_table) = lower('$target_object')";

    private string getArray(TextBox obj)
    {
        return tbSelectedMetrics.Text;
    }

    private string getArray(DataGrid obj)
    {
        // Joins the first column of the selected grid rows with commas, so rows with ids 4 and 8
        // give "4,8"; no selection gives an empty string.
        var al = "";
        var dgItems = dgAvailableMetrics.SelectedItems;
        foreach (System.Data.DataRowView item in dgItems)
            if (al.Length == 0)
                al = item[0].ToString();
            else
                al = al + "," + item[0].ToString();
        return al;
    }
}
