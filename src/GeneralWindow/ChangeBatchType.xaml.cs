/*
 * A dialog that sets one job's batch cycle type from the list in GlobalVariables.BatchTypeCodes.
 * The constructor finds the current type through JobItem, falls back to
 * GlobalVariables.getBatchCycleType, and uses "ONREQ" if both come back empty. OK saves through
 * JobItem.changeBatchType and closes only when that call reports success.
 */
using BRALEVAN.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Changes the batch cycle processing type of a job.
    /// </summary>
    public partial class ChangeBatchType : Window
    {
        /// <summary>
        /// The job this dialog saves to, kept for btnOk_Click.
        /// </summary>
        private readonly string jobName;

        public ChangeBatchType(string job_name)
        {
            InitializeComponent();
            jobName = job_name;
            lblJob.Content = job_name;
            cbBatchType.ItemsSource = GlobalVariables.BatchTypeCodes;

            string current = "";
            // Any failure while loading is swallowed so the dialog still opens. current then stays
            // empty and the fallback lookup below runs.
            try
            {
                JobItem jobItem = new JobItem();
                jobItem.loadLazy(job_name);
                jobItem.loadConfirm(job_name);
                current = jobItem.getBatchType();
            }
            catch { }
            if (String.IsNullOrEmpty(current))
            {
                current = GlobalVariables.getBatchCycleType(job_name);
            }
            selectType(String.IsNullOrEmpty(current) ? "ONREQ" : current);
        }

        /// <summary>
        /// Selection runs in three tiers: a case-insensitive match of the code, then the list's
        /// ONREQ entry, then the first item. With an empty list nothing is selected. A stored
        /// "onreq" selects the list's own "ONREQ" string.
        /// </summary>
        private void selectType(string code)
        {
            foreach (string item in GlobalVariables.BatchTypeCodes)
            {
                if (String.Equals(item, code, StringComparison.OrdinalIgnoreCase))
                {
                    cbBatchType.SelectedItem = item;
                    return;
                }
            }
            // unknown stored value: default to ON REQUEST
            foreach (string item in GlobalVariables.BatchTypeCodes)
            {
                if (String.Equals(item, "ONREQ", StringComparison.OrdinalIgnoreCase))
                {
                    cbBatchType.SelectedItem = item;
                    return;
                }
            }
            if (cbBatchType.Items.Count > 0)
            {
                cbBatchType.SelectedIndex = 0;
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The as cast yields null when nothing is selected, which the empty check then
            // catches.
            string chosen = cbBatchType.SelectedItem as string;
            if (String.IsNullOrEmpty(chosen))
            {
                MessageBox.Show("Please select a batch cycle type.", "Change Batch Cycle Type");
                return;
            }

            JobItem jobItem = new JobItem();
            bool saved = jobItem.changeBatchType(jobName, chosen);
            // On failure the window stays open and shows nothing itself, so the user can retry or
            // cancel.
            if (saved)
            {
                MessageBox.Show("Batch cycle type for '" + jobName + "' set to " + chosen + ".", "Change Batch Cycle Type");
                Close();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
