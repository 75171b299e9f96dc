/*
 * A WPF dialog that edits an SQLGroupLoader step: the user picks a source connection, catalog and
 * schema, lists that schema's tables through the server RPC client, and maps chosen tables into
 * target OnstageRecord rows named catalog/schema/table. The constructor fills the parts and growth
 * combos, loads field values from the step and its agent arguments, and copies the step's records
 * as clones into a new lstTarget collection, so adding or removing rows here leaves
 * step.onstageRecordList untouched. Save runs check, which clears the search filter and validates
 * every mapped row, then sets okPressed and hides the window rather than closing it, so the caller
 * can still read the controls. Changing the source connection wipes catalog, schema, table list
 * and mappings.
 */
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using BRALEVAN.MetaData;
using System.IO;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data;
using BRALEVAN;
using BRALEVAN.MaestroService;
using static BRALEVAN.GlobalVariables;

namespace BRALEVAN.Steps.SQLWarehouse
{
    /// <summary>
    /// Interaction logic for SQLGroupLoaderWindow.xaml
    /// </summary>
    public partial class SQLGroupLoaderWindow : Window
    {
        /// <summary>
        /// The step being edited; it supplies the initial values, the connection list, the job type
        /// and the platform connection for the target browser.
        /// </summary>
        SQLGroupLoader step;
        /// <summary>
        /// True only after Save passes check; Cancel sets it back to false.
        /// </summary>
        public bool okPressed;
        /// <summary>
        /// Table names from the last successful source refresh; the search filter always reads from
        /// this list, not from what is on screen.
        /// </summary>
        public ObservableCollection<String> lstTables;
        /// <summary>
        /// Mapped rows shown in listTargetTables; this is the list that check validates and
        /// metadata refresh fills.
        /// </summary>
        public ObservableCollection<OnstageRecord> lstTarget;

        public SQLGroupLoaderWindow(SQLGroupLoader step_item)
        {
            InitializeComponent();

            GlobalVariables.ApplyStepWindowIcon(this);

            // Default of 6 parts; a stored "parts" argument replaces it further down.
            cbParts.Items.Add("2");
            cbParts.Items.Add("4");
            cbParts.Items.Add("6");
            cbParts.Items.Add("8");
            cbParts.Items.Add("10");
            cbParts.Items.Add("12");
            cbParts.Items.Add("16");
            selectComboValue(cbParts, "6");

            // Growth choices; 1.20 is the default until a stored "growth" argument replaces it.
            cbGrowth.Items.Add("1.0");
            cbGrowth.Items.Add("1.10");
            cbGrowth.Items.Add("1.15");
            cbGrowth.Items.Add("1.20");
            cbGrowth.Items.Add("1.25");
            cbGrowth.Items.Add("1.30");
            cbGrowth.Items.Add("1.35");
            cbGrowth.Items.Add("1.40");
            cbGrowth.Items.Add("1.45");
            cbGrowth.Items.Add("1.50");
            cbGrowth.Items.Add("1.55");
            cbGrowth.Items.Add("1.60");
            cbGrowth.Items.Add("1.65");
            cbGrowth.Items.Add("1.70");
            cbGrowth.Items.Add("1.75");
            cbGrowth.Items.Add("1.80");
            cbGrowth.Items.Add("1.85");
            cbGrowth.Items.Add("1.90");
            cbGrowth.Items.Add("1.95");
            cbGrowth.Items.Add("2.0");
            cbGrowth.Items.Add("2.25");
            cbGrowth.Items.Add("2.50");
            cbGrowth.Items.Add("2.75");
            cbGrowth.Items.Add("3.0");
            selectComboValue(cbGrowth, "1.20");


            lstTables = new ObservableCollection<String>();
            lstTarget = new ObservableCollection<OnstageRecord>();

            step = step_item;

            // The connection list is filled and selected before the SelectionChanged handler is
            // attached at the end of the constructor, so these programmatic changes do not clear
            // the fields just loaded.
            step.getJobWindow().populateOnstageConnectionsString(cbSourceConnection);
            selectComboValue(cbSourceConnection, step.sourceConnection);

            tbSourceCatalog.Text = step.sourceCatalog;
            tbSourceSchema.Text = step.sourceSchema;

            tbTargetCatalog.Text = step.targetCatalog;
            tbTargetSchema.Text = step.targetSchema;

            // Must run before the step's records are copied in below, because a successful refresh
            // clears lstTarget and would otherwise drop the loaded mappings.
            refreshSourceTables();

            // targets

            listTargetTables.Items.Clear();
            foreach (OnstageRecord rec in step.onstageRecordList)
            {
                lstTarget.Add(rec.clone());
            }
            listTargetTables.ItemsSource = lstTarget;

            if (!isNullOrEmpty(step.agentArg.getArgValue("parts")))
            {
                selectComboValue(cbParts, step.agentArg.getArgValue("parts"));
            }

            if (!isNullOrEmpty(step.agentArg.getArgValue("growth")))
            {
                selectComboValue(cbGrowth, step.agentArg.getArgValue("growth"));
            }

            // Stage and format fall back to the step's integrator defaults when the stored
            // argument is missing or empty.
            if (!isNullOrEmpty(step.agentArg.getArgValue("stage")))
            {
                tbStage.Text = step.agentArg.getArgValue("stage");
            }
            else
            {
                tbStage.Text = step.default_integrator_stage;
            }

            if (!isNullOrEmpty(step.agentArg.getArgValue("format")))
            {
                tbFormat.Text = step.agentArg.getArgValue("format");
            }
            else
            {
                tbFormat.Text = step.default_integrator_format;
            }

            cbSourceConnection.SelectionChanged += CbSourceConnection_SelectionChanged;
        }

