/*
 * Dialog for editing a parallel-jobs step. It lists the step's workflow entries and offers a queue
 * count from 1 to 16 and an execute mode. The user can add, remove, clear and reorder entries. The
 * constructor copies the step's values into the controls, and the menu handlers then edit only the
 * list, never the step. OK and Cancel set okPressed and hide the window, so whoever called
 * ShowDialog can still read the controls before closing it.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for ParallelJobsWindow.xaml
    /// </summary>
    public partial class ParallelJobsWindow : Window
    {
        /// <summary>
        /// The step whose values seed the controls; nothing in this window writes back to it.
        /// </summary>
        private BRALEVAN.Steps.Common.ParallelJobs step;
        /// <summary>
        /// Becomes true only when OK is clicked while the list has at least one entry; Cancel
        /// resets it to false.
        /// </summary>
        public bool okPressed = false;
        
        public ParallelJobsWindow(BRALEVAN.Steps.Common.ParallelJobs step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            this.step = step_in;
            // The items are the strings "1" to "16", so index 1 is "2". That is the default until
            // the step's own queueCount is applied below.
            for(int i = 1; i <= 16; i++) cbParallelQueue.Items.Add(i + "");
            cbParallelQueue.SelectedIndex = 1;
            // Index 0 is CONTINUE and index 1 is NORMAL; the isContinue mapping below relies on
            // this order.
            cbExecuteMode.Items.Add("CONTINUE");
            cbExecuteMode.Items.Add("NORMAL");
            cbExecuteMode.SelectedIndex = 0;
            foreach (string server in step.workflowList)
            {
                // Each entry is a read-only, borderless, non-focusable TextBox, so it reads as
                // plain text while the list still handles selection.
                TextBox lbi = new TextBox();
                lbi.Background = Brushes.Transparent;
                lbi.IsReadOnly = true;
                lbi.BorderThickness = GlobalVariables.thickness0;
                lbi.Text = server;
                lbi.Focusable = false;
                this.listWorkflow.Items.Add(lbi);
            }
            GlobalVariables.selectComboValue(cbParallelQueue, step.queueCount);
            if (step.isContinue) this.cbExecuteMode.SelectedIndex = 0;
            else this.cbExecuteMode.SelectedIndex = 1;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Only an empty list blocks OK; the combo values are not checked.
            if (this.listWorkflow.Items.Count > 0)
            {
                okPressed = true;
                // Hide rather than Close ends ShowDialog while leaving the controls readable.
                this.Hide();
            }
            else MessageBox.Show("List is empty, or server not selected","Error");
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void MMoveUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int index = listWorkflow.SelectedIndex;

                // Swaps the texts of the two TextBoxes instead of moving the items. With nothing
                // selected (index -1) or the first entry selected, the index lookup throws and the
                // empty catch leaves the list unchanged.
                TextBox tb1 = ((TextBox)listWorkflow.Items[index]);
                TextBox tb2 = ((TextBox)listWorkflow.Items[index - 1]);

                string tmp = tb1.Text;
                tb1.Text = tb2.Text;
                tb2.Text = tmp;

                // Keeps the moved text selected; for example, moving index 3 up leaves index 2
                // selected.
                listWorkflow.SelectedIndex = index - 1;
            }
            catch { }
        }

        private void MMoveDown_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int index = listWorkflow.SelectedIndex;

                // Same text swap as moving up. With the last entry selected, GetItemAt(index + 1)
                // throws and the catch swallows it.
                TextBox tb1 = ((TextBox)listWorkflow.Items.GetItemAt(index));
                TextBox tb2 = ((TextBox)listWorkflow.Items.GetItemAt(index + 1));

                string tmp = tb1.Text;
                tb1.Text = tb2.Text;
                tb2.Text = tmp;

                listWorkflow.SelectedIndex = index + 1;
            }
            catch { }
        }

        private void MAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Offers every file in the local workflow directory as full paths, and the list
                // entries become these path strings.
                string[] files = Directory.GetFiles(MainWindow.LOCAL_WORKFLOW_DIR);

                GeneralSelector gs = new GeneralSelector("Job", files);
                gs.Owner = this;
                gs.ShowDialog();

                if (gs.okPressed)
                {
                    foreach (string data in gs.listItems.SelectedItems)
                    {
                        // Skips paths already listed, so adding the same file twice keeps one
                        // entry.
                        if (!GlobalVariables.valueExists(data, listWorkflow))
                        {
                            TextBox lbi = new TextBox();
                            lbi.Background = Brushes.Transparent;
                            lbi.IsReadOnly = true;
                            lbi.BorderThickness = GlobalVariables.thickness0;
                            lbi.Text = data;
                            lbi.Focusable = false;
                            this.listWorkflow.Items.Add(lbi);
                        }
                    }
                }
                // Closed here, after its selection has been read.
                gs.Close();
            }
            catch { }
        }

        private void MRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Re-selecting the old index after removal highlights the entry that moved into
                // the removed one's place.
                int selIndex = this.listWorkflow.SelectedIndex;
                this.listWorkflow.Items.Remove(this.listWorkflow.SelectedItem);
                this.listWorkflow.SelectedIndex = selIndex;
            }
            catch { }
        }

        private void MClear_Click(object sender, RoutedEventArgs e)
        {
            // Clears without confirmation; OK then refuses until an entry is added.
            this.listWorkflow.Items.Clear();
        }

        private void DgServers_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
