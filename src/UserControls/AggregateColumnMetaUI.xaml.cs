/*
 * Edits one column of an aggregate step, where the column is either grouped or passed through an
 * aggregate function. The constructor loads the function list and the saved column state into the
 * controls, and only then attaches the event handlers, so loading does not trigger them. After
 * that, choosing a function builds the output name, and switching to group mode copies the input
 * name and type to the output. check validates the row and colours its background.
 * getAggregateColumnMeta reads the current control values back into a new AggregateColumnMeta.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using BRALEVAN.MetaData;

namespace BRALEVAN.UserControls;

public partial class AggregateColumnMetaUI
{
    /// <summary>
    /// The step is read only for its job type, which decides whether generated output names are
    /// lowercased.
    /// </summary>
    private StepItem step;
    public AggregateColumnMetaUI(StepItem step_in, AggregateColumnMeta input_meta, List<FunctionData> aggregateList)
    {
        InitializeComponent();
        step = step_in;
        foreach (FunctionData aggregate in aggregateList)
        {
            cbAggregate.Items.Add(aggregate.clone());
        }
        // The radio buttons and the enabled state of the output controls are set together, so the
        // output fields can be edited only in aggregate mode.
        if (input_meta.isAggregate)
        {
            rbAggregate.IsChecked = true;
            rbGroup.IsChecked = false;
            cbAggregate.IsEnabled = true;
            tbOutputColumn.IsEnabled = true;
            tbOutputDataType.IsEnabled = true;
        }
        else
        {
            rbAggregate.IsChecked = false;
            rbGroup.IsChecked = true;
            cbAggregate.IsEnabled = false;
            tbOutputColumn.IsEnabled = false;
            tbOutputDataType.IsEnabled = false;
        }

        tbInputColumn.Text = input_meta.inputColumnName;
        tbInputDataType.Text = input_meta.inputDataType;
        tbOutputColumn.Text = input_meta.outputColumnName;
        tbOutputDataType.Text = input_meta.outputDataType;

        // The loop does not stop at the first match, so if several functions match the saved name,
        // the last one is selected. The selection handler is not attached yet, so the saved output
        // name and type loaded above are not overwritten.
        if (input_meta.isAggregate)
        {
            for (int i = 0; i < cbAggregate.Items.Count; i++)
            {
                if (GlobalVariables.match(((FunctionData)cbAggregate.Items.GetItemAt(i)).fName, input_meta.aggregateName))
                {
                    cbAggregate.SelectedIndex = i;
                }
            }
        }

        // These are attached after all loading is done. Attaching them earlier would let the
        // SelectedIndex assignment above replace the saved output column with a generated name and
        // an UNKNOWN type.
        rbAggregate.Checked += rb_Checked;
        rbGroup.Checked += rb_Checked;
        cbAggregate.SelectionChanged += cbAggregate_SelectionChanged;
    }
        
    /// <summary>
    /// Builds the output name from the input name and the function name. For example, input "price"
    /// with function SUM becomes "price_SUM", and then goes through getProperName. The type is
    /// reset to UNKNOWN, which check rejects, so the user has to enter a real type. A SelectedIndex
    /// of -1, as set by rb_Checked, leaves the fields unchanged.
    /// </summary>
    private void cbAggregate_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        if (cbAggregate.SelectedIndex >= 0)
        {
            FunctionData selectedFunction = (FunctionData)cbAggregate.SelectedItem;
            tbOutputColumn.Text = $"{tbInputColumn.Text.Trim()}_{selectedFunction.fName}";
            tbOutputColumn.Text = GlobalVariables.getProperName(tbOutputColumn.Text, true);
            tbOutputDataType.Text = "UNKNOWN";
            // For job types containing firebolt, clickhouse, redshift, greenplum or databricks,
            // the generated name is lowercased, so "price_SUM" becomes "price_sum".
            if (step.getJobType().ToLower().Contains("firebolt"))
            {
                tbOutputColumn.Text = tbOutputColumn.Text.Trim().ToLower();
            }
            if (step.getJobType().ToLower().Contains("clickhouse"))
            {
                tbOutputColumn.Text = tbOutputColumn.Text.Trim().ToLower();
            }
            if (step.getJobType().ToLower().Contains("redshift"))
            {
                tbOutputColumn.Text = tbOutputColumn.Text.Trim().ToLower();
            }
            if (step.getJobType().ToLower().Contains("greenplum"))
            {
                tbOutputColumn.Text = tbOutputColumn.Text.Trim().ToLower();
            }

            if (step.getJobType().ToLower().Contains("databricks"))
            {
                tbOutputColumn.Text = tbOutputColumn.Text.Trim().ToLower();
            }
        }
    }

    /// <summary>
    /// Both radios share this handler, and Checked fires only for the radio that became checked. In
    /// group mode, clearing the selection does nothing to the fields because of the handler's
    /// guard, and the output is then reset to exactly match the input.
    /// </summary>
    private void rb_Checked(object sender, RoutedEventArgs e)
    {
        if (rbAggregate.IsChecked == true)
        {
            rbAggregate.IsChecked = true;
            rbGroup.IsChecked = false;
            cbAggregate.IsEnabled = true;
            tbOutputColumn.IsEnabled = true;
            tbOutputDataType.IsEnabled = true;
        }
        else
        {
            rbAggregate.IsChecked = false;
            rbGroup.IsChecked = true;
            cbAggregate.SelectedIndex = -1;
            tbOutputColumn.Text = tbInputColumn.Text;
            tbOutputDataType.Text = tbInputDataType.Text;
            cbAggregate.IsEnabled = false;
            tbOutputColumn.IsEnabled = false;
            tbOutputDataType.IsEnabled = false;
        }
    }

    /// <summary>
    /// Tests run in a fixed order and the first failure returns false with an IndianRed background.
    /// When verbose is true, a message box names the column. Only a row that passes every test gets
    /// a transparent background.
    /// </summary>
    public bool check(bool verbose)
    {
        if (tbOutputColumn.Text.Trim().Length == 0)
        {
            if (verbose)
            {
                MessageBox.Show("Invalid column name",tbOutputColumn.Text);
            }
            Background = Brushes.IndianRed;
            return false;
        }

        if (GlobalVariables.match(tbOutputDataType.Text, "UNKNOWN"))
        {
            if (verbose)
            {
                MessageBox.Show("At least one column contains UNKNOWN data type", tbOutputColumn.Text);
            }
            Background = Brushes.IndianRed;
            return false;
        }

        if (rbAggregate.IsChecked == true && cbAggregate.SelectedIndex < 0)
        {
            if (verbose)
            {
                MessageBox.Show("Aggregate not selected", tbInputColumn.Text);
            }
            Background = Brushes.IndianRed;
            return false;
        }

        if (rbAggregate.IsChecked == true && tbOutputColumn.Text.Length <= 0)
        {
            if (verbose)
            {
                MessageBox.Show("Output column name is empty", tbInputColumn.Text);
            }
            tbOutputColumn.Focus();
            Background = Brushes.IndianRed;
            return false;
        }

        if (rbAggregate.IsChecked == true && tbOutputDataType.Text.Length <= 0)
        {
            if (verbose)
            {
                MessageBox.Show("Output data type is empty", tbInputColumn.Text);
            }
            tbOutputDataType.Focus();
            Background = Brushes.IndianRed;
            return false;
        }

        Background = Brushes.Transparent;
        return true;
    }

    /// <summary>
    /// aggName stays empty in group mode, and also in aggregate mode when no function is selected.
    /// </summary>
    public AggregateColumnMeta getAggregateColumnMeta()
    {
        new ColumnMeta(tbInputColumn.Text, tbInputDataType.Text);
        new ColumnMeta(tbOutputColumn.Text, tbOutputDataType.Text);
        bool isAgg = false;
        string aggName = "";
        if (rbAggregate.IsChecked == true)
        {
            isAgg = true;
            if (cbAggregate.SelectedIndex >= 0)
            {
                aggName = ((FunctionData)cbAggregate.SelectedItem).fName;
            }
        }
        else
        {
            isAgg = false;
        }
        return new AggregateColumnMeta(tbInputColumn.Text, tbInputDataType.Text, tbOutputColumn.Text, tbOutputDataType.Text, isAgg, aggName);
    }
}
