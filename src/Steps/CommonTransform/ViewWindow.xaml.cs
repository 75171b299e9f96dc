using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows;

namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Interaction logic for ViewWindow.xaml. The caller reads the names and listColumns after OK.
    /// </summary>
    public partial class ViewWindow : Window
    {
        public bool okPressed = false;
        private View step;

        public ViewWindow(View step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;

            tbDatabase.Text = step.database;
            tbSchema.Text = step.schema;
            tbView.Text = step.view;
            foreach (ColumnMeta column in step.outputColumns)
            {
                SmartColumn smartColumn = column.getSmartColumn();
                // Columns are read-only here because they always come from the step or from the
                // chosen view.
                smartColumn.editable(false);
                listColumns.Items.Add(smartColumn);
            }
        }

        /// <summary>
        /// Picking a view replaces the columns with the view's own; cancelling keeps both.
        /// </summary>
        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SchemaBrowser schemaBrowser = new SchemaBrowser(step.getJobType(), step.getPlatformID(), 2);
                schemaBrowser.Owner = this;
                schemaBrowser.ShowDialog();
                if (schemaBrowser.okPressed)
                {
                    List<SmartColumn> columns = schemaBrowser.getMppColumnNamesView();
                    if (columns != null)
                    {
                        // Unlike MppTableWindow, the names change only together with a column
                        // list, so a failed load keeps the view and its columns matched.
                        tbDatabase.Text = schemaBrowser.catalogObject.catalogValue;
                        tbSchema.Text = schemaBrowser.catalogObject.schemaValue;
                        tbView.Text = schemaBrowser.catalogObject.tableValue;
                        listColumns.Items.Clear();
                        foreach (SmartColumn column in columns)
                        {
                            SmartColumn smartColumn = column.clone();
                            smartColumn.editable(false);
                            listColumns.Items.Add(smartColumn);
                        }
                    }
                }
                // Closed after its result has been read; both outcomes reach this line unless
                // something above throws.
                schemaBrowser.Close();
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Only the view name is required; database and schema may be empty.
            if (tbView.Text.Trim().Length == 0)
            {
                MessageBox.Show("View is missing", "Error");
                return;
            }
            if (listColumns.Items.Count == 0)
            {
                MessageBox.Show("Missing column(s)", "Error");
                return;
            }
            okPressed = true;
            // Hidden, not closed, so the caller can still read the text boxes and listColumns.
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }
    }
}
