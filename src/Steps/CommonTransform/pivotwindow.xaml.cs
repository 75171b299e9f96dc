/*
 * Dialog that collects a pivot step's settings: target name, pivot column, value column, aggregate
 * expression, column prefix and a maximum column count. The constructor fills the combos, then
 * loads the step's saved values over the defaults. OK only validates the text before setting
 * okPressed and hiding, and nothing here writes the values back to the step.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO.Compression;


namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Interaction logic for PivotWindow.xaml
    /// </summary>
    public partial class PivotWindow : Window
    {
        Pivot step;
        public bool okPressed = false;

        public PivotWindow(Pivot step_in)
        {
            InitializeComponent();
            GlobalVariables.enforceProperName(tbPivotName);
            GlobalVariables.enforceProperName(tbPivotPrefix);
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;

            // Offers 32, 64 and so on up to 2016 in steps of 32, which makes 63 entries.
            for (int ind = 32; ind < 2048; ind += 32)
            {
                cbMaxColumns.Items.Add(ind.ToString());
            }
            
            // Templates containing the $COLUMN placeholder that OK insists on.
            cbAggregateFunction.Items.Add("count($COLUMN)");
            cbAggregateFunction.Items.Add("count(DISTINCT $COLUMN)");
            cbAggregateFunction.Items.Add("sum($COLUMN)");
            cbAggregateFunction.Items.Add("min($COLUMN)");
            cbAggregateFunction.Items.Add("max($COLUMN)");
            cbAggregateFunction.Items.Add("avg($COLUMN)");
            
            
            // Index 6 is 224, the default. It is set before the saved maxColumns is applied
            // further down.
            cbMaxColumns.SelectedIndex = 6;
            tbPivotName.Text = step.pivotName;

            foreach (BRALEVAN.MetaData.ColumnMeta col in step.inputColumns)
            {
                cbPivotColumn.Items.Add(col.columnName);
                cbPivotValue.Items.Add(col.columnName);
            }

            // The saved column is appended so the combo can still select it when it is no longer
            // among the input columns.
            if (step.pivotColumn.Length > 0)
            { cbPivotColumn.Items.Add(step.pivotColumn); }

            GlobalVariables.selectComboValue(cbPivotColumn, step.pivotColumn);

            if (step.pivotValueColumn.Length > 0)
            { cbPivotValue.Items.Add(step.pivotValueColumn); }

            GlobalVariables.selectComboValue(cbPivotValue, step.pivotValueColumn);
            tbPivotPrefix.Text = step.pivotColumnPrefix;
            GlobalVariables.selectComboValue(cbMaxColumns, step.maxColumns);

            if (tbPivotName.Text.Length == 0)
            {
                // The default name joins job name, step type and step ID with underscores; for
                // example, job Load and step 7 give 'Load_<type>_7'.
                tbPivotName.Text = step.getJobWindow().jobItem.jobName + "_" + step.getStepType() + "_" + step.getStepID().ToString();
            }
            cbAggregateFunction.Text = step.aggregateFunction;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {


            // Names shorter than five characters are rejected: 'abcd' fails and 'abcde' passes.
            if (tbPivotName.Text.Length < 5)
            {
                MessageBox.Show("Invalid or missing pivot table name", "Error");
                return;
            }

            // A one-character column name counts as missing.
            if (cbPivotColumn.Text.Length <= 1)
            {
                MessageBox.Show("Invalid or missing pivot column name", "Error");
                return;
            }

            if (cbAggregateFunction.Text.Length <= 1)
            {
                MessageBox.Show("Invalid or missing aggregateFunction name", "Error");
                return;
            }

            // The check upper-cases the text first, so a typed '$column' is also accepted.
            if (cbAggregateFunction.Text.ToUpper().Contains("$COLUMN") == false)
            {
                MessageBox.Show("Aggregate function must contain $COLUMN reference", "Error");
                return;
            }

            if (cbPivotValue.Text.Length <= 1)
            {
                MessageBox.Show("Invalid or missing pivot column name", "Error");
                return;
            }

            if (cbMaxColumns.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid or missing max column count", "Error");
                return;
            }

            okPressed = true;
            Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }
    }
}
