/*
 * Edits a Snowflake JDBC target step in a dialog. The constructor copies the step's connection,
 * location, thread count, truncate flag, columns, load options and column links into the controls.
 * The refresh button reloads columns from the upstream source step. The column map is rebuilt from
 * those columns plus the target table's columns, then checked for duplicate targets. OK runs check
 * and hides the window, so the caller can still read the controls and okPressed; Cancel closes it.
 * getLoadOptionsArg packs the option controls under the same keys the constructor reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.Pipeline
{
    /// <summary>
    /// Interaction logic for JdbcTargetSnowFlakeWindow.xaml
    /// </summary>
    public partial class JdbcTargetSnowFlakeWindow : Window
    {
        /// <summary>
        /// Step being edited; it is read for initial values, job type and source arrows, and this
        /// window never writes back to it.
        /// </summary>
        private JdbcTargetSnowFlake step;
        /// <summary>
        /// Set true only after check passes; Hide instead of Close keeps the controls readable by
        /// the caller.
        /// </summary>
        public bool okPressed;
        /// <summary>
        /// Column editor whose lbColumns list is what check validates and what the refresh handlers
        /// rebuild.
        /// </summary>
        public ColumnContainer container = new ColumnContainer();
        public JdbcTargetSnowFlakeWindow(JdbcTargetSnowFlake stepInput)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepInput;
            GlobalVariables.setNumberRule(tbThreads);
            // Only the step's platform ID is offered; with a single item, index 0 is selected as a
            // default before selectComboValue tries the saved connection.
            cbConnection.Items.Add(step.getPlatformID());
            if (cbConnection.Items.Count == 1)
            {
                cbConnection.SelectedIndex = 0;
            }
            GlobalVariables.selectComboValue(cbConnection, step.connection);
            tbCatalog.Text = step.catalog;
            tbSchema.Text = step.schema;
            tbTable.Text = step.table;
            tbThreads.Text = step.threads;
            // Truncate is kept as a string on the step, so isTrue converts it for the checkbox.
            checkTruncate.IsChecked = GlobalVariables.isTrue(step.truncate);

            //add metadata
            gridColumns.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);
            container.btnRefresh.Visibility = Visibility.Visible;
            container.btnRefresh.Click += btnRefresh_Click;
            foreach (MetaData.ColumnMeta t in step.transitColumns)
            {
                container.add(t.getSmartColumn());
            }
            container.showOptions(step);

            //load option
            tbLoadOptions.Text = step.loadOptionsArg.getArgValue("load.options");
            // A step whose loadOptionsArg has no load.options value shows the step's options text
            // instead.
            if (GlobalVariables.isNullOrEmpty(tbLoadOptions.Text))
            {
                tbLoadOptions.Text = step.options;
            }
            // These keys match the ones written by getLoadOptionsArg.
            checkExistingTable.IsChecked = step.loadOptionsArg.getBool("target.exists");
            checkKeepTransient.IsChecked = step.loadOptionsArg.getBool("keep.temp");

            //add column map
            listColumnMap.Items.Clear();
            // Each saved link becomes one editable map row.
            foreach (ColumnLinker t in step.columnMapper.links)
            {
                ColumnMap columnMap = t.getColumnMap();
                listColumnMap.Items.Add(columnMap);
            }

            container.enableColumnResize();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //refresh columns based on source table (assume there is a select query whether defined as table column, file query, or custom query) 
                StepItem sourceStepItem = step.getSourceArrows()[0].sourceItem;
                if (sourceStepItem is JdbcSource)
                {
                    JdbcSource jdbcsrc = (JdbcSource)sourceStepItem;

                    // The source's select query lets column definitions be fetched even when the
                    // source is a custom or file query.
                    string selectQuery = jdbcsrc.getSelectQuery(5);
                    container.lbColumns.Clear();
                    foreach (SmartColumn col in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), jdbcsrc.sourceConnection, jdbcsrc.sourceCatalog, jdbcsrc.sourceSchema, jdbcsrc.sourceTable, selectQuery))
                    {
                        // Each column is cloned and given the data type for this step's job type
                        // before being listed.
                        SmartColumn newColumn = col.clone();
                        newColumn.setOnstageDataType(step.getJobType());
                        container.lbColumns.Add(newColumn);
                    }
                }
                else if (sourceStepItem is DataSource)
                {
                    DataSource srcData = (DataSource)sourceStepItem;
                    container.lbColumns.Clear();
                    foreach (SmartColumn col in srcData.getSmartColumns())
                    {
                        SmartColumn scol = col.clone();
                        scol.setOnstageDataType(step.getJobType());
                        container.lbColumns.Add(scol);
                    }
                }
                else
                {
                    MessageBox.Show("Requires source step to be jdbc source or data source");
                    // Returning here skips showOptions and leaves the current columns untouched.
                    return;
                }
                container.showOptions(step);
            }
            catch (SystemException se)
            {
                MaestroMessageBox.Show("Error", se, this);
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a message. Whitespace-only text
        /// counts as missing. Thread count is only checked for presence, since its number rule is
        /// set in the constructor.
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
            foreach (SmartColumn col in container.lbColumns)
            {
                // Each column validates itself; the first invalid one is named by its column name
                // text.
                if (!col.check())
                {
                    MessageBox.Show("Invalid column: " + col.tbColumnName.Text);
                    return false;
                }
            }
            return true;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mode 1 is used unless the existing-table box is explicitly unchecked. Only in
                // mode 1 is the chosen table copied; otherwise tbTable is blanked, so just catalog
                // and schema come from the browser.
                int type = 1;
                if(checkExistingTable.IsChecked==false)
                {
                    type = 3;
                }
                SchemaBrowser schemaBrowser = new SchemaBrowser(step.getJobType(), cbConnection.SelectedValue.ToString(), type);
                schemaBrowser.Owner = this;
                schemaBrowser.ShowDialog();
                if (schemaBrowser.okPressed)
                {
                    tbCatalog.Text = schemaBrowser.catalogObject.catalogValue;
                    tbSchema.Text = schemaBrowser.catalogObject.schemaValue;
                    if (type == 1)
                    {
                        tbTable.Text = schemaBrowser.catalogObject.tableValue;
                    }
                    else
                    {
                        tbTable.Text = "";
                    }
                }
                schemaBrowser.Close();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// On failure check has already shown its message, and the window stays open.
        /// </summary>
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
        /// Booleans are stored as "True"/"False"; an indeterminate checkbox is saved as False.
        /// </summary>
        public AgentArg getLoadOptionsArg()
        {
            AgentArg loadOptions = new AgentArg();
            loadOptions.addArg("load.options", tbLoadOptions.Text.Trim());
            loadOptions.addArg("target.exists", checkExistingTable.IsChecked.GetValueOrDefault().ToString());
            loadOptions.addArg("keep.temp", checkKeepTransient.IsChecked.GetValueOrDefault().ToString());
            return loadOptions;
        }

        /// <summary>
        /// Builds one row per column with an "&lt;empty&gt;" placeholder target. The target choices
        /// come from the existing table when that box is checked, otherwise from the columns
        /// themselves. Each row then preselects the target named like its source, and duplicates
        /// are flagged.
        /// </summary>
        private void btnRefreshColumnMap_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                listColumnMap.Items.Clear();
                foreach (SmartColumn t in container.lbColumns)
                {
                    ColumnMap columnMap = new ColumnMap(t.tbColumnName.Text, "<empty>");
                    listColumnMap.Items.Add(columnMap);
                }

                if (checkExistingTable.IsChecked == true)
                {
                    //create default target columns
                    foreach (SmartColumn col in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), cbConnection.SelectedValue.ToString(), tbCatalog.Text, tbSchema.Text, tbTable.Text, "select * from \"" + tbSchema.Text.Replace("\"", "\"\"") + "\".\"" + tbTable.Text.Replace("\"", "\"\"") + "\" where 1=0"))
                    {
                        SmartColumn targetCol = col.clone();
                        foreach (ColumnMap map in listColumnMap.Items)
                        {
                            // Every target column is offered in every row, so 4 rows and 6 table
                            // columns add 24 combo items.
                            map.cbTargetColumn.Items.Add(targetCol.tbColumnName.Text);
                        }
                    }

                    foreach (ColumnMap map in listColumnMap.Items)
                    {
                        GlobalVariables.selectComboValue(map.cbTargetColumn, map.tbSourceColumn.Text);
                    }
                }
                else
                {
                    foreach (SmartColumn t in container.lbColumns)
                    {
                        foreach (ColumnMap map in listColumnMap.Items)
                        {
                            map.cbTargetColumn.Items.Add(t.tbColumnName.Text);
                        }
                    }
                    foreach (ColumnMap map in listColumnMap.Items)
                    {
                        GlobalVariables.selectComboValue(map.cbTargetColumn, map.tbSourceColumn.Text);
                    }
                }

                // The null arguments are harmless because the check handler ignores sender and
                // event args.
                btnCheckMap_Click(null, null);
            }
            catch (SystemException se)
            {
                MaestroMessageBox.Show("Error", "Failed to refresh column map", se.Message, se.StackTrace, this);
            }
        }

        private void btnCheckMap_Click(object sender, RoutedEventArgs e)
        {
            // Every row is reset first so that flagDuplicateTargets only marks the current problems; if this
            // were merged into one loop, rows already checked would be repainted.
            foreach (ColumnMap t in listColumnMap.Items)
            {
                t.clearFlag();
            }
            foreach (ColumnMap t in listColumnMap.Items)
            {
                t.flagDuplicateTargets(listColumnMap);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
