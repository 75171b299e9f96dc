/*
 * Shows a condition string in a text box whose editing is switched on and off by a checkbox.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Logica di interazione per WhereCondition.xaml
    /// </summary>
    public partial class WhereCondition : UserControl
    {
        public WhereCondition(string condition)
        {
            InitializeComponent();
            tbCondition.Text = condition;
        }

        private void checkEdit_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable; a null, indeterminate state counts as unchecked and disables
            // the box.
            if (checkEdit.IsChecked == true)
            {
                tbCondition.IsEnabled = true;
            }
            else
            {
                tbCondition.IsEnabled = false;
            }
        }
    }
}
