/*
 * Backs the dialog that edits an Exasol JDBC target step. The constructor fills the controls from
 * the step's stored values and column metadata. The column container's refresh button rebuilds the
 * columns from the upstream JDBC source. The map buttons rebuild and check the source-to-target
 * column mappings. The caller reads the controls and `getLoadOptionsArg` after the dialog returns,
 * which is why OK hides the window instead of closing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using MahApps.Metro.IconPacks;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Pipeline
{
    public partial class JdbcTargetExasolWindow : Window
    {
        private JdbcTargetExasol step;
        /// <summary>
        /// Public so the owning step can read the edited column list after the dialog returns.
        /// </summary>
        public ColumnContainer container = new ColumnContainer();
        /// <summary>
        /// Set to true only by OK, and only after `check` passes.
        /// </summary>
        public bool okPressed = false;

        public JdbcTargetExasolWindow(JdbcTargetExasol stepInput)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            step = stepInput;
            // Applies the shared number rule to the loader thread count box.
            GlobalVariables.setNumberRule(tbThreads);

            //load available connections
            try
            {
                // Lists only connections registered with the Exasol driver jar, sorted by name.
                string query = "select connection_name from t_jdbc where jdbc_driver_jar = 'MPP_Driver_Exasol_JDBC.jar' order by 1";
                List<string> lstValues = GlobalVariables.getQueryValueTupleList(query).ToList();
                foreach (var item in lstValues)
                {
                    cbConnection.Items.Add(item);
                }
            }
            catch (SystemException ex)
            {
                // A failed lookup is reported but does not stop the window, which then opens with
                // an empty connection list.
                GeneralWindow.MaestroMessageBox.Show("Error", "Failed to load Exasol connection list", ex.Message, ex.StackTrace, this);
            }
            // Must run after the list is filled, or there is no item to select.
            GlobalVariables.selectComboValue(cbConnection, step.connection);

            tbCatalog.Text = step.catalog;
            tbSchema.Text = step.schema;
            tbTable.Text = step.table;
            tbThreads.Text = step.threads;
            checkTruncate.IsChecked = GlobalVariables.isTrue(step.truncate);

            // The container is hosted in the grid, and its refresh button is shown and wired to
            // `btnRefresh_Click`.
            gridColumns.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);
            container.btnRefresh.Visibility = System.Windows.Visibility.Visible;
            container.btnRefresh.Click += btnRefresh_Click;

            // Each stored `ColumnMeta` is turned back into an editable `SmartColumn`.
            foreach (ColumnMeta item in step.transitColumns) {
                container.add(item.getSmartColumn());
            }

            container.showOptions(step);

            tbLoadOptions.Text = step.loadOptionsArg.getArgValue("load.options");
            // An empty stored `load.options` falls back to the step's `options` text.
            if (GlobalVariables.isNullOrEmpty(tbLoadOptions.Text)) {
                tbLoadOptions.Text = step.options;
            }
            checkExistingTable.IsChecked = step.loadOptionsArg.getBool("target.exists");
            checkKeepTransient.IsChecked = step.loadOptionsArg.getBool("keep.temp");

            // Rebuilds the mapping list from the step's saved links, one `ColumnMap` per link.
            listColumnMap.Items.Clear();
            foreach (ColumnLinker item in step.columnMapper.links) {
                ColumnMap map = item.getColumnMap();
                listColumnMap.Items.Add(map);
            }
        }

        /// <summary>
        /// Replaces the container's columns with those derived from the first upstream step, which
        /// must be a JDBC source. With no source arrow, the indexer throws and the catch reports
        /// it.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e) {
            try
            {
                //get the source step
                StepItem stepSource = step.getSourceArrows()[0].sourceItem;
                if (stepSource is JdbcSource)
                {
                    //reload columns from database templates
                    JdbcSource source = (JdbcSource)stepSource;
                    string query = source.getSelectQuery(5);
                    // Clearing first makes the reload replace the columns rather than append to
                    // them.
                    container.lbColumns.Clear();
                    foreach (SmartColumn item in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("EXASOL",
                        source.sourceConnection, source.sourceCatalog, source.sourceSchema, source.sourceTable, query))
                    {
                        // The cloned column is converted to Exasol types, so the returned template
                        // items are not changed.
                        SmartColumn column = item.clone();
                        column.setOnstageDataType("EXASOL");    //update to match the target platform
                        container.lbColumns.Add(column);
                    }
                }
                else
                {
                    // Returns before `showOptions`, so the existing columns stay as they were.
                    MessageBox.Show("Requires source step to be jdbc source");
                    return;
                }
                // Rerun so the option panel matches the new column set.
                container.showOptions(step);
            }
            catch (SystemException ex)
            {
                GeneralWindow.MaestroMessageBox.Show("Error", ex, this);
            }
        }

        /// <summary>
        /// Checks fields in screen order and stops at the first failure with a message. Trimming
        /// means whitespace-only text counts as missing. The thread count is only checked for being
        /// non-empty. Each column must also pass its own `check`.
        /// </summary>
        private bool check() {
            if (cbConnection.SelectedIndex < 0) {
                MessageBox.Show("Missing connection");
                return false;
            }
            if (tbCatalog.Text.Trim().Length == 0) {
                MessageBox.Show("Missing catalog");
                return false;
            }
            if (tbSchema.Text.Trim().Length == 0) {
                MessageBox.Show("Missing schema");
                return false;
            }
            if (tbTable.Text.Trim().Length == 0) {
                MessageBox.Show("Missing table");
                return false;
            }
            if (tbThreads.Text.Trim().Length == 0) {
                MessageBox.Show("Missing loader thread count");
                return false;
            }
            if (container.lbColumns.Count == 0) {
                MessageBox.Show("Missing column(s)");
                return false;
            }
            foreach (SmartColumn column in container.lbColumns) {
                if (column.check() == false) {
                    MessageBox.Show("Invalid column: " + column.tbColumnName.Text);
                    return false;
                }
            }
            return true;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e) {
            //browse existing tables from onstage
            try
            {
                // Filter 1 is used when an existing table is targeted, otherwise filter 3. Only
                // with filter 1 is the chosen table copied. Otherwise the table box is cleared so
                // a new name can be typed.
                int filter = 1;
                if (checkExistingTable.IsChecked == false) {
                    filter = 3;
                }
                // With no connection selected, `SelectedValue` is null and the `ToString` call
                // throws. The empty catch then ends the browse with no message.
                GeneralWindow.SchemaBrowser browser = new GeneralWindow.SchemaBrowser("onstage", cbConnection.SelectedValue.ToString(), filter);
                browser.Owner = this;
                browser.ShowDialog();
                if (browser.okPressed)
                {
                    tbCatalog.Text = browser.catalogObject.catalogValue;
                    tbSchema.Text = browser.catalogObject.schemaValue;
                    if (filter == 1) {
                        tbTable.Text = browser.catalogObject.tableValue;
                    }
                    else {
                        tbTable.Text = "";
                    }
                }
                browser.Close();
            }
            catch
            {

            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e) {
            if (check() == true) {
                okPressed = true;
                // Hidden rather than closed, so the caller can still read the controls; the caller
                // closes the window.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            okPressed = false;
            this.Close();
        }

        /// <summary>
        /// Uses the same three keys the constructor reads. An indeterminate check box counts as
        /// false, and the booleans are stored as "True" or "False".
        /// </summary>
        public AgentArg getLoadOptionsArg() {
            AgentArg options = new AgentArg();
            options.addArg("load.options", tbLoadOptions.Text.Trim());
            options.addArg("target.exists", checkExistingTable.IsChecked.GetValueOrDefault().ToString());
            options.addArg("keep.temp", checkKeepTransient.IsChecked.GetValueOrDefault().ToString());
            return options;
        }

        /// <summary>
        /// Builds one map row per current column, with "&lt;empty&gt;" as the initial target. It
        /// fills every row's target drop-down, preselects the target whose name equals the source
        /// name, and then runs the duplicate check.
        /// </summary>
        private void btnRefreshColumnMap_Click(object sender, RoutedEventArgs e) {
            try
            {
                listColumnMap.Items.Clear();
                foreach (SmartColumn item in container.lbColumns)
                {
                    ColumnMap map = new ColumnMap(item.tbColumnName.Text, "<empty>");
                    listColumnMap.Items.Add(map);
                }
                //update the target (drop dowm combo) values
                if (checkExistingTable.IsChecked == true)
                {
                    // Quotes in the schema or table name are doubled for identifier quoting, so
                    // my"s becomes "my""s". The `where 1=0` clause returns no rows, only the
                    // column structure.
                    foreach (SmartColumn column in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("NETEZZA",
                        cbConnection.SelectedValue.ToString(), tbCatalog.Text, tbSchema.Text, tbTable.Text, "select * from \"" + tbSchema.Text.Replace("\"", "\"\"") + "\".\"" + tbTable.Text.Replace("\"", "\"\"") + "\" where 1=0"))
                    {
                        SmartColumn column1 = column.clone();
                        foreach (ColumnMap map in listColumnMap.Items)
                        {
                            map.cbTargetColumn.Items.Add(column1.tbColumnName.Text);
                        }
                    }
                    foreach (ColumnMap map in listColumnMap.Items)
                    {
                        GlobalVariables.selectComboValue(map.cbTargetColumn, map.tbSourceColumn.Text);
                    }
                }
                else
                {
                    // Without an existing table, the targets offered are the container's own
                    // columns.
                    foreach (SmartColumn column in container.lbColumns)
                    {
                        foreach (ColumnMap map in listColumnMap.Items)
                        {
                            map.cbTargetColumn.Items.Add(column.tbColumnName.Text);
                        }
                    }
                    foreach (ColumnMap map in listColumnMap.Items)
                    {
                        GlobalVariables.selectComboValue(map.cbTargetColumn, map.tbSourceColumn.Text);
                    }
                }
                //check the database types and mark the flags
                btnCheckMap_Click(null, null);
            }
            catch (SystemException ex)
            {
                GeneralWindow.MaestroMessageBox.Show("Error", "Failed to refresh column map", ex.Message, ex.StackTrace, this);
            }
        }

        /// <summary>
        /// Old flags are cleared in a full pass first, so a row fixed since the last check loses
        /// its mark before any duplicates are flagged again.
        /// </summary>
        private void btnCheckMap_Click(object sender, RoutedEventArgs e) {
            //cleanup
            foreach (ColumnMap map in listColumnMap.Items)
            {
                map.clearFlag();
            }
            //at the end check
            foreach (ColumnMap map in listColumnMap.Items)
            {
                map.flagDuplicateTargets(listColumnMap);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
