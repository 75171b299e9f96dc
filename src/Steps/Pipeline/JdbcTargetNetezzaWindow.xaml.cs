/*
 * Dialog that edits a JdbcTargetNetezza step. The constructor fills the connection list from
 * t_jdbc rows that use the Netezza driver. It then loads the step's fields, its column metadata
 * into a ColumnContainer, its load options and its saved column links. The refresh button replaces
 * the columns with ones read from the upstream JDBC source. The column-map button builds
 * source-to-target rows against either the existing table or the dialog's own columns. OK hides
 * the window only after check() passes, and the owning step then reads the controls and
 * getLoadOptionsArg directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.Pipeline
{
    public partial class JdbcTargetNetezzaWindow : Window
    {
        JdbcTargetNetezza step;
        public bool okPressed = false;
        /// <summary>
        /// Public so the owning step can read lbColumns after the dialog returns.
        /// </summary>
        public ColumnContainer container = new ColumnContainer();
        public JdbcTargetNetezzaWindow(JdbcTargetNetezza stepInput)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepInput;
            GlobalVariables.setNumberRule(tbThreads);

            // A failed connection query is shown but does not abort construction; the combo simply
            // stays empty.
            try
            {
                foreach (string s in GlobalVariables.getQueryValueTupleList("select connection_name from t_jdbc where jdbc_driver_name = 'org.netezza.Driver' order by 1"))
                {
                    cbConnection.Items.Add(s);
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load Netezza connection list", ex.Message, ex.StackTrace, this);
            }

            // Runs after the combo is filled so the saved connection name can be matched against
            // the loaded entries.
            GlobalVariables.selectComboValue(cbConnection, step.connection);
            tbCatalog.Text = step.catalog;
            tbSchema.Text = step.schema;
            tbTable.Text = step.table;
            tbThreads.Text = step.threads;
            checkTruncate.IsChecked = GlobalVariables.isTrue(step.truncate);

            gridColumns.Children.Add(container);
            container.Margin = new Thickness(0,0,0,0);
            container.btnRefresh.Visibility = Visibility.Visible;
            // The container's own refresh button is wired to this window's handler, which knows
            // the upstream step.
            container.btnRefresh.Click += new RoutedEventHandler(btnRefresh_Click);

            //show columns
            foreach (ColumnMeta colMeta in step.transitColumns)
            {
                container.add(colMeta.getSmartColumn());
            }
            container.showOptions(step);

            // Falls back to the step's default option text when no load.options value was saved,
            // as with a new step.
            tbLoadOptions.Text = step.loadOptionsArg.getArgValue("load.options");
            if(GlobalVariables.isNullOrEmpty(tbLoadOptions.Text)) { tbLoadOptions.Text = step.options; }
            // These keys mirror the ones getLoadOptionsArg writes, so the checkboxes reflect the
            // last saved state.
            checkExistingTable.IsChecked = step.loadOptionsArg.getBool("target.exists");
            checkKeepTransient.IsChecked = step.loadOptionsArg.getBool("keep.temp");

            listColumnMap.Items.Clear();
            foreach(ColumnLinker cl in step.columnMapper.links)
            {
                ColumnMap column = cl.getColumnMap();
                listColumnMap.Items.Add(column);
            }
        }

        void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the first incoming arrow is consulted; the column list is taken from that
                // step.
                BRALEVAN.UserControls.StepItem s = step.getSourceArrows()[0].sourceItem;
                if (s is JdbcSource)
                {
                    JdbcSource source = (JdbcSource)s;
                    // The query from getSelectQuery(5) is passed to the column lookup along with
                    // the source's connection, catalog, schema and table.
                    string query = source.getSelectQuery(5);
                    container.lbColumns.Clear();
                    foreach (SmartColumn sc in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("NETEZZA", source.sourceConnection, source.sourceCatalog, source.sourceSchema, source.sourceTable, query))
                    {
                        // Each returned column is cloned and retyped for NETEZZA before it is
                        // added, so the lookup's own objects are not placed in the container.
                        SmartColumn columnClone = sc.clone();
                        columnClone.setOnstageDataType("NETEZZA");
                        container.lbColumns.Add(columnClone);
                    }

                }
                else { MessageBox.Show("Requires source step to be jdbc source"); return; }
                // Reached only for a JDBC source; any other upstream step returns earlier with the
                // column list untouched.
                container.showOptions(step);
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        /// <summary>
        /// Validates in order connection, catalog, schema, table, thread count and then the
        /// columns; the first failure shows a message and returns false, which keeps the dialog
        /// open.
        /// </summary>
        bool check()
        {
            if (cbConnection.SelectedIndex < 0) { MessageBox.Show("Missing connection"); return false; }
            if (tbCatalog.Text.Trim().Length == 0) { MessageBox.Show("Missing catalog"); return false; }
            if (tbSchema.Text.Trim().Length == 0) { MessageBox.Show("Missing schema"); return false; }
            if (tbTable.Text.Trim().Length == 0) { MessageBox.Show("Missing table"); return false; }
            if (tbThreads.Text.Trim().Length == 0) { MessageBox.Show("Missing loader thread count"); return false; }
            if (container.lbColumns.Count==0) { MessageBox.Show("Missing column(s)"); return false; }
            foreach (SmartColumn c in container.lbColumns)
            {
                // Each column's own check must pass, and the first invalid one is named in the
                // message.
                if (c.check() == false) { MessageBox.Show("Invalid column: " + c.tbColumnName.Text);  return false; }
            }
            return true;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Level 1 is used when the table already exists and level 3 otherwise; an unset
                // (null) checkbox also keeps level 1.
                int browseLevel = 1;
                if(checkExistingTable.IsChecked == false) { browseLevel = 3; }
                // With no connection selected SelectedValue is null, the call throws, and the
                // empty catch leaves the fields as they were.
                SchemaBrowser window = new SchemaBrowser("onstage", cbConnection.SelectedValue.ToString(), browseLevel);
                window.Owner = this;
                window.ShowDialog();
                if (window.okPressed)
                {
                    tbCatalog.Text = window.catalogObject.catalogValue;
                    tbSchema.Text = window.catalogObject.schemaValue;
                    // A table name is taken from the browser only at level 1; at level 3 the table
                    // box is cleared.
                    if(browseLevel==1)
                    {
                        tbTable.Text = window.catalogObject.tableValue;
                    }
                    else
                    {
                        tbTable.Text = "";
                    }
                }
                window.Close();
            }
            catch { }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if(check())
            {
                okPressed = true;
                // Hide rather than Close, so the caller's ShowDialog returns with the controls
                // still readable; the caller closes the window afterwards.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Close();
        }

        public AgentArg getLoadOptionsArg()
        {
            AgentArg args = new AgentArg();
            args.addArg("load.options", tbLoadOptions.Text.Trim());
            // A null IsChecked becomes false, so each flag is stored as "True" or "False" and read
            // back by getBool in the constructor.
            args.addArg("target.exists", checkExistingTable.IsChecked.GetValueOrDefault().ToString());
            args.addArg("keep.temp", checkKeepTransient.IsChecked.GetValueOrDefault().ToString());
            return args;
        }

        private void btnRefreshColumnMap_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rows are rebuilt from the current container columns with "<empty>" as the
                // starting target, so earlier selections are discarded.
                listColumnMap.Items.Clear();
                foreach (SmartColumn sc in container.lbColumns)
                {
                    ColumnMap cm = new ColumnMap(sc.tbColumnName.Text, "<empty>");
                    listColumnMap.Items.Add(cm);
                }

                if (checkExistingTable.IsChecked == true)
                {
                    // Reads the target table's columns with a query that returns no rows. Schema
                    // and table are double-quoted with any embedded quotes doubled, e.g. table
                    // my"tab becomes "my""tab".
                    foreach (SmartColumn sc in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("NETEZZA", cbConnection.SelectedValue.ToString(), tbCatalog.Text, tbSchema.Text, tbTable.Text, "select * from \"" + tbSchema.Text.Replace("\"", "\"\"") + "\".\"" + tbTable.Text.Replace("\"", "\"\"") + "\" where 1=0"))
                    {
                        SmartColumn cloned = sc.clone();
                        // Every row's target combo gets the same full list of target column names.
                        foreach (ColumnMap cm in listColumnMap.Items)
                        {
                            cm.cbTargetColumn.Items.Add(cloned.tbColumnName.Text);
                        }
                    }
                    foreach (ColumnMap cm in listColumnMap.Items)
                    {
                        // Tries to preselect the target whose name equals the source column; with
                        // source A and a table column A, row A starts mapped to A.
                        GlobalVariables.selectComboValue(cm.cbTargetColumn, cm.tbSourceColumn.Text);
                    }
                }
                else
                {
                    // Without an existing table, the dialog's own columns serve as the target
                    // choices, so each row's same-named column is available to preselect.
                    foreach (SmartColumn sc in container.lbColumns)
                    {
                        foreach (ColumnMap cm in listColumnMap.Items)
                        {
                            cm.cbTargetColumn.Items.Add(sc.tbColumnName.Text);
                        }
                    }
                    foreach (ColumnMap cm in listColumnMap.Items)
                    {
                        GlobalVariables.selectComboValue(cm.cbTargetColumn, cm.tbSourceColumn.Text);
                    }
                }
                // Finishes with a duplicate check so the fresh map shows conflicts at once.
                btnCheckMap_Click(null, null);
            }
            catch(SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to refresh column map", ex.Message, ex.StackTrace, this);
            }
        }

        private void btnCheckMap_Click(object sender, RoutedEventArgs e)
        {
            foreach (ColumnMap cm in listColumnMap.Items)
            {
                // All flags are cleared before any are set, so a row flagged in an earlier pass
                // loses its flag once its duplicate is gone.
                cm.clearFlag();
            }

            foreach (ColumnMap cm in listColumnMap.Items)
            {
                cm.flagDuplicateTargets(listColumnMap);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
    
}
