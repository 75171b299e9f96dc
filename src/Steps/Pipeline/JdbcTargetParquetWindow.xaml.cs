/*
 * Dialog that edits a JdbcTargetParquet step, showing the thread count, the step's column metadata
 * in a ColumnContainer and its saved column links. The refresh button reloads columns from the
 * upstream JDBC source, typed for SPARKSQL. The column-map button builds rows whose target choices
 * are the dialog's own columns. OK hides the window once check() passes, so the step can read
 * tbThreads, container and listColumnMap.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.GeneralWindow;
using BRALEVAN.Steps.Pipeline;

namespace BRALEVAN.Steps.Pipeline
{
    public partial class JdbcTargetParquetWindow : Window
    {
        JdbcTargetParquet step;
        public bool okPressed = false;
        /// <summary>
        /// Public so the owning step can read lbColumns after the dialog returns.
        /// </summary>
        public ColumnContainer container = new ColumnContainer();

        public JdbcTargetParquetWindow(JdbcTargetParquet stepInput)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepInput;
            GlobalVariables.setNumberRule(tbThreads);
            tbThreads.Text = step.threads;

            gridColumns.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);
            container.btnRefresh.Visibility = Visibility.Visible;
            // The container's refresh button is routed to this window's handler, which can reach
            // the upstream step.
            container.btnRefresh.Click += new RoutedEventHandler(btnRefresh_Click);

            //show columns
            foreach (ColumnMeta colMeta in step.transitColumns)
            {
                container.add(colMeta.getSmartColumn());
            }
            container.showOptions(step);

            listColumnMap.Items.Clear();
            foreach (ColumnLinker cl in step.columnMapper.links)
            {
                listColumnMap.Items.Add(cl.getColumnMap());
            }
        }

        void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the first incoming arrow's step is used as the column source.
                BRALEVAN.UserControls.StepItem s = step.getSourceArrows()[0].sourceItem;
                if (s is JdbcSource)
                {
                    JdbcSource source = (JdbcSource)s;
                    string query = source.getSelectQuery(5);
                    container.lbColumns.Clear();
                    foreach (SmartColumn sc in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("SPARKSQL", source.sourceConnection, source.sourceCatalog, source.sourceSchema, source.sourceTable, query))
                    {
                        SmartColumn columnClone = sc.clone();
                        // Clones are retyped for SPARKSQL before being added, so the lookup's own
                        // objects are not placed in the container.
                        columnClone.setOnstageDataType("SPARKSQL");
                        container.lbColumns.Add(columnClone);
                    }
                }
                else { MessageBox.Show("Requires source step to be jdbc source"); return; }
                // Reached only for a JDBC source; other upstream steps return earlier with the
                // column list untouched.
                container.showOptions(step);
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        bool check()
        {
            // Checks the thread count, then a non-empty column list, then each column; the first
            // failure shows a message and keeps the dialog open.
            if (tbThreads.Text.Trim().Length == 0) { MessageBox.Show("Missing loader thread count"); return false; }
            if (container.lbColumns.Count == 0) { MessageBox.Show("Missing column(s)"); return false; }
            foreach (SmartColumn c in container.lbColumns)
            {
                if (c.check() == false) { MessageBox.Show("Invalid column: " + c.tbColumnName.Text); return false; }
            }
            return true;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hide instead of Close, so the caller can still read the controls; the caller
                // closes it.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Close();
        }

        private void btnRefreshColumnMap_Click(object sender, RoutedEventArgs e)
        {
            // Rows are rebuilt from the current columns with "<empty>" targets, discarding earlier
            // selections; with columns A and B, each row offers A and B and tries to preselect its
            // own name.
            listColumnMap.Items.Clear();
            foreach (SmartColumn sc in container.lbColumns)
            {
                listColumnMap.Items.Add(new ColumnMap(sc.tbColumnName.Text, "<empty>"));
            }

            foreach (ColumnMap cm in listColumnMap.Items)
            {
                foreach (SmartColumn sc in container.lbColumns)
                {
                    cm.cbTargetColumn.Items.Add(sc.tbColumnName.Text);
                }
            }
            foreach (ColumnMap cm in listColumnMap.Items)
            {
                GlobalVariables.selectComboValue(cm.cbTargetColumn, cm.tbSourceColumn.Text);
            }
            // Runs the duplicate check right away, so conflicts show without a second click.
            btnCheckMap_Click(null, null);
        }

        private void btnCheckMap_Click(object sender, RoutedEventArgs e)
        {
            foreach (ColumnMap cm in listColumnMap.Items)
            {
                // Flags are cleared on every row first, so only duplicates found in this pass stay
                // flagged.
                cm.clearFlag();
            }

            foreach (ColumnMap cm in listColumnMap.Items)
            {
                cm.flagDuplicateTargets(listColumnMap);
            }
        }
    }
    
}
