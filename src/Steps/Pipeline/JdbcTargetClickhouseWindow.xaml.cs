/*
 * Provides the dialog that edits a JdbcTargetClickhouse step. The constructor fills every control
 * from the step. Connection names come from a query on t_jdbc, and the saved load options, column
 * metadata and column mapping go into their boxes and into a shared ColumnContainer. The user can
 * reload columns from the upstream source step, browse for a catalog, schema and table, and
 * rebuild the source-to-target column map. OK runs check(), sets okPressed and only hides the
 * window. The step can then read the public controls and getLoadOptionsArg() before closing it.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Pipeline
{
    public partial class JdbcTargetClickhouseWindow : Window
    {
        /// <summary>
        /// The step being edited. It is read for its initial values and for its incoming arrows,
        /// and is not written to here.
        /// </summary>
        private JdbcTargetClickhouse step;
        /// <summary>
        /// True only after OK passes check(). It stays false on Cancel or when the window is closed
        /// some other way.
        /// </summary>
        public bool okPressed;
        /// <summary>
        /// Column editor placed inside gridColumns. The step reads its lbColumns after the dialog
        /// returns.
        /// </summary>
        public ColumnContainer container = new ColumnContainer();


        public JdbcTargetClickhouseWindow(JdbcTargetClickhouse stepInput)
        {
            InitializeComponent();

            GlobalVariables.ApplyStepWindowIcon(this);

            step = stepInput;
            GlobalVariables.setNumberRule(tbThreads);

            //populate connections
            try
            {
                // Only connections registered with the Clickhouse driver jar are offered, sorted
                // by name. The list is filled before the saved connection is selected below, since
                // selection can only pick an existing entry.
                foreach (String connectionName in GlobalVariables.getQueryValueTupleList("select connection_name from t_jdbc where jdbc_driver_jar = 'MPP_Driver_Clickhouse_JDBC.jar' order by 1"))
                {
                    cbConnection.Items.Add(connectionName);
                }
            }
            catch (SystemException ex)
            {
                // If the query fails, the list stays empty but the dialog still opens.
                MaestroMessageBox.Show("Error", "Failed to load Clickhouse connection list", ex.Message, ex.StackTrace, this);
            }
            GlobalVariables.selectComboValue(cbConnection, step.connection);
            tbCatalog.Text = step.catalog;
            tbSchema.Text = step.schema;
            tbTable.Text = step.table;
            tbThreads.Text = step.threads;
            checkTruncate.IsChecked = GlobalVariables.isTrue(step.truncate);

            gridColumns.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);
            // Shows the container's refresh button and sends its clicks to btnRefresh_Click, which
            // reloads columns from the source step.
            container.btnRefresh.Visibility = Visibility.Visible;
            container.btnRefresh.Click += btnRefresh_Click;

            // Saved column metadata is turned back into editable SmartColumn rows.
            foreach (ColumnMeta cm in step.transitColumns)
            {
                container.add(cm.getSmartColumn());
            }
            container.showOptions(step);

            // If no load.options value was saved, the step's default clickhouse-client template is
            // used instead.
            tbLoadOptions.Text = step.loadOptionsArg.getArgValue("load.options");
            if (GlobalVariables.isNullOrEmpty(tbLoadOptions.Text))
            {
                tbLoadOptions.Text = step.options;
            }
            // These keys match the ones getLoadOptionsArg writes, so a saved dialog reopens in the
            // same state.
            checkExistingTable.IsChecked = step.loadOptionsArg.getBool("target.exists");
            checkKeepTransient.IsChecked = step.loadOptionsArg.getBool("keep.temp");
            tbDeltaValueExpression.Text = step.loadOptionsArg.getString("delta.value.expression");
            if (GlobalVariables.isNullOrEmpty(tbDeltaValueExpression.Text))
            {
                // A blank delta expression falls back to a MAX query of $COLUMN over $TARGET.
                tbDeltaValueExpression.Text = "SELECT MAX($COLUMN) FROM $TARGET";
            }

            //column mapping
            listColumnMap.Items.Clear();
            // Each saved link becomes one ColumnMap row through getColumnMap.
            foreach (ColumnLinker cl in step.columnMapper.links)
            {
                ColumnMap columnMap = cl.getColumnMap();
                listColumnMap.Items.Add(columnMap);
            }
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the step's first incoming arrow counts. If there is no arrow, the lookup
                // throws and the catch shows the error.
                StepItem source = step.getSourceArrows()[0].sourceItem;
                if (source is JdbcSource)
                {
                    JdbcSource jdbcSource = (JdbcSource)source;
                    // For a JdbcSource, the columns are looked up from the source table using the
                    // source's select query, built with the argument 5.
                    String query = jdbcSource.getSelectQuery(5);
                    container.lbColumns.Clear();
                    foreach (SmartColumn sc in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("CLICKHOUSE", jdbcSource.sourceConnection, jdbcSource.sourceCatalog, jdbcSource.sourceSchema, jdbcSource.sourceTable, query))
                    {
                        // Each returned column is cloned, and the clone is given the CLICKHOUSE
                        // on-stage data type before being listed.
                        SmartColumn sc2 = sc.clone();
                        sc2.setOnstageDataType("CLICKHOUSE");
                        container.lbColumns.Add(sc2);
                    }
                }
                else if (source is DataSource)
                {
                    DataSource dataSource = (DataSource)source;
                    container.lbColumns.Clear();
                    foreach (SmartColumn sc in dataSource.getSmartColumns())
                    {
                        SmartColumn sc2 = sc.clone();
                        sc2.setOnstageDataType("CLICKHOUSE");
                        container.lbColumns.Add(sc2);
                    }
                }
                else
                {
                    // Any other kind of source leaves the current column list unchanged.
                    MessageBox.Show("Requires source step to be jdbc source or data source");
                    return;
                }
                container.showOptions(step);

            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        /// <summary>
        /// Validates the fields in a fixed order and stops at the first failure with one message.
        /// The order is: a selected connection, non-blank catalog, schema, table and thread count,
        /// at least one column, and every column passing its own check(). If both schema and table
        /// are blank, only Missing schema is shown.
        /// </summary>
        private Boolean check()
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

            foreach (SmartColumn sc in container.lbColumns)
            {
                if (!sc.check())
                {
                    MessageBox.Show("Invalid column: " + sc.tbColumnName.Text);
                    return false;
                }
            }

            return true;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Level 1 is kept when the existing-table box is checked or unset. Only an
                // unchecked box switches to level 3, and in that case the table name is cleared
                // after a selection.
                int level = 1;
                if (checkExistingTable.IsChecked == false)
                {
                    level = 3;
                }
                // With no connection selected, SelectedValue.ToString() throws. The empty catch
                // absorbs this and the fields stay as they were.
                SchemaBrowser sb = new SchemaBrowser("onstage", cbConnection.SelectedValue.ToString(), level);
                sb.Owner = this;
                sb.ShowDialog();

                if (sb.okPressed)
                {
                    tbCatalog.Text = sb.catalogObject.catalogValue;
                    tbSchema.Text = sb.catalogObject.schemaValue;
                    if (level == 1)
                    {
                        tbTable.Text = sb.catalogObject.tableValue;
                    }
                    else
                    {
                        tbTable.Text = "";
                    }
                }
                sb.Close();
            }
            catch { }

        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                // Hide instead of Close keeps the controls readable for the step's showInterface,
                // which closes the window afterwards.
                okPressed = true;
                Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Close();
        }

        /// <summary>
        /// Packs the load settings under the keys the constructor reads. Checkbox states become
        /// True or False, and an unset box counts as False.
        /// </summary>
        public AgentArg getLoadOptionsArg()
        {
            AgentArg loadOptionsArg = new AgentArg();
            loadOptionsArg.addArg("load.options", tbLoadOptions.Text.Trim());
            loadOptionsArg.addArg("target.exists", checkExistingTable.IsChecked.GetValueOrDefault().ToString());
            loadOptionsArg.addArg("keep.temp", checkKeepTransient.IsChecked.GetValueOrDefault().ToString());
            loadOptionsArg.addArg("delta.value.expression", tbDeltaValueExpression.Text.Trim());

            return loadOptionsArg;
        }

        private void btnRefreshColumnMap_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Starts with one row per container column, each with the placeholder target
                // <empty>.
                listColumnMap.Items.Clear();
                foreach (SmartColumn sc in container.lbColumns)
                {
                    ColumnMap columnMap = new ColumnMap(sc.tbColumnName.Text, "<empty>");
                    listColumnMap.Items.Add(columnMap);
                }


                // With an existing table, the target choices are that table's columns, read with a
                // query that returns no rows. Double quotes inside the schema and table names are
                // doubled, so a schema typed as a"b is written as "a""b".
                if (checkExistingTable.IsChecked == true)
                {
                    foreach (SmartColumn sc in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("NETEZZA", cbConnection.SelectedValue.ToString(), tbCatalog.Text, tbSchema.Text, tbTable.Text, "select * from \"" + tbSchema.Text.Replace("\"", "\"\"") + "\".\"" + tbTable.Text.Replace("\"", "\"\"") + "\" where 1=0"))
                    {
                        SmartColumn sc2 = sc.clone();
                        foreach (ColumnMap columnMap in listColumnMap.Items)
                        {
                            // Every column name is added to every row's combo box, so any row can
                            // pick any target.
                            columnMap.cbTargetColumn.Items.Add(sc2.tbColumnName.Text);
                        }
                    }

                    foreach (ColumnMap columnMap in listColumnMap.Items)
                    {
                        // Tries to preselect, in each row, the target whose name equals the row's
                        // source column.
                        GlobalVariables.selectComboValue(columnMap.cbTargetColumn, columnMap.tbSourceColumn.Text);
                    }
                }
                else
                {
                    // Without an existing table, the choices are the container's own column names.
                    // With columns ID and NAME, each row offers ID and NAME, and the ID row starts
                    // on ID.
                    foreach (SmartColumn sc in container.lbColumns)
                    {
                        foreach (ColumnMap columnMap in listColumnMap.Items)
                        {
                            columnMap.cbTargetColumn.Items.Add(sc.tbColumnName.Text);
                        }
                    }

                    foreach (ColumnMap columnMap in listColumnMap.Items)
                    {
                        GlobalVariables.selectComboValue(columnMap.cbTargetColumn, columnMap.tbSourceColumn.Text);
                    }
                }

                // Runs the duplicate-target check right away on the fresh map.
                btnCheckMap_Click(null, null);

            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to refresh column map", ex.Message, ex.StackTrace, this);
                return;
            }

        }

        private void btnCheckMap_Click(object sender, RoutedEventArgs e)
        {
            // Every flag is cleared before any row is checked, so the second loop starts from a
            // clean state and does not reset a flag it set itself.
            foreach (ColumnMap columnMap in listColumnMap.Items)
            {
                columnMap.clearFlag();
            }
            foreach (ColumnMap columnMap in listColumnMap.Items)
            {
                columnMap.flagDuplicateTargets(listColumnMap);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
