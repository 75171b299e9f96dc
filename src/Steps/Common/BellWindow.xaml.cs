using BRALEVAN.MetaData;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for BellWindow.xaml. The caller reads the controls and getAgentArg after
    /// OK.
    /// </summary>
    public partial class BellWindow : Window
    {
        /// <summary>
        /// This is set only once check() passes. The caller reads it after ShowDialog returns.
        /// </summary>
        public bool okPressed = false;
        private Bell step;

        public BellWindow(Bell step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;

            // If the query fails the list stays empty, and check() then refuses OK.
            try
            {
                foreach (string connection in GlobalVariables.getQueryValueTupleList("select connection_name from public.t_connection_general where connection_type_name='SMTP' order by 1"))
                {
                    cbConnection.Items.Add(connection);
                }
            }
            catch
            {
            }
            GlobalVariables.selectComboValue(cbConnection, step.connection);
            // With a single mail connection there is nothing to choose.
            if (cbConnection.SelectedIndex < 0 && cbConnection.Items.Count == 1)
            {
                cbConnection.SelectedIndex = 0;
            }

            tbSender.Text = step.sender;
            tbReceivers.Text = step.receivers;
            tbSubject.Text = step.subject;
            tbBody.Text = step.body;

            // The condition is saved under the step name it gives; a new step rings on any state.
            RadioButton selected = getConditionButton(step.agentArg.getString("condition"));
            if (selected == null)
            {
                selected = rbWorkflowAll;
            }
            selected.IsChecked = true;
        }

        /// <summary>
        /// The two arrays match by index: button i is saved as name i. Keep the same order and
        /// length in both when adding a condition.
        /// </summary>
        private RadioButton[] getConditionButtons()
        {
            return new RadioButton[] { rbWorkflowSuccess, rbWofkflowNotSuccess, rbWorkflowAll, rbSkippedSteps, rbNoFiles, rbYesFiles, rbZeroMetrics, rbNonZeroMetrics };
        }

        private string[] getConditionNames()
        {
            return new string[] { "WF_Success", "WF_NonSuccess", "WF_AllState", "WF_SkipStep", "WF_FileNotFound", "WF_FileFound", "WF_NoMetrics", "WF_Metrics" };
        }

        private RadioButton getConditionButton(string condition)
        {
            string[] names = getConditionNames();
            for (int i = 0; i < names.Length; i++)
            {
                if (GlobalVariables.match(names[i], condition))
                {
                    return getConditionButtons()[i];
                }
            }
            // A saved condition that matches no name falls back to rbWorkflowAll in the
            // constructor.
            return null;
        }

        private string getCondition()
        {
            RadioButton[] buttons = getConditionButtons();
            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i].IsChecked == true)
                {
                    return getConditionNames()[i];
                }
            }
            // This is empty only when no button is checked, which check() rejects.
            return "";
        }

        /// <summary>
        /// Starts from the step's saved arguments, so entries this window does not show are kept.
        /// </summary>
        public AgentArg getAgentArg()
        {
            AgentArg arg = new AgentArg(step.agentArg.getArgData());
            arg.addArg("connection_id", GlobalVariables.getSelectedComboValue(cbConnection));
            // Addresses are trimmed. Subject and body are kept exactly as typed.
            arg.addArg("sender.address", tbSender.Text.Trim());
            arg.addArg("receiver.addresses", tbReceivers.Text.Trim());
            arg.addArg("subject", tbSubject.Text);
            arg.addArg("body", tbBody.Text);
            arg.addArg("condition", getCondition());
            return arg;
        }

        /// <summary>
        /// The first failed check shows its message, and the window stays open.
        /// </summary>
        private bool check()
        {
            if (cbConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Please select connection", "Error");
                return false;
            }
            if (tbReceivers.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing receivers", "Error");
                return false;
            }
            if (getCondition().Length == 0)
            {
                MessageBox.Show("Please select when to ring", "Error");
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hide rather than Close keeps the controls readable by the caller after
                // ShowDialog returns.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }
    }
}
