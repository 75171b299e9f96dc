/*
 * Dialog where the user builds two SQL column expressions and two filter conditions, one pair for
 * a source side and one for a target side, by typing or by copying templates from two pick lists.
 * Templates use $column where a column name goes and $expression where the built expression goes.
 * OK accepts only when each of the four text boxes contains its placeholder; it then sets
 * okPressed and hides the window, so the instance and its text stay readable by whoever holds it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for MetricsExpressionSelector.xaml
    /// </summary>
    public partial class MetricsExpressionSelector : Window
    {
        /// <summary>
        /// Starts false; set true only after OK passes all four placeholder checks, and set back to
        /// false by Cancel.
        /// </summary>
        public Boolean okPressed;

        public MetricsExpressionSelector()
        {
            InitializeComponent();
            // Expression templates: cast to Date truncates to the day, and the to_char forms give
            // day, month or year text keys.
            listExpression.Items.Add("cast($column as Date)");
            listExpression.Items.Add("to_char($column ,'YYYY-MM-DD')");
            listExpression.Items.Add("to_char($column ,'YYYY-MM')");
            listExpression.Items.Add("to_char($column ,'YYYY')");

            // Conditions come in groups of three for windows of 1, 3, 7, 30, 60 and 100 days: one
            // against current_date, one against current_timestamp, and one in a today() with
            // INTERVAL N DAY syntax. Each range is half-open, e.g. the 7-day form covers seven
            // days back up to but excluding the current date or time.
            listCondition.Items.Add("$expression >= current_date - interval '1 days' and $expression < current_date");
            listCondition.Items.Add("$expression >= current_timestamp - interval '1 days' and $expression < current_timestamp");
            listCondition.Items.Add("$expression >= today() - INTERVAL 1 DAY and $expression < today()");
            listCondition.Items.Add("$expression >= current_date - interval '3 days' and $expression < current_date");
            listCondition.Items.Add("$expression >= current_timestamp - interval '3 days' and $expression < current_timestamp");
            listCondition.Items.Add("$expression >= today() - INTERVAL 3 DAY and $expression < today()");
            listCondition.Items.Add("$expression >= current_date - interval '7 days' and $expression < current_date");
            listCondition.Items.Add("$expression >= current_timestamp - interval '7 days' and $expression < current_timestamp");
            listCondition.Items.Add("$expression >= today() - INTERVAL 7 DAY and $expression < today()");
            listCondition.Items.Add("$expression >= current_date - interval '30 days' and $expression < current_date");
            listCondition.Items.Add("$expression >= current_timestamp - interval '30 days' and $expression < current_timestamp");
            listCondition.Items.Add("$expression >= today() - INTERVAL 30 DAY and $expression < today()");
            listCondition.Items.Add("$expression >= current_date - interval '60 days' and $expression < current_date");
            listCondition.Items.Add("$expression >= current_timestamp - interval '60 days' and $expression < current_timestamp");
            listCondition.Items.Add("$expression >= today() - INTERVAL 60 DAY and $expression < today()");
            listCondition.Items.Add("$expression >= current_date - interval '100 days' and $expression < current_date");
            listCondition.Items.Add("$expression >= current_timestamp - interval '100 days' and $expression < current_timestamp");
            listCondition.Items.Add("$expression >= today() - INTERVAL 100 DAY and $expression < today()");

        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // These are plain substring tests: empty text fails because it lacks the placeholder,
            // any text containing it passes, and the first failing box stops the checks with a
            // message.
            if (!tbSourceExpression.Text.Contains("$column"))
            {
                MessageBox.Show("Source expression is empty or invalid, must reference $column");
                return;
            }
            if (!tbTargetExpression.Text.Contains("$column"))
            {
                MessageBox.Show("Target expression is empty or invalid, must reference $column");
                return;
            }
            if (!tbSourceExpressionFilter.Text.Contains("$expression"))
            {
                MessageBox.Show("Source filter condition is empty or invalid, must reference $expression");
                return;
            }
            if (!tbTargetExpressionFilter.Text.Contains("$expression"))
            {
                MessageBox.Show("Target filter condition is empty or invalid, must reference $expression");
                return;
            }
            okPressed = true;
            // Hide rather than Close keeps the window instance, so okPressed and the four text
            // boxes can still be read through it.
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void mAddSrc_Click(object sender, RoutedEventArgs e)
        {
            // A negative SelectedIndex means nothing is selected and SelectedItem would be null;
            // the chosen template replaces the whole box rather than being inserted at the caret.
            if (listExpression.SelectedIndex >= 0)
            {
                tbSourceExpression.Text = listExpression.SelectedItem.ToString();
            }
        }

        private void mAddTgt_Click(object sender, RoutedEventArgs e)
        {
            if (listExpression.SelectedIndex >= 0)
            {
                tbTargetExpression.Text = listExpression.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Same pattern for conditions: the selected condition overwrites the source filter box,
        /// and the handler below writes the target filter box.
        /// </summary>
        private void mAddSrcFilter_Click(object sender, RoutedEventArgs e)
        {
            if (listCondition.SelectedIndex >= 0)
            {
                tbSourceExpressionFilter.Text = listCondition.SelectedItem.ToString();
            }
        }

        private void mAddTgtFilter_Click(object sender, RoutedEventArgs e)
        {
            if (listCondition.SelectedIndex >= 0)
            {
                tbTargetExpressionFilter.Text = listCondition.SelectedItem.ToString();
            }
        }
    }
}
