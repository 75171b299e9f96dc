/*
 * Edits an object-path target step in a modal window. The constructor fills the controls from the
 * step, and the step reads the path, thread count, truncate flag, columns, load options and map
 * rows back after OK. Columns can be reloaded from the upstream JDBC source's query and retyped
 * for SPARKSQL. Map targets come from a metadata command run against the path, with a fallback to
 * the defined columns when it returns none. OK hides the window only after check() passes, so the
 * step can still read it.
 */
using BRALEVAN.GeneralWindow;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.Pipeline
{
    public partial class JdbcTargetHdfsWindow : Window
    {
        private JdbcTargetHdfs step;
        /// <summary>
        /// True only after an OK that passes check(); Cancel sets it to false.
        /// </summary>
        public Boolean okPressed;

        /// <summary>
        /// Column editor placed into gridColumns; JdbcTargetHdfs.showInterface reads its lbColumns
        /// to rebuild the step's transit columns.
        /// </summary>
        public ColumnContainer container = new ColumnContainer();

        public JdbcTargetHdfsWindow(JdbcTargetHdfs stepInput)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            step = stepInput;

            GlobalVariables.setNumberRule(tbThreads);

            
            tbTargetPath.Text = step.objectPath;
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

            // A saved load.options value takes priority; if it is empty, the step's options
            // template is shown.
            tbLoadOptions.Text = step.loadOptionsArg.getArgValue("load.options");

            if (GlobalVariables.isNullOrEmpty(tbLoadOptions.Text)) { tbLoadOptions.Text = step.options; }
            
            checkKeepTransient.IsChecked = step.loadOptionsArg.getBool("keep.temp");

            listColumnMap.Items.Clear();

            foreach (ColumnLinker link in step.columnMapper.links)
            {
                ColumnMap c = link.getColumnMap();
                listColumnMap.Items.Add(c);
            }

        }

        /// <summary>
        /// Replaces the column list with the first incoming step's query columns, typed for
        /// SPARKSQL. A source that is not a JdbcSource only shows a message and leaves the list
        /// untouched, since the list is cleared inside that branch.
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
                    List<SmartColumn> colNames = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("SPARKSQL", js.sourceConnection, js.sourceCatalog, js.sourceSchema, js.sourceTable, sqlQuery);

                    foreach (SmartColumn col in colNames)
                    {
                        SmartColumn smartCol = col.clone();
                        smartCol.setOnstageDataType("SPARKSQL");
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
        /// Returns false at the first missing item, in this order: path, thread count, any columns,
        /// then each column's own check.
        /// </summary>
        private Boolean check()
        {
            
            if (tbTargetPath.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing path");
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
        }

        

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
        /// Besides the editable load options and keep.temp flag, this always records Parquet
        /// format, snappy compression and the trimmed target path.
        /// </summary>
        public AgentArg getLoadOptionsArg()
        {
            AgentArg loaderArg = new AgentArg();
            loaderArg.addArg("load.options", tbLoadOptions.Text.Trim());
            loaderArg.addArg("keep.temp", checkKeepTransient.IsChecked.GetValueOrDefault().ToString());
            loaderArg.addArg("fileFormat", "Parquet");
            loaderArg.addArg("compression", "snappy");
            loaderArg.addArg("objectPath", tbTargetPath.Text.Trim());
            return loaderArg;
        }

        /// <summary>
        /// Shows the column options with this window as the source and turns off editing in the
        /// column container.
        /// </summary>
        private void refreshOptions()
        {
            container.showOptions(this);
            container.editable(false);
        }

        /// <summary>
        /// Asks the metadata service for the columns at the target path on the step's platform
        /// connection. Each returned line is split on '|', and its first two fields go to the
        /// SmartColumn constructor; for example, "id|int" gives "id" and "int". When an error
        /// occurs, it is shown and the columns collected so far are returned, possibly none.
        /// </summary>
        private List<SmartColumn> getTargetColumns()
        {
            
            List<SmartColumn> tgtColums = new List<SmartColumn>();

            try
            {
                AgentArg arg = new AgentArg();

                arg.addArg("connection_id", step.getJobWindow().getPlatformConnectionId(step));
                arg.addArg("objectPath", tbTargetPath.Text);
                arg.addArg("compression", "SNAPPY");
                arg.addArg("partitions", "auto");
                arg.addArg("fileFormat", "Parquet");
                arg.addArg("meta_type", "org.maestro.meta.service.commands.GetSparkColumnNames");
                arg.addArg("file_name", tbTargetPath.Text);

                MetaResponse result = GlobalVariables.runMetaCommand(step.getJobWindow(), arg, step.getJobWindow().getPlatformConnectionId(step));

                foreach (string data in result.data)
                {
                    string[] parts = data.Split('|');

                    SmartColumn col = new SmartColumn(parts[0], parts[1]);
                    tgtColums.Add(col);
                }
            }
            catch (SystemException exc)
            {
                MaestroMessageBox.Show("Error", exc, this);
            }

            
            return tgtColums;
        }

        private void btnRefreshColumnMap_Click(object sender, RoutedEventArgs e)
        {
            
            // A path is required because it is the source of the target column lookup below.
            if (GlobalVariables.isNullOrEmpty(tbTargetPath.Text))
            {
                MessageBox.Show("Invalid path", "Error");
                return;
            }

            
            // The map is rebuilt with one row per defined column before any targets are added.
            listColumnMap.Items.Clear();
            foreach (SmartColumn col in container.lbColumns)
            {
                ColumnMap c = new ColumnMap(col.tbColumnName.Text, "<empty>");
                listColumnMap.Items.Add(c);
            }

            // The columns found at the path are offered as targets; when the path yields no
            // columns, the defined columns are offered instead.
            List<SmartColumn> targetColumns = getTargetColumns();
            // This fallback adds the defined column objects themselves, and only their names are
            // read afterwards.
            if (targetColumns.Count == 0)
            {
                foreach (SmartColumn col in container.lbColumns)
                {
                    targetColumns.Add(col);
                }
            }

            // Zero here means both the path lookup and the defined column list were empty, so the
            // rows keep empty target combos.
            if (targetColumns.Count > 0)
            {
                foreach (SmartColumn col in targetColumns)
                {
                    foreach (ColumnMap c in listColumnMap.Items)
                    {
                        c.cbTargetColumn.Items.Add(col.tbColumnName.Text);
                    }
                }

                foreach (ColumnMap c in listColumnMap.Items)
                {
                    // Preselects the target whose name equals the row's source column name.
                    GlobalVariables.selectComboValue(c.cbTargetColumn, c.tbSourceColumn.Text);
                }
            }

            // Called directly so that duplicate flags cover the rows just built.
            btnCheckMap_Click(null, null);
        }

        /// <summary>
        /// All flags are cleared before any duplicate check, so no row's clear can erase a flag set
        /// while checking another row against the whole list.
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
