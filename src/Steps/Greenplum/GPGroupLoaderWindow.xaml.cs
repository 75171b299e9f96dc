/*
 * Dialog that edits a GPGroupLoader. It copies the step's settings into its controls and lets the
 * user pick a source connection, catalog and schema. It then lists that schema's tables from the
 * server and maps the selected tables to OnstageRecord entries in lstTarget, each with key and
 * watermark columns. Edits go to clones, so the step stays untouched until the caller reads the
 * controls after OK. Save validates and then hides the window with okPressed set; Cancel hides it
 * with okPressed false, and the caller closes it. Changing the connection or refreshing the source
 * tables clears the mapped records, because their paths are built from the current catalog and
 * schema.
 */
using System.Windows.Controls;
using System;
using System.Linq;
using System.Collections.ObjectModel;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.GeneralWindow;
using System.Windows;
using BRALEVAN.Steps.Common;
using System.Collections.Generic;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.MaestroService;

namespace BRALEVAN.Steps.Greenplum
{
    public partial class GPGroupLoaderWindow : Window
    {

        /// <summary>
        /// The step being edited; it supplies the initial values and, when browsing or loading
        /// columns, the job type and platform connection.
        /// </summary>
        private GPGroupLoader step;

        /// <summary>
        /// GPGroupLoader.showInterface reads this after ShowDialog returns; only BtnSave_Click sets
        /// it true.
        /// </summary>
        public bool okPressed = false;

        /// <summary>
        /// Table names of the current source schema; this is the unfiltered backing list for
        /// listSourceTables.
        /// </summary>
        public ObservableCollection<String> lstTables;
        /// <summary>
        /// Mapped records being edited; the search box can bind a filtered view instead, but
        /// validation, adding and deleting work on this list.
        /// </summary>
        public ObservableCollection<OnstageRecord> lstTarget;

        public GPGroupLoaderWindow(GPGroupLoader step_item)
        {
         
            InitializeComponent();

            GlobalVariables.ApplyStepWindowIcon(this);

            // Offered part counts; "2" stays selected unless a stored parts value picks another.
            cbParts.Items.Add("2");
            cbParts.Items.Add("4");
            cbParts.Items.Add("6");
            cbParts.Items.Add("8");
            cbParts.Items.Add("10");
            cbParts.Items.Add("12");
            cbParts.Items.Add("16");
            cbParts.Items.Add("32");
            cbParts.Items.Add("64");
            cbParts.Items.Add("128");
            cbParts.Items.Add("256");
            cbParts.Items.Add("512");
            cbParts.Items.Add("1024");
            GlobalVariables.selectComboValue(cbParts, "2");

            // Offered growth factors as text; 1.20 is preselected unless a stored growth value
            // exists.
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
            GlobalVariables.selectComboValue(cbGrowth, "1.20");



            //----
            lstTables = new ObservableCollection<String>();
            lstTarget = new ObservableCollection<OnstageRecord>();

            step = step_item;

            // The combo is filled and set to the stored connection before the SelectionChanged
            // handler is attached at the end, so this first selection does not clear the catalog,
            // schema and records loaded below.
            step.getJobWindow().populateOnstageConnectionsString(cbSourceConnection);
            GlobalVariables.selectComboValue(cbSourceConnection, step.sourceConnection);

            tbSourceCatalog.Text = step.sourceCatalog;
            tbSourceSchema.Text = step.sourceSchema;

            tbTargetCatalog.Text = step.targetCatalog;
            tbTargetSchema.Text = step.targetSchema;

            // This runs before the stored records are added, because a refresh with a non-empty
            // schema clears lstTarget; the other order would wipe the loaded mappings.
            refreshSourceTables();



            // -----
            listTargetTables.Items.Clear();
            // Items was emptied just above because WPF will not accept an ItemsSource while Items
            // holds entries; each record is cloned, so Cancel leaves the step's records unchanged.
            foreach (OnstageRecord item in step.onstageRecordList)
            {
                lstTarget.Add(item.clone());
            }
            listTargetTables.ItemsSource = lstTarget;

            // Stored parts and growth override the defaults only when present and non-empty.
            if (GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("parts")) == false)
            {
                GlobalVariables.selectComboValue(cbParts, step.agentArg.getArgValue("parts"));
            }

            if (GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("growth")) == false)
            {
                GlobalVariables.selectComboValue(cbGrowth, step.agentArg.getArgValue("growth"));
            }

            

