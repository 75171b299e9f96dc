/*
 * Modal editor for a JobStep. The constructor fills the action and result combos, loads the
 * deployed job names once from the server into a searchable list, and preselects the step's
 * current values. OK validates the chosen job against self-reference, against recursion through a
 * server check, and against duplicates on the current canvas, then checks the numeric fields
 * before setting okPressed and hiding the window. The search box narrows the list by prefix, and a
 * list selection is copied into tbSelectedJob, which is the value JobStep reads back.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for JobStepWindow.xaml
    /// </summary>
    public partial class JobStepWindow : Window
    {
        public bool okPressed = false;
        private JobStep step = null;
        /// <summary>
        /// The full, sorted list of deployed job names; the search filter always starts from this,
        /// never from the subset currently shown.
        /// </summary>
        ObservableCollection<string> lstJobs = new ObservableCollection<string>();
        public JobStepWindow(JobStep stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            this.step = stepItem;
            this.cbAction.Items.Add("DO_NOTHING");
            this.cbAction.Items.Add("RESTART");
            this.cbAction.Items.Add("RUN_FOREVER");
            this.cbAction.Items.Add("RUN_LIMIT_LOOP");
            this.cbAction.SelectedIndex = 0;

            this.cbResult.Items.Add("COMPLETE");
            this.cbResult.SelectedIndex = 0;

            // list jobs only at the time of opening this window
            try 
            {
                // Fetched only here, so jobs deployed while the window is open do not appear. Any
                // failure is swallowed and leaves ItemsSource unset.
                string[] deployedJobs = MaestroServerRPC.client.getDeployedJobFileNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER);
                Array.Sort(deployedJobs);

                foreach (string job_file_name in deployedJobs)
                    lstJobs.Add(job_file_name);                
                listJobs.ItemsSource = lstJobs;
            }
            catch { }

            // end of list jobs

            GlobalVariables.selectListValue(this.listJobs, this.step.jobFileName);
            // Set after selectListValue, whose selection can also write tbSelectedJob through
            // listJobs_SelectionChanged, so the stored name wins even when it is not in the list.
            this.tbSelectedJob.Text = this.step.jobFileName;
            GlobalVariables.selectComboValue(this.cbAction, this.step.nextAction);
            GlobalVariables.selectComboValue(this.cbResult, this.step.nextResult);
            this.tbMaxRunCount.Text = this.step.maxRuns;
            this.tbSleepSeconds.Text = this.step.sleepSeconds;
            
        }

        private bool jobIsRepeated(string currentJob, string targetJob)
        {
            try
            {
                return MaestroServerRPC.client.isJobRepeated(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, currentJob, targetJob);
            }
            catch (SystemException err)
            {
                // On a SystemException the error is shown and true is returned, so OK is blocked
                // whenever the server cannot answer; other exception types propagate.
                MaestroMessageBox.Show("Error", err, this);
            }
            return true;
        }

        private bool jobExistsOnCurrentWindow(string job_name_input)
        {
            // Looks for another JobStep on this canvas with a matching file name. The stepID test
            // skips the step being edited, so keeping its own job does not count as a duplicate.
            foreach (UIElement element in this.step.getJobWindow().canvas.Children)
                if (element is JobStep)
                {
                    JobStep current_item = (JobStep)element;

                    if (GlobalVariables.match(job_name_input, current_item.jobFileName))
                        if (current_item.stepID != step.stepID)
                            return true;
                }
            return false;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // A name needs at least two non-blank characters; otherwise okPressed stays false and
            // the window stays open.
            if (tbSelectedJob.Text.Trim().Length > 1)
            {

                // Each failure below returns with the window still open. The order is
                // self-reference, then the server recursion check, then a duplicate on this
                // canvas.
                if (GlobalVariables.match(this.step.getJobWindow().jobItem.jobName, this.tbSelectedJob.Text))
                {
                    MessageBox.Show("Cannot select current job in progress.", "Error");
                    return;
                }

                // recursion check
                if (jobIsRepeated(this.step.getJobWindow().jobItem.jobName, this.tbSelectedJob.Text))
                {
                    MessageBox.Show("Current job already exists within hierarchy of selected job's children", "Error");
                    return;
                }

                if (jobExistsOnCurrentWindow(this.tbSelectedJob.Text))
                {
                    MessageBox.Show("Selected job already exists in current workflow..", "Error");
                    return;
                }
                
                // check for valid values
                if (!GlobalVariables.isInteger(this.tbMaxRunCount.Text))
                    if (!this.tbMaxRunCount.Text.Contains("$"))
                    {
                        // Reached only when the text is neither an integer nor contains "$". For
                        // example, "10" and "$RUNS" both pass without reaching here, and "ten"
                        // fails.
                        MessageBox.Show("Invalid max run count value", "Error");
                        return;
                    }

                if (!GlobalVariables.isInteger(this.tbSleepSeconds.Text))
                    if (!this.tbSleepSeconds.Text.Contains("$"))
                    {
                        MessageBox.Show("Invalid sleep value", "Error");
                        return;
                    }

                // This guard keeps JobStep.showInterface from reading a null SelectedValue.
                if (cbAction.SelectedIndex < 0 || cbResult.SelectedIndex < 0)
                {
                    MessageBox.Show("Invalid or missing IF/ACTION/UNTIL values", "Error");
                    return;
                }

                this.okPressed = true;
                // Hides instead of closing so JobStep.showInterface can read the controls after
                // ShowDialog returns.
                this.Hide();
            }
            else
            {
                this.okPressed = false;
                MessageBox.Show("Please select a job..", "Error");
            }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Help text for the four actions, filled in when the window loads.
            tbHelp.Text = "Action: DO_NOTHING" + Environment.NewLine +
                "-----------------------------------------------------------------------" + Environment.NewLine + 
                "Selected job runs in default mode by returning without recovery" + Environment.NewLine + 
                "Requires: None" + Environment.NewLine +
                "Process Terminates: Automatically" + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                 "Action: RESTART" + Environment.NewLine +
                "-----------------------------------------------------------------------" + Environment.NewLine +
                "Selected job runs in restart mode until expected job outcome is reached" + Environment.NewLine +
                "Requires: UNTIL Expected State Selection, Max Run Count & Sleep Interval Value" + Environment.NewLine +
                "Process Terminates:" + Environment.NewLine + 
                "1. When parent workflow is terminated manually from BraleVan Client" + Environment.NewLine +
                "\tOR" + Environment.NewLine +
                "2. When max run count is reached" + Environment.NewLine +
                "\tOR" + Environment.NewLine +
                "3. When last run state matches specified UNTIL value [COMPLETE]" + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                "Action: RUN_FOREVER" + Environment.NewLine +
                "-----------------------------------------------------------------------" + Environment.NewLine +
                "Selected job runs in perpetual mode until our galaxy is swallowed by a black hole" + Environment.NewLine +
                "Requires: Sleep Interval Value" + Environment.NewLine +
                "Process Terminates: When parent workflow is terminated manually from BraleVan Client" + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                 "Action: RUN_LIMIT_LOOP" + Environment.NewLine +
                "-----------------------------------------------------------------------" + Environment.NewLine +
                "This method runs in loop mode for specified number of times" + Environment.NewLine +
                "Requires: Max Run Count & Sleep Interval Value" + Environment.NewLine +
                "Process Terminates:" + Environment.NewLine +
                "1. When parent workflow is terminated manually from BraleVan Client" + Environment.NewLine +
                "\tOR" + Environment.NewLine +
                "2. When max run count is reached" + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                "<EOF>" + Environment.NewLine;
        }

        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                string filter = tbSearch.Text.ToLower();
                // Each name is projected to a pair of identical strings; the filter tests one and
                // returns the other.
                var items = from String in lstJobs select new { String = String, item_name = String };
                string lowerCaseFilter = filter.ToLower();

                // Case-insensitive prefix match, so an empty search matches every name and
                // restores the full list. The result is a deferred query, evaluated over lstJobs
                // each time the list enumerates it.
                IEnumerable<string> filteredResults =
                    items.Where(a => a.item_name.ToLower().StartsWith(lowerCaseFilter)).Select(a => a.String);
                
                listJobs.ItemsSource = filteredResults;
            }
            catch { }
        }

        private void listJobs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection (index -1, as after the list is re-filtered) leaves
            // tbSelectedJob unchanged, so the last chosen name remains the one OK validates.
            if (listJobs.SelectedIndex >= 0)
                tbSelectedJob.Text = listJobs.SelectedValue.ToString();
        }
    }
}