        /// <summary>
        /// Mappings are dropped because their source paths belong to the old connection; resetting
        /// ItemsSource also removes any active search filter from the target list.
        /// </summary>
        private void CbSourceConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tbSourceCatalog.Text = "";
            tbSourceSchema.Text = "";
            lstTables.Clear();
            lstTarget.Clear();
            listTargetTables.ItemsSource = lstTarget;
        }

        /// <summary>
        /// Queries only when a schema is entered; with an empty schema both lists stay unchanged.
        /// After a successful load the mapping list is cleared. Any exception is swallowed, which
        /// can leave lstTables partly filled, and the cursor is restored either way.
        /// </summary>
        private void refreshSourceTables()
        {
            GlobalVariables.CURSOR_BUSY();
            try
            {
                if (tbSourceSchema.Text.Length > 0)
                {
                    lstTables.Clear();
                    foreach (String tables in MaestroServerRPC.client.getOnstageTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text, tbSourceSchema.Text))
                    {
                        lstTables.Add(tables);
                    }
                    listSourceTables.ItemsSource = lstTables;
                    lstTarget.Clear();
                }
            }
            catch { }
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Hide rather than Close keeps the window object and its controls alive for the caller to
        /// read after ShowDialog returns.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                Hide();
            }
        }

        /// <summary>
        /// Checks source fields first, then target fields, then every mapped row; the first failing
        /// group shows its message and returns false.
        /// </summary>
        private Boolean check()
        {
            if ((tbSourceCatalog.Text.Length == 0) || (tbSourceSchema.Text.Length == 0) || (cbSourceConnection.SelectedIndex < 0))
            {
                MessageBox.Show("Invalid or missing source items", "Error");
                return false;
            }
            if ((tbTargetCatalog.Text.Length == 0) || (tbTargetSchema.Text.Length == 0))
            {
                MessageBox.Show("Invalid or missing target schema", "Error");
                return false;
            }
            // Clearing the search and re-running the filter rebinds both lists to their full
            // contents, because an empty search string is contained in every name, so the user
            // sees every row including invalid ones.
            tbSearch.Text = "";
            TbSearch_TextChanged(null, null);
            Boolean ok = true;
            // No early exit, so every row's own check runs even after one fails.
            foreach (OnstageRecord rec in lstTarget)
            {
                if (!rec.check())
                {
                    ok = false;
                }
            }
            if (!ok)
            {

                // try to reload meta data
                BtnRefreshMetaData_Click(null, null);
                MessageBox.Show("Invalid or missing watermark or key columns", "Error");
                return false;
            }

            return true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        /// <summary>
        /// Filters both lists by case-insensitive substring: source tables by name, target rows by
        /// their full sourceObject path. Each block has its own try, so a failure in one does not
        /// stop the other. Example: search "dbo" keeps the target row "sales/dbo/orders" because
        /// the schema part matches, not just the table name.
        /// </summary>
        private void TbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {

            try
            {
                String search = tbSearch.Text.ToLower();
                // convert to simple string for easier searching

                var strings = from String in lstTables
                              select new { item_name = String, String };
                var result = from a in strings
                             where a.item_name.ToLower().Contains(search)
                             select a.item_name;

                listSourceTables.ItemsSource = result;
            }
            catch { }
            try
            {
                String search = tbSearch.Text.ToLower();

                var strings = from OnstageRecord in lstTarget
                              select new { item_name = OnstageRecord, OnstageRecord };
                var result = from a in strings
                             where a.item_name.sourceObject.ToLower().Contains(search)
                             select a.item_name;

                listTargetTables.ItemsSource = result;
            }
            catch { }

        }

        /// <summary>
        /// Same field validation as check, then each selected source table is added; tables already
        /// mapped are skipped by addTable.
        /// </summary>
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            if ((tbSourceCatalog.Text.Length == 0) || (tbSourceSchema.Text.Length == 0) || (cbSourceConnection.SelectedIndex < 0))
            {
                MessageBox.Show("Invalid or missing source items", "Error");
                return;
            }
            if ((tbTargetCatalog.Text.Length == 0) || (tbTargetSchema.Text.Length == 0))
            {
                MessageBox.Show("Invalid or missing target schema", "Error");
                return;
            }

            if (listSourceTables.SelectedItems.Count > 0)
            {
                foreach (String tab_name in listSourceTables.SelectedItems)
                {
                    addTable(tab_name);
                }
            }
        }

        /// <summary>
        /// Built from the current text boxes at call time. Example: catalog "sales", schema "dbo",
        /// table "orders" gives "sales/dbo/orders"; getTargetName uses the same pattern with the
        /// target fields.
        /// </summary>
        private String getSourceName(String table_name)
        {
            return tbSourceCatalog.Text + "/" + tbSourceSchema.Text + "/" + table_name;

        }

        private String getTargetName(String table_name)
        {
            return tbTargetCatalog.Text + "/" + tbTargetSchema.Text + "/" + table_name;
        }


        /// <summary>
        /// Rebinding ItemsSource after adding drops any active target search filter.
        /// </summary>
        private void addTable(String table_name)
        {
            if (!isTableMapped(table_name))
            {
                OnstageRecord new_rec = new OnstageRecord(getSourceName(table_name), getTargetName(table_name), "");
                lstTarget.Add(new_rec);
            }
            listTargetTables.ItemsSource = lstTarget;


        }

        /// <summary>
        /// A table counts as mapped if its source path matches an existing row's sourceObject, or
        /// its target path matches the text currently in a row's target box, which the user may
        /// have edited, as judged by GlobalVariables.match.
        /// </summary>
        private Boolean isTableMapped(String table_name)
        {
            foreach (OnstageRecord rec in lstTarget)
            {

                if (GlobalVariables.match(getSourceName(table_name), rec.sourceObject))
                {
                    return true;
                }
                if (GlobalVariables.match(getTargetName(table_name), rec.tbTargetObject.Text))
                {
                    return true;
                }
            }
            return false;
        }
        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            lstTarget.Clear();
            listTargetTables.ItemsSource = lstTarget;
        }



        /// <summary>
        /// Selected rows are copied to a separate list first, because removing from lstTarget while
        /// enumerating SelectedItems would change that collection during iteration.
        /// </summary>
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            List<OnstageRecord> delete_rows = new List<OnstageRecord>();

            foreach (OnstageRecord rec in listTargetTables.SelectedItems)
            {
                delete_rows.Add(rec);
            }
            foreach (OnstageRecord d_rec in delete_rows)
            {
                lstTarget.Remove(d_rec);
            }
            listTargetTables.ItemsSource = lstTarget;
        }

        /// <summary>
        /// Wraps the text in double quotes, e.g. abc becomes "abc"; embedded quotes are not
        /// escaped.
        /// </summary>
        private String quote(string str)
        {
            return "\"" + str + "\"";
        }

        /// <summary>
        /// Browses the onstage catalogs of the selected source connection; on OK it copies catalog
        /// and schema and reloads the tables, which also clears existing mappings.
        /// </summary>
        private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            if (cbSourceConnection.SelectedIndex >= 0)
            {
                SchemaBrowser schema_browser = new SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(cbSourceConnection), 3);
                schema_browser.Owner = GetWindow(this);
                schema_browser.ShowDialog();

                if (schema_browser.okPressed)
                {
                    tbSourceCatalog.Text = schema_browser.catalogObject.catalogValue;
                    tbSourceSchema.Text = schema_browser.catalogObject.schemaValue;
                }
                schema_browser.Close();
                GlobalVariables.CURSOR_ACTIVE();
                if (schema_browser.okPressed)
                {
                    refreshSourceTables();
                }
            }
            else
            {
                MessageBox.Show("Please select source connection", "Error");
            }
        }

        /// <summary>
        /// Browses the target platform for this job type; unlike the source browser it reloads
        /// nothing and keeps the mappings.
        /// </summary>
        private void BtnBrowseTarget_Click(object sender, RoutedEventArgs e)
        {
            SchemaBrowser schema_browser = new SchemaBrowser(step.getJobType(), step.getJobWindow().getPlatformConnectionId(step), 3);
            schema_browser.Owner = GetWindow(this);
            schema_browser.ShowDialog();

            if (schema_browser.okPressed)
            {
                tbTargetCatalog.Text = schema_browser.catalogObject.catalogValue;
                tbTargetSchema.Text = schema_browser.catalogObject.schemaValue;
            }
            schema_browser.Close();
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// For each row whose watermark combo is empty, fetches its columns through a template
        /// query, using the row group's header as the table name. Every column becomes a key
        /// candidate; only numeric, date and timestamp types become watermark candidates; both
        /// lists are sorted alphabetically. An exception stops processing of the remaining rows,
        /// and the cursor is restored at the end.
        /// </summary>
        private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
        {
            List<String> keyColumnsList = new List<String>();
            List<String> watermarkColumnsList = new List<String>();
            try
            {


                foreach (OnstageRecord rec in lstTarget)
                {
                    // Rows that already have watermark choices are skipped, so repeated calls do
                    // not query them again.
                    if (rec.cbWatermarkColumns.Items.Count == 0)
                    {
                        rec.cbKeyColumns.Items.Clear();
                        rec.cbWatermarkColumns.Items.Clear();

                        // retrieve meta data
                        GlobalVariables.CURSOR_BUSY();
                        // The two lists are shared across rows and must be cleared per row, or one
                        // table's columns would carry into the next.
                        keyColumnsList.Clear();
                        watermarkColumnsList.Clear();
                        foreach (SmartColumn columnRec in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), GlobalVariables.getSelectedComboValue(cbSourceConnection),
                            tbSourceCatalog.Text.Trim(), tbSourceSchema.Text.Trim(), rec.grpName.Header.ToString(), @"SELECT * FROM $TARGET $LIMIT_EXPRESSION"))
                        {
                            // The first TIMESTAMP column in returned order becomes the default
                            // watermark, but only if the watermark field is still blank.
                            if ((columnRec.sqlType == SQLTypes.TIMESTAMP) && (rec.tbWatermark.Text.Length == 0))
                            {
                                rec.tbWatermark.Text = columnRec.tbColumnName.Text;
                            }

                            if ((columnRec.sqlType == SQLTypes.INTEGER) || (columnRec.sqlType == SQLTypes.BIGINT) || (columnRec.sqlType == SQLTypes.NUMERIC)
                                || (columnRec.sqlType == SQLTypes.DECIMAL) || (columnRec.sqlType == SQLTypes.DATE) || (columnRec.sqlType == SQLTypes.TIMESTAMP)
                                || (columnRec.sqlType == SQLTypes.FLOAT) || (columnRec.sqlType == SQLTypes.REAL) || (columnRec.sqlType == SQLTypes.DOUBLE) || (columnRec.sqlType == SQLTypes.SMALLINT))
                            {
                                watermarkColumnsList.Add(columnRec.tbColumnName.Text);
                            }
                            keyColumnsList.Add(columnRec.tbColumnName.Text);
                        }

                        rec.cbKeyColumns.Items.Clear();
                        rec.cbWatermarkColumns.Items.Clear();

                        foreach (String str in keyColumnsList.OrderBy(o => o).ToList())
                        {
                            rec.addKeyColumn(str);
                        }
                        foreach (String str in watermarkColumnsList.OrderBy(o => o).ToList())
                        {
                            rec.addWatermarkColumn(str);
                        }
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
            }
            catch { }
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Lists the server's external file formats; the name is taken from column 1 of the chosen
        /// row by position.
        /// </summary>
        private void BtnBrowseFormat_Click(object sender, RoutedEventArgs e)
        {
            SelectDataGrid selector = new SelectDataGrid("Select File Format", "select * from sys.external_file_formats order by lower(name)", step);

            selector.Owner = GetWindow(this);
            selector.ShowDialog();

            if (selector.okPressed)
            {
                DataRowView row_selected = (DataRowView)selector.dgSelect.SelectedItem;
                tbFormat.Text = row_selected[1].ToString();

            }
            selector.Close();
        }

        /// <summary>
        /// Lists the external data sources; column 2 of the chosen row must contain "wasbs" in any
        /// case and at any position, otherwise the stage is cleared. On success column 1 is taken
        /// as the stage name.
        /// </summary>
        private void BtnBrowseStage_Click(object sender, RoutedEventArgs e)
        {
            SelectDataGrid selector = new SelectDataGrid("Select File Stage", "select * from sys.external_data_sources order by lower(name)", step);
            selector.Owner = GetWindow(this);
            selector.ShowDialog();

            if (selector.okPressed)
            {
                DataRowView row_selected = (DataRowView)selector.dgSelect.SelectedItem;
                if (!row_selected[2].ToString().ToLower().Contains("wasbs"))
                {
                    MessageBox.Show("Data source location url must start with wasbs://....", "Error");
                    tbStage.Text = "";
                }
                else
                {
                    tbStage.Text = row_selected[1].ToString();
                }
            }
            selector.Close();
        }
    }
}
