/*
 * Edits the settings of a Function2 step: a list of output expressions that are each scalar or
 * aggregate, plus a having expression and a filter expression. The constructor clones the step's
 * existing expressions into lstAggregateExpressions, so every edit works on copies that are bound
 * to the output list. The add buttons create new expressions only when no output already uses the
 * alias, and the search boxes swap each list's ItemsSource for a filtered query. OK validates
 * every expression, then sets okPressed and hides the window; Cancel only clears okPressed and
 * hides it.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.Steps.Common;
using BRALEVAN.UserControls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.CommonTransform
{
    public partial class Function2Window : Window
    {
        /// <summary>
        /// The step is kept so new expressions can read its job type, its job window's token
        /// encloser and its first input columns.
        /// </summary>
        public Function2 step;
        public ObservableCollection<SmartColumn> lstSourceColumns = new ObservableCollection<SmartColumn>();
        public ObservableCollection<AggregateExpression> lstAggregateExpressions = new ObservableCollection<AggregateExpression>();
        /// <summary>
        /// True only after OK passes check(); Cancel sets it back to false.
        /// </summary>
        public bool okPressed = false;

        public Function2Window(Function2 step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            step = step_in;

            foreach (AggregateExpression aggregate_old in step.aggregateOutputColumns)
            {
                // Cloning keeps the step's own aggregateOutputColumns untouched while the user
                // edits in this window.
                AggregateExpression aggregate = aggregate_old.clone();
                // The data type choices depend on the step's job type, so they are loaded into
                // each copy's combo before it is shown.
                GlobalVariables.loadSupportedDataTypes(step.getJobType(), aggregate.cbDataType);
                pushInputColumns(aggregate);
                lstAggregateExpressions.Add(aggregate);
            }

            tbHavingExpression.Text = step.havingExpression;
            tbFilterExpression.Text = step.filterExpression;

            displayListSourceColumns.ItemsSource = lstSourceColumns;
            displayListOutputColumns.ItemsSource = lstAggregateExpressions;
        }

        private void pushInputColumns(AggregateExpression expr)
        {
            // Hands the expression the step's first input columns together with the step itself.
            expr.setData(step.getArrowInput1(), step);
        }


        private void btnAddScalar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (SmartColumn item in displayListSourceColumns.SelectedItems)
                {
                    // A selected source column is skipped when an output alias already equals its
                    // name, so adding twice never duplicates it.
                    if (!aliasExists(item))
                    {
                        AggregateExpression aggregateExpr = new AggregateExpression();
                        aggregateExpr.tbAlias.Text = item.tbColumnName.Text;
                        // The column name is wrapped on both sides by the job window's token
                        // encloser; with an encloser of " and a column named amount, the
                        // expression becomes "amount" while the alias stays amount.
                        aggregateExpr.tbExpression.Text = step.getJobWindow().tokenEncloser + item.tbColumnName.Text + step.getJobWindow().tokenEncloser;
                        GlobalVariables.loadSupportedDataTypes(step.getJobType(), aggregateExpr.cbDataType);
                        aggregateExpr.cbDataType.Text = item.cbDataType.Text;
                        lstAggregateExpressions.Add(aggregateExpr);
                        aggregateExpr.rbScalar.IsChecked = true;
                        pushInputColumns(aggregateExpr);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns true if any output alias matches str after trimming; if the loop throws, it also
        /// returns true, so the caller adds nothing.
        /// </summary>
        private bool aliasExists(string str)
        {
            try
            {
                foreach (AggregateExpression aggregateExpr in lstAggregateExpressions)
                {
                    // The alias is compared against the plain name, as aliases are stored without
                    // the encloser.
                    if (GlobalVariables.match(aggregateExpr.tbAlias.Text.Trim(), str))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch { }

            return true;
        }

        /// <summary>
        /// Same test as the string overload, using the column's name as the text to match.
        /// </summary>
        private bool aliasExists(SmartColumn sc)
        {
            try
            {
                foreach (AggregateExpression aggregateExpr in lstAggregateExpressions)
                {
                    if (GlobalVariables.match(aggregateExpr.tbAlias.Text.Trim(), sc.tbColumnName.Text))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch { }

            return true;
        }

        private void btnAddAggregate_Click(object sender, RoutedEventArgs e)
        {
            // The alias is fixed, so this button adds at most one row_count column until that
            // alias is removed or renamed.
            string str = "row_count";
            if (!aliasExists(str))
            {
                AggregateExpression aggregateExpr = new AggregateExpression();
                aggregateExpr.tbAlias.Text = str;
                aggregateExpr.tbExpression.Text = "COUNT(*)";
                GlobalVariables.loadSupportedDataTypes(step.getJobType(), aggregateExpr.cbDataType);

                // BIGINT, Int64 and Long are tried in turn, because the list loaded above differs
                // by job type and these names cover the integer types different job types offer.
                GlobalVariables.selectComboValue(aggregateExpr.cbDataType, "BIGINT");
                GlobalVariables.selectComboValue(aggregateExpr.cbDataType, "Int64");
                GlobalVariables.selectComboValue(aggregateExpr.cbDataType, "Long");

                aggregateExpr.rbAggregate.IsChecked = true;
                lstAggregateExpressions.Add(aggregateExpr);
                pushInputColumns(aggregateExpr);
            }
        }

        private void btnDeleteAggregate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With nothing selected the cast gives null and Remove finds nothing, so the list
                // is unchanged.
                lstAggregateExpressions.Remove((AggregateExpression)displayListOutputColumns.SelectedItem);
            }
            catch { }
        }

        private void btnClearAggregate_Click(object sender, RoutedEventArgs e)
        {
            lstAggregateExpressions.Clear();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                this.Hide();
            }
        }

        private bool check()
        {
            bool flag = true;
            // The loop does not stop at the first failure, so check() is called on every
            // expression.
            foreach (AggregateExpression expr in lstAggregateExpressions)
            {
                if (!expr.check())
                {
                    flag = false;
                }
            }

            if (!flag) return false;
            return true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void btnEditHavingExpression_Click(object sender, RoutedEventArgs e)
        {
            // The builder starts from the current having text, and OK replaces it with the trimmed
            // result.
            GenericExpressionBuilder gBuilder = new GenericExpressionBuilder(step, tbHavingExpression.Text);
            gBuilder.initColumns(this, true);
            // Only the having builder gets an empty encloser; the filter builder below keeps its
            // default.
            gBuilder.setEncloser("");
            gBuilder.Owner = step.getJobWindow();
            gBuilder.ShowDialog();

            if (gBuilder.okPressed)
            {
                tbHavingExpression.Text = gBuilder.tbExpression.Text.Trim();
            }

            // The builder is closed even when it was cancelled, after its okPressed has been read.
            gBuilder.Close();
        }

        private void btnFilterExpression_Click(object sender, RoutedEventArgs e)
        {
            GenericExpressionBuilder gBuilder = new GenericExpressionBuilder(step, tbFilterExpression.Text);
            gBuilder.initColumns(this, false);
            gBuilder.Owner = step.getJobWindow();
            gBuilder.ShowDialog();

            if (gBuilder.okPressed)
            {
                tbFilterExpression.Text = gBuilder.tbExpression.Text.Trim();
                
            }

            gBuilder.Close();
        }

        private void tbSearchSource_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The match ignores case and looks for a substring, so StartsWith adds nothing. An
                // empty box matches every column because Contains("") is true. For example, am
                // keeps both Amount and name.
                string strSearch = tbSearchSource.Text.ToLower().Trim();

                string regStr = strSearch.ToLower();

                var expressionPairs = from SmartColumn in lstSourceColumns select new { SmartColumn = SmartColumn, item_name = SmartColumn.tbColumnName.Text };
                var filteredExpressionPairs = from a in expressionPairs where a.item_name.ToLower().StartsWith(regStr) || a.item_name.ToLower().Contains(regStr) select a;
                IEnumerable<SmartColumn> updatedPairs = from b in filteredExpressionPairs select b.SmartColumn;

                displayListSourceColumns.ItemsSource = updatedPairs;
            }
            catch { }
        }

        private void tbSearchTarget_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                string strSearch = tbSearchTarget.Text.ToLower().Trim();

                string regStr = strSearch.ToLower();

                var expressionPairs = from AggregateExpression in lstAggregateExpressions select new { AggregateExpression = AggregateExpression, item_name = AggregateExpression.tbAlias.Text };
                // Unlike the source search, this one also matches the expression text, so typing
                // count finds an alias row_count and an expression COUNT(*).
                var filteredExpressionPairs = from a in expressionPairs where a.item_name.ToLower().StartsWith(regStr) || a.item_name.ToLower().Contains(regStr) || a.AggregateExpression.tbExpression.Text.ToLower().Contains(regStr) select a;
                IEnumerable<AggregateExpression> updatedPairs = from b in filteredExpressionPairs select b.AggregateExpression;

                displayListOutputColumns.ItemsSource = updatedPairs;
            }
            catch { }
        }

        private void btnAddFFX_Click(object sender, RoutedEventArgs e)
        {
            if (displayListOutputColumns.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select at least one column");
                return;
            }

            // The dialog starts with trim($EXPRESSION) as its template, and the user may edit it.
            MaestroDialog md = new MaestroDialog("trim($EXPRESSION)");
            md.Owner = this;
            md.ShowDialog();
            if (md.okPressed && md.tbOutput.Text.Trim().Length > 0)
            {
                foreach (AggregateExpression expr in displayListOutputColumns.SelectedItems)
                {
                    // Each selected expression is put in place of $EXPRESSION; amount becomes
                    // trim(amount). An empty template leaves the expressions unchanged.
                    expr.tbExpression.Text = md.tbOutput.Text.Replace("$EXPRESSION", expr.tbExpression.Text);
                }
            }
        }
    }
}
