/*
 * A dialog that maps tables from a source connection's catalog and schema onto a target catalog
 * and schema, keeping one OnstageRecord per table, and offers choices for parts and growth. The
 * constructor fills the pickers, loads the step's settings and cloned records, and only then wires
 * the connection handler, so loading does not wipe the fields. Source table names come from the
 * MaestroServerRPC client, and key and watermark column choices come from GlobalVariables for each
 * record. Save and Cancel hide the window rather than close it, so okPressed, lstTarget and the
 * controls stay readable after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Exasol;

public partial class ExaGroupLoaderWindow : Window
{
    
    /// <summary>
    /// The step being edited. The shown code only reads its fields and never writes back to it.
    /// </summary>
    private ExaGroupLoader step;
    /// <summary>
    /// Set to true only when Save passes check(). Cancel resets it to false.
    /// </summary>
    public bool okPressed;
    /// <summary>
    /// The full list of source table names. The search filter swaps listSourceTables.ItemsSource
    /// for a filtered view, but this collection stays complete.
    /// </summary>
    public ObservableCollection<string> lstTables;
    /// <summary>
    /// Working copies of the table mappings that the target list shows and edits.
    /// </summary>
    public ObservableCollection<OnstageRecord> lstTarget;
    public ExaGroupLoaderWindow(ExaGroupLoader step_item)
    {
        InitializeComponent();
        GlobalVariables.ApplyStepWindowIcon(this);
        // Fixed choices with a default of "4". The step's "parts" argument replaces the default
        // further down when it is set.
        cbParts.Items.Add("2");
        cbParts.Items.Add("4");
        cbParts.Items.Add("6");
        cbParts.Items.Add("8");
        cbParts.Items.Add("10");
        cbParts.Items.Add("12");
        cbParts.Items.Add("16");
        cbParts.Items.Add("20");
        cbParts.Items.Add("25");
        cbParts.Items.Add("32");
        cbParts.Items.Add("40");
        cbParts.Items.Add("50");
        cbParts.Items.Add("64");
        cbParts.Items.Add("80");
        cbParts.Items.Add("92");
        cbParts.Items.Add("100");
        cbParts.Items.Add("128");
        GlobalVariables.selectComboValue(cbParts, "4");
        // Fixed growth factors with a default of "1.05". The step's "growth" argument can replace
        // the default.
        cbGrowth.Items.Add("1.05");
        cbGrowth.Items.Add("1.07");
        cbGrowth.Items.Add("1.10");
        cbGrowth.Items.Add("1.15");
        cbGrowth.Items.Add("1.20");
        cbGrowth.Items.Add("1.25");
        cbGrowth.Items.Add("1.30");
        cbGrowth.Items.Add("1.35");
        cbGrowth.Items.Add("1.40");
        cbGrowth.Items.Add("1.45");
        cbGrowth.Items.Add("1.50");
        GlobalVariables.selectComboValue(cbGrowth, "1.05");
        this.lstTables = new ObservableCollection<string>();
        this.lstTarget = new ObservableCollection<OnstageRecord>();
        this.step = step_item;
        this.step.getJobWindow().populateOnstageConnectionsString(this.cbSourceConnection);
        GlobalVariables.selectComboValue(this.cbSourceConnection, this.step.sourceConnection);
        this.tbSourceCatalog.Text = this.step.sourceCatalog;
        this.tbSourceSchema.Text = this.step.sourceSchema;
        this.tbTargetCatalog.Text = this.step.targetCatalog;
        this.tbTargetSchema.Text = this.step.targetSchema;
        // Must run before lstTarget is filled, because refreshSourceTables clears lstTarget
        // whenever a schema is set. Reversing the order would drop the step's saved records.
        this.refreshSourceTables();
        this.listTargetTables.Items.Clear();
        // Clones are used so that edits or Cancel in this window leave the step's own records
        // untouched.
        foreach (OnstageRecord p in this.step.onstageRecordList)
            this.lstTarget.Add(p.clone());
        this.listTargetTables.ItemsSource = this.lstTarget;
        // A saved agent argument overrides the default selection. An empty value keeps the
        // default.
        if (!GlobalVariables.isNullOrEmpty(this.step.agentArg.getArgValue("parts")))
            GlobalVariables.selectComboValue(this.cbParts, this.step.agentArg.getArgValue("parts"));
        if (!GlobalVariables.isNullOrEmpty(this.step.agentArg.getArgValue("growth")))
            GlobalVariables.selectComboValue(this.cbGrowth, this.step.agentArg.getArgValue("growth"));
        // Subscribed only after the saved connection is selected, so that selection does not
        // trigger the handler and clear the catalog, schema and mappings just loaded.
        this.cbSourceConnection.SelectionChanged += new SelectionChangedEventHandler(this.CbSourceConnection_SelectionChanged);
        // A saved command of 10 characters or fewer leaves the text box with its own text; for
        // example, an empty string has length 0. getArgValue must return a non-null string here.
        if (this.step.agentArg.getArgValue("load.command").Length <= 10)
            return;
        tbLoadCommand.Text = this.step.agentArg.getArgValue("load.command");
    }

    private void CbSourceConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Changing the connection invalidates the catalog, schema, table list and all mappings.
        this.tbSourceCatalog.Text = "";
        this.tbSourceSchema.Text = "";
        this.lstTables.Clear();
        this.lstTarget.Clear();
        this.listTargetTables.ItemsSource = this.lstTarget;
    }

    private void refreshSourceTables()
    {
        GlobalVariables.CURSOR_BUSY();
        try
        {
            // With no schema nothing is fetched and both lists stay as they are.
            if (this.tbSourceSchema.Text.Length > 0)
            {
                this.lstTables.Clear();
                foreach (string tableName in MaestroService.MaestroServerRPC.client.getOnstageTableNames(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboValue(this.cbSourceConnection), this.tbSourceCatalog.Text, this.tbSourceSchema.Text))
                    this.lstTables.Add(tableName);
                this.listSourceTables.ItemsSource = this.lstTables;
                // Existing mappings are dropped after fetching, since they refer to the previous
                // source schema.
                this.lstTarget.Clear();
            }
        }
        catch
        {
        }
        // Runs after the catch, so the cursor is restored even when the RPC call throws.
        GlobalVariables.CURSOR_ACTIVE();
    }

    private void BtnSave_Click(object sender, RoutedEventArgs e)
    {
        if (!this.check())
            return;
        this.okPressed = true;
        this.Hide();
    }

    private bool check()
    {
        if (tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
        {
            MessageBox.Show("Invalid or missing source items", "Error");
            return false;
        }
        if (tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0)
        {
            MessageBox.Show("Invalid or missing target schema", "Error");
            return false;
        }

        // Clearing the search and calling the filter handler directly puts both lists back on
        // their full collections before validation.
        tbSearch.Text = "";
        TbSearch_TextChanged(null, null);
        bool flag = true;
        // Checks every record without stopping at the first failure.
        foreach (OnstageRecord onstageRecord in this.lstTarget)
        {
            if (!onstageRecord.check())
                flag = false;
        }
        if (!flag)
        {
            // Loads column choices for records that lack them, so the user can pick the missing
            // key or watermark columns.
            BtnRefreshMetaData_Click(null, null);
            MessageBox.Show("Invalid or missing watermark or key columns", "Error");
            return false;
        }
        return true;
    }

    private void BtnCancel_Click(object sender, RoutedEventArgs e)
    {
        this.okPressed = false;
        this.Hide();
    }

    private void TbSearch_TextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {
            // Case-insensitive substring filter; for example, "ord" matches "ORDERS". An empty
            // search matches everything, since Contains("") is true. Each list has its own try, so
            // a failure in one still filters the other.
            string lower = this.tbSearch.Text.ToLower();
            this.listSourceTables.ItemsSource = System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(System.Linq.Enumerable.Select(this.lstTables, str => new
            {
                item_name = str,
                str = str
            }), a => a.item_name.ToLower().Contains(lower)), a => a.item_name);
        }
        catch
        {
        }
        try
        {
            string lower = this.tbSearch.Text.ToLower();
            // Target rows are filtered on their sourceObject. A null sourceObject throws, the
            // exception is swallowed, and the target view is left unchanged.
            this.listTargetTables.ItemsSource = System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(System.Linq.Enumerable.Select(this.lstTarget, OnstageRecord => new
            {
                item_name = OnstageRecord,
                OnstageRecord = OnstageRecord
            }), a => a.item_name.sourceObject.ToLower().Contains(lower)), a => a.item_name);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Applies the same source and target checks as Save, then adds each selected source table.
    /// </summary>
    private void BtnAdd_Click(object sender, RoutedEventArgs e)
    {
        if (this.tbSourceCatalog.Text.Length == 0 || this.tbSourceSchema.Text.Length == 0 || this.cbSourceConnection.SelectedIndex < 0)
        {
            MessageBox.Show("Invalid or missing source items", "Error");
        }
        else
        {
            if (tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0)
            {
                MessageBox.Show("Invalid or missing target schema", "Error");
                return;
            }

            if (this.listSourceTables.SelectedItems.Count <= 0)
                return;
            foreach (string selectedItem in this.listSourceTables.SelectedItems)
                this.addTable(selectedItem);
        }
    }

    private string getSourceName(string table_name)
    {
        // Builds "catalog/schema/table"; for example, "dev", "sales" and "orders" give
        // "dev/sales/orders".
        return this.tbSourceCatalog.Text + "/" + this.tbSourceSchema.Text + "/" + table_name;
    }

    private string getTargetName(string table_name)
    {
        return this.tbTargetCatalog.Text + "/" + this.tbTargetSchema.Text + "/" + table_name;
    }

    private void addTable(string table_name)
    {
        if (!this.isTableMapped(table_name))
        {
            string sourceObject = this.getSourceName(table_name);
            string targetObject = this.getTargetName(table_name);
            // Only the target name is upper-cased, so the example above gives the target
            // "DEV/SALES/ORDERS" while the source keeps its case.
            OnstageRecord onstageRecord = new OnstageRecord(sourceObject, targetObject.ToUpper(), "");
            this.lstTarget.Add(onstageRecord);
        }
        this.listTargetTables.ItemsSource = this.lstTarget;
    }

    private bool isTableMapped(string table_name)
    {
        foreach (OnstageRecord onstageRecord in this.lstTarget)
        {
            // A table counts as mapped if either its source name or its target name matches an
            // existing record. The target is compared with the record's editable text box, so user
            // edits to the target name count.
            if (GlobalVariables.match(this.getSourceName(table_name), onstageRecord.sourceObject) || GlobalVariables.match(this.getTargetName(table_name), onstageRecord.tbTargetObject.Text))
                return true;
        }
        return false;
    }

    private void BtnClear_Click(object sender, RoutedEventArgs e)
    {
        this.lstTarget.Clear();
        this.listTargetTables.ItemsSource = this.lstTarget;
    }

    private void BtnDelete_Click(object sender, RoutedEventArgs e)
    {
        // The selection is copied first because removing rows from lstTarget changes SelectedItems
        // while it is being enumerated.
        var list = new List<OnstageRecord>();
        foreach (OnstageRecord selectedItem in this.listTargetTables.SelectedItems)
            list.Add(selectedItem);
        foreach (OnstageRecord obj in list)
            this.lstTarget.Remove(obj);
        this.listTargetTables.ItemsSource = this.lstTarget;
    }

    private string quote(string str)
    {
        // Wraps the string in double quotes; for example, abc becomes "abc".
        return "\"" + str + "\"";
    }

    private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
    {
        // Catalog and schema are taken only on OK, and the tables are fetched again only after the
        // browser has closed.
        if (cbSourceConnection.SelectedIndex >= 0)
        {
            GeneralWindow.SchemaBrowser schemaBrowser = new GeneralWindow.SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(this.cbSourceConnection), 3);
            schemaBrowser.Owner = this;
            schemaBrowser.ShowDialog();
            if (schemaBrowser.okPressed)
            {
                tbSourceCatalog.Text = schemaBrowser.catalogObject.catalogValue;
                tbSourceSchema.Text = schemaBrowser.catalogObject.schemaValue;
            }
            schemaBrowser.Close();
            GlobalVariables.CURSOR_ACTIVE();
            if (schemaBrowser.okPressed)
                this.refreshSourceTables();
        }
        else
            MessageBox.Show("Please select source connection", "Error");
    }

    private void BtnBrowseTarget_Click(object sender, RoutedEventArgs e)
    {
        // Browses the job's platform connection for this step. No table refresh follows, since
        // target tables are not listed.
        GeneralWindow.SchemaBrowser schemaBrowser = new GeneralWindow.SchemaBrowser(this.step.getJobType(), this.step.getJobWindow().getPlatformConnectionId((StepItem)this.step), 3);
        schemaBrowser.Owner = this;
        schemaBrowser.ShowDialog();
        if (schemaBrowser.okPressed)
        {
            tbTargetCatalog.Text = schemaBrowser.catalogObject.catalogValue;
            tbTargetSchema.Text = schemaBrowser.catalogObject.schemaValue;
        }
        schemaBrowser.Close();
        GlobalVariables.CURSOR_ACTIVE();
    }

    private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
    {
        List<string> keyColumns = new List<string>();
        List<string> watermarkColumns = new List<string>();

        try
        {
            foreach (OnstageRecord onstageRecord in lstTarget)
            {
                // Only records whose watermark picker is still empty are fetched, so pressing
                // refresh again skips records that already have choices. The table name comes from
                // the record's grpName header.
                if (onstageRecord.cbWatermarkColumns.Items.Count == 0)
                {
                    onstageRecord.cbKeyColumns.Items.Clear();
                    onstageRecord.cbWatermarkColumns.Items.Clear();
                    GlobalVariables.CURSOR_BUSY();
                    keyColumns.Clear();
                    watermarkColumns.Clear();
                    foreach (SmartColumn smartColumn in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(this.step.getJobType(), GlobalVariables.getSelectedComboValue(this.cbSourceConnection), this.tbSourceCatalog.Text.Trim(), this.tbSourceSchema.Text.Trim(), (onstageRecord.grpName).Header.ToString(), "SELECT * FROM $TARGET $LIMIT_EXPRESSION"))
                    {
                        // The first TIMESTAMP column becomes the watermark when none has been
                        // entered.
                        if (smartColumn.sqlType == MetaData.SQLTypes.TIMESTAMP && onstageRecord.tbWatermark.Text.Length == 0)
                            onstageRecord.tbWatermark.Text = smartColumn.tbColumnName.Text;
                        // Numeric, date and timestamp columns are watermark candidates. Every
                        // column is a key candidate.
                        if (smartColumn.sqlType == MetaData.SQLTypes.INTEGER || smartColumn.sqlType == MetaData.SQLTypes.BIGINT || smartColumn.sqlType == MetaData.SQLTypes.NUMERIC || (smartColumn.sqlType == MetaData.SQLTypes.DECIMAL || smartColumn.sqlType == MetaData.SQLTypes.DATE) || (smartColumn.sqlType == MetaData.SQLTypes.TIMESTAMP || smartColumn.sqlType == MetaData.SQLTypes.FLOAT) || (smartColumn.sqlType == MetaData.SQLTypes.REAL || smartColumn.sqlType == MetaData.SQLTypes.DOUBLE || smartColumn.sqlType == MetaData.SQLTypes.SMALLINT))
                            watermarkColumns.Add(smartColumn.tbColumnName.Text);
                        keyColumns.Add(smartColumn.tbColumnName.Text);
                    }
                    onstageRecord.cbKeyColumns.Items.Clear();
                    onstageRecord.cbWatermarkColumns.Items.Clear();
                    // Both candidate lists are added in alphabetical order. The shared lists are
                    // cleared for each record before use.
                    foreach (string str in (keyColumns.OrderBy(o => o)).ToList())
                        onstageRecord.addKeyColumn(str);
                    foreach (string str in (watermarkColumns.OrderBy(o => o)).ToList())
                        onstageRecord.addWatermarkColumn(str);
                    GlobalVariables.CURSOR_ACTIVE();
                }
            }
        }
        catch
        {

        }
        // A failure for any record ends the loop for the remaining records. This line restores the
        // cursor either way.
        GlobalVariables.CURSOR_ACTIVE();
    }
}
