/*
 * Dialog for choosing the key and sort columns of a DeDupe step. The constructor fills a
 * ColumnContainer from the step's saved transit columns, or from the upstream arrow's columns when
 * none are saved. It then ticks the key box of each saved key name and the sort box of each column
 * whose enclosed name appears in the saved sort expression. mainTab_SelectionChanged appends
 * ticked sort columns to tbOrders. OK and Cancel only hide the window, so the caller can still
 * read okPressed and container after ShowDialog returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using BRALEVAN.UserControls;
namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Interaction logic for DeDupeWindow.xaml
    /// </summary>
    public partial class DeDupeWindow : Window
    {
        /// <summary>
        /// Set only by the two buttons; OK sets it only after check() passes.
        /// </summary>
        public bool okPressed;
        public ColumnContainer container;
        private DeDupe step;

        public DeDupeWindow(DeDupe step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            step = step_in;
            container = new ColumnContainer();
            columnGrid.Children.Add(container);
            container.Margin = new Thickness(0, 5, 0, 0);
            container.title.Header = "Input/Output Columns";

            foreach (BRALEVAN.MetaData.ColumnMeta column in step.transitColumns)
            {
                container.add(column.getSmartColumn());
            }

            // Falls back to the incoming arrow's columns when the step has no saved transit
            // columns.
            if (container.lbColumns.Count == 0)
            {
                foreach (BRALEVAN.MetaData.ColumnMeta column in step.getArrowInput1())
                {
                    container.add(column.getSmartColumn());
                }
            }

            foreach (string keycolumn in step.keyColumns)
            {
                // A saved key name with no matching column gives null and is skipped, so stale
                // keys are dropped silently.
                SmartColumn col = container.getSmartColumnByName(keycolumn);
                if(col != null)
                {
                    col.checkKey.IsChecked = true;
                }
            }

            tbOrders.Text = step.sortExpression;

            foreach (SmartColumn col in container.lbColumns)
            {
                // This is a plain substring test on the name with tokenEncloser on both sides, so
                // the saved expression's own order and direction are left untouched.
                if (tbOrders.Text.Contains(step.getJobWindow().tokenEncloser + col.tbColumnName.Text + step.getJobWindow().tokenEncloser))
                {
                    col.checkSort.IsChecked = true;
                }
            }

            container.showOptions(step);

            // Called directly with null arguments, which the handler never reads, to append any
            // ticked sort column missing from the text.
            mainTab_SelectionChanged(null, null);

            tbExpressionTemplate.Text = step.expressionTemplate.Trim();
        }

        private bool check()
        {
            

            // The first failed test shows its message and returns, so a form missing both kinds
            // reports only the missing key.
            if (container.getTagCount("key") == 0)
            {
                MessageBox.Show("Missing key column(s)");
                return false;
            }
            if (container.getTagCount("sort") == 0)
            {
                MessageBox.Show("Missing sort column(s)");
                return false;
            }

            return true;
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

        /// <summary>
        /// Only appends and never removes, so unticking a column leaves its entry in the text.
        /// Entries follow the container's column order and always get ASC. With two ticked columns
        /// a and b and empty text, the result is enclosed a ASC, then a comma, then enclosed b ASC.
        /// </summary>
        private void mainTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (SmartColumn col in container.lbColumns)
            {
                if (col.checkSort.IsChecked == true)
                {

                    if (tbOrders.Text.Contains(step.getJobWindow().tokenEncloser + col.tbColumnName.Text + step.getJobWindow().tokenEncloser) == false)
                    {
                        if (tbOrders.Text.Length == 0)
                        {
                            tbOrders.Text = step.getJobWindow().tokenEncloser + col.tbColumnName.Text + step.getJobWindow().tokenEncloser + " ASC";
                        }
                        else
                        {
                            tbOrders.Text = tbOrders.Text + ", " + step.getJobWindow().tokenEncloser + col.tbColumnName.Text + step.getJobWindow().tokenEncloser + " ASC";
                        }
                    }
                }
                 
            }
        }

        private void btnResetSort_Click(object sender, RoutedEventArgs e)
        {
            // Clearing first rebuilds the text from the ticked boxes alone, so manual edits and
            // entries for unticked columns are lost.
            tbOrders.Text = "";

            mainTab_SelectionChanged(null, null);

            if (tbOrders.Text.Length == 0)
            {
                MessageBox.Show("Please check mark at least one sort column");
            }
        }
    }
}
