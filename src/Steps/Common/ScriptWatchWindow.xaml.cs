/*
 * Dialog for editing a ScriptWatch step. It fills fixed lists of timeout minutes, check-interval
 * minutes and timeout states, then shows the step's current script, match values and selections.
 * OK requires both texts to be non-blank and every list to have a selection, then sets okPressed
 * and hides the window. Cancel clears okPressed and hides it. ScriptWatch.showInterface reads the
 * controls afterwards and closes the window.
 */
using System.Windows;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for ScriptWatchWindow.xaml
    /// </summary>
    public partial class ScriptWatchWindow : Window
    {
        /// <summary>
        /// Read only in the constructor to preload the controls; the results reach the step through
        /// ScriptWatch.showInterface.
        /// </summary>
        private ScriptWatch step;
        public bool okPressed = false;
        public ScriptWatchWindow(ScriptWatch step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;

            // Timeout choices run from 5 minutes up to 1440 minutes, which is 24 hours. These
            // lists must be filled before the selectComboValue calls below, which choose among
            // these entries.
            cbTimeout.Items.Add("5");
            cbTimeout.Items.Add("10");
            cbTimeout.Items.Add("15");
            cbTimeout.Items.Add("20");
            cbTimeout.Items.Add("25");
            cbTimeout.Items.Add("30");
            cbTimeout.Items.Add("45");
            cbTimeout.Items.Add("60");
            cbTimeout.Items.Add("75");
            cbTimeout.Items.Add("90");
            cbTimeout.Items.Add("105");
            cbTimeout.Items.Add("120");
            cbTimeout.Items.Add("150");
            cbTimeout.Items.Add("180");
            cbTimeout.Items.Add("240");
            cbTimeout.Items.Add("300");
            cbTimeout.Items.Add("360");
            cbTimeout.Items.Add("420");
            cbTimeout.Items.Add("480");
            cbTimeout.Items.Add("720");
            cbTimeout.Items.Add("1080");
            cbTimeout.Items.Add("1440");

            // Check intervals run from 1 to 240 minutes.
            cbInterval.Items.Add("1");
            cbInterval.Items.Add("2");
            cbInterval.Items.Add("5");
            cbInterval.Items.Add("10");
            cbInterval.Items.Add("15");
            cbInterval.Items.Add("30");
            cbInterval.Items.Add("45");
            cbInterval.Items.Add("60");
            cbInterval.Items.Add("90");
            cbInterval.Items.Add("120");
            cbInterval.Items.Add("180");
            cbInterval.Items.Add("240");

            // These three strings are the values ScriptWatch stores as timeoutState.
            cbTimeoutState.Items.Add("SKIPPED");
            cbTimeoutState.Items.Add("FAILED");
            cbTimeoutState.Items.Add("SUCCESSFUL");


            tbShellScript.Text = step.shellScript;
            tbWatchValue.Text = step.matchValues;
            GlobalVariables.selectComboValue(cbTimeout, step.timeoutMinutes);
            GlobalVariables.selectComboValue(cbInterval, step.intervalMinutes);
            GlobalVariables.selectComboValue(cbTimeoutState, step.timeoutState);


        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Texts are checked after trimming, matching the trimmed values ScriptWatch stores, so
            // whitespace-only input is rejected.
            if (tbShellScript.Text.Trim().Length == 0)
            {
                _ = MessageBox.Show("Script is missing");
                return;
            }
            if (tbWatchValue.Text.Trim().Length == 0)
            {
                _ = MessageBox.Show("Watch value is missing");
                return;
            }
            // A combo with no selection would leave SelectedValue null for the caller's ToString
            // call, so each one must be set.
            if (cbTimeout.SelectedIndex < 0)
            {
                _ = MessageBox.Show("Timeout value is missing");
                return;
            }
            if (cbInterval.SelectedIndex < 0)
            {
                _ = MessageBox.Show("Check interval value is missing");
                return;
            }
            if (cbTimeoutState.SelectedIndex < 0)
            {
                _ = MessageBox.Show("Timeout state value is missing");
                return;
            }
            okPressed = true;
            Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }
    }

}
