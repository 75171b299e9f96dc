/*
 * Modal editor for an Aggregate step that shows one AggregateColumnMetaUI row per column in
 * lstAggregateItems. Rows come from the step's saved columns, or from the first input arrow's
 * columns when none are saved or when Refresh is pressed. Each row's output data type combo is
 * filled from the data type list of the first input column. OK runs check, which rejects duplicate
 * output names, an empty list, any row failing its own check and, for HADOOP_SPARK jobs,
 * unsupported output types.
 */
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.TextFormatting;

namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Interaction logic for AggregateWindow.xaml
    /// </summary>
    public partial class AggregateWindow : Window
    {
        private Aggregate step;
        public Boolean okPressed = false;
        /// <summary>
        /// Rows in display order; Aggregate.showInterface turns each one into an output column and
        /// an AggregateColumnMeta.
        /// </summary>
        public ObservableCollection<AggregateColumnMetaUI> lstAggregateItems;

        public AggregateWindow(Aggregate stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            lstAggregateItems = new ObservableCollection<AggregateColumnMetaUI>();

            this.step = stepItem;
            //LOAD COLUMN META
            foreach (AggregateColumnMeta column in step.aggregateColumnList)
            {
                // Each saved column becomes a row whose aggregate choices come from
                // step.getAggregates().
                lstAggregateItems.Add(
                    column.getAggregateMetaColumnUI(step, step.getAggregates())
                );
            }

            // A step with no saved columns starts with one row per input column, as if Refresh had
            // been pressed.
            if (lstAggregateItems.Count == 0)
            {
                btnRefresh_Click(null, null);
            }
            // Any exception while collecting data types is swallowed, leaving the rows with
            // whatever types were added before it.
            try
            {

                //======= FOR COLUMNS THAT HAVE NO DATA TYPE OR CANNOT FIND
                if (step.getArrowInput1().Count > 0)
                {
                    // Data types come from the combo box built for the first input column. Each
                    // type is appended to every row's output type list, and the row's check(false)
                    // is re-run after each addition.
                    foreach (String item in step.getArrowInput1()[0].getSmartColumn().getDataTypeComboBox(step).Items)
                    {

                        foreach (AggregateColumnMetaUI column in lstAggregateItems)
                        {
                            column.tbOutputDataType.Items.Add(item);
                            column.check(false);
                        }

                    }
                }
            }
            catch
            {
            }
            // Binding happens after the rows are filled; the search box later applies a filter
            // to this binding's view.
            lbAggregates.ItemsSource = lstAggregateItems;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Tests run in order, and the first failure shows its message (or leaves it to the row)
        /// and returns false.
        /// </summary>
        private Boolean check()
        {
            foreach (AggregateColumnMetaUI item in lstAggregateItems)
            {
                // The count includes the row itself, so a value above 1 means another row shares
                // the output name; two rows named total give a count of 2 for each.
                if (checkOutputColumnCount(item) > 1)
                {
                    MessageBox.Show("Duplicate output column: " + item.tbOutputColumn.Text);
                    return false;
                }
            }

            if (lstAggregateItems.Count == 0)
            {
                MessageBox.Show("Data is empty");
                return false;
            }

            foreach (AggregateColumnMetaUI item in lstAggregateItems)
            {
                // Stops at the first row whose check(true) returns false.
                if (!item.check(true))
                {
                    return false;
                }
            }

            //RUN ON WHICH PLATFORM
            if (GlobalVariables.match(step.getJobType(), "HADOOP_SPARK"))
            {
                foreach (AggregateColumnMetaUI item in lstAggregateItems)
                {
                    if (!GlobalVariables.isHadoopSparkDataType(item.tbOutputDataType.Text))
                    {
                        MessageBox.Show("Invalid data type: " + item.tbOutputColumn.Text + "(" + item.tbOutputDataType.Text + ")");
                        return false;
                    }
                }
                
            }

            return true;
        }

        /// <summary>
        /// Compares this row's output column text against every row with GlobalVariables.match, the
        /// row itself included.
        /// </summary>
        private int checkOutputColumnCount(AggregateColumnMetaUI column)
        {
            int count = 0;

            foreach (AggregateColumnMetaUI item in lstAggregateItems)
            {
                if (GlobalVariables.match(column.tbOutputColumn.Text, item.tbOutputColumn.Text))
                {
                    count += 1;
                }
            }

            return count;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Discards the current rows, including any edits, and rebuilds them from the first
            // input arrow's columns.
            lstAggregateItems.Clear();
            foreach (ColumnMeta column in step.getArrowInput1())
            {
                // Each new row maps a column to itself, with the same name and type on input and
                // output, not aggregated, and an empty aggregate name; an input amount of type int
                // becomes amount:int to amount:int.
                AggregateColumnMeta newColumn = new AggregateColumnMeta(
                    column.columnName,
                    column.dataType,
                    column.columnName,
                    column.dataType,
                    false,
                    "");
                lstAggregateItems.Add(newColumn.getAggregateMetaColumnUI(step, step.getAggregates()));
            }

            try
            {

                //======= FOR COLUMNS THAT HAVE NO DATA TYPE OR CANNOT FIND
                if (step.getArrowInput1().Count > 0)
                {
                    foreach (String item in step.getArrowInput1()[0].getSmartColumn().getDataTypeComboBox(step).Items)
                    {

                        foreach (AggregateColumnMetaUI column in lstAggregateItems)
                        {
                            column.tbOutputDataType.Items.Add(item);
                            column.check(false);
                        }

                    }
                }
            }
            catch
            {
            }
        }

        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            // Runs validation for its messages only; the result is ignored and the window stays
            // open.
            check();
        }

        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The key is trimmed and lowercased and matched as a substring of the lowercased input
            // column name, so "AMT" finds "total_amt", and an empty key keeps every row.
            String key = tbSearch.Text.Trim().ToLower();
            // The list box stays bound to lstAggregateItems and only its view is filtered, while
            // check() and the caller still go through the full list, including hidden rows.
            CollectionViewSource.GetDefaultView(lstAggregateItems).Filter =
                o => ((AggregateColumnMetaUI)o).tbInputColumn.Text.ToLower().Contains(key);
        }
    }
}
