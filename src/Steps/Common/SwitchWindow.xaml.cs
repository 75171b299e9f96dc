/*
 * Edits how a SWITCH step routes to its target steps, as two string lists (success and failure),
 * both seeded from the step when the window opens. Reset rebuilds the success list from the step's
 * current target arrows and empties the failure list, and Migrate then moves selected entries
 * across. OK runs check and, only if it passes, sets okPressed and hides the window, so its state
 * stays readable after ShowDialog returns.
 */
using BRALEVAN.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for SwitchWindow.xaml
    /// </summary>
    public partial class SwitchWindow : Window
    {
        /// <summary>
        /// Step whose target arrows Reset reads and check validates entries against.
        /// </summary>
        SWITCH step;
        public bool okPressed=false;
        public SwitchWindow(SWITCH stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
         
            this.step = stepItem;
            foreach (string s in step.successPathList)
            {
                listSuccess.Items.Add(s);
            }
            foreach (string s in step.failurePathList)
            {
                listFailure.Items.Add(s);
            }
        }

        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            // After a reset every target sits in the success list and the failure list is empty,
            // so check fails until at least one entry is migrated.
            listSuccess.Items.Clear();
            listFailure.Items.Clear();
            foreach (StepArrow arrow in step.getTargetArrows())
            {
                // Each entry has the form "$" + stepID + ". (" + step name + ")", so a target with
                // stepID 3 named Filter becomes "$3. (Filter)".
                listSuccess.Items.Add("$"+arrow.stepID.ToString()+". ("+arrow.targetItem.getStepName()+")");
            }
        }

        /// <summary>
        /// Rejects an empty list on either side, then any entry for which the step reports no
        /// matching target arrow; the first failure shows a message and stops.
        /// </summary>
        private Boolean check()
        {
            if (listSuccess.Items.Count == 0)
            {
                MessageBox.Show("Success run steps list is empty", "Error");
                return false;
            }
            if (listFailure.Items.Count == 0)
            {
                MessageBox.Show("Failure run steps list is empty", "Error");
                return false;
            }
            foreach(string item in listSuccess.Items)
            {
                if (!step.targetArrowExists(item))
                {
                    MessageBox.Show("Step does not exist: " + item+"\n" 
                        + " Please refresh steps list","Error");
                    return false;
                }
            }

            foreach (string item in listFailure.Items)
            {
                if (!step.targetArrowExists(item))
                {
                    MessageBox.Show("Step does not exist: " + item + "\n"
                        + " Please refresh steps list", "Error");
                    return false;
                }
            }

            return true;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                this.Hide();
            }
            else
            {
                okPressed = false;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void btnMigrate_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens without a selection. Moves go one way only: the selected entry
            // leaves the success list and is appended to the end of the failure list.
            if (listSuccess.SelectedIndex >= 0)
            {
                String item = listSuccess.SelectedValue.ToString();

                listSuccess.Items.RemoveAt(listSuccess.SelectedIndex);

                listFailure.Items.Add(item);
            }
        }
    }
}
