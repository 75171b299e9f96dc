/*
 * Edits one output expression row: an alias, a data type, the expression text, and a choice
 * between scalar (F(x)) and aggregate (Σ(x)). setData supplies the step and the columns that the
 * edit button passes to GenericExpressionBuilder. The dialog's trimmed text replaces the
 * expression only when OK is pressed. check validates the row and marks failures with a yellow
 * background and a tooltip.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Common;

namespace BRALEVAN.UserControls;

public partial class AggregateExpression
{
    /// <summary>
    /// Captured right after InitializeComponent, so setGood can restore the look the control had
    /// before setBad changed it.
    /// </summary>
    Brush originalBackground;

    public StepItem step;
    /// <summary>
    /// This must run before the edit button is used, because both the builder and its owner window
    /// come from the step. Any exception is swallowed, which can leave availableColumns empty or
    /// partly filled.
    /// </summary>
    public void setData(List<ColumnMeta> columns, StepItem step_item)
    {
        step = step_item;
        try
        {
            availableColumns.Clear();
            foreach (ColumnMeta col in columns)
            {
                availableColumns.Add(col.clone());
            }
        }
        catch
        {

        }
    }
    public List<ColumnMeta> availableColumns = [];
    public AggregateExpression()
    {
        InitializeComponent();
        originalBackground = Background;
    }

    /// <summary>
    /// Copies only the visible fields. The copy has no step and no columns until setData is called
    /// on it.
    /// </summary>
    public AggregateExpression clone()
    {
        AggregateExpression aggregateExpression = new AggregateExpression
        {
            tbAlias = {
                Text = tbAlias.Text
            },
            cbDataType = {
                Text = cbDataType.Text
            },
            rbScalar =
            {
                IsChecked = rbScalar.IsChecked == true
            },
            rbAggregate =
            {
                IsChecked = rbAggregate.IsChecked == true
            },
            tbExpression =
            {
                Text = tbExpression.Text
            }
        };
        return aggregateExpression;
    }

    /// <summary>
    /// The two branches differ only in the flag given to initColumns: true for scalar, false for
    /// aggregate. If neither radio is checked, nothing happens.
    /// </summary>
    private void btnEditExpression_Click(object sender, RoutedEventArgs e)
    {
        if (rbScalar.IsChecked == true)
        {
            GenericExpressionBuilder win = new(this.step, tbExpression.Text);
            win.initColumns(this,true,availableColumns);
            win.Owner = this.step.getJobWindow();
            win.ShowDialog();
            if (win.okPressed)
            {
                tbExpression.Text = win.tbExpression.Text.Trim();
            }
            win.Close();
        }
        else if (rbAggregate.IsChecked == true)
        {
            GenericExpressionBuilder win = new(this.step, tbExpression.Text);
            win.initColumns(this,false,availableColumns);
            win.Owner = this.step.getJobWindow();
            win.ShowDialog();
            if (win.okPressed)
            {
                tbExpression.Text = win.tbExpression.Text.Trim();
            }
            win.Close();
        }
    }

    public bool check()
    {
        if (tbAlias.Text.Trim().Length == 0 || cbDataType.Text.Trim().Length == 0 ||
            tbExpression.Text.Trim().Length == 0)
        {
            setBad("Check alias, data type or expression");
            return false;
        }
        // An aggregate expression that, once quote characters are removed, just equals the alias
        // has no function applied. For example, alias total with expression "total" is rejected.
        if (rbAggregate.IsChecked == true &&
            GlobalVariables.match(tbExpression.Text.Replace("\"","").Replace("'","").Replace("`",""), tbAlias.Text.Trim()))
        {
            setBad("Missing aggregate function");
            return false;
        }
        if (rbScalar.IsChecked == false && rbAggregate.IsChecked == false)
        {
            setBad("Please select radio F(x) or Σ(x)");
            return false;
        }
        return true;
    }

    private void setBad(string message)
    {
        ToolTip = message;
        Background = Brushes.Yellow;
    }

    private void setGood()
    {
        ToolTip = null;
        Background = originalBackground;
    }
}
