/*
 * Edits the settings of a JdbcSource step in a dialog. The constructor copies the step's fields
 * into the controls. OK runs check() and then rebuilds encodeColumns as a comma-joined string.
 * Partition filters are written in a GenericExpressionBuilder that is given the source table's
 * columns. The browse buttons fill in table names and, through TableAttributeInfo, the partition,
 * key and watermark columns and the list of encodable columns. The SQL template is built from the
 * column list with $COLUMNS and $EXTRACT_CONDITION placeholders, and the preview swaps the extract
 * placeholder for a row-limit condition fetched from the server. sourceDbType is shared state, and
 * each method that uses it looks it up again from the selected connection first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.Steps.Common;

namespace BRALEVAN.Steps.Pipeline
{
    /// <summary>
    /// Interaction logic for JdbcSourceWindow.xaml
    /// </summary>
    public partial class JdbcSourceWindow : Window
    {
        /// <summary>
        /// The step whose fields seed the controls. Nothing in this class assigns to its fields, so
        /// results leave only through okPressed, encodeColumns and the controls themselves.
        /// </summary>
        JdbcSource step;
        /// <summary>
        /// Set to true only after check() passes in btnOk_Click. Cancel sets it back to false.
        /// </summary>
        public bool okPressed = false;

        /// <summary>
        /// Dialect of the selected source connection. It is reassigned in the constructor,
        /// btnOk_Click, btnBrowse_Click, getSourceSQLTemplate, btnLoadKeys_Click and
        /// getSelectQuery, so no reader relies on an older value.
        /// </summary>
        private GlobalVariables.DBTypes sourceDbType;
        /// <summary>
        /// Read only in window_Loaded, so it has to be set before the window is shown for it to
        /// take effect.
        /// </summary>
        public bool openOnPartitionsTab = false;

        public JdbcSourceWindow(JdbcSource step_in)
        {
            // Creates the controls, so it has to run before any of them are touched below.
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;

            // The tab choice and the title depend on text that is filled in further down, so they
            // are handled in Loaded instead of here.
            this.Loaded += window_Loaded;

            //load connection info
            cbSourceConnection.Items.Clear();
            // Both combos get the same connection names, so the reference connection can be any
            // known connection and not only the source.
            cbSourceConnectionRef.Items.Clear();
            try
            {
                // If the query fails, an error is shown and construction goes on with empty
                // combos. The selectComboValue calls below then have no entry to match.
                List<string> connectionList = GlobalVariables.getQueryValueTupleList("select connection_name from t_jdbc order by 1").ToList();
                foreach (string c in connectionList)
                {
                    cbSourceConnection.Items.Add(c);
                    cbSourceConnectionRef.Items.Add(c);
                }
            }
            catch (SystemException se)
            { MaestroMessageBox.Show("Error", "Failed to load connection list", se.Message, se.StackTrace, this); }


            // Selects the stored connection if it is in the list. Otherwise SelectedIndex stays
            // negative, and the dialect lookup further down is skipped.
            GlobalVariables.selectComboValue(cbSourceConnection, step.sourceConnection);
            tbSourceCatalog.Text = step.sourceCatalog;
            tbSourceSchema.Text = step.sourceSchema;
            tbSourceTable.Text = step.sourceTable;

            rbAutoPartition.IsChecked = false;
            rbManualPartition.IsChecked = false;

            // This is a substring test with "auto" tested first, so a value such as
            // "autoPartition" selects auto, and a value containing both words also selects auto.
            if (step.partitionType.Contains("auto"))
            { rbAutoPartition.IsChecked = true; }
            else if (step.partitionType.Contains("manual"))
            { rbManualPartition.IsChecked = true; }
            else
            //force manual if unknown or blank type
            { rbManualPartition.IsChecked = true; }

            tbThreads.Text = step.sourceThreads;
            // Trimmed because check() demands exactly one character once surrounding spaces are
            // removed.
            tbDelimiter.Text = step.sourceDelimiter.Trim();
            tbRowsPerPartition.Text = step.rowsPerPartition;
            tbRowsPerLog.Text = step.rowsPerLog;
            tbPartitionColumns.Text = step.partitionColumns;
            tbKeyColumns.Text = step.keyColumns;
            tbWatermarkExpression.Text = step.watermarkExpression;
            tbSourceSQL.Text = step.sourceSQL;
            GlobalVariables.selectComboValue(cbSourceConnectionRef, step.sourceConnectionRef);
            tbSourceCatalogRef.Text = step.sourceCatalogRef;
            tbSourceSchemaRef.Text = step.sourceSchemaRef;
            tbSourceTableRef.Text = step.sourceTableRef;
            // The step keeps these flags as strings, which isTrue turns into checkbox states.
            // readUncommitted is already a bool and is assigned directly.
            checkSourceRef.IsChecked = GlobalVariables.isTrue(step.isSourceSame);
            checkRunProfilerOnly.IsChecked = GlobalVariables.isTrue(step.isRunProfilerOnly);
            checkSanitize.IsChecked = GlobalVariables.isTrue(step.sanityType);
            checkPadZero.IsChecked = GlobalVariables.isTrue(step.padZero);
            checkReadUncommitted.IsChecked = step.readUncommitted;

            tbTimestampFormat.Text = step.timestampFormat;
            tbDateFormat.Text = step.dateFormat;
            tbFetchSize.Text = step.fetchSize;

            // Called directly, with no event, to copy the source connection, catalog, schema and
            // table into the reference fields when "same as source" is checked. It has to come
            // after those source fields are filled.
            checkSourceRef_Click(null, null);
            // Only looked up when a stored connection matched an entry in the list.
            if (cbSourceConnection.SelectedIndex >= 0)
            { sourceDbType = GlobalVariables.getConnectionDialect(cbSourceConnection.SelectedValue.ToString()); }

            // These four boxes are numeric. check() only tests that they are not empty, so it
            // depends on these rules for what can be typed.
            GlobalVariables.setNumberRule(tbRowsPerLog);
            GlobalVariables.setNumberRule(tbRowsPerPartition);
            GlobalVariables.setNumberRule(tbThreads);
            GlobalVariables.setNumberRule(tbFetchSize);

            //source partition
            listSourcePartitions.Items.Clear();
            // Each stored partition filter becomes one list item, trimmed so that the duplicate
            // tests in add and edit compare clean text.
            foreach (string p in step.sourcePartition)
            { listSourcePartitions.Items.Add(p.Trim()); }
            tbEncloser.Text = step.encloser;

            //encode columns
            encodeColumns = step.encodeColumns;
            // Rebuilds the selected encode list from the stored comma string, e.g. "A, B" becomes
            // the items "A" and "B".
            listEncodeColumns.Items.Clear();
            // The length guard matters because splitting an empty string yields one empty entry,
            // which would otherwise add a blank item.
            if (encodeColumns.Length > 0)
            {
                foreach (string col in encodeColumns.Split(','))
                { listEncodeColumns.Items.Add(col.Trim()); }
            }
        }

        /// <summary>
        /// Holds the step's comma-separated encode columns on entry. After OK it holds the list
        /// rebuilt from listEncodeColumns, e.g. items "A" and "B" become "A,B". The "" initializer
        /// runs before the constructor body, which then overwrites it.
        /// </summary>
        public string encodeColumns = "";
        /// <summary>
        /// Candidate columns returned by TableAttributeInfo and shown in listEncodableColumns. They
        /// are filled by btnBrowse_Click or btnLoadKeys_Click.
        /// </summary>
        List<string> encodableColumns = new List<string>();

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (cbSourceConnection.SelectedIndex >= 0)
                sourceDbType = GlobalVariables.getConnectionDialect
(
            cbSourceConnection.SelectedValue.ToString()
        );
     
                    
          
            // When validation fails, check() has already shown the reason, and the window stays
            // open for correction.
            if (check())
            {
                // Rebuilt only on a successful OK, so a cancelled dialog leaves the value loaded
                // in the constructor.
                encodeColumns = "";
                // The first name goes in without a comma and every later one is prefixed with one,
                // so no leading or trailing comma is produced.
                foreach (string columnName in listEncodeColumns.Items)
                {
                    if (encodeColumns.Length > 0)
                    { encodeColumns = encodeColumns + "," + columnName.Trim(); }
                    else
                    { encodeColumns = columnName.Trim(); }
                }

                okPressed = true;
                // Hidden, not closed, so the window and its controls can still be read after OK or
                // Cancel.
                Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        //add partition
        private void btnAddPartition_Click(object sender, RoutedEventArgs e)
        {
            // An empty seed opens the builder blank. A null result means the builder was cancelled
            // or failed to open.
            string expression = buildPartitionExpression("");
            if (expression == null) { return; }    //cancelled

            // One builder entry can hold several filters separated by ';', e.g. "G=1; G=2" adds
            // two partitions. Blank pieces and pieces already in the list (valueExists) are
            // skipped.
            string[] arr = expression.Split(';');
            foreach (string tn in arr)
            {
                string value = tn.Trim();
                if (!GlobalVariables.isNullOrEmpty(value) && !GlobalVariables.valueExists(value, listSourcePartitions))
                {
                    listSourcePartitions.Items.Add(value);
                }
            }

            labelTotalPartitions.Content = "Total partitions = " + listSourcePartitions.Items.Count;
        }

        //open the expression builder with the source columns
        private string buildPartitionExpression(string seed)
        {
            // Stays null unless OK is pressed, so callers can tell a cancel or failure (null)
            // apart from an empty condition ("").
            string result = null;
            try
            {
                // The null-coalesce lets callers pass a null seed.
                GenericExpressionBuilder geb = new GenericExpressionBuilder(step, seed ?? "");
                geb.Title = "Partition Filter — enter a WHERE condition (e.g. GROUP_ID BETWEEN 1 AND 100)";
                geb.setEncloser("");
                List<string> cols = getSourceColumnNames();
                // Columns are optional. If the lookup finds none, the builder still opens, just
                // without a column list.
                if (cols.Count > 0)
                { geb.initColumns(cols); }
                geb.Owner = this;
                geb.ShowDialog();
                if (geb.okPressed)
                { result = geb.tbExpression.Text.Trim(); }
                // Closed only after its text has been read.
                geb.Close();
            }
            catch (Exception exc)
            { MaestroMessageBox.Show("Error", "Could not open the expression builder", exc.Message, exc.StackTrace, this); }
            return result;
        }

        //columns of the chosen source table for the builder
        private List<string> getSourceColumnNames()
        {
            // Returns an empty list, never an exception, when there is no connection, no table
            // name, or any failure during the lookup.
            List<string> cols = new List<string>();
            try
            {
                // The finally block still runs on these early returns, so CURSOR_ACTIVE is called
                // even though CURSOR_BUSY was not.
                if (cbSourceConnection.SelectedValue == null) { return cols; }
                string conn = cbSourceConnection.SelectedValue.ToString();
                string schema = tbSourceSchema.Text;
                string table = tbSourceTable.Text;
                if (GlobalVariables.isNullOrEmpty(table)) { return cols; }
                GlobalVariables.CURSOR_BUSY();
                // "where 1=0" matches no rows, so only the column shape is fetched. With encloser
                // " and table S.T, the query is SELECT * FROM "S"."T" where 1=0.
                List<UserControls.SmartColumn> list = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), conn, tbSourceCatalog.Text, schema, table, "SELECT * FROM " + dq(schema, table) + " where 1=0");
                foreach (UserControls.SmartColumn sc in list)
                { cols.Add(sc.tbColumnName.Text); }
            }
            catch { }
            finally
            { GlobalVariables.CURSOR_ACTIVE(); }
            return cols;
        }

        //edit the selected partition condition
        private void btnEditPartition_Click(object sender, RoutedEventArgs e)
        {
            editSelectedPartition();
        }

        private void listSourcePartitions_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            editSelectedPartition();
        }

        private void editSelectedPartition()
        {
            // SelectedIndex is -1 when nothing is selected, which is reported here and not passed
            // on.
            int index = listSourcePartitions.SelectedIndex;
            if (index < 0)
            {
                MessageBox.Show("Select a partition to edit.", "Edit Partition");
                return;
            }

            // The current text becomes the seed, so the builder opens showing the existing
            // condition.
            string seed = (listSourcePartitions.SelectedItem == null) ? "" : listSourcePartitions.SelectedItem.ToString();
            string edited = buildPartitionExpression(seed);
            if (edited == null) { return; }    //cancelled
            // Cancel (null) returns silently, but an empty condition from OK is refused because a
            // partition cannot be blank.
            if (GlobalVariables.isNullOrEmpty(edited))
            {
                MessageBox.Show("Filter condition cannot be empty.", "Edit Partition");
                return;
            }

            //reject if the edited value matches a different existing partition
            for (int i = 0; i < listSourcePartitions.Items.Count; i++)
            {
                // Skips its own index, so saving an unchanged or lightly edited condition is
                // allowed. Any other item that matches blocks the change.
                if (i != index && GlobalVariables.match(edited, listSourcePartitions.Items[i].ToString().Trim()))
                {
                    MessageBox.Show("That filter condition already exists.", "Edit Partition");
                    return;
                }
            }

            // Replaced in place, so the order of the partitions stays the same.
            listSourcePartitions.Items[index] = edited;
            labelTotalPartitions.Content = "Total partitions = " + listSourcePartitions.Items.Count;
        }

        private void btnDeletePartition_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int index = listSourcePartitions.SelectedIndex;
                // With nothing selected the index is -1, RemoveAt throws, and the catch ignores
                // it, so only the label below is refreshed.
                listSourcePartitions.Items.RemoveAt(index);
            }
            catch { }

            // Recounted after every change because the label is not bound to the list.
            labelTotalPartitions.Content = "Total partitions = " + listSourcePartitions.Items.Count;
        }

        private void btnClearPartition_Click(object sender, RoutedEventArgs e)
        {
            listSourcePartitions.Items.Clear();
            labelTotalPartitions.Content = "Total partitions = " + listSourcePartitions.Items.Count;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null SelectedValue when no connection is chosen throws, and the empty catch at
                // the end of this method ignores it, so nothing happens.
                SchemaBrowser sd = new SchemaBrowser("onstage", cbSourceConnection.SelectedValue.ToString(), 1);
                sd.Owner = this;
                sd.ShowDialog();

                if (sd.okPressed)
                {
                    tbSourceCatalog.Text = sd.catalogObject.catalogValue;
                    tbSourceSchema.Text = sd.catalogObject.schemaValue;
                    tbSourceTable.Text = sd.catalogObject.tableValue;
                    // Regenerates the SQL template from the new table, which replaces any edits
                    // made to tbSourceSQL.
                    tbSourceSQL.Text = getSourceSQLTemplate
(
                       cbSourceConnection.SelectedValue.ToString(),
                       tbSourceSchema.Text,
                       tbSourceTable.Text
                      );
                    // Copies the new table into the reference fields when "same as source" is
                    // checked.
                    checkSourceRef_Click(null, null);
                    sourceDbType = GlobalVariables.getConnectionDialect(cbSourceConnection.SelectedValue.ToString());

                    // Here the attribute window is not shown: refresh() is called, and its fields
                    // are read without a check on okPressed, unlike btnLoadKeys_Click.
                    TableAttributeInfo tai = new TableAttributeInfo
                    (
                        cbSourceConnection.SelectedValue.ToString(),
                        sourceDbType,
                        tbSourceCatalog.Text,
                        tbSourceSchema.Text,
                        tbSourceTable.Text,
                        this,
                        false
                    );

                    tai.Owner = this;
                    tai.refresh();

                    // Partition columns come from the first non-empty source in this order: index,
                    // sort, distribute, primary key, foreign key. Commas become slashes, e.g.
                    // "ID,DT" becomes "ID/DT". If all are empty, the current value is kept.
                    if (tai.tbIndexColumns.Text.Length > 0)
                    { tbPartitionColumns.Text = tai.tbIndexColumns.Text.Replace(",", "/"); }
                    else if (tai.tbSortColumns.Text.Length > 0)
                    { tbPartitionColumns.Text = tai.tbSortColumns.Text.Replace(",", "/"); }
                    else if (tai.tbDistributeColumns.Text.Length > 0)
                    { tbPartitionColumns.Text = tai.tbDistributeColumns.Text.Replace(",", "/"); }
                    else if (tai.tbPrimaryKeyColumns.Text.Length > 0)
                    { tbPartitionColumns.Text = tai.tbPrimaryKeyColumns.Text.Replace(",", "/"); }
                    else if (tai.tbForeignKeyColumns.Text.Length > 0)
                    { tbPartitionColumns.Text = tai.tbForeignKeyColumns.Text.Replace(",", "/"); }

                    // Always overwritten, so the key columns become empty when the table has no
                    // primary key.
                    tbKeyColumns.Text = tai.tbPrimaryKeyColumns.Text.Replace(",", "/");
                   
                    // The watermark is the first timestamp column, or else the first date column,
                    // e.g. "CREATED,UPDATED" gives "CREATED". If neither exists, the current value
                    // is kept.
                    if (tai.tbTimestampColumns.Text.Length > 0)
                    { tbWatermarkExpression.Text = tai.tbTimestampColumns.Text.Split(',')[0]; }
                    else if (tai.tbDateColumns.Text.Length > 0)
                    { tbWatermarkExpression.Text = tai.tbDateColumns.Text.Split(',')[0]; }

                    //encodable columns
                    encodableColumns = tai.encodableColumns;
                    // Replaces the candidates but leaves the already selected encode columns
                    // untouched.
                    listEncodableColumns.Items.Clear();
                    foreach (string s in encodableColumns)
                    { listEncodableColumns.Items.Add(s); }
                }
                // Closed whether or not OK was pressed.
                sd.Close();
            }
            catch { }
        }

        private void btnResetSourceSQL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rebuilds the template from the current table and discards manual edits. With no
                // connection selected, the null access is reported through the catch.
                tbSourceSQL.Text = getSourceSQLTemplate(
                   cbSourceConnection.SelectedValue.ToString(),
                   tbSourceSchema.Text,
                   tbSourceTable.Text
                  );
            }
            catch (SystemException se)
            { MaestroMessageBox.Show("Error", se, this); }

        }

        private void listSourcePartitions_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Also refreshes the count when the list is resized, e.g. at first layout, since the
            // constructor fills the list without updating the label.
            labelTotalPartitions.Content = "Total partitions = " + listSourcePartitions.Items.Count;
        }

        /// <summary>
        /// Produces "SELECT $COLUMNS\nFROM &lt;schema.table&gt;\n$EXTRACT_CONDITION" with $COLUMNS
        /// expanded. Columns ID and NAME give "SELECT \n  ID\n  ,NAME\nFROM ...". The
        /// $EXTRACT_CONDITION placeholder is kept because check() requires it and getSelectQuery
        /// splits on it. The column lookup reads the combo and text boxes, while only the FROM
        /// clause uses the schema and table arguments.
        /// </summary>
        private string getSourceSQLTemplate(string connection, string schema, string table)
        {
            sourceDbType = GlobalVariables.getConnectionDialect(connection);
            string sql = "SELECT $COLUMNS\nFROM " + dq(schema, table) + "\n$EXTRACT_CONDITION";
            string colTemp = "";

            List<UserControls.SmartColumn> list = GlobalVariables.
                getOnstageIntegratorColumnNamesFromTableTemplate(
                    step.getJobType(),
                    cbSourceConnection.SelectedValue.ToString(),
                    tbSourceCatalog.Text,
                    tbSourceSchema.Text,
                    tbSourceTable.Text,
                    "SELECT * FROM " + dq(schema, table) + " where 1=0");

                    // An empty column list leaves $COLUMNS replaced by an empty string.
                    foreach (UserControls.SmartColumn sc in list)
                    {
                        sc.setOnstageDataType(step.getJobType());
                        // Every column goes on its own line, and every column after the first is
                        // prefixed with a comma.
                        if (colTemp.Length == 0)
                        { colTemp = "\n  " + getSelectAliasExpr(sc.tbColumnName.Text); }
                        else
                        { colTemp += "\n  ," + getSelectAliasExpr(sc.tbColumnName.Text); }
                    }
                    return sql.Replace("$COLUMNS", colTemp);
        }

        private string dq(string str)
        {
            // The encloser is trimmed and placed on both sides, e.g. with " the name COL becomes
            // "COL". An empty encloser leaves the name bare.
            return tbEncloser.Text.Trim() + str + tbEncloser.Text.Trim();
        }

        private string dq(string schema, string table)
        {
            // Schema and table are enclosed separately and joined by a dot, e.g. with ` the names
            // S and T become `S`.`T`.
            return tbEncloser.Text.Trim() + schema + tbEncloser.Text.Trim()  + "." 
                 + tbEncloser.Text.Trim() + table + tbEncloser.Text.Trim();
        }

        private string getSelectAliasExpr(string columnName)
        {
            string colTemp = columnName;
            // Names that start with "_" or that hasImproperCharacters flags are enclosed and given
            // an alias from getProperColumnAlias. All other names pass through unchanged.
            if (columnName.StartsWith("_"))
            { return dq(columnName) + " AS " + GlobalVariables.getProperColumnAlias(columnName); }
            else if (GlobalVariables.hasImproperCharacters(columnName))
            { return dq(columnName) + " AS " + GlobalVariables.getProperColumnAlias(columnName); }
            else
            {
                return colTemp;
            }
        }

        //set partition ref meta, thru table browse
        private void btnBrowseRef_Click(object sender, RoutedEventArgs e)
        {
            // When "same as source" is checked, the reference follows the source, so browsing for
            // it is ignored.
            if (checkSourceRef.IsChecked == false)
            {
                try
                {
                    // A missing reference connection throws here, and the empty catch ignores it.
                    SchemaBrowser sd = new SchemaBrowser("onstage", cbSourceConnectionRef.SelectedValue.ToString(), 1);
                    sd.Owner = this;
                    sd.ShowDialog();

                    if (sd.okPressed)
                    {
                        tbSourceCatalogRef.Text = sd.catalogObject.catalogValue;
                        tbSourceSchemaRef.Text = sd.catalogObject.schemaValue;
                        tbSourceTableRef.Text = sd.catalogObject.tableValue;

                    }
                    sd.Close();
                }
                catch { }
            }
        }

        //set ref to same as source
        private void checkSourceRef_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copies only when checked. Unchecking leaves the last copied values in place for
                // manual editing.
                if (checkSourceRef.IsChecked == true)
                {
                    GlobalVariables.selectComboValue(cbSourceConnectionRef, GlobalVariables.getSelectedComboValue(cbSourceConnection));
                    tbSourceCatalogRef.Text = tbSourceCatalog.Text;
                    tbSourceSchemaRef.Text = tbSourceSchema.Text;
                    tbSourceTableRef.Text = tbSourceTable.Text;
                }
            }
            catch { }
        }

        /// <summary>
        /// Stops at the first failure, shows its message and returns false. Auto mode needs
        /// partition columns, an empty manual list and the placeholder. Manual mode needs at least
        /// one partition. Both modes need the numeric fields, a one-character delimiter (" | "
        /// passes as "|", "||" fails), the SQL text and all reference fields.
        /// </summary>
        private bool check()
        {
            if (rbAutoPartition.IsChecked == true)
            {
                if (tbPartitionColumns.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Invalid or missing partition column(s)", "Error");
                    return false;
                }

                if (listSourcePartitions.Items.Count > 0)
                {
                    MessageBox.Show("Manually specified partition list must be empty", "Error");
                    return false;
                }
    
                if (!tbSourceSQL.Text.Contains("$EXTRACT_CONDITION"))
                {
                    MessageBox.Show("Invalid source sql template.\n\nMissing $EXTRACT_CONDITION.\n\nPlease reset source sql template.",
                                    "Error");
                    return false;
                }
            }

            if (rbManualPartition.IsChecked == true)
            {
                if (listSourcePartitions.Items.Count <= 0)
                {
                    MessageBox.Show("Manually specified partition list must not be empty", "Error");
                    return false;
                }
            }

            if (!tbSourceSQL.Text.Contains("$EXTRACT_CONDITION"))
            {
                MessageBox.Show("Invalid source sql template.\n\nMissing $EXTRACT_CONDITION.\n\nPlease reset source sql template.",
                                "Error");
                return false;
            }

            if (tbThreads.Text.Length == 0)
            {
                MessageBox.Show("Invalid thread value", "Error");
                return false;
            }

            if (tbRowsPerPartition.Text.Length == 0)
            {
                MessageBox.Show("Invalid rows/partition value", "Error");
                return false;
            }

            if (tbRowsPerLog.Text.Length == 0)
            {
                MessageBox.Show("Invalid rows/log value", "Error");
                return false;
            }

            if (tbDelimiter.Text.Trim().Length != 1)
            {
                MessageBox.Show("Invalid delimiter value", "Error");
                return false;
            }

            if (tbSourceSQL.Text.Length == 0)
            {
                MessageBox.Show("Invalid sql template", "Error");
                return false;
            }

            if (cbSourceConnectionRef.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid auto partition ref connection", "Error");
                return false;
            }

            if (tbSourceCatalogRef.Text.Length == 0)
            {
                MessageBox.Show("Invalid auto partition ref catalog", "Error");
                return false;
            }

            if (tbSourceSchemaRef.Text.Length == 0)
            {
                MessageBox.Show("Invalid auto partition ref schema", "Error");
                return false;
            }

            if (tbSourceTableRef.Text.Length == 0)
            {
                MessageBox.Show("Invalid auto partition ref table", "Error");
                return false;
            }

            return true;
        }

       
        //load keys and columns thru the table attribute dialog
        private void btnLoadKeys_Click(object sender, RoutedEventArgs e)
        {
            // Unlike btnBrowse_Click, this shows the attribute dialog and applies the same column
            // choices only when the user presses OK there.
            try
            {
                sourceDbType = GlobalVariables.getConnectionDialect(cbSourceConnection.SelectedValue.ToString());

                TableAttributeInfo tai = new TableAttributeInfo
                (
                    cbSourceConnection.SelectedValue.ToString(),
                    sourceDbType,
                    tbSourceCatalog.Text,
                    tbSourceSchema.Text,
                    tbSourceTable.Text,
                    this,
                    false
                );

                tai.Owner = this;
                // A missing connection or a failure in the dialog is reported through the catch
                // below.
                tai.ShowDialog();

                if (tai.okPressed)
                {
                    if (tai.tbIndexColumns.Text.Length > 0)
                    { tbPartitionColumns.Text = tai.tbIndexColumns.Text.Replace(",", "/"); }
                    else if (tai.tbSortColumns.Text.Length > 0)
                    { tbPartitionColumns.Text = tai.tbSortColumns.Text.Replace(",", "/"); }
                    else if (tai.tbDistributeColumns.Text.Length > 0)
                    { tbPartitionColumns.Text = tai.tbDistributeColumns.Text.Replace(",", "/"); }
                    else if (tai.tbPrimaryKeyColumns.Text.Length > 0)
                    { tbPartitionColumns.Text = tai.tbPrimaryKeyColumns.Text.Replace(",", "/"); }
                    else if (tai.tbForeignKeyColumns.Text.Length > 0)
                    { tbPartitionColumns.Text = tai.tbForeignKeyColumns.Text.Replace(",", "/"); }

                    tbKeyColumns.Text = tai.tbPrimaryKeyColumns.Text.Replace(",", "/");

                    if (tai.tbTimestampColumns.Text.Length > 0)
                    { tbWatermarkExpression.Text = tai.tbTimestampColumns.Text.Split(',')[0]; }
                    else if (tai.tbDateColumns.Text.Length > 0)
                    { tbWatermarkExpression.Text = tai.tbDateColumns.Text.Split(',')[0]; }

                    //encodable columns
                    encodableColumns = tai.encodableColumns;
                    listEncodableColumns.Items.Clear();
                    foreach (string s in encodableColumns)
                    { listEncodableColumns.Items.Add(s); }
                }
                tai.Close();
            }
            catch (SystemException se)
            { MaestroMessageBox.Show("Error", se, this); }
        }

        private void tbSourceTable_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Keeps the reference table in step with the source table while "same as source" is
            // checked.
            if (checkSourceRef.IsChecked == true)
            { checkSourceRef_Click(null, null); }  //set ref table
        }

        //source sql with the row limit condition in place of the extract condition
        private string getSelectQuery(int limit)
        {
            // Keeps the SQL text before the first $EXTRACT_CONDITION and appends the server's
            // limit condition. For "SELECT ID\nFROM T\n$EXTRACT_CONDITION" and limit 500, the
            // result is "SELECT ID\nFROM T\n" plus a space and that condition. Text after the
            // placeholder is dropped, and without a placeholder the whole text is kept.
            sourceDbType = GlobalVariables.getConnectionDialect(cbSourceConnection.SelectedValue.ToString());
            string limitCondition = MaestroServerRPC.client.dGetLimitWhereCondition(
                MaestroServerRPC.TOKEN,
                MaestroServerRPC.MUSER,
                cbSourceConnection.SelectedValue.ToString(),
                sourceDbType.ToString(),
                limit);

            return tbSourceSQL.Text.Split(new[] { "$EXTRACT_CONDITION" }, StringSplitOptions.None)[0] + " " + limitCondition;
        }

        private void btnPreviewTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The limit of 500 is applied in the SQL and also passed to getJdbcTableMatrix.
                string sql = getSelectQuery(500);

                PreviewDataGrid pdg = new PreviewDataGrid(GlobalVariables.getJdbcTableMatrix(cbSourceConnection.SelectedValue.ToString(), tbSourceCatalog.Text, sql, true, 500));
                pdg.Owner = this;
                pdg.Title = tbSourceTable.Text;
                pdg.ShowDialog();
                pdg.Close();
            }
            catch (SystemException se)
            {
                MaestroMessageBox.Show("Error", se, this);
            }
        }

        private void listEncodeColumns_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // Double-clicking removes the selected column. With no selection, RemoveAt(-1)
                // throws and is ignored.
                int index = listEncodeColumns.SelectedIndex;
                listEncodeColumns.Items.RemoveAt(index);
            }
            catch { }
        }

        private void listEncodableColumns_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // An empty candidate list is first filled through the attribute dialog. The selected
            // column is then added only if it is not already present. With no selection, the null
            // access throws and is ignored.
            if (listEncodableColumns.Items.Count == 0)
            { btnLoadKeys_Click(sender, e); }

            try
            {
                string col = listEncodableColumns.SelectedItem.ToString();
                if (!GlobalVariables.listContains(listEncodeColumns, col))
                { listEncodeColumns.Items.Add(col); }
            }
            catch { }
        }

        private void mClearAllFromEncode_Click(object sender, RoutedEventArgs e)
        {
            listEncodeColumns.Items.Clear();
        }

        private void mClearSelectedFromEncode_Click(object sender, RoutedEventArgs e)
        {
            if (listEncodeColumns.SelectedItems.Count == 0)
            { MessageBox.Show("Please select column(s) to remove"); return; }

            // Copied first because removing items while enumerating SelectedItems would change
            // that collection during enumeration.
            List<object> items = listEncodeColumns.SelectedItems.Cast<object>().ToList();
            foreach (object item in items)
            { listEncodeColumns.Items.Remove(item); }
        }

        private void mRefreshEncodable_Click(object sender, RoutedEventArgs e)
        {
            // Browses first when there are no candidates. The empty property name in
            // SortDescription sorts the items by their own value.
            if (listEncodableColumns.Items.Count == 0)
            { btnBrowse_Click(sender, e); }

            listEncodableColumns.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));
        }

        private void mAddSelectedToEncode_Click(object sender, RoutedEventArgs e)
        {
            // Columns already in the encode list are counted as duplicates and skipped, and the
            // two counts are shown together in one message.
            int dup = 0;
            int added = 0;
            if (listEncodableColumns.SelectedItems.Count == 0)
            { MessageBox.Show("Please select column(s) to encode"); return; }

            foreach (string sel in listEncodableColumns.SelectedItems)
            {
                if (GlobalVariables.listContains(listEncodeColumns, sel))
                { dup++; }
                else
                {
                    listEncodeColumns.Items.Add(sel);
                    added++;
                }
            }
            MessageBox.Show("Added: " + added.ToString() + " column(s)" + "\n" +
                            "Already Exists: " + dup.ToString() + " column(s)");
            // Sorts only when something was added, using the item itself as the sort key.
            if (added > 0)
            { listEncodeColumns.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending)); }
        }

        private void window_Loaded(object sender, RoutedEventArgs e)
        {
            // open straight on the manual partitions tab when asked
            if (this.openOnPartitionsTab && this.tabManualPartitions != null)
            { this.tabMain.SelectedItem = this.tabManualPartitions; }

            // what the source is, shown on the Manual partitions tab and in
            // the title bar.
            string db = this.tbSourceSchema.Text.Trim();
            string tb = this.tbSourceTable.Text.Trim();
            // Schema S and table T give "S.T". When both are empty, the label shows "(not set)"
            // and the title has no bracketed part.
            string src = ((db.Length > 0) ? (db + ".") : "") + tb;
            this.labelPartitionSource.Content = "Source table: " + ((src.Length > 0) ? src : "(not set)");
            // The step name is added to the title only when there is a step with a non-empty name,
            // e.g. "JDBC Source — Load1  [S.T]".
            string sn = (this.step != null) ? this.step.getStepName() : "";
            this.Title = "JDBC Source" + ((sn.Length > 0) ? (" — " + sn) : "") + ((src.Length > 0) ? ("  [" + src + "]") : "");
        }
    }
}
