/*
 * Edits the settings of a load-target step. The constructor fills the connection list from the
 * t_jdbc table, then copies the step's connection, catalog, schema, table, thread count, truncate
 * flag, columns, load options and column links into the controls, and wires the column container's
 * refresh button to btnRefresh_Click. Column refresh reads column types from the upstream JDBC
 * source step. The column-map refresh offers target names either from the existing table or from
 * the window's own column list. OK runs check() and only hides the window, so its controls stay
 * readable after ShowDialog returns; Cancel closes it with okPressed false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Pipeline
{
    /// <summary>
    /// JdbcTargetYellowbrickWindow.xaml 的互動邏輯
    /// </summary>
    public partial class JdbcTargetYellowbrickWindow : Window
    {
        /// <summary>
        /// Column list placed into gridColumns by the constructor; check(), both refresh handlers
        /// and the column map all read its lbColumns.
        /// </summary>
        public ColumnContainer container = new ColumnContainer();
        JdbcTargetYellowbrick step;
        /// <summary>
        /// Starts false and is set true only in btnOK_Click after check() passes, so closing the
        /// window any other way leaves it false.
        /// </summary>
        public bool okPressed;

        public JdbcTargetYellowbrickWindow(JdbcTargetYellowbrick stepInput)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            this.step = stepInput;

            GlobalVariables.setNumberRule(tbThreads);

            // 先設置 connection, catalog, schema, table, threads
            try
            {
                // Only connections whose driver jar matches the one named in the query are listed.
                // If the query fails, the error is shown and the window still opens with whatever
                // items were added.
                foreach (string item in GlobalVariables.getQueryValueTupleList("select connection_name from t_jdbc where jdbc_driver_jar = 'MPP_Driver_Yellowbrick_PGJDBC.jar' order by 1"))
                {
                    this.cbConnection.Items.Add(item);
                }
            }
            catch (SystemException ex)
            {
                GeneralWindow.MaestroMessageBox.Show("Error", "Failed to load Yellowbrick connection list",
                          ex.Message, ex.StackTrace, this);
            }
            // Runs after the list is filled, so the saved connection name can match one of the
            // loaded items.
            GlobalVariables.selectComboValue(cbConnection, step.connection);

            this.tbCatalog.Text = step.catalog;
            this.tbSchema.Text = step.schema;
            this.tbTable.Text = step.table;

            this.tbThreads.Text = step.threads;

            this.checkTruncate.IsChecked = GlobalVariables.isTrue(step.truncate);

            // 設置(2) - 表格接

            gridColumns.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);
            // Shows the container's refresh button and routes it to btnRefresh_Click, which
            // reloads the columns from the source step.
            this.container.btnRefresh.Visibility = Visibility.Visible;
            this.container.btnRefresh.Click += btnRefresh_Click;

            // Restores the saved transit columns as rows, in the order the step stores them.
            foreach (ColumnMeta cm in step.transitColumns)
            {
                container.add(cm.getSmartColumn());
            }

            container.showOptions(step);

            // load options
            tbLoadOptions.Text = step.loadOptionsArg.getArgValue("load.options");

            // Falls back to the step's options field when the load.options argument is null or
            // empty.
            if (GlobalVariables.isNullOrEmpty(tbLoadOptions.Text)) tbLoadOptions.Text = step.options;

            // target exists
            this.checkExistingTable.IsChecked = step.loadOptionsArg.getBool("target.exists");
            this.checkKeepTransient.IsChecked = step.loadOptionsArg.getBool("keep.temp");

            // Rebuilds the map list from the step's saved links, one ColumnMap row per link.
            this.listColumnMap.Items.Clear();

            foreach (ColumnLinker cl in step.columnMapper.links)
            {
                ColumnMap columnMap = cl.getColumnMap();

                this.listColumnMap.Items.Add(columnMap);
            }
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the first incoming arrow's step is used; an exception here or further down
                // is caught and shown.
                StepItem sourceStep = step.getSourceArrows()[0].sourceItem;

                if (sourceStep is JdbcSource)
                {
                    JdbcSource jdbcSource = (JdbcSource)sourceStep;

                    // The source's own select query serves as the template from which column names
                    // and types are read.
                    string query = jdbcSource.getSelectQuery(5);

                    // Existing rows are dropped before the reload, so any edits made in the
                    // container are replaced.
                    container.lbColumns.Clear();
                    foreach (SmartColumn c in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("YELLOWBRICK", jdbcSource.sourceConnection, jdbcSource.sourceCatalog, jdbcSource.sourceSchema, jdbcSource.sourceTable, query))
                    {
                        // Each returned column is cloned and given the target data-type mapping
                        // before it is added.
                        SmartColumn sc = c.clone();
                        sc.setOnstageDataType("YELLOWBRICK");
                        container.lbColumns.Add(sc);
                    }
                }
                else
                {
                    // Any other source step type stops here, so showOptions is not run.
                    MessageBox.Show("Requires source step to be jdbc source");
                    return;
                }

                // update 1
                container.showOptions(step);
            }
            catch (SystemException ex)
            {
                GeneralWindow.MaestroMessageBox.Show("Error", ex, this);
            }
        }

        /// <summary>
        /// Stops at the first failing rule after naming it to the user; text that is only
        /// whitespace counts as missing. The column list must be non-empty, and every column must
        /// also pass its own check().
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

            foreach (SmartColumn c in container.lbColumns)
            {
                if (c.check() == false)
                {
                    MessageBox.Show("Invalid column: " + c.tbColumnName.Text);
                    return false;
                }
            }

            return true;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Type 1 is used when the target table already exists and 3 otherwise. With 3,
                // only catalog and schema are taken from the browser and the table box is cleared.
                int browseType = 1;

                if (checkExistingTable.IsChecked == false)
                {
                    browseType = 3;
                }

                GeneralWindow.SchemaBrowser browser = new GeneralWindow.SchemaBrowser("onstage", cbConnection.SelectedValue.ToString(), browseType);
                browser.Owner = this;
                browser.ShowDialog();

                if (browser.okPressed)
                {
                    tbCatalog.Text = browser.catalogObject.catalogValue;
                    tbSchema.Text = browser.catalogObject.schemaValue;

                    if (browseType == 1)
                    {
                        tbTable.Text = browser.catalogObject.tableValue;
                    }
                    else
                    {
                        tbTable.Text = "";
                    }
                }

                browser.Close();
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
                Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Close();
        }

        /// <summary>
        /// Packs the three load settings under the same keys the constructor reads. The checkboxes
        /// are stored as bool.ToString text, and an indeterminate checkbox is stored as False.
        /// </summary>
        public AgentArg getLoadOptionsArg()
        {
            AgentArg loadOptionsArg = new AgentArg();
            loadOptionsArg.addArg("load.options", tbLoadOptions.Text.Trim());
            loadOptionsArg.addArg("target.exists", checkExistingTable.IsChecked.GetValueOrDefault().ToString());
            loadOptionsArg.addArg("keep.temp", checkKeepTransient.IsChecked.GetValueOrDefault().ToString());
            return loadOptionsArg;
        }

        private void btnRefreshColumnMap_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rebuilds the map from scratch. It creates one row per current column with the
                // target placeholder <empty>, and then gives every row the same list of target
                // names.
                this.listColumnMap.Items.Clear();

                foreach (SmartColumn sourceColumn in container.lbColumns)
                {
                    ColumnMap columnMap = new ColumnMap(sourceColumn.tbColumnName.Text, "<empty>");

                    this.listColumnMap.Items.Add(columnMap);
                }

                if (checkExistingTable.IsChecked == true)
                {
                    // Doubles any double quote so the names can sit inside quoted identifiers; for
                    // example, a schema named a"b becomes "a""b" in the query.
                    string quotedSchema = tbSchema.Text.Replace("\"", "\"\"");
                    string quotedTable = tbTable.Text.Replace("\"", "\"\"");
                    // The where 1=0 clause returns no rows, so only the table's column list is
                    // read.
                    foreach (SmartColumn c in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("YELLOWBRICK", cbConnection.SelectedValue.ToString(), tbCatalog.Text, tbSchema.Text, tbTable.Text, "select * from \"" + quotedSchema + "\".\"" + quotedTable + "\" where 1=0"))
                    {
                        SmartColumn sc = c.clone();

                        foreach (ColumnMap columnMap in listColumnMap.Items)
                        {
                            columnMap.cbTargetColumn.Items.Add(sc.tbColumnName.Text);
                        }
                    }
                    foreach (ColumnMap columnMap in listColumnMap.Items)
                    {
                        // Preselects the target whose name equals the source column name, when
                        // selectComboValue finds one.
                        GlobalVariables.selectComboValue(columnMap.cbTargetColumn, columnMap.tbSourceColumn.Text);
                    }
                }
                else
                {
                    // Without an existing table, the targets are the container's own column names,
                    // so each row can match itself by name.
                    foreach (SmartColumn c in container.lbColumns)
                    {
                        foreach (ColumnMap columnMap in listColumnMap.Items)
                        {
                            columnMap.cbTargetColumn.Items.Add(c.tbColumnName.Text);
                        }
                    }
                    foreach (ColumnMap columnMap in listColumnMap.Items)
                    {
                        GlobalVariables.selectComboValue(columnMap.cbTargetColumn, columnMap.tbSourceColumn.Text);
                    }
                }

                // Runs the duplicate check right away so the flags match the new map.
                btnCheckMap_Click(null, null);
            }
            catch (SystemException ex)
            {
                GeneralWindow.MaestroMessageBox.Show("Error", "Failed to refresh column map",
                          ex.Message, ex.StackTrace, this);
            }
        }

        /// <summary>
        /// Every row's flag is cleared in a full first pass, so all rows start unflagged before any
        /// row checks itself against the whole list for duplicate targets.
        /// </summary>
        private void btnCheckMap_Click(object sender, RoutedEventArgs e)
        {
            // 1. verify attributes
            foreach (ColumnMap columnMap in listColumnMap.Items)
            {
                columnMap.clearFlag();
            }

            // 2. verify warning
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
