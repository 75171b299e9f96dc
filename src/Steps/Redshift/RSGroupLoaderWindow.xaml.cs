/*
 * Runs a dialog that sets up a Redshift group loader step: the user picks an onstage source
 * connection, catalog and schema, lists that schema's tables, and maps chosen tables into target
 * records. The dialog also holds an S3 connection, a parts count, a growth factor and the upload,
 * copy and delete command texts. The constructor fills the combos, loads S3 connections over RPC,
 * restores earlier values from the step and its agentArg, and copies the step's records into
 * lstTarget. Add, delete, clear and search change lstTarget or the list's ItemsSource, and Save
 * runs check() before it hides the window. Nothing here writes edits back to the step; they stay
 * in the controls and lstTarget for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Redshift
{
    public partial class RSGroupLoaderWindow : Window
    {
        /// <summary>
        /// Step being edited; the constructor reads its saved values, and the target browser and
        /// metadata lookup use its job type and job window.
        /// </summary>
        RSGroupLoader step;
        /// <summary>
        /// Set to true only by Save after check() passes, and reset by Cancel; both hide the window
        /// rather than close it, so the caller can still read the controls.
        /// </summary>
        public Boolean okPressed = false;

        /// <summary>
        /// Full, unfiltered list of source table names; the search box builds filtered views from
        /// it rather than changing it.
        /// </summary>
        public ObservableCollection<String> lstTables;
        /// <summary>
        /// Table mappings being edited, filled from clone() of each step record rather than from
        /// the step's own records, so edits stay out of step.onstageRecordList here.
        /// </summary>
        public ObservableCollection<OnstageRecord> lstTarget;

        public RSGroupLoaderWindow(RSGroupLoader step_item)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            // load_type
            cbParts.Items.Add("2");
            cbParts.Items.Add("4");
            cbParts.Items.Add("6");
            cbParts.Items.Add("8");
            cbParts.Items.Add("10");
            cbParts.Items.Add("12");
            cbParts.Items.Add("16");
            // Default part count; a stored "parts" value replaces it further down.
            GlobalVariables.selectComboValue(cbParts, "2");

            // growth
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
            // Default growth factor; a stored "growth" value replaces it further down.
            GlobalVariables.selectComboValue(cbGrowth, "1.20");

            step = step_item;

            try
            {
                // RPC call for the user's "AWS S3" connections; any failure is swallowed and
                // leaves the combo empty, and an empty combo then fails the S3 check in check().
                var lst = MaestroService.MaestroServerRPC.client.getGeneralConnections(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, "AWS S3");
                foreach (string vs in lst)
                {
                    cbS3Connection.Items.Add(vs);
                }
            }
            catch
            {
            }

            GlobalVariables.selectComboValue(cbS3Connection, step.agentArg.getArgValue("s3Connection"));

            // With a single connection it is selected even when the stored name did not match it.
            if (cbS3Connection.Items.Count == 1)
            {
                cbS3Connection.SelectedIndex = 0;
            }

            // Both collections must exist before refreshSourceTables() runs below, because that
            // method clears them.
            lstTables = new ObservableCollection<string>();
            lstTarget = new ObservableCollection<OnstageRecord>();

            step.getJobWindow().populateOnstageConnectionsString(cbSourceConnection);

            GlobalVariables.selectComboValue(cbSourceConnection, step.sourceConnection);
            tbSourceCatalog.Text = step.sourceCatalog;
            tbSourceSchema.Text = step.sourceSchema;
            tbTargetCatalog.Text = step.targetCatalog;
            tbTargetSchema.Text = step.targetSchema;

            // Runs before the step's records are copied in, because a successful refresh clears
            // lstTarget; reversing the order would wipe the restored mappings.
            refreshSourceTables();

            // Items is cleared while ItemsSource is still unset; once ItemsSource is bound, WPF no
            // longer allows direct changes to Items.
            listTargetTables.Items.Clear();
            foreach (OnstageRecord vs in step.onstageRecordList)
            {
                lstTarget.Add(vs.clone());
            }

            listTargetTables.ItemsSource = lstTarget;

            // Stored values apply only when non-empty; otherwise the defaults chosen above stay.
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("parts")))
            {
                GlobalVariables.selectComboValue(cbParts, step.agentArg.getArgValue("parts"));
            }

            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("growth")))
            {
                GlobalVariables.selectComboValue(cbGrowth, step.agentArg.getArgValue("growth"));
            }

            // copy_command
            if (GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("copyCommand")))
            {
                tbCopyCommand.Text = step.copyCommandTemplate;
            }
            else
            {
                tbCopyCommand.Text = step.agentArg.getArgValue("copyCommand");
            }

            // upload_command
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("uploadCommand")))
            {
                tbUploadCommand.Text = step.agentArg.getArgValue("uploadCommand");
            }

            // delete_command
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("deleteCommand")))
            {
                tbDeleteCommand.Text = step.agentArg.getArgValue("deleteCommand");
            }

            // Subscribed last so that restoring the saved connection above does not fire the
            // handler and wipe the restored catalog, schema and mappings.
            cbSourceConnection.SelectionChanged += CbSourceConnection_SelectionChanged;
        }

        /// <summary>
        /// Changing the source connection makes the catalog, schema, table list and every mapping
        /// meaningless, so all of them are emptied.
        /// </summary>
        private void CbSourceConnection_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            tbSourceCatalog.Text = "";
            tbSourceSchema.Text = "";

            lstTables.Clear();
            lstTarget.Clear();
            listTargetTables.ItemsSource = lstTarget;
        }

        // refresh source tables
        private void refreshSourceTables()
        {
            // Loads table names only when a schema is set; an empty catalog is still sent.
            GlobalVariables.CURSOR_BUSY();
            try
            {
                // try to get list of tables
                if (tbSourceSchema.Text.Length > 0)
                {
                    // A successful load also clears lstTarget. If the RPC throws after lstTables
                    // is cleared, the source list is left empty and the mappings are kept.
                    lstTables.Clear();
                    var lst = MaestroService.MaestroServerRPC.client.getOnstageTableNames(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text, tbSourceSchema.Text);
                    foreach (string str in lst)
                    {
                        lstTables.Add(str);
                    }

                    // Rebinding to the full list drops any search filter that was in effect.
                    listSourceTables.ItemsSource = lstTables;
                    lstTarget.Clear();
                }
            }
            catch
            {
            }

            // Runs after the try block, so the cursor is restored on both success and failure.
            GlobalVariables.CURSOR_ACTIVE();
        }

        // save button
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // okPressed is set only after every check passes; on failure the window stays open.
            if (check())
            {
                okPressed = true;

                this.Hide();
            }
        }

        // check
        private Boolean check()
        {

            // source check
            if (tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("Invalid or missing source items", "Error");
                return false;
            }

            // target check
            if (tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0)
            {
                System.Windows.MessageBox.Show("Invalid or missing target schema", "Error");
                return false;
            }

            // check s3 connection
            if (cbS3Connection.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("Invalid or missing S3 Connection", "Error");
                return false;
            }

            // Setting Text to "" raises no event when the box is already empty, so the filter
            // handler is called directly to make sure both lists show every item again.
            tbSearch.Text = "";
            TbSearch_TextChanged(null, null);

            Boolean res = true;
            // The loop does not stop at the first failure, so check() is called on every record.
            foreach(OnstageRecord rec in lstTarget)
            {
                if (!rec.check())
                {
                    res = false;
                }
            }

            if (!res)
            {
                // On failure, column lists are loaded for records that have none yet, so the user
                // can pick watermark and key columns before saving again.
                BtnRefreshMetaData_Click(null, null);
                System.Windows.MessageBox.Show("Invalid or missing watermark or key columns", "Error");
                return false;
            }

            // all checks success
            return true;
        }

        // cancel button
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        // text search changed
        private void TbSearch_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // filter source

            try
            {
                // Matching is a case-insensitive substring test, e.g. "ORD" matches
                // "customer_orders".
                var lower = tbSearch.Text.ToLower();

                IEnumerable<string> list = lstTables.Select(String => new { String }).Where(a => a.String.ToLower().Contains(lower)).Select(a => a.String);
                listSourceTables.ItemsSource = list;
            }
            catch
            {
            }

            // filter target

            try
            {
                var lower = tbSearch.Text.ToLower();

                IEnumerable<OnstageRecord> list = lstTarget.Select(OnstageRecord => new { OnstageRecord }).Where(a => a.OnstageRecord.sourceObject.ToLower().Contains(lower)).Select(a => a.OnstageRecord);
                // Target records are matched on sourceObject, which has the form
                // catalog/schema/table, so searching the schema name matches every record under
                // that schema.
                listTargetTables.ItemsSource = list;
            }
            catch
            {
            }
        }

        // add button
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {

            // source check
            if (tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
            {
                // Same source and target checks as check(), because the mapped names are built
                // from these four fields.
                System.Windows.MessageBox.Show("Invalid or missing source items", "Error");
                return;
            }
 
            // target check
            if (tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0)
            {
                System.Windows.MessageBox.Show("Invalid or missing target schema", "Error");
                return;
            }

            if (listSourceTables.SelectedItems.Count > 0)
            {
                // Each selected table goes through addTable, which skips tables that are already
                // mapped, without any message.
                foreach (string table_name in listSourceTables.SelectedItems)
                {
                    addTable(table_name);
                }
            }
        }

        // get source/target name
        private string getSourceName(string table_name)
        {
            // With catalog "dev", schema "public" and table "orders" this gives
            // "dev/public/orders".
            return tbSourceCatalog.Text + "/" + tbSourceSchema.Text + "/" + table_name;
        }

        private string getTargetName(string table_name)
        {
            // Built from the current target catalog and schema, so each table keeps its source
            // name under the target schema.
            return tbTargetCatalog.Text + "/" + tbTargetSchema.Text + "/" + table_name;
        }

        // add table to onstage records
        private void addTable(string table_name)
        {
            if (!isTableMapped(table_name))
            {
                // A new record takes the built source and target names and an empty third
                // argument.
                OnstageRecord rec = new OnstageRecord(getSourceName(table_name), getTargetName(table_name), "");
                lstTarget.Add(rec);
            }

            // Rebinding to lstTarget drops any active search filter, so the new record is visible.
            listTargetTables.ItemsSource = lstTarget;
        }

        // check whether table is already mapped
        private bool isTableMapped(string table_name)
        {
            foreach (OnstageRecord rec in lstTarget)
            {
                // A table counts as mapped when its source name matches a record's sourceObject,
                // or its target name matches the text in that record's target box, even if that
                // record came from another source.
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

        // clear button
        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            lstTarget.Clear();
            listTargetTables.ItemsSource = lstTarget;
        }

        // delete button
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            // SelectedItems changes as records are removed, so it is copied first; removing while
            // enumerating it directly would fail.
            var recs = new List<OnstageRecord>();

            foreach (OnstageRecord rec in listTargetTables.SelectedItems)
            {
                recs.Add(rec);
            }

            foreach (OnstageRecord rec in recs)
            {
                lstTarget.Remove(rec);
            }

            // Rebinding to the full list also drops any search filter.
            listTargetTables.ItemsSource = lstTarget;
        }

        // quote for onstage
        private string quote(string str)
        {
            return ("\"" + str + "\"");
        }

        // browse source button
        private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
        {

            if (cbSourceConnection.SelectedIndex >= 0)
            {
                // Opens an onstage schema browser on the chosen source connection.
                GeneralWindow.SchemaBrowser window = new GeneralWindow.SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(cbSourceConnection), 3);
                window.Owner = this;
                window.ShowDialog();
                if (window.okPressed)
                {
                    // The chosen values are read before Close(), while catalogObject is still
                    // available.
                    tbSourceCatalog.Text = window.catalogObject.catalogValue;
                    tbSourceSchema.Text = window.catalogObject.schemaValue;
                }
                window.Close();

                GlobalVariables.CURSOR_ACTIVE();

                // Reloading runs only when the browser was confirmed. With a schema set, this
                // clears the existing mappings.
                if (window.okPressed)
                {
                    refreshSourceTables();
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Please select source connection", "Error");
            }
        }

        // browse target button
        private void BtnBrowseTarget_Click(object sender, RoutedEventArgs e)
        {
            // The target browser uses the step's job type and platform connection instead of the
            // source connection. It reloads nothing, because target names are built only when
            // tables are added.
            GeneralWindow.SchemaBrowser window = new GeneralWindow.SchemaBrowser(step.getJobType(), step.getJobWindow().getPlatformConnectionId(step), 3);
            window.Owner = this;
            window.ShowDialog();
            if (window.okPressed)
            {
                tbTargetCatalog.Text = window.catalogObject.catalogValue;
                tbTargetSchema.Text = window.catalogObject.schemaValue;
            }
            window.Close();

            GlobalVariables.CURSOR_ACTIVE();
            
        }

        // refresh metadata button
        private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
        {
            // Fills the key and watermark combos for each record whose watermark combo is still
            // empty; records that already have entries are skipped. Every column becomes a key
            // candidate; only numeric, date and timestamp columns become watermark candidates.
            // Both lists are sorted by name. Example: id INTEGER, name VARCHAR, updated_at
            // TIMESTAMP gives keys id, name, updated_at and watermarks id, updated_at.
            List<string> lstKeys = new List<string>();
            List<string> lstWatermark = new List<string>();

            try
            {
                foreach (OnstageRecord rec in lstTarget)
                {
                    if (rec.cbWatermarkColumns.Items.Count == 0)
                    {
                        // The key combo may hold entries even when the watermark combo is empty,
                        // so both are cleared.
                        rec.cbKeyColumns.Items.Clear();
                        rec.cbWatermarkColumns.Items.Clear();

                        GlobalVariables.CURSOR_BUSY();

                        lstKeys.Clear();
                        lstWatermark.Clear();

                        var sql = "SELECT * FROM $TARGET $LIMIT_EXPRESSION";
                        // Column names come from a SELECT over the source connection, catalog and
                        // schema, with the record's group header used as the table name.
                        var scols = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text.Trim(), tbSourceSchema.Text.Trim(), rec.grpName.Header.ToString(), sql);
                        foreach(SmartColumn scol in scols)
                        {
                            // The first TIMESTAMP column fills the watermark box only when it is
                            // empty, so a value the user typed is kept.
                            if (scol.sqlType == MetaData.SQLTypes.TIMESTAMP && rec.tbWatermark.Text.Length == 0)
                            {
                                rec.tbWatermark.Text = scol.tbColumnName.Text;
                            }

                            // add numeric fields            
                            if (scol.sqlType == MetaData.SQLTypes.INTEGER || scol.sqlType == MetaData.SQLTypes.BIGINT || scol.sqlType == MetaData.SQLTypes.NUMERIC || scol.sqlType == MetaData.SQLTypes.DECIMAL || scol.sqlType == MetaData.SQLTypes.DATE || scol.sqlType == MetaData.SQLTypes.TIMESTAMP || scol.sqlType == MetaData.SQLTypes.FLOAT || scol.sqlType == MetaData.SQLTypes.REAL || scol.sqlType == MetaData.SQLTypes.DOUBLE || scol.sqlType == MetaData.SQLTypes.SMALLINT)
                            {
                                lstWatermark.Add(scol.tbColumnName.Text);
                            }
                            lstKeys.Add(scol.tbColumnName.Text);
                        }

                        // clear items
                        rec.cbKeyColumns.Items.Clear();
                        rec.cbWatermarkColumns.Items.Clear();

                        // add keys
                        var lstKeysSorted = lstKeys.OrderBy(o => o).ToList();
                        foreach (var col in lstKeysSorted)
                        {
                            rec.addKeyColumn(col);
                        }

                        // add watermark
                        var lstWatermarkSorted = lstWatermark.OrderBy(o => o).ToList();
                        foreach (var col in lstWatermarkSorted)
                        {
                            rec.addWatermarkColumn(col);
                        }

                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
            }
            catch
            {
            }

            // Any exception ends the whole loop, leaving later records unloaded; this line
            // restores the cursor in either case.
            GlobalVariables.CURSOR_ACTIVE();
        }

        // reset commands button
        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            // Overwrites all three command boxes with default templates without asking; the $
            // placeholders are kept as literal text here.
            tbUploadCommand.Text = "aws s3 cp $LOCALFILE s3://$bucket.name/integrator/$GUID/ --no-progress";
            tbDeleteCommand.Text = "aws s3 rm s3://$bucket.name/integrator/$GUID --recursive";
            tbCopyCommand.Text = "copy $TARGET\r\nfrom 's3://$bucket.name/integrator/$GUID'\r\niam_role '$iam.role'\r\nignoreheader 1\r\ndelimiter '|'\r\ngzip\r\n";
        }
    }
}
