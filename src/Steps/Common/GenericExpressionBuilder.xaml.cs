using BRALEVAN.MetaData;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Expression editor. Double clicking a column, function or template inserts it into
    /// tbExpression at the caret.
    /// </summary>
    public partial class GenericExpressionBuilder : Window
    {
        public bool okPressed = false;
        private StepItem step = null;
        /// <summary>
        /// Wrapped around column names on insert; "" inserts names as they stand.
        /// </summary>
        private string encloser = null;

        /// <summary>
        /// The owner is a step, an OnstageWindow or an MppTableWindow; it gives the step whose
        /// function lists are offered and the default encloser.
        /// </summary>
        public GenericExpressionBuilder(object owner, string expression)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            tbExpression.Text = expression ?? "";

            if (owner is OnstageWindow)
            {
                step = ((OnstageWindow)owner).step;
                encloser = ((OnstageWindow)owner).tokenEncloser;
            }
            else if (owner is MppTableWindow)
            {
                step = ((MppTableWindow)owner).step;
            }
            else if (owner is StepItem)
            {
                step = (StepItem)owner;
            }

            if (encloser == null)
            {
                encloser = "\"";
                try
                {
                    encloser = step.getJobWindow().tokenEncloser;
                }
                catch
                {
                }
            }

            // The lists are empty when the step is not on a job canvas or the job has not
            // loaded them.
            try
            {
                addFunctions(listFunctions, step.getFunctions());
                addFunctions(listAggregates, step.getAggregates());
                addFunctions(listUDF, step.getUDF());
                foreach (string template in step.getAnalytic())
                {
                    listAnalytic.Items.Add(template);
                }
            }
            catch
            {
            }
        }

        private void addFunctions(ListBox list, List<FunctionData> functions)
        {
            if (functions == null)
            {
                return;
            }
            foreach (FunctionData function in functions)
            {
                // A control has one parent, so each list gets its own clones.
                list.Items.Add(function.clone());
            }
        }

        public void setEncloser(string encloser_in)
        {
            encloser = encloser_in;
        }

        public void initColumns(List<ColumnMeta> columns)
        {
            listColumns.Items.Clear();
            foreach (ColumnMeta column in columns)
            {
                addColumn(column.columnName);
            }
        }

        /// <summary>
        /// Names given as "alias.column" keep the alias outside the encloser.
        /// </summary>
        public void initColumns(List<string> columns)
        {
            listColumns.Items.Clear();
            foreach (string column in columns)
            {
                addColumn(column);
            }
        }

        /// <summary>
        /// A having condition is built on the aliases of the output expressions, which already
        /// carry their enclosers, and may use aggregates; a filter is built on the input columns.
        /// </summary>
        public void initColumns(Function2Window window, bool isHaving)
        {
            listColumns.Items.Clear();
            if (isHaving)
            {
                foreach (AggregateExpression expression in window.lstAggregateExpressions)
                {
                    listColumns.Items.Add(new ListBoxItem() { Content = expression.tbAlias.Text.Trim(), Tag = expression.tbAlias.Text.Trim() });
                }
                tabAggregates.Visibility = Visibility.Visible;
            }
            else
            {
                initColumns(window.step.getArrowInput1());
            }
        }

        /// <summary>
        /// Aggregates are offered only for an aggregate expression, not for a scalar one.
        /// </summary>
        public void initColumns(AggregateExpression expression, bool isScalar, List<ColumnMeta> columns)
        {
            initColumns(columns);
            tabAggregates.Visibility = isScalar ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// The text to insert is kept in Tag and built when inserted, so setEncloser may be called
        /// before or after initColumns.
        /// </summary>
        private void addColumn(string name)
        {
            listColumns.Items.Add(new ListBoxItem() { Content = name });
        }

        private string getColumnText(ListBoxItem item)
        {
            if (item.Tag != null)
            {
                return item.Tag.ToString();
            }
            string name = item.Content.ToString();
            int dot = name.LastIndexOf('.');
            if (dot > 0)
            {
                return name.Substring(0, dot + 1) + encloser + name.Substring(dot + 1) + encloser;
            }
            return encloser + name + encloser;
        }

        private void insertText(string text)
        {
            int position = tbExpression.CaretIndex;
            tbExpression.Text = tbExpression.Text.Insert(position, text);
            tbExpression.CaretIndex = position + text.Length;
            tbExpression.Focus();
        }

        /// <summary>
        /// The read-only text inside a function entry takes the mouse press, so the clicked entry
        /// is found from the element under the mouse rather than from the selection.
        /// </summary>
        private void list_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DependencyObject element = e.OriginalSource as DependencyObject;
            while (element != null && !(element is FunctionData) && !(element is ListBoxItem))
            {
                element = VisualTreeHelper.GetParent(element);
            }

            if (element is ListBoxItem && ((ListBoxItem)element).Content is FunctionData)
            {
                element = (FunctionData)((ListBoxItem)element).Content;
            }

            if (element is FunctionData)
            {
                FunctionData function = (FunctionData)element;
                // Entries without a template insert the bare call.
                if (GlobalVariables.isNullOrEmpty(function.fTemplate) || function.fTemplate == "NULL")
                {
                    insertText(function.fName + "()");
                }
                else
                {
                    insertText(function.fTemplate);
                }
            }
            else if (element is ListBoxItem)
            {
                if (sender == listColumns)
                {
                    insertText(getColumnText((ListBoxItem)element));
                }
                else
                {
                    insertText(((ListBoxItem)element).Content.ToString());
                }
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            okPressed = true;
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }
    }
}
