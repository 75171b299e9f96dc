/*
 * Edits a Function step's column list inside a ColumnContainer. Input (non-expression) columns are
 * read-only pass-throughs, while expression columns stay editable. The list starts from
 * step.transitColumns, and Refresh replaces only the input columns with the step's current first
 * input, leaving expressions in place. check() runs revalidate() first and then rejects invalid
 * columns, UNKNOWN markers, an empty list and duplicate names. OK sets okPressed and hides the
 * window only when check() passes.
 */
using BRALEVAN.UserControls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MD = BRALEVAN.MetaData;

namespace BRALEVAN.Steps.CommonTransform
{
    public partial class FunctionWindow : Window
    {
        public ColumnContainer container;
        public bool okPressed = false;
        public Function step;

        public FunctionWindow(Function stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepItem;

            // The container is built in code and placed in columnGrid; no other layout holds the
            // column list.
            container = new ColumnContainer();
            columnGrid.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);
            container.title.Header = "Manage Expression Columns";

            foreach (MD.ColumnMeta col in step.transitColumns)
            {
                container.add(col.getSmartColumn());
            }

            // Running revalidate() once before wiring the buttons sets each loaded column's
            // options and editability.
            revalidate();
            container.btnRefresh.Visibility = Visibility.Visible;
            container.btnAdd.Visibility = Visibility.Visible;
            container.btnExpression.Visibility = Visibility.Visible;
            container.btnCheck.Visibility = Visibility.Visible;
            container.btnDelete.Visibility = Visibility.Visible;
            container.btnAdd.Click += new RoutedEventHandler(btnAdd_Click);
            container.btnRefresh.Click += new RoutedEventHandler(btnRefresh_Click);
            container.btnExpression.Click += new RoutedEventHandler(btnExpression_Click);
            container.lbColumnsDisplay.MouseDoubleClick += new MouseButtonEventHandler(lbColumnsDisplay_MouseDoubleClick);
            container.showOptions(step);
        }

        private void lbColumnsDisplay_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Editing needs exactly one selected column. When none or several are selected, a
            // message appears only if expression columns exist; otherwise nothing happens.
            if (container.lbColumnsDisplay.SelectedItems.Count == 1)
            {
                SmartColumn selectedCol = (SmartColumn)container.lbColumnsDisplay.SelectedItem;
                container.modifyExpression(this, step, selectedCol);
            }
            else if (getExpressionCount() > 0)
            {
                MessageBox.Show("Please select a column", "Info", MessageBoxButton.OK, MessageBoxImage.Information);
            }

            container.showOptions(step);
        }

        private void btnExpression_Click(object sender, RoutedEventArgs e)
        {
            if (container.lbColumnsDisplay.SelectedItems.Count == 1)
            {
                SmartColumn selectedCol = (SmartColumn)container.lbColumnsDisplay.SelectedItem;
                container.modifyExpression(this, step, selectedCol);
            }
            else if (getExpressionCount() > 0)
            {
                MessageBox.Show("Please select a column", "Info", MessageBoxButton.OK, MessageBoxImage.Information);
            }

            container.showOptions(step);
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Input columns are removed one at a time, and the first remaining one is searched for
            // again after each removal because indexes shift. The loop ends when -1 is returned.
            while (getNonExpressionIndex() >= 0)
            {
                container.lbColumns.RemoveAt(getNonExpressionIndex());
            }

            // The step's current first input is added back as fresh columns, while any expression
            // columns stay as they were.
            foreach (MD.ColumnMeta col in step.getArrowInput1())
            {
                container.add(col.getSmartColumn());
            }

            if (getExpressionCount() > 0)
            {
                MessageBox.Show("Expressions are not refreshed, please select and delete them manually.", "Info", MessageBoxButton.OK, MessageBoxImage.Information);
            }

            // The result is ignored here; the call re-runs revalidate() and shows a message box
            // for the first problem it finds.
            check();
            container.showOptions(step);
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            container.addExpression(this, step);
            check();
            container.showOptions(step);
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
            this.Hide();
        }

        private bool check()
        {
            // Revalidating first refreshes each column's options and editable state before the
            // tests below read them.
            revalidate();

            foreach (SmartColumn col in container.lbColumns)
            {
                if (!col.check())
                {
                    MessageBox.Show("At least one invalid column found", "Error");
                    return false;
                }
                else if (col.cbDataType.Text.ToLower().Contains("unknown"))
                {
                    MessageBox.Show("At least one column contains UNKNOWN value for column data type", "Error");
                    return false;
                }
                else if (col.getExpression().ToLower().Contains("$unknown"))
                {
                    MessageBox.Show("At least one column contains $UNKNOWN value for column expression", "Error");
                    return false;
                }
                else if (col.tbColumnName.Text.ToLower().Contains("$unknown"))
                {
                    MessageBox.Show("At least one column contains $UNKNOWN value for column name", "Error");
                    return false;
                }
            }

            // A list with no columns at all is rejected after the per-column loop.
            if (container.lbColumns.Count == 0)
            {
                MessageBox.Show("Empty expressions", "Error");
                return false;
            }

            // Runs after the per-column tests, so only a list that passes them can report
            // duplicates.
            if (hasDuplicate()) { MessageBox.Show("Duplicate aliases detected", "Error"); return false; }

            return true;
        }

        private void revalidate()
        {
            foreach (SmartColumn col in container.lbColumns)
            {
                col.showOptions(step);
                col.check();

                // Only expression columns can be edited; input columns stay read-only.
                if (col.isExpression) { col.editable(true); }
                else { col.editable(false); }
            }
        }

        private bool hasDuplicate()
        {
            foreach (SmartColumn col in container.lbColumns)
            {
                // Each column counts itself once, so a count of 2 or more means another column
                // matches; with id, name, id, the count for id is 2.
                if (getCount(col.tbColumnName.Text) >= 2) return true;
            }

            return false;
        }

        private int getCount(string column_name)
        {
            int count = 0;

            foreach (SmartColumn col in container.lbColumns)
            {
                if (GlobalVariables.match(col.tbColumnName.Text, column_name))
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Returns the index of the first input column, or -1 when every column is an expression.
        /// </summary>
        private int getNonExpressionIndex()
        {
            for (int count = 0; count < container.lbColumns.Count; count++)
            {
                if (!container.lbColumns[count].isExpression)
                {
                    return count;
                }
            }

            return -1;
        }

        private int getExpressionCount()
        {
            int count = 0;

            for (int i = 0; i < container.lbColumns.Count; i++)
            {
                if (container.lbColumns[i].isExpression)
                {
                    count++;
                }
            }

            return count;
        }
    }
}
