/*
 * Dialog for configuring a Spark ML trainer step: it lists the step's input columns, restores the
 * saved feature, label and id columns, model topic name and model names from the step's
 * comma-separated strings, and lets the user sort selected columns into those roles through menu
 * handlers. Model names can also be picked from the public.ml_models table. OK runs check and only
 * then sets okPressed and hides the window. The window writes nothing back to the step, so its
 * list boxes and text box hold the result for the code that opened it.
 */
using BRALEVAN.MetaData;
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Spark
{
    public partial class MLFeatureTrainerWindow : Window
    {
        /// <summary>
        /// Step being edited; it supplies inputColumns, the saved strings and getDataType for the
        /// feature type check.
        /// </summary>
        MLFeatureTrainer step;
        /// <summary>
        /// Set true only by btnOK_Click after check passes; cancel resets it to false.
        /// </summary>
        public bool okPressed = false;

        public MLFeatureTrainerWindow(MLFeatureTrainer step_in)
        {
            InitializeComponent();
            GlobalVariables.enforceProperName(tbModelTopicName);

            GlobalVariables.ApplyStepWindowIcon(this);

            step = step_in;
            // Any exception, for example a null saved string, ends loading at that point; lists
            // filled so far stay and the window still opens.
            try
            {
                foreach (ColumnMeta cMeta in step.inputColumns)
                {
                    listAllColumns.Items.Add(cMeta.columnName.Trim());
                }

                // Each saved string is comma-separated; pieces go through add, which skips values
                // GlobalVariables.isNullOrEmpty flags, such as the single empty piece from
                // splitting an empty string, and values already listed.
                string[] values = step.featureColumns.Split(',');
                foreach (string str in values)
                {
                    add(listFeatureColumns, str);
                }

                values = step.labelColumns.Split(',');
                foreach (string str in values)
                {
                    add(listLabelColumns, str);
                }

                values = step.idColumns.Split(',');
                foreach (string str in values)
                {
                    add(listIdColumns, str);
                }

                tbModelTopicName.Text = step.modelTopicName;

                values = step.modelNames.Split(',');
                foreach (string str in values)
                {
                    add(listModels, str);
                }
            }
            catch { }
        }

        private void add(ListBox lb, string value)
        {
            if (!GlobalVariables.isNullOrEmpty(value) && !GlobalVariables.listContains(lb, value))
            {
                lb.Items.Add(value);
            }
        }

        /// <summary>
        /// Tests run in this order and only the first failure is shown. Exactly one label column is
        /// required, so zero or two labels both fail, while the feature, id and model lists each
        /// need at least one entry.
        /// </summary>
        private bool check()
        {
            if (listLabelColumns.Items.Count != 1)
            {
                MessageBox.Show("Requires 1 label column", "Error");
                return false;
            }

            if (listFeatureColumns.Items.Count == 0)
            {
                MessageBox.Show("Missing feature columns", "Error");
                return false;
            }

            if (listIdColumns.Items.Count == 0)
            {
                MessageBox.Show("Missing id columns", "Error");
                return false;
            }

            if (listModels.Items.Count == 0)
            {
                MessageBox.Show("Missing training model(s)", "Error");
                return false;
            }

            return true;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hiding rather than closing ends the modal dialog but keeps the lists readable by
                // the code that opened it.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void mMarkAsFeature_Click(object sender, RoutedEventArgs e)
        {
            string failedColumns = "";
            try
            {
                // Columns already marked as features are skipped silently; others must have a
                // numeric type to be added.
                foreach (string colName in listAllColumns.SelectedItems)
                {
                    if (GlobalVariables.listContains(listFeatureColumns, colName))
                    {
                        continue;
                    }

                    ColumnMeta colMeta = GlobalVariables.getColumn(step.inputColumns, colName);
                    // A name that getColumn cannot find skips the type check and is still added
                    // below.
                    if (colMeta != null)
                    {
                        string dataType = step.getDataType(colMeta.columnName);
                        // Numeric means the lowercased type contains int, long, double, float or
                        // real; for example bigint passes through int, while string or decimal
                        // fail.
                        if (!dataType.ToLower().Contains("int") && !dataType.ToLower().Contains("long") && !dataType.ToLower().Contains("double") && !dataType.ToLower().Contains("float") && !dataType.ToLower().Contains("real"))
                        {
                            // Rejected names are joined with ", " so one message after the loop
                            // lists them all.
                            if (failedColumns.Length == 0)
                            {
                                failedColumns = colMeta.columnName;
                            }
                            else
                            {
                                failedColumns = failedColumns + ", " + colMeta.columnName;
                            }

                            continue;
                        }
                    }

                    listFeatureColumns.Items.Add(colName);
                }

                if (failedColumns.Length > 0)
                {
                    MessageBox.Show("Following columns are not added, data type should be numerical\n\n" + failedColumns);
                }
            }
            catch { }
        }

        private void mMarkAsID_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Id and label marking only skip duplicates with no type check; check later
                // enforces the single label.
                foreach (string colName in listAllColumns.SelectedItems)
                {
                    if (!GlobalVariables.listContains(listIdColumns, colName))
                    {
                        listIdColumns.Items.Add(colName);
                    }
                }
            }
            catch { }
        }

        private void mMarkAsLabel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (string colName in listAllColumns.SelectedItems)
                {
                    if (!GlobalVariables.listContains(listLabelColumns, colName))
                    {
                        listLabelColumns.Items.Add(colName);
                    }
                }
            }
            catch { }
        }

        private void mClearAllMarkers_Click(object sender, RoutedEventArgs e)
        {
            // Models are left alone; mClearAllModels_Click clears them separately.
            listLabelColumns.Items.Clear();
            listIdColumns.Items.Clear();
            listFeatureColumns.Items.Clear();
        }

        private void btnBrowseModel_Click(object sender, RoutedEventArgs e)
        {
            // The local variable named step shadows the step field for the rest of this method.
            GeneralWindow.SelectDataGrid step = new GeneralWindow.SelectDataGrid("Select Model", "select model_name, model_type from public.ml_models order by 1", "ABC");
            step.Owner = this;
            step.ShowDialog();
            if (step.okPressed)
            {
                foreach (DataRowView dr in step.dgSelect.SelectedItems)
                {
                    // Column 0 is model_name by the query's column order; add drops names already
                    // listed.
                    add(listModels, dr[0].ToString());
                }
            }

            step.Close();
        }

        private void mClearAllModels_Click(object sender, RoutedEventArgs e)
        {
            listModels.Items.Clear();
        }
    }
}
