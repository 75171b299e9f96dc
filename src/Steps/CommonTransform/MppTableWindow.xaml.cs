using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Interaction logic for MppTableWindow.xaml. The caller reads the controls back after OK.
    /// </summary>
    public partial class MppTableWindow : Window
    {
        /// <summary>
        /// These fields are public because the caller reads them, and the controls, once ShowDialog
        /// returns.
        /// </summary>
        public MppTable step;
        public bool okPressed = false;
        public ColumnContainer container;
        /// <summary>
        /// Set only for Firebolt jobs; it edits a clone of the step's settings.
        /// </summary>
        private AdditionalTableConfigFirebolt fireboltConfig = null;

        public MppTableWindow(MppTable step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;

            container = new ColumnContainer();
            gridColumns.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            tbDatabase.Text = step.database;
            tbSchema.Text = step.schema;
            tbTable.Text = step.table;
            rbExisting.IsChecked = step.isExisting;
            rbCreate.IsChecked = step.isCreate;
            rbTemp.IsChecked = step.isTemp;
            checkTruncate.IsChecked = step.isTruncate;
            checkCDC.IsChecked = step.isCDC;
            checkStatistics.IsChecked = step.isStatistics;
            checkVacuum.IsChecked = step.isVacuum;

            foreach (string mode in new string[] { "DEFAULT", "AUTO", "EVEN", "KEY", "ALL" })
            {
                cbDistMode.Items.Add(mode);
            }
            foreach (string mode in new string[] { "DEFAULT", "AUTO", "COMPOUND", "INTERLEAVED" })
            {
                cbSortMode.Items.Add(mode);
            }
            // DEFAULT is selected first so each combo has a selection before the saved mode is
            // applied.
            cbDistMode.SelectedIndex = 0;
            cbSortMode.SelectedIndex = 0;
            GlobalVariables.selectComboValue(cbDistMode, step.distMode);
            GlobalVariables.selectComboValue(cbSortMode, step.sortMode);

            foreach (ColumnMeta column in step.outputColumns)
            {
                container.add(column.getSmartColumn());
            }
            // A new step starts with the columns of its input flow.
            if (container.lbColumns.Count == 0 && step.getSourceArrows().Count > 0)
            {
                loadInputColumns();
            }
            container.showOptions(step);
            container.btnDelete.Visibility = Visibility.Visible;
            // Refresh is handled here, not in the container, because it needs the table location
            // and mode from this window.
            container.btnRefresh.Click += btnRefresh_Click;

            if (GlobalVariables.match(step.getJobType(), "firebolt"))
            {
                fireboltConfig = step.fireboltConfig.clone();
                fireboltConfig.setWindow(this);
                // The Firebolt settings go into the config tab, which stays hidden for other job
                // types.
                configGrid.Children.Add(fireboltConfig);
                tabConfig.Visibility = Visibility.Visible;
            }

            // Sets the enabled state for the loaded mode; the handler reads neither argument, so
            // nulls are passed.
            rbMode_Click(null, null);
        }

        private void loadInputColumns()
        {
            // Clearing first keeps repeated loads from adding the input columns twice.
            container.clear();
            foreach (ColumnMeta column in step.getArrowInput1())
            {
                container.add(column.getSmartColumn());
            }
        }

        /// <summary>
        /// An existing table is read again from the platform; otherwise the input flow's columns
        /// are taken.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An existing table with an empty name falls through to the input columns, like
                // the other modes.
                if (rbExisting.IsChecked == true && tbTable.Text.Trim().Length > 0)
                {
                    List<SmartColumn> columns = GlobalVariables.getMppColumnNamesTable(step.getPlatformID(), step.getJobType(), tbDatabase.Text.Trim(), tbSchema.Text.Trim(), tbTable.Text.Trim());
                    // The list is cleared only after the lookup returns, so a lookup that throws
                    // leaves the current columns in place.
                    container.clear();
                    foreach (SmartColumn column in columns)
                    {
                        container.add(column.clone());
                    }
                }
                else
                {
                    loadInputColumns();
                }
                container.showOptions(step);
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SchemaBrowser schemaBrowser = new SchemaBrowser(step.getJobType(), step.getPlatformID(), 1);
                schemaBrowser.Owner = this;
                schemaBrowser.ShowDialog();
                if (schemaBrowser.okPressed)
                {
                    tbDatabase.Text = schemaBrowser.catalogObject.catalogValue;
                    tbSchema.Text = schemaBrowser.catalogObject.schemaValue;
                    tbTable.Text = schemaBrowser.catalogObject.tableValue;
                    List<SmartColumn> columns = schemaBrowser.getMppColumnNamesTable();
                    // The loader returns null after showing its own error; the columns are kept.
                    if (columns != null)
                    {
                        container.clear();
                        foreach (SmartColumn column in columns)
                        {
                            container.add(column.clone());
                        }
                        container.showOptions(step);
                    }
                    rbExisting.IsChecked = true;
                    // Setting IsChecked in code raises no Click, so the mode handler is called
                    // directly to re-enable the location fields.
                    rbMode_Click(null, null);
                }
                // The browser is read after ShowDialog returns and closed only then.
                schemaBrowser.Close();
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private void btnPreview_Click(object sender, RoutedEventArgs e)
        {
            // Checked again here although rbMode_Click disables the button for temporary tables.
            if (rbTemp.IsChecked == true || tbSchema.Text.Trim().Length == 0 || tbTable.Text.Trim().Length == 0)
            {
                MessageBox.Show("Preview needs a schema and a table", "Info");
                return;
            }
            PreviewJdbc preview = new PreviewJdbc(this);
            preview.Owner = this;
            preview.ShowDialog();
            preview.Close();
        }

        /// <summary>
        /// A temporary table goes to the default schema under a generated name, so the location
        /// cannot be edited.
        /// </summary>
        private void rbMode_Click(object sender, RoutedEventArgs e)
        {
            bool isTemp = rbTemp.IsChecked == true;
            tbDatabase.IsEnabled = !isTemp;
            tbSchema.IsEnabled = !isTemp;
            tbTable.IsEnabled = !isTemp;
            btnBrowse.IsEnabled = !isTemp;
            btnPreview.IsEnabled = !isTemp;
        }

        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Lists inside the tabs raise the same event; only the tab change itself counts.
            if (e.Source == tabMain && tabConfig.IsSelected && fireboltConfig != null)
            {
                fireboltConfig.tabClicked();
            }
        }

        private bool check()
        {
            // All three radio buttons can be unchecked when the step has none of its mode flags
            // set.
            if (rbExisting.IsChecked != true && rbCreate.IsChecked != true && rbTemp.IsChecked != true)
            {
                MessageBox.Show("Please select existing, create or temporary table", "Error");
                return false;
            }
            // A temporary table skips the location and column-count checks, so it may be saved
            // with no columns.
            if (rbTemp.IsChecked != true)
            {
                if (tbSchema.Text.Trim().Length == 0 || tbTable.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Missing schema or table", "Error");
                    return false;
                }
                if (container.lbColumns.Count == 0)
                {
                    MessageBox.Show("Missing column(s)", "Error");
                    return false;
                }
            }
            foreach (SmartColumn column in container.lbColumns)
            {
                if (!column.check())
                {
                    MessageBox.Show("Invalid column: " + column.tbColumnName.Text, "Error");
                    return false;
                }
            }
            // This method shows no message of its own when the mapping check fails.
            if (fireboltConfig != null && !fireboltConfig.checkMapping())
            {
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hidden rather than closed so the caller can still read the controls.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }
    }
}
