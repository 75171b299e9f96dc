/*
 * Modal editor for a JDBCWatch step. The constructor fills the connection and minute combos and
 * preselects the step's current values, and check() validates the inputs. OK or Cancel set
 * okPressed and hide the window so the step can read the controls afterwards. The test button runs
 * the query in a PreviewJdbc window without saving anything to the step.
 */
using BRALEVAN.GeneralWindow;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for JdbcWatchWindow.xaml
    /// </summary>
    public partial class JdbcWatchWindow : Window
    {
        JDBCWatch step = null;
        public bool okPressed = false;
        public JdbcWatchWindow(JDBCWatch stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = stepItem;
            this.step.getJobWindow().populateOnstageConnections(cbConnection);
            // loadComboValues must run before the selectComboValue calls below, since a stored
            // value can only be selected once it is an item in the combo.
            loadComboValues();
            GlobalVariables.selectComboConnectionId(cbConnection, step.connectionId);

            // Empty stored text is not written, which leaves the box as the XAML sets it.
            if (step.matchValues.Length > 0)
                tbMatch.Text = step.matchValues;

            if (step.jdbcQuery.Length > 0)
                tbQuery.Text = step.jdbcQuery;

            GlobalVariables.selectComboValue(cbTimeout, step.maxWaitMinutes);
            GlobalVariables.selectComboValue(cbInterval, step.checkIntervalMinutes);
            checkTimeoutSuccess.IsChecked = step.successOnTimeout;
        }
        private bool check()
        {
            // The checks run in order and stop at the first failure, so only one message is shown
            // per click.
            if (cbConnection.SelectedIndex < 0) { MessageBox.Show("Connection missing", "Error"); return false; }
            if (tbMatch.Text.Length < 1) { MessageBox.Show("Match value missing", "Error"); return false; }
            if (tbQuery.Text.Length < 1) { MessageBox.Show("Query missing", "Error"); return false; }
            if (cbInterval.SelectedIndex < 0){ MessageBox.Show("File check interval missing", "Error"); return false; }
            if (cbTimeout.SelectedIndex < 0) { MessageBox.Show("Timeout value missing", "Error"); return false; }
            return true;
        }
        private void btnTestQuery_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                // Runs the query text as typed against the selected connection; this preview
                // stores nothing on the step.
                PreviewJdbc previewWindow = new PreviewJdbc(GlobalVariables.getSelectedComboConnectionId(cbConnection), "$SYSTEM_DEFAULT_DATABASE", tbQuery.Text, 100);
                previewWindow.Owner = this;
                previewWindow.ShowDialog();
                previewWindow.Close();
            }
        }
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                this.okPressed = true;
                // Hides instead of closing so JDBCWatch.showInterface can still read the controls
                // after ShowDialog returns.
                this.Hide();
            }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }

        private void loadComboValues()
        {
            // Timeout choices run from 30 to 7200 minutes (five days) and interval choices from 1
            // to 240. Both are added as strings, matching the string fields they are read from and
            // written back to.
            cbTimeout.Items.Add("30");
            cbTimeout.Items.Add("60");
            cbTimeout.Items.Add("90");
            cbTimeout.Items.Add("120");
            cbTimeout.Items.Add("240");
            cbTimeout.Items.Add("480");
            cbTimeout.Items.Add("720");
            cbTimeout.Items.Add("1080");
            cbTimeout.Items.Add("1440");
            cbTimeout.Items.Add("2880");
            cbTimeout.Items.Add("4320");
            cbTimeout.Items.Add("5760");
            cbTimeout.Items.Add("7200");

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
            cbInterval.Items.Add("240");
        }
    }
}
