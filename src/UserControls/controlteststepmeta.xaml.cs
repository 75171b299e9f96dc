/*
 * Shows one test step as its id, a "(type) name" caption and two check boxes for expected and
 * actual, and paints itself red whenever neither box is checked. It can be built from a
 * ControlTestRow, leaving both boxes at their XAML defaults, or from plain strings with the check
 * states supplied. clone goes through the string constructor, so a copy carries the id, type, name
 * and both check states.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for ControlTestStepMeta.xaml
    /// </summary>
    public partial class ControlTestStepMeta : UserControl
    {
        /// <summary>
        /// Default type code and name, both overwritten by either constructor.
        /// </summary>
        public string testType = "C";
        public string testName = "TestName";
        public ControlTestStepMeta(ControlTestRow row)
        {
            InitializeComponent();
            tbTestId.Text = row.test_id;
            // The caption shown is "(type) name", while testName and testType keep the two parts
            // separately for clone.
            tbTestName.Text = "(" + row.tbTestType.Text + ") " + row.tbTestName.Text;
            checkExpected.Click += CheckClicked;
            checkActual.Click += CheckClicked;
            testName = row.tbTestName.Text;
            testType = row.tbTestType.Text;
            // Sets the initial colour so an unchecked row is red before any click.
            check();
        }

        private void CheckClicked(object sender, RoutedEventArgs e)
        {
            check();
        }

        public ControlTestStepMeta(string test_id, string test_type, string test_name, string expected, string actual)
        {
            InitializeComponent();
            tbTestId.Text = test_id;
            tbTestName.Text = "(" + test_type + ") " + test_name;
            checkExpected.IsChecked = GlobalVariables.isTrue(expected);
            checkActual.IsChecked = GlobalVariables.isTrue(actual);
            testName = test_name;
            testType = test_type;
            check();

            checkExpected.Click += CheckClicked;
            checkActual.Click += CheckClicked;
        }

        public ControlTestStepMeta clone()
        {
            // Check states travel as the text of bool.ToString and are read back through
            // GlobalVariables.isTrue in the other constructor.
            return new ControlTestStepMeta(tbTestId.Text, testType, testName, isExpected().ToString(), isActual().ToString());
        }

        public bool isActual()
        {
            // An indeterminate (null) box counts as not checked here.
            return checkActual.IsChecked ?? false;
        }

        public bool isExpected()
        {
            return checkExpected.IsChecked ?? false;
        }

        public bool isTestId(string testId)
        {
            return GlobalVariables.match(testId, tbTestId.Text);
        }

        public bool check()
        {
            // Only an explicit false on both boxes marks the row red; an indeterminate box
            // compares unequal to false, so it counts as checked.
            if (checkExpected.IsChecked == false && checkActual.IsChecked == false)
            {
                this.Background = System.Windows.Media.Brushes.Red;
                return false;
            }
            else
            {
                this.Background = System.Windows.Media.Brushes.Transparent;
                return true;
            }
        }
    }
}
