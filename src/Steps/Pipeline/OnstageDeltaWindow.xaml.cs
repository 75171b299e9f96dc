/*
 * Edits an OnstageDelta step through a source side and a target side, each set as connection,
 * database, schema and table with a zero-row probe query, plus watermark expressions, delay,
 * initial watermark and a source-to-target column map. The constructor fills the controls from the
 * step's fields and rebuilds the saved map rows. Picking a connection opens the schema browser,
 * picking a table writes the probe query, and the refresh buttons fetch column lists through a
 * SparkSQL template. OK validates both sides, rejects a source equal to the target, recolors the
 * map, and only then sets okPressed and hides the window, so the caller reads the controls after
 * ShowDialog returns.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BRALEVAN.Steps.Pipeline
{
    public partial class OnstageDeltaWindow : Window
    {
        /// <summary>
        /// Read by the caller once the dialog is hidden; only btnOK_Click sets it true, and only
        /// after every check passes.
        /// </summary>
        public bool okPressed = false;
        /// <summary>
        /// Only read in this window: its fields seed the controls and getJobWindow supplies the
        /// connection lists.
        /// </summary>
        private OnstageDelta step;
        /// <summary>
        /// Hosted in sourceGrid and targetGrid; their lbColumns lists feed the map rows and the
        /// column-count checks in btnOK_Click.
        /// </summary>
        public UserControls.ColumnContainer sourceColumnContainer = new UserControls.ColumnContainer();
        public UserControls.ColumnContainer targetColumnContainer = new UserControls.ColumnContainer();

        public OnstageDeltaWindow(OnstageDelta step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;

            // Each container's own refresh button goes to the side-specific handler, which knows
            // which connection, table and query to probe.
            sourceColumnContainer.btnRefresh.Click += this.btnRefresh_Click_Source;
            targetColumnContainer.btnRefresh.Click += this.btnRefresh_Click_Target;

            // Both combos get the same onstage connection list, so the saved connection ids can be
            // selected below.
            step.getJobWindow().populateOnstageConnections(cbSourceConnection);
            step.getJobWindow().populateOnstageConnections(cbTargetConnection);

            sourceGrid.Children.Add(sourceColumnContainer);
            sourceColumnContainer.Margin = new System.Windows.Thickness(0, 0, 0, 0);

            targetGrid.Children.Add(targetColumnContainer);
            targetColumnContainer.Margin = new System.Windows.Thickness(0, 0, 0, 0);

            // Delay and initial watermark accept numeric entry only.
            GlobalVariables.tbEnableNumeric(tbDelaySeconds);
            GlobalVariables.tbEnableNumeric(tbInitialWatermarkValue);

            // reload
            try
            {
                // If any assignment in this block throws, the controls after it stay unfilled, and
                // finally still resets the cursor.
                GlobalVariables.selectComboConnectionId(cbSourceConnection, step.sourceConnection);

                tbSourceDatabase.Text = step.sourceDatabase;
                tbSourceSchema.Text = step.sourceSchema;
                cbSourceTable.Text = step.sourceTable;
                tbSourceWatermarkExpression.Text = step.sourceWatermarkExpression;
                tbSourceQuery.Text = step.sourceQuery;

                // Saved transit columns become the source list and saved output columns become the
                // target list, each rebuilt as a SmartColumn.
                foreach (MetaData.ColumnMeta meta in step.transitColumns)
                {
                    sourceColumnContainer.lbColumns.Add(meta.getSmartColumn());
                }

                tbDelaySeconds.Text = step.delaySeconds;
                tbInitialWatermarkValue.Text = step.initialWatermarkValue;

                // target
                GlobalVariables.selectComboConnectionId(cbTargetConnection, step.targetConnection);

                tbTargetDatabase.Text = step.targetDatabase;
                tbTargetSchema.Text = step.targetSchema;
                cbTargetTable.Text = step.targetTable;
                tbTargetQuery.Text = step.targetQuery;

                foreach (MetaData.ColumnMeta meta in step.outputColumns)
                {
                    targetColumnContainer.lbColumns.Add(meta.getSmartColumn());
                }

                tbTargetWatermarkExpression.Text = step.targetWatermarkExpression;
            }
            catch
            {
            }
            finally
            {
                GlobalVariables.CURSOR_ACTIVE();
            }

            // Runs after the reload so the reloaded source columns get the read-only treatment.
            showOptions();

            // column mapping load [if previously saved]
            listColumnMap.Items.Clear();
            // Saved links become map rows as they are; they are checked against the current
            // columns only when btnCheckMap_Click runs.
            foreach (var link in step.columnMapper.links)
            {
                var cmap = link.getColumnMap();
                listColumnMap.Items.Add(cmap);
            }
        }

        /// <summary>
        /// Configures both containers, then locks each source column's name and type and hides its
        /// dist, sort and key boxes, because source columns come from the probe query. It affects
        /// only the columns present when it runs, so every handler that refills a list calls it
        /// again.
        /// </summary>
        private void showOptions()
        {
            sourceColumnContainer.showOptions(this);
            targetColumnContainer.showOptions(this);

            sourceColumnContainer.btnResize.Visibility = System.Windows.Visibility.Hidden;
            foreach (UserControls.SmartColumn sc in sourceColumnContainer.lbColumns)
            {
                sc.tbColumnName.IsReadOnly = true;
                sc.cbDataType.IsEnabled = false;
                sc.checkDist.Visibility = System.Windows.Visibility.Hidden;
                sc.checkSort.Visibility = System.Windows.Visibility.Hidden;
                sc.checkKey.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void btnRefresh_Click_Source(Object sender, RoutedEventArgs e)
        {
            try
            {
                // With no probe query there is nothing to ask for, and the current column list is
                // left untouched.
                if (GlobalVariables.isNullOrEmpty(tbSourceQuery.Text))
                {
                    return;
                }

                // Cleared before the fetch, so if the fetch throws the list stays empty rather
                // than mixing old and new columns.
                sourceColumnContainer.lbColumns.Clear();
                var longList = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("SparkSQL", GlobalVariables.getSelectedComboConnectionId(cbSourceConnection), tbSourceDatabase.Text, tbSourceSchema.Text, cbSourceTable.Text, tbSourceQuery.Text);
                foreach (var sc in longList)
                {
                    // Each fetched column is retagged with the PIPELINE onstage data type before
                    // it is shown.
                    sc.setOnstageDataType("PIPELINE");
                    sourceColumnContainer.lbColumns.Add(sc);
                }
                // An empty result usually means the probe query could not run, so the user is
                // prompted to edit it and refresh.
                if (sourceColumnContainer.lbColumns.Count == 0)
                {
                    MessageBox.Show("Please update dummy sql with object path [schema.object], enclosers[\"], and limit condition [top 1 or limit 1] and run refresh button");
                }

                showOptions();
            }
            catch
            {
            }
            GlobalVariables.CURSOR_ACTIVE();

        }

        private void btnRefresh_Click_Target(Object sender, RoutedEventArgs e)
        {
            try
            {
                if (GlobalVariables.isNullOrEmpty(tbTargetQuery.Text))
                {
                    return;
                }

                targetColumnContainer.lbColumns.Clear();

                // A target table that is not in the fetched table list is treated as new: its
                // columns are cloned from the current source list. For example, with source
                // columns Id and Name and a typed table NEW_T, the target gets clones of Id and
                // Name.
                if (!GlobalVariables.listContains(cbTargetTable, cbTargetTable.Text))
                {
                    foreach (var sc in sourceColumnContainer.lbColumns)
                    {
                        targetColumnContainer.add(sc.clone());
                    }
                    showOptions();
                    return;
                }

                var longList = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("SparkSQL", GlobalVariables.getSelectedComboConnectionId(cbTargetConnection), tbTargetDatabase.Text, tbTargetSchema.Text, cbTargetTable.Text, tbTargetQuery.Text);
                foreach (var sc in longList)
                {
                    sc.setOnstageDataType("PIPELINE");
                    targetColumnContainer.lbColumns.Add(sc);
                }
                if (targetColumnContainer.lbColumns.Count == 0)
                {
                    MessageBox.Show("Please update dummy sql with object path [schema.object], enclosers[\"], and limit condition [top 1 or limit 1] and run refresh button");
                }


                showOptions();
            }
            catch
            {
            }
            GlobalVariables.CURSOR_ACTIVE();


        }

        /// <summary>
        /// Changing the connection at once opens the schema browser for it.
        /// </summary>
        private void cbSourceConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btnBrowseSourceSchema_Click(sender, e);
        }

        private void btnBrowseSourceSchema_Click(object sender, RoutedEventArgs e)
        {
            // Database and schema are taken only when the browser returns okPressed, but the table
            // list below is reloaded either way for the current connection, database and schema.
            var w = new SchemaBrowser("ONSTAGE", GlobalVariables.getSelectedComboConnectionId(cbSourceConnection), 3);
            try
            {
                w.Owner = this;
                w.ShowDialog();
                if (w.okPressed)
                {
                    tbSourceDatabase.Text = w.catalogObject.catalogValue;
                    tbSourceSchema.Text = w.catalogObject.schemaValue;
                }
                w.Close();

                // Cleared first so that no table name from the previous schema remains selectable
                // or typed.
                cbSourceTable.Items.Clear();
                cbSourceTable.Text = "";
                var ss = MaestroServerRPC.client.getOnstageTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboConnectionId(cbSourceConnection), tbSourceDatabase.Text, tbSourceSchema.Text);
                foreach (var s in ss)
                {
                    cbSourceTable.Items.Add(s);
                }

                GlobalVariables.CURSOR_ACTIVE();
            }
            catch
            {
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Overwrites any hand-edited probe query with one built for the chosen table.
        /// </summary>
        private void cbSourceTable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tbSourceQuery.Text = getZeroRowQuery(true);
        }

        /// <summary>
        /// Same chain as the source side, against the target connection.
        /// </summary>
        private void cbTargetConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btnBrowseTargetSchema_Click(sender, e);
        }

        private void btnBrowseTargetSchema_Click(object sender, RoutedEventArgs e)
        {
            var w = new SchemaBrowser("ONSTAGE", GlobalVariables.getSelectedComboConnectionId(cbTargetConnection), 3);
            try
            {
                w.Owner = this;
                w.ShowDialog();
                if (w.okPressed)
                {
                    tbTargetDatabase.Text = w.catalogObject.catalogValue;
                    tbTargetSchema.Text = w.catalogObject.schemaValue;
                }
                w.Close();

                cbTargetTable.Items.Clear();
                cbTargetTable.Text = "";
                var ss = MaestroServerRPC.client.getOnstageTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboConnectionId(cbTargetConnection), tbTargetDatabase.Text, tbTargetSchema.Text);
                foreach (var s in ss)
                {
                    cbTargetTable.Items.Add(s);
                }

                GlobalVariables.CURSOR_ACTIVE();
            }
            catch
            {
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void cbTargetTable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // As on the source side, this replaces any edited target query.
            tbTargetQuery.Text = getZeroRowQuery(false);
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Every source field must be filled and at least one source column must be loaded;
                // the target check below mirrors it.
                if (cbSourceConnection.SelectedIndex < 0 || GlobalVariables.isNullOrEmpty(tbSourceDatabase) || GlobalVariables.isNullOrEmpty(tbSourceSchema) ||
                    GlobalVariables.isNullOrEmpty(cbSourceTable.Text) || GlobalVariables.isNullOrEmpty(tbSourceWatermarkExpression.Text) || GlobalVariables.isNullOrEmpty(tbSourceQuery.Text) || sourceColumnContainer.lbColumns.Count == 0)
                {
                    MessageBox.Show("Required source information is missing");
                    return;
                }
                if (cbTargetConnection.SelectedIndex < 0 || GlobalVariables.isNullOrEmpty(tbTargetDatabase) || GlobalVariables.isNullOrEmpty(tbTargetSchema) ||
                    GlobalVariables.isNullOrEmpty(cbTargetTable.Text) || GlobalVariables.isNullOrEmpty(tbTargetWatermarkExpression.Text) || GlobalVariables.isNullOrEmpty(tbTargetQuery.Text) || targetColumnContainer.lbColumns.Count == 0)
                {
                    MessageBox.Show("Required target information is missing");
                    return;
                }

                // Rejected only when connection id, schema and table all match; for example, the
                // same connection and schema with tables A and B pass.
                if (GlobalVariables.match(GlobalVariables.getSelectedComboConnectionId(cbSourceConnection), GlobalVariables.getSelectedComboConnectionId(cbTargetConnection)) && GlobalVariables.match(tbSourceSchema.Text, tbTargetSchema.Text) && GlobalVariables.match(cbSourceTable.Text, cbTargetTable.Text))
                {
                    MessageBox.Show("Source and target cannot be same");
                    return;
                }


                // Recolors the map first so that isMappingClear reads flags for the current rows.
                btnCheckMap_Click(null, null);
                if (!isMappingClear())
                {
                    return;
                }

                okPressed = true;
                // Hide rather than Close keeps the controls readable by the caller after
                // ShowDialog returns.
                this.Hide();
            }
            catch
            {
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }
        /// <summary>
        /// Returns null when the schema or table is empty. Otherwise it builds SELECT * FROM
        /// schema.table WHERE 1=0, with each part passed through dq. The always-false condition
        /// returns the column layout without any rows.
        /// </summary>
        private string getZeroRowQuery(bool isSource)
        {
            if (isSource)
            {
                if (GlobalVariables.isNullOrEmpty(tbSourceSchema) || GlobalVariables.isNullOrEmpty(cbSourceTable.Text))
                {
                    return null;
                }
                return "SELECT * FROM " + GlobalVariables.dq(tbSourceSchema.Text) + "." + GlobalVariables.dq(cbSourceTable.Text) + " WHERE 1=0";
            }
            else
            {
                if (GlobalVariables.isNullOrEmpty(tbTargetSchema) || GlobalVariables.isNullOrEmpty(cbTargetTable.Text))
                {
                    return null;
                }
                return "SELECT * FROM " + GlobalVariables.dq(tbTargetSchema.Text) + "." + GlobalVariables.dq(cbTargetTable.Text) + " WHERE 1=0";
            }
        }

        /// <summary>
        /// Reruns the selection logic when the drop-down closes, so picking the already-selected
        /// table still regenerates the probe query.
        /// </summary>
        private void cbSourceTable_DropDownClosed(object sender, EventArgs e)
        {
            cbSourceTable_SelectionChanged(null, null);
        }

        private void cbTargetTable_DropDownClosed(object sender, EventArgs e)
        {
            cbTargetTable_SelectionChanged(null, null);
        }

        /// <summary>
        /// Discards all current rows, including the saved ones, and builds one row per source
        /// column. The target is preselected to the same-named target column when one exists, so
        /// source Id maps to target Id if the target has it.
        /// </summary>
        private void btnRefreshColumnMap_Click(object sender, RoutedEventArgs e)
        {
            listColumnMap.Items.Clear();

            foreach (var scolumn in sourceColumnContainer.lbColumns)
            {
                var cmap = new UserControls.ColumnMap(scolumn.tbColumnName.Text, "<empty>");

                loadTargetColumns(cmap);
                GlobalVariables.selectComboValue(cmap.cbTargetColumn, scolumn.tbColumnName.Text);

                listColumnMap.Items.Add(cmap);
            }
        }

        /// <summary>
        /// Offers every current target column name, so this has to run after the target list is
        /// refreshed.
        /// </summary>
        private void loadTargetColumns(UserControls.ColumnMap cmap)
        {
            cmap.cbTargetColumn.Items.Clear();
            foreach (var tcolumn in targetColumnContainer.lbColumns)
            {
                cmap.cbTargetColumn.Items.Add(tcolumn.tbColumnName.Text);
            }
        }

        /// <summary>
        /// Two passes: all flags are cleared before any row is checked, so a flag that one row sets
        /// against another is not wiped by a later clear.
        /// </summary>
        private void btnCheckMap_Click(object sender, RoutedEventArgs e)
        {
            // set color1
            foreach (UserControls.ColumnMap cm in listColumnMap.Items)
            {
                cm.clearFlag();
            }
            // setColor2 for error mapping
            foreach (UserControls.ColumnMap cm in listColumnMap.Items)
            {
                cm.flagDuplicateTargets(listColumnMap);
            }
        }

        private bool isMappingClear()
        {
            foreach (UserControls.ColumnMap cm in listColumnMap.Items)
            {
                // Compares against the shared Brushes.Red instance, so only rows whose background
                // was set to that exact brush count as errors.
                if (cm.Background == Brushes.Red)
                {
                    MessageBox.Show("Mapping error, please review highlighted columns");
                    tabMapping.Focus();
                    return false;
                }
            }
            return true;
        }

        private void cbSourceTable_DropDownClosed(object sender, System.Windows.Input.KeyEventArgs e)
        {

        }
    }
}
