/*
 * Provides the editing dialog for a SnowGroupLoader step. The constructor fills the parts and
 * growth choices, copies the step's values into the controls, loads the source schema's table
 * names from the server, and clones the step's records into lstTarget. Because it works on clones,
 * nothing reaches the step until the caller reads the controls after OK. The user adds source
 * tables as catalog/schema/table mappings, filters both lists with the search box, and fetches
 * column names so each record can offer key and watermark choices. Save validates and then hides
 * the window with okPressed set, leaving the caller to close it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MaestroService;
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.Snowflake
{
    public partial class SnowGroupLoaderWindow : Window
    {
        /// <summary>
        /// The step being edited; its connection and job window are used to list connections and
        /// browse schemas.
        /// </summary>
        SnowGroupLoader step;
        /// <summary>
        /// Read by SnowGroupLoader.showInterface after ShowDialog returns; true only after check()
        /// passes in BtnSave_Click.
        /// </summary>
        public bool okPressed = false;
        /// <summary>
        /// Table names of the selected source schema, bound to listSourceTables.
        /// </summary>
        public ObservableCollection<string> lstTables;
        /// <summary>
        /// Working copy of the mappings; listTargetTables is bound to it except while a search
        /// filter is applied.
        /// </summary>
        public ObservableCollection<OnstageRecord> lstTarget;

        public SnowGroupLoaderWindow(SnowGroupLoader step_item)
        {
            InitializeComponent();

            GlobalVariables.ApplyStepWindowIcon(this);

            // Parts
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
            // Default choice, replaced further down by the saved parts value when the step has
            // one.
            GlobalVariables.selectComboValue(cbParts, "4");

            // Growth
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

            lstTables = new ObservableCollection<string>();
            lstTarget = new ObservableCollection<OnstageRecord>();

            step = step_item;

            // Fills the connection combo before the saved connection is selected on the next line.
            step.getJobWindow().populateOnstageConnectionsString(cbSourceConnection);

            GlobalVariables.selectComboValue(cbSourceConnection, step.sourceConnection);
            tbSourceCatalog.Text = step.sourceCatalog;
            tbSourceSchema.Text = step.sourceSchema;
            tbTargetCatalog.Text = step.targetCatalog;
            tbTargetSchema.Text = step.targetSchema;

            // Must run before the saved records are loaded, because a successful refresh clears
            // lstTarget and would otherwise drop them.
            refreshSourceTables();

            // WPF refuses to set ItemsSource while Items still holds entries, so Items is emptied
            // first.
            listTargetTables.Items.Clear();
            foreach(var record in step.onstageRecordList)
            {
                lstTarget.Add(record.clone());
            }
            listTargetTables.ItemsSource = lstTarget;

            // Set args
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("parts")))
            {
                GlobalVariables.selectComboValue(cbParts, step.agentArg.getArgValue("parts"));
            }

            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("growth")))
            {
                GlobalVariables.selectComboValue(cbGrowth, step.agentArg.getArgValue("growth"));
            }

            // Attached last so that selecting the saved connection above does not fire the handler
            // and wipe the values just loaded.
            cbSourceConnection.SelectionChanged += CbSourceConnection_SelectionChanged;
        }

        /// <summary>
        /// Catalog, schema, table list and mappings all belong to the previous connection, so they
        /// are cleared; the target catalog and schema are kept.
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
        /// Does nothing while the source schema is empty. Any failure in the server call is
        /// swallowed, and the cursor is still restored afterwards.
        /// </summary>
        private void refreshSourceTables()
        {
            GlobalVariables.CURSOR_BUSY();
            try
            {
                if (tbSourceSchema.Text.Length>0)
                {
                    lstTables.Clear();
                    // The table list is already cleared at this point, so if this call throws, the
                    // source list stays empty while the existing mappings are kept.
                    string[] tables = MaestroServerRPC.client.getOnstageTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text, tbSourceSchema.Text);
                    foreach(string table in tables)
                    {
                        lstTables.Add(table);
                    }
                    listSourceTables.ItemsSource = lstTables;
                    // Choosing a new source schema discards every existing mapping, but only after
                    // the table names have loaded.
                    lstTarget.Clear();
                }
            }
            catch { }

            GlobalVariables.CURSOR_ACTIVE();
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Checks the source fields first, then the target fields, then every record; it shows at
        /// most one message per call.
        /// </summary>
        private bool check()
        {
            if(tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid or missing source items", "Error");
                return false;
            }

            if(tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0)
            {
                MessageBox.Show("Invalid or missing target schema", "Error");
                return false;
            }

            // Clearing the search rebinds listTargetTables to every record, so the caller later
            // reads all of them from Items and not just a filtered subset.
            tbSearch.Text = "";
            TbSearch_TextChanged(null, null);
            bool wm_ok = true;
            // No early exit, so check() runs on every record even after one fails.
            foreach (OnstageRecord record in lstTarget)
            {
                // Check watermark and key
                if (!record.check())
                {
                    wm_ok = false;
                }
            }

            if (!wm_ok)
            {
                // Before the error is shown, column choices are loaded for records that have none,
                // so the user can pick valid watermark and key columns.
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

        /// <summary>
        /// Case-insensitive substring match; empty text matches every item. Both filters are plain
        /// LINQ queries and do not track later changes to the lists, which is why add, delete and
        /// clear rebind ItemsSource to lstTarget and drop the filter.
        /// </summary>
        private void TbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                var lowerSearch = tbSearch.Text.ToLower();

                var filtered = lstTables
                    .Select(String => new { String })
                    .Where(a => a.String.ToLower().Contains(lowerSearch))
                    .Select(a => a.String);

                listSourceTables.ItemsSource = filtered;
            }
            catch { }

            try
            {
                var lowerSearch = tbSearch.Text.ToLower();

                // Records are filtered on their full source path, so the text can also match the
                // catalog or schema part.
                var filtered = lstTarget
                    .Select(OnstageRecord => new { OnstageRecord })
                    .Where(a => a.OnstageRecord.sourceObject.ToLower().Contains(lowerSearch))
                    .Select(a => a.OnstageRecord);
                listTargetTables.ItemsSource = filtered;
            }
            catch { }
        }

        /// <summary>
        /// Uses the same source and target validation as check(), since new records take their
        /// paths from those fields.
        /// </summary>
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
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

            if (listSourceTables.SelectedItems.Count > 0)
            {
                foreach (string table_name in listSourceTables.SelectedItems)
                {
                    addTable(table_name);
                }
            }
        }

        /// <summary>
        /// For example, catalog DB, schema PUBLIC and table ORDERS give DB/PUBLIC/ORDERS;
        /// getTargetName builds the same shape from the target fields.
        /// </summary>
        private string getSourceName(string table_name)
        {
            return tbSourceCatalog.Text + "/" + tbSourceSchema.Text + "/" + table_name;
        }
        private string getTargetName(string table_name)
        {
            return tbTargetCatalog.Text + "/" + tbTargetSchema.Text + "/" + table_name;
        }
        /// <summary>
        /// New records start with an empty static filter; a table already mapped on either side is
        /// skipped without a message.
        /// </summary>
        private void addTable(string table_name)
        {
            if (!isTableMapped(table_name))
            {
                OnstageRecord record = new OnstageRecord(getSourceName(table_name), getTargetName(table_name),"");
                lstTarget.Add(record);
            }
            listTargetTables.ItemsSource = lstTarget;
        }

        /// <summary>
        /// True when any record's source path or target text matches this table's path on the same
        /// side, as judged by GlobalVariables.match.
        /// </summary>
        private bool isTableMapped(string table_name)
        {
            foreach(OnstageRecord record in lstTarget)
            {
                if(GlobalVariables.match(getSourceName(table_name),record.sourceObject))
                {
                    return true;
                }
                if (GlobalVariables.match(getTargetName(table_name), record.tbTargetObject.Text))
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

        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Selected items are copied first, because removing records from lstTarget would
            // change SelectedItems while it is being enumerated.
            List<OnstageRecord> selectedRecordList = new List<OnstageRecord>();
            foreach (OnstageRecord item in listTargetTables.SelectedItems)
            {
                selectedRecordList.Add(item);
            }

            // Delete selected records
            foreach (OnstageRecord item in selectedRecordList)
            {
                lstTarget.Remove(item);
            }
            listTargetTables.ItemsSource = lstTarget;
        }

        private string quote(string str)
        {
            return "\"" + str + "\"";
        }
        /// <summary>
        /// Requires a selected connection. After OK the table list is reloaded only once the
        /// browser is closed, which also clears the existing mappings.
        /// </summary>
        private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            if (cbSourceConnection.SelectedIndex >= 0)
            {
                SchemaBrowser browser = new SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(cbSourceConnection), 3);
                browser.Owner = this;
                browser.ShowDialog();
                if (browser.okPressed)
                {
                    tbSourceCatalog.Text = browser.catalogObject.catalogValue;
                    tbSourceSchema.Text = browser.catalogObject.schemaValue;
                }
                browser.Close();
                GlobalVariables.CURSOR_ACTIVE();
                if (browser.okPressed)
                {
                    refreshSourceTables();
                }
            }
            else
            {
                MessageBox.Show("Please select source connection", "Error");
            }
        }

        private void BtnBrowseTarget_Click(object sender, RoutedEventArgs e)
        {
            // The target browser uses the step's job type and platform connection rather than the
            // onstage source connection, and no table list is reloaded afterwards.
            SchemaBrowser browser = new SchemaBrowser(step.getJobType(), step.getJobWindow().getPlatformConnectionId(step), 3);
            browser.Owner = this;
            browser.ShowDialog();
            if (browser.okPressed)
            {
                tbTargetCatalog.Text = browser.catalogObject.catalogValue;
                tbTargetSchema.Text = browser.catalogObject.schemaValue;
            }
            browser.Close();
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Fetches column names only for records whose watermark list is still empty, so repeated
        /// clicks keep choices loaded earlier.
        /// </summary>
        private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
        {
            List<string> source_columns = new List<string>();
            List<string> numeric_columns = new List<string>();

            try
            {
                foreach (OnstageRecord onstageRecord in lstTarget)
                {
                    // Only when watermark columns are empty, so columns populated earlier are kept
                    if (onstageRecord.cbWatermarkColumns.Items.Count == 0)
                    {
                        onstageRecord.cbKeyColumns.Items.Clear();
                        onstageRecord.cbWatermarkColumns.Items.Clear();

                        GlobalVariables.CURSOR_BUSY();
                        // The two lists are reused for each record, so they are emptied before
                        // every fetch.
                        source_columns.Clear();
                        numeric_columns.Clear();
                        // Get columns now
                        List<SmartColumn> columns = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType()
                            , GlobalVariables.getSelectedComboValue(cbSourceConnection)
                            , tbSourceCatalog.Text.Trim()
                            , tbSourceSchema.Text.Trim()
                            , onstageRecord.grpName.Header.ToString()
                            , "SELECT * FROM $TARGET $LIMIT_EXPRESSION");
                        foreach (SmartColumn column in columns)
                        {
                            // Number, date and timestamp columns become watermark choices, and
                            // every column becomes a key choice. For columns ID INTEGER, NAME as
                            // text and UPDATED TIMESTAMP, the keys are ID, NAME, UPDATED and the
                            // watermarks are ID, UPDATED.
                            if (column.sqlType == SQLTypes.INTEGER || column.sqlType == SQLTypes.BIGINT ||
                            column.sqlType == SQLTypes.NUMERIC || column.sqlType == SQLTypes.DECIMAL ||
                            column.sqlType == SQLTypes.DATE || column.sqlType == SQLTypes.TIMESTAMP ||
                            column.sqlType == SQLTypes.FLOAT || column.sqlType == SQLTypes.REAL ||
                            column.sqlType == SQLTypes.DOUBLE || column.sqlType == SQLTypes.SMALLINT)
                            {
                                numeric_columns.Add(column.tbColumnName.Text);
                            }
                            source_columns.Add(column.tbColumnName.Text);
                        }

                        onstageRecord.cbKeyColumns.Items.Clear();
                        onstageRecord.cbWatermarkColumns.Items.Clear();
                        // Both choice lists are added in alphabetical order.
                        foreach (string col in (source_columns.OrderBy(o => o)).ToList())
                        {
                            onstageRecord.addKeyColumn(col);
                        }
                        foreach (string col in (numeric_columns.OrderBy(o => o)).ToList())
                        {
                            onstageRecord.addWatermarkColumn(col);
                        }
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
            }
            catch
            { }

            // An exception ends the loop for the remaining records; this line restores the cursor
            // either way.
            GlobalVariables.CURSOR_ACTIVE();

        }
    }
}
