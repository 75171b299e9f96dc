using System;
using System.Windows;
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for ControlTestWindow.xaml
    /// </summary>
    public partial class ControlTestWindow : Window
    {
        ControlTest step;
        public Boolean okPressed = false;

        /// <summary>
        /// The list holds clone() results of the step's entries, so Cancel leaves the step as it
        /// was; the caller reads the list after OK.
        /// </summary>
        public ControlTestWindow(ControlTest stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = stepItem;
            foreach (ControlTestStepMeta meta in step.controlTestList)
            {
                listTests.Items.Add(meta.clone());
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The id constructor opens the designer in selection mode; no test has id "", so
            // none starts selected.
            ControlTestDesigner win = new ControlTestDesigner("");
            win.Owner = this;
            win.ShowDialog();
            if (win.okPressed)
            {
                ControlTestRow row = (ControlTestRow)win.lbControlTests.SelectedItem;
                // A test already in the list is not added twice.
                bool exists = false;
                foreach (ControlTestStepMeta meta in listTests.Items)
                {
                    if (meta.isTestId(row.test_id)) exists = true;
                }
                if (!exists) listTests.Items.Add(new ControlTestStepMeta(row));
            }
            win.Close();
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            if (listTests.SelectedIndex >= 0) listTests.Items.Remove(listTests.SelectedItem);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            okPressed = true;
            // Hide keeps listTests readable by ControlTest.showInterface until it closes the
            // window.
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }
    }
}
