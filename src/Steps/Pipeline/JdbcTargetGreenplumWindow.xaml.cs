/*
 * Edits a Greenplum JDBC target step in a modal window. The constructor copies the step's
 * connection, table location, thread count, truncate flag, columns, load options and column links
 * into the controls. Columns can be reloaded from the upstream JDBC source's query and retyped for
 * Greenplum. The column map pairs each defined column with a target column, taken from the
 * existing table or from the defined columns, and duplicate targets are flagged again after every
 * rebuild. OK hides the window only after validation passes, so the controls and getLoadOptionsArg
 * can still be read after ShowDialog returns.
 */
using BRALEVAN.GeneralWindow;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.Pipeline
{
    public partial class JdbcTargetGreenplumWindow : Window
    {
        private JdbcTargetGreenplum step;
        /// <summary>
        /// Set to true only by an OK that passes check() and to false by Cancel; closing the window
        /// any other way leaves it at its default of false.
        /// </summary>
        public Boolean okPressed;

        /// <summary>
        /// Column editor placed into gridColumns by the constructor; it is public so the final
        /// column list can be read from lbColumns.
        /// </summary>
        public ColumnContainer container = new ColumnContainer();

        public JdbcTargetGreenplumWindow(JdbcTargetGreenplum stepInput)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            step = stepInput;

            GlobalVariables.setNumberRule(tbThreads);

            // The step's platform ID is added to the connection list, and when it is the only
            // entry it is preselected before selectComboValue tries to select the stored
            // connection.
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
            checkTruncate.IsChecked = GlobalVariables.isTrue(step.truncate);
            
            
            gridColumns.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);
            container.btnRefresh.Visibility = Visibility.Visible;
            container.btnRefresh.Click += btnRefresh_Click;

            foreach (ColumnMeta cm in step.transitColumns)
            {
                container.add(cm.getSmartColumn());
            }

            container.showOptions(step);

            // A stored load.options value takes priority; when it is missing or empty, the box
            // falls back to the step's options text.
            tbLoadOptions.Text = step.loadOptionsArg.getArgValue("load.options");

            if (GlobalVariables.isNullOrEmpty(tbLoadOptions.Text)) { tbLoadOptions.Text = step.options; }
            checkExistingTable.IsChecked = step.loadOptionsArg.getBool("target.exists");
            checkKeepTransient.IsChecked = step.loadOptionsArg.getBool("keep.temp");

            listColumnMap.Items.Clear();

            // Each saved link becomes a map row again, which restores the source-to-target pairs.
            foreach (ColumnLinker link in step.columnMapper.links)
            {
                ColumnMap c = link.getColumnMap();
                listColumnMap.Items.Add(c);
            }
        }

        /// <summary>
        /// Replaces the column list with the columns of the first incoming step's select query,
        /// converted to Greenplum types. This works only when that step is a JdbcSource; for any
        /// other step a message is shown and the current columns are left as they were, because the
        /// list is cleared only inside the JdbcSource branch.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StepItem stepItem = step.getSourceArrows()[0].sourceItem;
                if (stepItem is JdbcSource)
                {
                    JdbcSource js = (JdbcSource)stepItem;
                    string sqlQuery = js.getSelectQuery(5);

                    container.lbColumns.Clear();
                    List<SmartColumn> colNames = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("Greenplum", js.sourceConnection, js.sourceCatalog, js.sourceSchema, js.sourceTable, sqlQuery);

                    foreach (SmartColumn col in colNames)
                    {
                        // Each column is cloned before it is retyped, so the SmartColumn objects
                        // returned by the lookup are not changed.
                        SmartColumn smartCol = col.clone();
                        smartCol.setOnstageDataType("Greenplum");
                        container.lbColumns.Add(smartCol);
                    }

                }
                else
                {
                    MessageBox.Show("Requires source step to be jdbc source");
                    return;
                }


                container.showOptions(step);
            }
            catch (System.SystemException exc)
            {
                MaestroMessageBox.Show("Error", exc, this);
            }
        }
        

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first gap, showing one message and
        /// returning false. The thread count is only tested for being non-blank here; its content
        /// is governed by the number rule set on tbThreads.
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

            // Every column must pass its own check; the first one that fails is named in the
            // message.
            foreach (SmartColumn col in container.lbColumns)
            {
                if (!col.check())
                {
                    MessageBox.Show("Invalid column: " + col.tbColumnName.Text);
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Opens the schema browser on the selected connection. With the existing-table box
        /// checked, browse level 1 is used and catalog, schema and table are all copied back. When
        /// the box is explicitly unchecked, level 3 is used, catalog and schema are copied back and
        /// the table box is emptied. A null (indeterminate) IsChecked is not equal to false, so it
        /// also takes level 1.
        /// </summary>
        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int browseLevel = 1;

                if (checkExistingTable.IsChecked == false)
                {
                    browseLevel = 3;
                }

                SchemaBrowser browse = new SchemaBrowser("onstage", cbConnection.SelectedValue.ToString(), browseLevel);
                browse.Owner = this;
                browse.ShowDialog();
                if (browse.okPressed)
                {
                    tbCatalog.Text = browse.catalogObject.catalogValue;
                    tbSchema.Text = browse.catalogObject.schemaValue;

                    if (browseLevel == 1)
                    {
                        tbTable.Text = browse.catalogObject.tableValue;
                    }
                    else
                    {
                        tbTable.Text = "";
                    }
                }

                browse.Close();
            }
            catch
            {

            }
        }

        

        /// <summary>
        /// Hide rather than Close keeps the window object and its controls alive for reading after
        /// the modal call returns.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Close();
        }


        /// <summary>
        /// Packs the three loader settings under the same keys the constructor reads back. A null
        /// check box state counts as false, and bools are stored as "True"/"False" text.
        /// </summary>
        public AgentArg getLoadOptionsArg()
        {
            AgentArg loaderArg = new AgentArg();
            loaderArg.addArg("load.options", tbLoadOptions.Text.Trim());
            loaderArg.addArg("target.exists", checkExistingTable.IsChecked.GetValueOrDefault().ToString());
            loaderArg.addArg("keep.temp", checkKeepTransient.IsChecked.GetValueOrDefault().ToString());
            return loaderArg;
        }
        
        /// <summary>
        /// Rebuilds the map with one row per defined column, fills every row's target combo, and
        /// preselects the target whose name equals the row's source name. Duplicate-target flags
        /// are then refreshed.
        /// </summary>
        private void btnRefreshColumnMap_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                listColumnMap.Items.Clear();
                foreach (SmartColumn col in container.lbColumns)
                {
                    ColumnMap c = new ColumnMap(col.tbColumnName.Text, "<empty>");
                    listColumnMap.Items.Add(c);
                }

                if (checkExistingTable.IsChecked == true)
                {
                    // The query returns no rows because of where 1=0, so only the table's column
                    // layout is fetched. Embedded double quotes are doubled so that the names stay
                    // quoted identifiers; for example, a schema my"s becomes "my""s".
                    List<SmartColumn> colNames = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("Greenplum", cbConnection.SelectedValue.ToString(), tbCatalog.Text, tbSchema.Text, tbTable.Text, "select * from \"" + tbSchema.Text.Replace("\"", "\"\"") + "\".\"" + tbTable.Text.Replace("\"", "\"\"") + "\" where 1=0");

                    foreach (SmartColumn col in colNames)
                    {
                        SmartColumn smartCol = col.clone();

                        // Every row receives the same full list of target names, each added to the
                        // rows in turn.
                        foreach (ColumnMap c in listColumnMap.Items)
                        {
                            c.cbTargetColumn.Items.Add(smartCol.tbColumnName.Text);
                        }
                    }

                    foreach (ColumnMap c in listColumnMap.Items)
                    {
                        GlobalVariables.selectComboValue(c.cbTargetColumn, c.tbSourceColumn.Text);
                    }
                }
                else
                {
                    // With no existing table, the targets offered are the defined columns
                    // themselves, so matching names pair each column with itself.
                    foreach (SmartColumn col in container.lbColumns)
                    {
                        foreach (ColumnMap c in listColumnMap.Items)
                        {
                            c.cbTargetColumn.Items.Add(col.tbColumnName.Text);
                        }
                    }

                    foreach (ColumnMap c in listColumnMap.Items)
                    {
                        GlobalVariables.selectComboValue(c.cbTargetColumn, c.tbSourceColumn.Text);
                    }
                }


                // Called directly with null arguments so that the duplicate flags reflect the
                // newly built rows.
                btnCheckMap_Click(null, null);
            }
            catch (SystemException exc)
            {
                MaestroMessageBox.Show("Error", "Failed to refresh column map", exc.Message, exc.StackTrace, this);
            }
        }

        /// <summary>
        /// Clears every flag in a separate pass before any row checks for duplicates. Because each
        /// check receives the whole list, a flag set while checking one row cannot then be wiped by
        /// a later row's clear.
        /// </summary>
        private void btnCheckMap_Click(object sender, RoutedEventArgs e)
        {
            foreach (ColumnMap c in listColumnMap.Items)
            {
                c.clearFlag();
            }

            foreach (ColumnMap c in listColumnMap.Items)
            {
                c.flagDuplicateTargets(listColumnMap);
            }
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