            //-----------
            if (GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("copyCommand")))
            {
                // With no stored copyCommand, the step's template is offered, so a new step starts
                // from copyCommandTemplate.
                tbCopyCommand.Text = step.copyCommandTemplate;
            }
            else
            {
                tbCopyCommand.Text = step.agentArg.getArgValue("copyCommand");
            }

            cbSourceConnection.SelectionChanged += CbSourceConnection_SelectionChanged;
        }
        //******************************************
        private void CbSourceConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A new connection makes the old catalog, schema, table list and mappings meaningless,
            // so all are reset, and the list is rebound to the emptied lstTarget in case a search
            // view was bound.
            tbSourceCatalog.Text = "";
            tbSourceSchema.Text = "";
            lstTables.Clear();
            lstTarget.Clear();
            listTargetTables.ItemsSource = lstTarget;
        }
        //******************************************
        private void refreshSourceTables()
        {
            // The busy cursor is set before the try and reset after the empty catch, so it is
            // restored whether or not the server call fails.
            GlobalVariables.CURSOR_BUSY();
            try
            {
                // With no schema entered, nothing is fetched and the current lists stay as they
                // are.
                if (tbSourceSchema.Text.Length > 0)
                {
                    // fill source tables 
                    lstTables.Clear();
                    // Table names come from the server for the selected connection, catalog and
                    // schema, using the session token and user.
                    foreach (String item in MaestroServerRPC.client.getOnstageTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text, tbSourceSchema.Text))
                    {
                        this.lstTables.Add(item);
                    }

                    listSourceTables.ItemsSource = lstTables;

                    // Existing mappings are dropped because they point at the previous schema.
                    lstTarget.Clear();
                }
            }
            catch { }

            GlobalVariables.CURSOR_ACTIVE();
        }
        //******************************************
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hide, not Close, so showInterface can still read the controls after ShowDialog
                // returns.
                Hide();
            }
        }
        //******************************************
        private bool check()
        {
            // 1. check source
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

            //--------
            tbSearch.Text = "";
            // Clearing the search and rerunning the filter rebinds both lists to every entry,
            // since an empty string is contained in any name. This matters because showInterface
            // copies records from listTargetTables.Items, the bound view, not from lstTarget.
            TbSearch_TextChanged(null, null);

            bool ok = true;
            // check runs on every record, without stopping at the first failure.
            foreach (OnstageRecord item in lstTarget)
            {
                if (item.check() == false)
                {
                    ok = false;
                }
            }
            if (ok == false)
            {
                // On failure, column lists are loaded for records that have none yet, so the user
                // can pick the missing keys or watermarks.
                BtnRefreshMetaData_Click(null, null);
                MessageBox.Show("Invalid or missing watermark or key columns", "Error");
                return false;
            }

            return true;

        }

        //******************************************
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        //******************************************
        private void TbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Case-insensitive substring filter; for example, search "ord" keeps "Orders" and
                // "ORDER_LINES". Target records match on sourceObject, the full
                // catalog/schema/table path, so a term that matches the catalog or schema keeps
                // every record.
                String search = tbSearch.Text.ToLower();
                var query = lstTables.Select(String => new { item_name = String }).Where(a => a.item_name.ToLower().Contains(search)).Select(a => a.item_name);
                // The bound view is a lazy query over lstTables; if anything throws, the exception
                // is ignored and the previous binding stays.
                listSourceTables.ItemsSource = query;
            }
            catch { }

            try
            {
                String search = tbSearch.Text.ToLower();
                var query = lstTarget.Select(OnstageRecord => new { item_name = OnstageRecord }).Where(a => a.item_name.sourceObject.ToLower().Contains(search)).Select(a => a.item_name);
                listTargetTables.ItemsSource = query;
            }
            catch { }

        }

        //******************************************
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Same checks as in check(), because the new records' paths are built from these four
            // fields.
            if (tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid or missing source items", "Error");
                return;
            }

            if (tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0)
            {
                MessageBox.Show("Invalid or missing target schema", "Error");
                return;
            }

            // add tables
            //--------
            if (listSourceTables.SelectedItems.Count > 0)
            {
                // Several selected tables can be added at once; addTable skips those already
                // mapped.
                foreach (String item in listSourceTables.SelectedItems)
                {
                    addTable(item);
                }
            }
        }

        //******************************************
        private String getSourceName(String table_name)
        {
            // Example: catalog db1, schema public and table orders give db1/public/orders.
            return tbSourceCatalog.Text + "/" + tbSourceSchema.Text + "/" + table_name;
        }

        //******************************************
        private String getTargetName(String table_name)
        {
            return tbTargetCatalog.Text + "/" + tbTargetSchema.Text + "/" + table_name;
        }
        //******************************************
        private void addTable(String table_name)
        {

            // A new record starts with an empty static filter. Rebinding to lstTarget afterwards
            // shows the whole list even while a search is active.
            if (isTableMapped(table_name) == false)
            {
                OnstageRecord item = new OnstageRecord(getSourceName(table_name), getTargetName(table_name), "");
                lstTarget.Add(item);
            }

            listTargetTables.ItemsSource = lstTarget;
        }
        //******************************************
        private Boolean isTableMapped(String table_name)
        {
            // A table counts as mapped when GlobalVariables.match accepts either its source path
            // against a record's sourceObject or its target path against the record's target text
            // box.
            foreach (OnstageRecord item in lstTarget)
            {

                if (GlobalVariables.match(getSourceName(table_name), item.sourceObject))
                {
                    return true;
                }

                if (GlobalVariables.match(getTargetName(table_name), item.tbTargetObject.Text))
                {
                    return true;
                }
            }

            return false;
        }

        //******************************************
        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            lstTarget.Clear();
            listTargetTables.ItemsSource = lstTarget;
            return;
        }

        //******************************************
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            // The selected items are copied first, because removing from lstTarget while
            // enumerating SelectedItems would change the collection being enumerated.
            List<OnstageRecord> selected = new List<OnstageRecord>();
            foreach (OnstageRecord item in listTargetTables.SelectedItems)
            {
                selected.Add(item);
            }

            foreach (OnstageRecord item in selected)
            {
                lstTarget.Remove(item);
            }
            listTargetTables.ItemsSource = lstTarget;
            return;
        }

        //****************************************************
        private String quote(String str)
        {
            return "\"" + str + "\"";
        }

        //****************************************************
        private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            if (cbSourceConnection.SelectedIndex >= 0)
            {
                // Browses schemas of the chosen onstage connection. On OK, the catalog and schema
                // are taken and the table list is refreshed, which also clears the current
                // mappings.
                SchemaBrowser wind = new SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(cbSourceConnection), 3);
                wind.Owner = this;
                wind.ShowDialog();
                if (wind.okPressed)
                {
                    tbSourceCatalog.Text = wind.catalogObject.catalogValue;
                    tbSourceSchema.Text = wind.catalogObject.schemaValue;
                }
                wind.Close();
                // The cursor is reset after the browser closes, before any refresh sets it busy
                // again.
                GlobalVariables.CURSOR_ACTIVE();
                if (wind.okPressed)
                {
                    refreshSourceTables();
                }
            }
            else
            {
                MessageBox.Show("Please select source connection", "Error");
                return;
            }

        }

        //****************************************************
        private void BtnBrowseTarget_Click(object sender, RoutedEventArgs e)
        {
            // The target side is browsed through the job's platform connection; only the target
            // catalog and schema change, and mapped records keep their existing target paths.
            SchemaBrowser wind = new SchemaBrowser(step.getJobType(), step.getJobWindow().getPlatformConnectionId(step), 3);
            wind.Owner = this;
            wind.ShowDialog();
            if (wind.okPressed)
            {
                tbTargetCatalog.Text = wind.catalogObject.catalogValue;
                tbTargetSchema.Text = wind.catalogObject.schemaValue;
            }
            wind.Close();
            GlobalVariables.CURSOR_ACTIVE();
        }



        private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
        {
            // keysAndWatermarks collects every column name, and watermarks only numeric, date and
            // timestamp ones; both lists are reused for each record, hence the clears below.
            List<String> keysAndWatermarks = new List<String>();
            List<String> watermarks = new List<String>();
            try
            {
                foreach (OnstageRecord item in lstTarget)
                {
                    // Only records whose watermark list is still empty are loaded, so records
                    // loaded earlier keep their lists and are not fetched again.
                    if (item.cbWatermarkColumns.Items.Count == 0)
                    {
                        item.cbKeyColumns.Items.Clear();
                        item.cbWatermarkColumns.Items.Clear();

                        GlobalVariables.CURSOR_BUSY();
                        keysAndWatermarks.Clear();
                        watermarks.Clear();

                        // Columns come from the template query, run with the record's group header
                        // text as the table, on the current source connection, catalog and schema.
                        foreach (SmartColumn column in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text.Trim(), tbSourceSchema.Text.Trim(), item.grpName.Header.ToString(), "SELECT * FROM $TARGET $LIMIT_EXPRESSION"))
                        {
                            // The first TIMESTAMP column becomes the watermark when none is set.
                            // Example: columns updated TIMESTAMP, id INTEGER, and code of a type
                            // not listed below give keys code, id, updated; watermark choices id,
                            // updated; and watermark updated if it was blank.
                            if ((column.sqlType == SQLTypes.TIMESTAMP) && (item.tbWatermark.Text.Length == 0))
                            {
                                item.tbWatermark.Text = column.tbColumnName.Text;
                            }

                            if ((column.sqlType == SQLTypes.INTEGER || column.sqlType == SQLTypes.BIGINT || column.sqlType == SQLTypes.NUMERIC || column.sqlType == SQLTypes.DECIMAL || column.sqlType == SQLTypes.DATE || column.sqlType == SQLTypes.TIMESTAMP || column.sqlType == SQLTypes.FLOAT || column.sqlType == SQLTypes.REAL || column.sqlType == SQLTypes.DOUBLE || column.sqlType == SQLTypes.SMALLINT))
                            {
                                watermarks.Add(column.tbColumnName.Text);
                            }


                            keysAndWatermarks.Add(column.tbColumnName.Text);
                        }

                        item.cbKeyColumns.Items.Clear();
                        item.cbWatermarkColumns.Items.Clear();

                        // Both combo lists are filled in sorted order.
                        foreach (String column_name in keysAndWatermarks.OrderBy(o => o).ToList())
                        {
                            item.addKeyColumn(column_name);
                        }

                        foreach (String column_name in watermarks.OrderBy(o => o).ToList())
                        {
                            item.addWatermarkColumn(column_name);
                        }

                        GlobalVariables.CURSOR_ACTIVE();
                    }

                }
            }
            catch { }
            // A failure ends the loop for the remaining records; the cursor is reset here either
            // way.
            GlobalVariables.CURSOR_ACTIVE();
        }

    }
}
