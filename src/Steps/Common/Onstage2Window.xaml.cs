/*
 * Edits one Onstage2 step in a dialog. The constructor copies the step's connection, catalog,
 * schema, table, view flag, thread count, query template, where conditions, columns, compression
 * and skip flag into the controls. The user picks a table or view through SchemaBrowser, and its
 * columns are then fetched from the query template. Changing the connection or the view flag
 * clears that selection, its criteria and its columns. OK runs check(), sets okPressed and hides
 * the window. Hiding instead of closing keeps the controls alive after ShowDialog returns.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using static BRALEVAN.GeneralWindow.MaestroMessageBox;
using static BRALEVAN.MaestroService.MaestroServerRPC;

namespace BRALEVAN.Steps.Common;
/// <summary>
/// Interaction logic for Onstage2Window.xaml
/// </summary>
public partial class Onstage2Window : Window
{
    /// <summary>
    /// Column editor for the step. It is created in the constructor and placed into gridColumns.
    /// Browse and refresh rebuild its lbColumns.
    /// </summary>
    public ColumnContainer container = null!;
    public Onstage2 step = null!;
    public bool okPressed = false;

    /// <summary>
    /// Default is a double quote. The constructor replaces it with step.encloser, and quote() wraps
    /// names with it.
    /// </summary>
    public string tokenEncloser = "\"";

    public Onstage2Window(Onstage2 step_item)
    {
        InitializeComponent();
        GlobalVariables.ApplyStepWindowIcon(this);
        step = step_item;

        // new instance of smartContainer control goes into gridColumns
        container = new ColumnContainer();
        // The container must be added to the grid's children, or it is never shown.
        gridColumns.Children.Add(container);

        // we want the smartcontainer to be as big as the grid, so we set it to zero margin in all directions
        container.Margin = new Thickness(0, 0, 0, 0);

        step.getJobWindow().populateOnstageConnections(cbConnection);

        container.btnDelete.Visibility = Visibility.Visible;

        cbMaxThreads.Items.Add(1);
        cbMaxThreads.Items.Add(2);
        cbMaxThreads.Items.Add(4);
        cbMaxThreads.Items.Add(6);
        cbMaxThreads.Items.Add(8);

        cbMaxThreads.SelectedIndex = 0;

        GlobalVariables.selectComboConnectionName(cbConnection, step.connectionName);
        foreach (ColumnMeta cm in step.transitColumns)
        {
            container.add(cm.getSmartColumn());
        }

        tbDatabase.Text = step.catalogName;
        tbSchema.Text = step.schemaName;
        tbTable.Text = step.tableName;
        checkView.IsChecked = step.isView;
        GlobalVariables.selectComboValue(cbMaxThreads, step.maxThreads.ToString());
        tbTemplate.Text = step.queryTemplate;

        // Each stored where-condition string becomes one editable WhereCondition item.
        foreach (string s in step.whereConditionList)
        {
            lbExtractionCriteria.Items.Add(new WhereCondition(s));
        }

        cbConnection.SelectionChanged += cbConnection_SelectionChanged;
        checkView.Click += checkView_Click;

        tokenEncloser = step.encloser;
        container.showOptions(step);

        // The default is "gzip $file -1", at index 1. A non-empty compression value stored in the
        // step's agent arguments replaces it.
        cbCompression.Items.Add("none");
        cbCompression.Items.Add("gzip $file -1");
        cbCompression.Items.Add("gzip $file -5");
        cbCompression.Items.Add("gzip $file -9");
        cbCompression.SelectedIndex = 1;

        try
        {
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("compression")))
            {
                GlobalVariables.selectComboValue(cbCompression, step.agentArg.getArgValue("compression"));
            }
            checkSkipIfNoRows.IsChecked = step.skipIfNoRows;
        }
        catch
        {
            //do nothing; when this step is first initialized
        }
    }

    /// <summary>
    /// Switching between table and view makes the current selection, criteria and columns stale, so
    /// all of them are cleared.
    /// </summary>
    private void checkView_Click(object sender, RoutedEventArgs e)
    {
        tbDatabase.Text = "";
        tbSchema.Text = "";
        tbTable.Text = "";
        lbExtractionCriteria.Items.Clear();
        container.lbColumns.Clear();
    }

    /// <summary>
    /// If the lookup succeeds, the table fields, criteria and columns are cleared. Any exception,
    /// including one from a null selection, leaves them as they are and resets the encloser to a
    /// double quote.
    /// </summary>
    private void cbConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            OnstageControl connection = (OnstageControl)cbConnection.SelectedItem;

            // The connection name is lowercased and trimmed, and single quotes are doubled for the
            // SQL literal: "Sales'DB " becomes sales''db.
            client.getQueryTuple(TOKEN, MUSER, "ABC", "select lower(jdbc_driver_name) from t_jdbc where lower(connection_name)='" + connection.connectionName.ToLower().Trim().Replace("'", "''") + "'");
            tbDatabase.Text = "";
            tbSchema.Text = "";
            tbTable.Text = "";
            lbExtractionCriteria.Items.Clear();
            container.lbColumns.Clear();
        }
        catch
        {
            tokenEncloser = "\"";
        }
    }

    /// <summary>
    /// The template must contain $TARGET and $LIMIT_EXPRESSION. Both tests are case-insensitive
    /// because the text is lowercased first.
    /// </summary>
    private void btnBrowse_Click(object sender, RoutedEventArgs e)
    {
        if (!tbTemplate.Text.ToLower().Contains("$target"))
        {
            MessageBox.Show("Variable $TARGET must exist on query template..\n\nEg,\nSELECT *, col::bigint as txcolumn FROM $TARGET $LIMIT_EXPRESSION", "Error");
            return;
        }

        if (!tbTemplate.Text.ToLower().Contains("$limit_expression"))
        {
            MessageBox.Show("Variable $LIMIT_EXPRESSION must exist on query template at the end..\n\nEg,\nSELECT *, col::bigint as txcolumn FROM $TARGET $LIMIT_EXPRESSION", "Error");
            return;
        }

        try
        {
            // SchemaBrowser is given 2 to browse views and 1 to browse tables.
            int schemaType = 0;
            if (checkView.IsChecked == true)
            {
                schemaType = 2;
            }
            else
            {
                schemaType = 1;
            }

            if (cbConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a connection", "Error");
                return;
            }

            OnstageControl connection = (OnstageControl)cbConnection.SelectedItem;
            GeneralWindow.SchemaBrowser schemaWindow = new GeneralWindow.SchemaBrowser("onstage", connection.connectionName, schemaType);
            schemaWindow.Owner = this;
            schemaWindow.ShowDialog();
            // Catalog and schema are always copied. The name comes from tableValue or viewValue,
            // depending on the view checkbox.
            if (schemaWindow.okPressed)
            {
                tbDatabase.Text = schemaWindow.catalogObject.catalogValue;
                tbSchema.Text = schemaWindow.catalogObject.schemaValue;
                if (checkView.IsChecked == false)
                {
                    tbTable.Text = schemaWindow.catalogObject.tableValue;
                }
                else
                {
                    tbTable.Text = schemaWindow.catalogObject.viewValue;
                }

                // Each fetched column is cloned. The clone is kept only when setOnstageDataType
                // accepts it for the job type, so other columns are dropped.
                container.lbColumns.Clear();
                foreach (SmartColumn s in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), connection.connectionName, tbDatabase.Text, tbSchema.Text, tbTable.Text, tbTemplate.Text.Trim()))
                {
                    SmartColumn s2 = s.clone();
                    if (s2.setOnstageDataType(step.getJobType()))
                    {
                        container.lbColumns.Add(s2);
                    }
                }

                container.showOptions(step);
            }

            schemaWindow.Close();
        }
        catch
        {
        }

        GlobalVariables.CURSOR_ACTIVE();
    }

    /// <summary>
    /// With the default encloser, orders becomes "orders".
    /// </summary>
    private string quote(string data)
    {
        return tokenEncloser + data + tokenEncloser;
    }

    private void btnPreview_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // Preview needs both a schema and a table. PreviewJdbc is given this window itself.
            if (tbSchema.Text.Length > 0 && tbTable.Text.Length > 0)
            {
                GeneralWindow.PreviewJdbc previewWindow = new GeneralWindow.PreviewJdbc(this);
                previewWindow.Owner = this;
                previewWindow.ShowDialog();
                previewWindow.Close();
            }
            else
            {
                MessageBox.Show("Step is not initialized..", "Error");
            }
        }
        catch
        {
        }
    }

    private void btnAddCriteria_Click(object sender, RoutedEventArgs e)
    {
        // A new condition starts as the text "NULL".
        lbExtractionCriteria.Items.Add(new WhereCondition("NULL"));
    }

    private void btnDeleteCriteria_Click(object sender, RoutedEventArgs e)
    {
        deleteSelectedConditions();
    }

    private void lbExtractionCriteria_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Delete)
        {
            deleteSelectedConditions();
        }
    }

    /// <summary>
    /// Only the item at SelectedIndex is removed. Nothing happens when no item is selected.
    /// </summary>
    private void deleteSelectedConditions()
    {
        if (lbExtractionCriteria.SelectedIndex >= 0)
        {
            lbExtractionCriteria.Items.RemoveAt(lbExtractionCriteria.SelectedIndex);
        }
    }

    /// <summary>
    /// An empty criteria list gets a "NULL" placeholder before check(), so the criteria test there
    /// passes.
    /// </summary>
    private void btnOK_Click(object sender, RoutedEventArgs e)
    {
        if (lbExtractionCriteria.Items.Count == 0)
        {
            lbExtractionCriteria.Items.Add(new WhereCondition("NULL"));
        }
        if (check())
        {
            okPressed = true;
            this.Hide();
        }
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
        okPressed = false;
        this.Hide();
    }

    /// <summary>
    /// Tests run in this order: connection, table, columns, criteria, template. The first failure
    /// shows its message and returns false. Database and schema are not tested.
    /// </summary>
    private bool check()
    {
        if (cbConnection.SelectedIndex < 0)
        {
            MessageBox.Show("Missing connection", "Error");
            return false;
        }

        if (tbTable.Text.Length == 0)
        {
            MessageBox.Show("Missing database/schema/table", "Error");
            return false;
        }

        if (container.lbColumns.Count == 0)
        {
            MessageBox.Show("Missing columns", "Error");
            return false;
        }

        if (lbExtractionCriteria.Items.Count == 0)
        {
            MessageBox.Show("Missing extraction criteria", "Error");
            return false;
        }

        if (tbTemplate.Text.Length == 0)
        {
            MessageBox.Show("Missing query template", "Error");
            return false;
        }

        return true;
    }

    /// <summary>
    /// The template text box can be edited only while this box is checked.
    /// </summary>
    private void checkModifyTemplate_Click(object sender, RoutedEventArgs e)
    {
        if (checkModifyTemplate.IsChecked == true)
        {
            tbTemplate.IsEnabled = true;
        }
        else
        {
            tbTemplate.IsEnabled = false;
        }
    }

    /// <summary>
    /// Any exception from reading the property is swallowed, so loading goes on.
    /// </summary>
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        try
        {
            AgentArg arg = new AgentArg(GlobalVariables.getProperty("SNOWFLAKE-ONSTAGE"));
        }
        catch
        {
        }
    }

    /// <summary>
    /// All four of connection, database, schema and table are required. Otherwise the source tab is
    /// brought forward. Unlike browse, this clears the container through clear() and reports
    /// SystemException errors in a message box.
    /// </summary>
    private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
    {
        if (cbConnection.SelectedIndex < 0 || tbDatabase.Text.Length == 0 || tbSchema.Text.Length == 0 || tbTable.Text.Length == 0)
        {
            MessageBox.Show("Please select table on source tab", "Error");
            tabSource.IsSelected = true;
            return;
        }

        try
        {
            OnstageControl connection = (OnstageControl)cbConnection.SelectedItem;
            container.clear();

            foreach (SmartColumn s in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), connection.connectionName, tbDatabase.Text, tbSchema.Text, tbTable.Text, tbTemplate.Text.Trim()))
            {
                SmartColumn s2 = s.clone();
                if (s2.setOnstageDataType(step.getJobType()))
                {
                    container.lbColumns.Add(s2);
                }
            }

            container.showOptions(step);
        }
        catch (System.SystemException sx)
        {
            MaestroMessageBox.Show("Error", sx, this);
        }
    }
}
