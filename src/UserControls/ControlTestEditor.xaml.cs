using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.Support;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Edits one control test and deploys it to the server. Saving writes the new values back into
    /// the loaded ControlTestRow and then raises Saved.
    /// </summary>
    public partial class ControlTestEditor : UserControl
    {
        public event Action Saved;
        private ControlTestRow row = null;

        /// <summary>
        /// Each combo gets its own copies of the connections, because one control can sit in only
        /// one list and the same list is shared by every editor a window opens.
        /// </summary>
        public ControlTestEditor(List<OnstageControl> onstageConnectionsList)
        {
            InitializeComponent();
            // The type codes HNode and Hbuilder know: C, U, L, B and M are leaf tests, P a parent
            // and S the root.
            foreach (string testType in new string[] { "B", "C", "L", "M", "P", "S", "U" })
            {
                cbTestType.Items.Add(testType);
            }
            foreach (OnstageControl c in onstageConnectionsList)
            {
                cbExpectedConnection.Items.Add(c.clone());
                cbActualConnection.Items.Add(c.clone());
            }
        }

        public void loadData(ControlTestRow test_row)
        {
            row = test_row;
            tbTestId.Text = row.test_id;
            tbTestName.Text = row.tbTestName.Text;
            tbTestDescription.Text = row.test_desc;
            cbTestType.SelectedIndex = -1;
            GlobalVariables.selectComboValue(cbTestType, row.tbTestType.Text);
            tbTolerance.Text = row.test_tolerance;
            cbExpectedConnection.SelectedIndex = -1;
            GlobalVariables.selectComboConnectionName(cbExpectedConnection, row.expected_connection);
            tbExpectedQuery.Text = row.expected_query;
            cbActualConnection.SelectedIndex = -1;
            GlobalVariables.selectComboConnectionName(cbActualConnection, row.actual_connection);
            tbActualQuery.Text = row.actual_query;
        }

        private bool check()
        {
            if (row == null)
            {
                MessageBox.Show("No control test loaded", "Error");
                return false;
            }
            if (GlobalVariables.isNullOrEmpty(tbTestName.Text))
            {
                MessageBox.Show("Missing test name", "Error");
                return false;
            }
            if (cbTestType.SelectedIndex < 0)
            {
                MessageBox.Show("Missing test type", "Error");
                return false;
            }
            double tolerance;
            if (!double.TryParse(tbTolerance.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out tolerance))
            {
                MessageBox.Show("Tolerance must be a number", "Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Queries go to the server Base64 encoded; ControlTestMeta decodes them again on load. A
        /// new test (id -1) takes the id the server returns.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!check())
            {
                return;
            }

            long id;
            if (!long.TryParse(row.test_id, out id))
            {
                id = -1;
            }
            string testType = cbTestType.SelectedItem.ToString();
            string expectedConnection = GlobalVariables.getSelectedComboConnectionName(cbExpectedConnection);
            string actualConnection = GlobalVariables.getSelectedComboConnectionName(cbActualConnection);

            GlobalVariables.CURSOR_BUSY();
            long result;
            try
            {
                result = GlobalVariables.deployControlTest(id, tbTestName.Text.Trim(), tbTestDescription.Text.Trim(), testType,
                    double.Parse(tbTolerance.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture), Crypt.B64_Encode(tbExpectedQuery.Text), Crypt.B64_Encode(tbActualQuery.Text),
                    expectedConnection, actualConnection);
            }
            finally { GlobalVariables.CURSOR_ACTIVE(); }

            // deployControlTest has already shown the error when it returns -1.
            if (result < 0)
            {
                return;
            }

            if (id < 0)
            {
                row.test_id = result.ToString();
                tbTestId.Text = row.test_id;
            }
            row.tbTestName.Text = tbTestName.Text.Trim();
            row.test_desc = tbTestDescription.Text.Trim();
            row.tbTestType.Text = testType;
            row.test_tolerance = tbTolerance.Text.Trim();
            row.expected_query = tbExpectedQuery.Text;
            row.actual_query = tbActualQuery.Text;
            row.expected_connection = expectedConnection;
            row.actual_connection = actualConnection;

            if (Saved != null)
            {
                Saved();
            }
        }
    }
}
