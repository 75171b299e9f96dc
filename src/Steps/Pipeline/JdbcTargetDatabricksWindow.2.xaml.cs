/*
 * Edits the settings of a pipeline target step in a modal dialog. The constructor copies the
 * step's connection, location, thread count, truncate flag, columns, column links and keyed load
 * options into the controls. Columns can be reloaded from the upstream source step. The column map
 * pairs each column name with a target name, chosen either from the live table or from the
 * window's own columns. OK runs check() and then only hides the window with okPressed set, so the
 * controls stay readable after ShowDialog returns, while Cancel closes it with okPressed false.
 * getLoadOptionsArg packs the option controls back under the same keys the constructor reads.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Pipeline
{
    public partial class JdbcTargetDatabricksWindow : Window
    {
        /// <summary>
        /// Hosts the column editor; its lbColumns list is what check() validates and what both
        /// refresh handlers read or rebuild.
        /// </summary>
        public ColumnContainer container = new ColumnContainer();
        private JdbcTargetDatabricks step;
        /// <summary>
        /// Set to true only by a successful OK; it stays false for Cancel or any other way of
        /// closing the window.
        /// </summary>
        public bool okPressed = false;

        public JdbcTargetDatabricksWindow(JdbcTargetDatabricks stepInput)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepInput;

            GlobalVariables.setNumberRule(tbThreads);

            try
            {
                // Only connections registered with one JDBC driver class are offered. A failed
                // query reports the error and construction continues with an empty or partial
                // list.
                var connList = GlobalVariables.getQueryValueTupleList("select connection_name from t_jdbc where jdbc_driver_name = 'com.simba.spark.jdbc.Driver' order by 1");
                foreach (string connItem in connList)
                {
                    cbConnection.Items.Add(connItem);
                }
            }
            catch (System.SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load Databricks connection list", ex.Message, ex.StackTrace, this);
            }

            // Must follow the fill loop, since the saved connection name can only be selected once
            // it is among the items.
            GlobalVariables.selectComboValue(cbConnection, step.connection);

            tbCatalog.Text = step.catalog;
            tbSchema.Text = step.schema;
            tbTable.Text = step.table;
            tbThreads.Text = step.threads;
            checkTruncate.IsChecked = GlobalVariables.isTrue(step.truncate);

            // The container is placed in code rather than markup, and its refresh button is wired
            // here to reload columns from the source step.
            gridColumns.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);
            container.btnRefresh.Visibility = System.Windows.Visibility.Visible;
            container.btnRefresh.Click += btnRefresh_Click;

            // Each saved column meta is turned back into an editable SmartColumn, and showOptions
            // then applies the step's settings to the filled list.
            foreach (var item in step.transitColumns)
            {
                container.add(item.getSmartColumn());
            }
            container.showOptions(step);

            // The load options text comes from the keyed argument set, with the step's options
            // text as fallback when that key is empty.
            tbLoadOptions.Text = step.loadOptionsArg.getArgValue("load.options");
            if (GlobalVariables.isNullOrEmpty(tbLoadOptions.Text))
                tbLoadOptions.Text = step.options;

            checkExistingTable.IsChecked = step.loadOptionsArg.getBool("target.exists");
            checkKeepTransient.IsChecked = step.loadOptionsArg.getBool("keep.temp");

            listColumnMap.Items.Clear();
            foreach (ColumnLinker link in step.columnMapper.links)
            {
                ColumnMap map = link.getColumnMap();
                listColumnMap.Items.Add(map);
            }

            // Reads the remaining keyed options; if any read throws, the empty catch leaves the
            // later controls as they were, and the placeholder defaults below are skipped as well.
            try
            {
                // This reassignment replaces the fallback from line 163. If getString returns an
                // empty value, the step.options default is applied again.
                tbLoadOptions.Text = step.loadOptionsArg.getString("load.options");
                if (GlobalVariables.isNullOrEmpty(tbLoadOptions.Text))
                    tbLoadOptions.Text = step.options;
                tbDeltaWatermarkQuery.Text = step.loadOptionsArg.getString("delta.watermark.query");
                tbPartitionColumns.Text = step.loadOptionsArg.getString("partition.columns");
                tbScanExpression.Text = step.loadOptionsArg.getString("scan.expression");

                checkPartitionBy.IsChecked = step.loadOptionsArg.getBool("is.partition");
                checkScanExpression.IsChecked = step.loadOptionsArg.getBool("is.scan.expression");
                checkRunVacuum.IsChecked = step.loadOptionsArg.getBool("is.vacuum");
                checkRunOptimize.IsChecked = step.loadOptionsArg.getBool("is.optimize");

                // Blank or whitespace-only saved values are replaced with template text; unless
                // edited, that template is what getLoadOptionsArg stores on the next save.
                if (tbDeltaWatermarkQuery.Text.Trim().Length == 0)
                {
                    tbDeltaWatermarkQuery.Text = "SELECT MAX($EXPRESSION) FROM $TARGET";
                }
                if (tbPartitionColumns.Text.Trim().Length == 0)
                {
                    tbPartitionColumns.Text = "$COLUMN1,$COLUMN2";
                }
                if (tbScanExpression.Text.Trim().Length == 0)
                {
                    tbScanExpression.Text = "$COLUMN1 > CURRENT_DATE - 15";
                }
            }
            catch
            {
            }
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the source of the first incoming arrow is used to derive columns.
                var sourceItem = step.getSourceArrows()[0].sourceItem;
                if (sourceItem is JdbcSource jdbcSourceItem)
                {
                    // The source's select query, built with argument 5, is passed to the column
                    // lookup. The list is cleared first, so the new columns replace the old ones
                    // instead of being appended.
                    var query = jdbcSourceItem.getSelectQuery(5);
                    container.lbColumns.Clear();
                    var columns = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(
                        "DATABRICKS",
                        jdbcSourceItem.sourceConnection,
                        jdbcSourceItem.sourceCatalog,
                        jdbcSourceItem.sourceSchema,
                        jdbcSourceItem.sourceTable,
                        query);
                    foreach (UserControls.SmartColumn column0 in columns)
                    {
                        // Type conversion and insertion act on a clone of each returned column
                        // rather than on the returned object.
                        UserControls.SmartColumn column = column0.clone();
                        column.setOnstageDataType("DATABRICKS");
                        container.lbColumns.Add(column);
                    }
                }
                else
                {
                    // Non-JDBC sources are refused with the current columns untouched, because the
                    // clear above runs only in the JDBC branch.
                    MessageBox.Show("Requires source step to be jdbc source");
                    return;
                }
                container.showOptions(step);
            }
            catch (System.SystemException ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first failure with a message: connection,
        /// catalog, schema, table, thread count, at least one column, then each column's own check.
        /// Whitespace-only text counts as missing.
        /// </summary>
        private bool check()
        {
            if (cbConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Missing connection");
                return false;
            }
            if (tbCatalog.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing catalog");
                return false;
            }
            if (tbSchema.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing schema");
                return false;
            }
            if (tbTable.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing table");
                return false;
            }
            if (tbThreads.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing loader thread count");
                return false;
            }
            if (container.lbColumns.Count == 0)
            {
                MessageBox.Show("Missing column(s)");
                return false;
            }
            foreach (UserControls.SmartColumn column in container.lbColumns)
            {
                if (!column.check())
                {
                    MessageBox.Show("Invalid column: " + column.tbColumnName.Text);
                    return false;
                }
            }
            return true;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mode 1 is passed when the target table already exists and 3 otherwise. Only in
                // mode 1 is the chosen table copied; in the other mode the table box is cleared,
                // so check() will demand a typed name.
                int schemaToShow = 1;
                if (checkExistingTable.IsChecked == false)
                    schemaToShow = 3;
                // SelectedValue is null when no connection is chosen, so ToString throws and the
                // empty catch makes the button do nothing.
                SchemaBrowser dlg = new SchemaBrowser("onstage", cbConnection.SelectedValue.ToString(), schemaToShow);
                dlg.Owner = this;
                dlg.ShowDialog();
                if (dlg.okPressed)
                {
                    tbCatalog.Text = dlg.catalogObject.catalogValue;
                    tbSchema.Text = dlg.catalogObject.schemaValue;
                    if (schemaToShow == 1)
                        tbTable.Text = dlg.catalogObject.tableValue;
                    else
                        tbTable.Text = "";
                }
                dlg.Close();
            }
            catch
            {
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hides instead of closing so the controls stay readable after ShowDialog returns;
                // a failed check() leaves the dialog open for correction.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Close();
        }

        /// <summary>
        /// Builds a fresh argument set under the keys the constructor reads, so saving and
        /// reopening round-trips the values. Flags are stored as bool ToString text
        /// ("True"/"False"), with an unset checkbox counted as false, and only the load options
        /// text is trimmed.
        /// </summary>
        public AgentArg getLoadOptionsArg()
        {
            AgentArg agentArg = new AgentArg();
            agentArg.addArg("load.options", tbLoadOptions.Text.Trim());
            agentArg.addArg("target.exists", checkExistingTable.IsChecked.GetValueOrDefault().ToString());
            agentArg.addArg("keep.temp", checkKeepTransient.IsChecked.GetValueOrDefault().ToString());
            agentArg.addArg("delta.watermark.query", tbDeltaWatermarkQuery.Text);
            agentArg.addArg("is.partition", checkPartitionBy.IsChecked.GetValueOrDefault().ToString());
            agentArg.addArg("is.scan.expression", checkScanExpression.IsChecked.GetValueOrDefault().ToString());
            agentArg.addArg("is.vacuum", checkRunVacuum.IsChecked.GetValueOrDefault().ToString());
            agentArg.addArg("is.optimize", checkRunOptimize.IsChecked.GetValueOrDefault().ToString());
            agentArg.addArg("partition.columns", tbPartitionColumns.Text);
            agentArg.addArg("scan.expression", tbScanExpression.Text);

            return agentArg;
        }

        /// <summary>
        /// Rebuilds the map with one row per current column, using "&lt;empty&gt;" as each row's
        /// initial target, and then fills every row's target choices.
        /// </summary>
        private void btnRefreshColumnMap_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                listColumnMap.Items.Clear();
                foreach (SmartColumn column in container.lbColumns)
                {
                    ColumnMap map = new ColumnMap(column.tbColumnName.Text, "<empty>");
                    listColumnMap.Items.Add(map);
                }

                // For an existing table, target names come from a select with where 1=0, which
                // yields columns but no rows. Backticks inside schema and table are doubled so the
                // quoted names stay intact; for example, table a`b becomes `a``b`.
                if (checkExistingTable.IsChecked.GetValueOrDefault())
                {
                    foreach (SmartColumn column0 in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(
                        "DATABRICKS",
                        cbConnection.SelectedValue.ToString(),
                        tbCatalog.Text,
                        tbSchema.Text,
                        tbTable.Text,
                        "select * from " + $"`{tbSchema.Text.Replace("`", "``")}`.`{tbTable.Text.Replace("`", "``")}`" + " where 1=0"))
                    {
                        SmartColumn column = column0.clone();
                        foreach (ColumnMap map in listColumnMap.Items)
                        {
                            map.cbTargetColumn.Items.Add(column.tbColumnName.Text);
                        }
                    }

                    foreach (ColumnMap map in listColumnMap.Items)
                    {
                        // Preselects, in each row, the target whose name equals that row's source
                        // column.
                        GlobalVariables.selectComboValue(map.cbTargetColumn, map.tbSourceColumn.Text);
                    }
                }
                else
                {
                    // For a new table the choices are the window's own column names, which is the
                    // same list the rows were built from.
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

                // Runs the duplicate check right away so conflicts show without a separate click;
                // that handler does not use its sender or args.
                btnCheckMap_Click(null, null);
            }
            catch (System.SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to refresh column map", ex.Message, ex.StackTrace, this);
            }
        }

        /// <summary>
        /// Two passes are needed: every flag is cleared before any row is checked, so a flag set
        /// while checking one row is not wiped when a later row is cleared.
        /// </summary>
        private void btnCheckMap_Click(object sender, RoutedEventArgs e)
        {
            foreach (ColumnMap map in listColumnMap.Items)
            {
                map.clearFlag();
            }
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
