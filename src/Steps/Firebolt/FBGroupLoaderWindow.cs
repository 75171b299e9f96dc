/*
 * Edits a Firebolt group loader step in a dialog. The constructor fills the parts and growth
 * combos, then copies the step's values and cloned table mappings into the controls. It also loads
 * the source schema's table names from the server. The user adds selected source tables as
 * mappings in lstTarget. A search box filters both lists by binding a filtered query in place of
 * the full collection, which is why editing handlers bind lstTarget back. Save runs check and
 * hides the window with okPressed set, and the caller reads the controls afterwards. Changing the
 * source connection discards the catalog, schema, tables and mappings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;

namespace BRALEVAN.Steps.Firebolt
{
    public partial class FBGroupLoaderWindow : Window
    {
        /// <summary>
        /// The step whose values seed the controls; this window only reads from it.
        /// </summary>
        private FBGroupLoader step;
        /// <summary>
        /// Set true only by a save that passes check; the caller reads it after ShowDialog returns,
        /// since the window hides instead of closing.
        /// </summary>
        public bool okPressed;
        /// <summary>
        /// Full table-name list of the current source schema, behind listSourceTables whenever no
        /// filter is applied.
        /// </summary>
        public ObservableCollection<string> lstTables;
        /// <summary>
        /// Working mappings edited by the dialog; filtered views are built from it without changing
        /// it, so it holds every mapping whatever the search text.
        /// </summary>
        public ObservableCollection<OnstageRecord> lstTarget;

        public FBGroupLoaderWindow(FBGroupLoader step_item)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            // Partition choices; 6 is preselected and later replaced by a stored parts argument if
            // one exists.
            cbParts.Items.Add("2");
            cbParts.Items.Add("4");
            cbParts.Items.Add("6");
            cbParts.Items.Add("8");
            cbParts.Items.Add("10");
            cbParts.Items.Add("12");
            cbParts.Items.Add("16");
            GlobalVariables.selectComboValue(cbParts, "6");
            // Growth factor choices kept as strings; 1.20 is the default unless a stored growth
            // value is found.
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
            this.lstTables = new ObservableCollection<string>();
            this.lstTarget = new ObservableCollection<OnstageRecord>();
            this.step = step_item;

            // The connection combo is filled and preselected before the SelectionChanged handler
            // is attached at the end, so this selection does not wipe the catalog, schema and
            // mappings being loaded.
            this.step.getJobWindow().populateOnstageConnectionsString(this.cbSourceConnection);
            GlobalVariables.selectComboValue(this.cbSourceConnection, this.step.sourceConnection);
            this.tbSourceCatalog.Text = this.step.sourceCatalog;
            this.tbSourceSchema.Text = this.step.sourceSchema;

            this.tbTargetCatalog.Text = this.step.targetCatalog;
            this.tbTargetSchema.Text = this.step.targetSchema;

            // Table names are loaded before the stored mappings because refreshSourceTables clears
            // lstTarget, which is still empty here, so nothing is lost. Nothing loads when the
            // stored schema is empty.
            this.refreshSourceTables();

            // Items can only be edited directly while no ItemsSource is bound, so the clear runs
            // before the binding below.
            this.listTargetTables.Items.Clear();
            foreach (OnstageRecord OnstageRecord in this.step.onstageRecordList)
            {
                // Clones let the user cancel without altering the step's own records.
                this.lstTarget.Add(OnstageRecord.clone());
            }
            this.listTargetTables.ItemsSource = this.lstTarget;

            if (!GlobalVariables.isNullOrEmpty(this.step.agentArg.getArgValue("parts")))
            {
                GlobalVariables.selectComboValue(this.cbParts, step.agentArg.getArgValue("parts"));
            }
            if (!GlobalVariables.isNullOrEmpty(this.step.agentArg.getArgValue("growth")))
            {
                GlobalVariables.selectComboValue(this.cbGrowth, step.agentArg.getArgValue("growth"));
            }
            this.tbCopyCommand.Text = this.step.agentArg.getArgValue("copyCommand");
            // A stored copy command that is blank or only whitespace falls back to the step's
            // copyCommandTemplate.
            if (this.tbCopyCommand.Text.Trim().Length == 0)
            {
                this.tbCopyCommand.Text = step.copyCommandTemplate;
            }
            else
            {
                this.tbCopyCommand.Text = step.agentArg.getArgValue("copyCommand");
            }

            // The upload and delete boxes keep their initial text unless a non-empty value is
            // stored.
            if (!GlobalVariables.isNullOrEmpty(this.step.agentArg.getArgValue("uploadCommand")))
            {
                this.tbUploadCommand.Text = step.agentArg.getArgValue("uploadCommand");
            }
            if (!GlobalVariables.isNullOrEmpty(this.step.agentArg.getArgValue("deleteCommand")))
            {
                this.tbDeleteCommand.Text = step.agentArg.getArgValue("deleteCommand");
            }

            this.cbSourceConnection.SelectionChanged += this.CbSourceConnection_SelectionChanged;
        }

        private void CbSourceConnection_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Catalog, schema, table list and mappings all belong to the previous connection, so
            // they are discarded; rebinding also drops any filtered view of the targets.
            this.tbSourceCatalog.Text = "";
            this.tbSourceSchema.Text = "";
            lstTables.Clear();
            this.lstTarget.Clear();
            this.listTargetTables.ItemsSource = this.lstTarget;
        }

        private void refreshSourceTables()
        {
            // Reloads only when a source schema is entered. Any exception from the server call is
            // swallowed, which leaves the lists as they were, and the cursor is reset afterwards.
            GlobalVariables.CURSOR_BUSY();
            try
            {
                if (this.tbSourceSchema.Text.Length > 0)
                {
                    this.lstTables.Clear();
                    foreach (string table_name in MaestroServerRPC.client.getOnstageTableNames(
                        MaestroServerRPC.TOKEN,
                        MaestroServerRPC.MUSER,
                        GlobalVariables.getSelectedComboValue(this.cbSourceConnection),
                        this.tbSourceCatalog.Text,
                        this.tbSourceSchema.Text))
                    {
                        lstTables.Add(table_name);
                    }
                    this.listSourceTables.ItemsSource = lstTables;
                    // Existing mappings are dropped whenever the table list reloads, so browsing
                    // to a new source schema starts with no mappings.
                    this.lstTarget.Clear();
                }
            }
            catch
            { }
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            if (this.check())
            {
                // Hide keeps the controls alive for the caller to read; the caller closes the
                // window.
                this.okPressed = true;
                this.Hide();
            }
        }

        private bool check()
        {
            // Source and target fields are checked first, with the same tests BtnAdd_Click uses.
            if ((this.tbSourceCatalog.Text.Length == 0) || (this.tbSourceSchema.Text.Length == 0) || this.cbSourceConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid or missing source items", "Error");
                return false;
            }
            if ((this.tbTargetCatalog.Text.Length == 0) || (this.tbTargetSchema.Text.Length == 0))
            {
                MessageBox.Show("Invalid or missing target schema", "Error");
                return false;
            }
            // Running the filter with empty text rebinds both lists to every table and mapping, so
            // a failing record cannot stay hidden by an old search.
            tbSearch.Text = "";
            TbSearch_TextChanged(null, null);

            bool keyOk = true;
            // Every record is checked, so each one can flag its own problem rather than stopping
            // at the first failure.
            foreach (OnstageRecord OnstageRecord in this.lstTarget)
            {
                if (!OnstageRecord.check())
                {
                    keyOk = false;
                }
            }
            if (!keyOk)
            {
                // Loads column choices for records whose watermark list is still empty, so the
                // user can pick valid columns before saving again.
                BtnRefreshMetaData_Click(null, null);
                MessageBox.Show("Invalid or missing watermark or key columns", "Error");
                return false;
            }
            return true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel hides the window like save does but leaves okPressed false.
            this.okPressed = false;
            this.Hide();
        }

        /// <summary>
        /// Matches substrings case-insensitively by lowercasing both sides, and an empty filter
        /// matches everything. The results are lazy queries bound as ItemsSource, so later changes
        /// to lstTables or lstTarget do not show until a handler rebinds the collection. An error
        /// keeps the previous binding.
        /// </summary>
        private void TbSearch_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                string filter = this.tbSearch.Text.ToLower();
                IEnumerable<string> results = lstTables.Select(String => new { String })
                 .Where(a => a.String.ToLower().Contains(filter))
                 .Select(a => a.String);
                this.listSourceTables.ItemsSource = results;
            }
            catch
            { }

            try
            {
                string filter = this.tbSearch.Text.ToLower();
                // Mappings are filtered on sourceObject, which is catalog/schema/table. A filter
                // of public therefore matches SALES/PUBLIC/Orders through its schema part.
                IEnumerable<OnstageRecord> outputResults = this.lstTarget.Select(OnstageRecord => new { OnstageRecord })
                 .Where(a => a.OnstageRecord.sourceObject.ToLower().Contains(filter))
                 .Select(a => a.OnstageRecord);
                this.listTargetTables.ItemsSource = outputResults;
            }
            catch
            { }
        }

        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Adding needs both source and target names because each mapping's names are built
            // from these text boxes.
            if ((this.tbSourceCatalog.Text.Length == 0) || (this.tbSourceSchema.Text.Length == 0) || this.cbSourceConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid or missing source items", "Error");
                return;
            }

            if ((this.tbTargetCatalog.Text.Length == 0) || (this.tbTargetSchema.Text.Length == 0))
            {
                MessageBox.Show("Invalid or missing target schema", "Error");
                return;
            }

            // All selected tables are added in one click; addTable skips those already mapped.
            if (this.listSourceTables.SelectedItems.Count > 0)
            {
                foreach (string table_name in this.listSourceTables.SelectedItems)
                {
                    this.addTable(table_name);
                }
            }
        }

        private string getSourceName(string table_name)
        {
            // Builds catalog/schema/table from the current boxes, keeping case: SALES, PUBLIC and
            // Orders give SALES/PUBLIC/Orders.
            return this.tbSourceCatalog.Text + "/" + this.tbSourceSchema.Text + "/" + table_name;
        }

        private string getTargetName(string table_name)
        {
            // Same shape for the target, but the table name is lowercased: TCAT, TSCH and Orders
            // give TCAT/TSCH/orders.
            return this.tbTargetCatalog.Text + "/" + this.tbTargetSchema.Text + "/" + table_name.ToLower();
        }

        private void addTable(string table_name)
        {
            // A table already mapped by source or target name is skipped, so adding the same
            // selection twice leaves one record.
            if (!this.isTableMapped(table_name))
            {
                OnstageRecord OnstageRecord = new OnstageRecord(getSourceName(table_name), getTargetName(table_name), "");
                this.lstTarget.Add(OnstageRecord);
            }
            // Rebinding replaces any filtered view so the new record is visible.
            this.listTargetTables.ItemsSource = this.lstTarget;
        }

        private bool isTableMapped(string table_name)
        {
            foreach (OnstageRecord OnstageRecord in this.lstTarget)
            {
                if (GlobalVariables.match(getSourceName(table_name), OnstageRecord.sourceObject))
                {
                    return true;
                }
                // Target names are compared with the record's text box, so a target the user has
                // edited is what counts.
                if (GlobalVariables.match(getTargetName(table_name), OnstageRecord.tbTargetObject.Text))
                {
                    return true;
                }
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
            // Selected items are copied first because removing from lstTarget changes
            // SelectedItems while it is being enumerated.
            List<OnstageRecord> deleteList = new List<OnstageRecord>();
            foreach (OnstageRecord OnstageRecord in this.listTargetTables.SelectedItems)
            {
                deleteList.Add(OnstageRecord);
            }
            foreach (OnstageRecord OnstageRecord in deleteList)
            {
                lstTarget.Remove(OnstageRecord);
            }
            this.listTargetTables.ItemsSource = this.lstTarget;
        }

        private string quote(string str)
        {
            // Wraps str in double quotes with no escaping: abc becomes "abc".
            return "\"" + str + "\"";
        }

        private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            // A source connection is required because the schema browser lists the schemas of that
            // connection.
            if (this.cbSourceConnection.SelectedIndex >= 0)
            {
                SchemaBrowser win = new SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(this.cbSourceConnection), 3)
                {
                    Owner = this
                };
                win.ShowDialog();
                if (win.okPressed)
                {
                    this.tbSourceCatalog.Text = win.catalogObject.catalogValue;
                    this.tbSourceSchema.Text = win.catalogObject.schemaValue;
                }
                win.Close();
                // The cursor is reset here because the schema browser may leave it busy; refresh
                // then reloads tables and clears mappings only when the dialog was confirmed.
                GlobalVariables.CURSOR_ACTIVE();
                if (win.okPressed)
                    this.refreshSourceTables();
            }
            else
            {
                MessageBox.Show("Please select source connection", "Error");
            }
        }

        private void BtnBrowseTarget_Click(object sender, RoutedEventArgs e)
        {
            // The target browser uses the step's job type and platform connection; picking a
            // target leaves the table list and mappings untouched.
            SchemaBrowser win = new SchemaBrowser(this.step.getJobType(), this.step.getJobWindow().getPlatformConnectionId(this.step), 3)
            {
                Owner = this
            };
            win.ShowDialog();
            if (win.okPressed)
            {
                this.tbTargetCatalog.Text = win.catalogObject.catalogValue;
                this.tbTargetSchema.Text = win.catalogObject.schemaValue;
            }
            win.Close();
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Fills the key and watermark combos from column metadata, querying only records whose
        /// watermark combo is empty. Records already loaded are skipped on later calls.
        /// </summary>
        private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
        {
            List<string> keys = new List<string>();
            List<string> watermarks = new List<string>();
            try
            {
                foreach (OnstageRecord OnstageRecord in this.lstTarget)
                {
                    if (OnstageRecord.cbWatermarkColumns.Items.Count == 0)
                    {
                        OnstageRecord.cbKeyColumns.Items.Clear();
                        OnstageRecord.cbWatermarkColumns.Items.Clear();
                        GlobalVariables.CURSOR_BUSY();
                        // The key and watermark lists are shared across the loop, so they are
                        // emptied for each record.
                        keys.Clear();
                        watermarks.Clear();
                        // Columns are looked up from the source connection, catalog and schema
                        // plus the record's group header text.
                        foreach (SmartColumn column in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(this.step.getJobType(),
                        GlobalVariables.getSelectedComboValue(this.cbSourceConnection),
                        this.tbSourceCatalog.Text.Trim(),
                        this.tbSourceSchema.Text.Trim(),
 OnstageRecord.grpName.Header.ToString(),
                        "SELECT * FROM $TARGET $LIMIT_EXPRESSION"))
                        {
                            // The first TIMESTAMP column becomes the watermark only when none is
                            // set. Example: id INTEGER, name (text) and updated TIMESTAMP give
                            // keys id, name and updated. They give watermark choices id and
                            // updated, and watermark text updated.
                            if (column.sqlType == MetaData.SQLTypes.TIMESTAMP && OnstageRecord.tbWatermark.Text.Length == 0)
                            {
                                OnstageRecord.tbWatermark.Text = column.tbColumnName.Text;
                            }
                            if (
                                column.sqlType == MetaData.SQLTypes.INTEGER
                             || column.sqlType == MetaData.SQLTypes.BIGINT
                             || column.sqlType == MetaData.SQLTypes.NUMERIC
                             || column.sqlType == MetaData.SQLTypes.DECIMAL
                             || column.sqlType == MetaData.SQLTypes.DATE
                             || column.sqlType == MetaData.SQLTypes.TIMESTAMP
                             || column.sqlType == MetaData.SQLTypes.FLOAT
                             || column.sqlType == MetaData.SQLTypes.REAL
                             || column.sqlType == MetaData.SQLTypes.DOUBLE
                             || column.sqlType == MetaData.SQLTypes.SMALLINT
                               )
                            {
                                watermarks.Add(column.tbColumnName.Text);
                            }
                            // Any column type may serve as a key; only numeric, date and timestamp
                            // types qualify as watermarks.
                            keys.Add(column.tbColumnName.Text);
                        }
                        OnstageRecord.cbKeyColumns.Items.Clear();
                        OnstageRecord.cbWatermarkColumns.Items.Clear();
                        // Both lists are added in alphabetical order.
                        foreach (string column in keys.OrderBy(o => o).ToList())
                        {
                            OnstageRecord.addKeyColumn(column);
                        }
                        foreach (string column in watermarks.OrderBy(o => o).ToList())
                        {
                            OnstageRecord.addWatermarkColumn(column);
                        }
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
            }
            catch
            {
            }
            // An exception stops the remaining records; this final reset clears a busy cursor left
            // by the interrupted record.
            GlobalVariables.CURSOR_ACTIVE();
        }
    }
}
