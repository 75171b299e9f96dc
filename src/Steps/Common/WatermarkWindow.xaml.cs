/*
 * Modal editor for a Watermark step. Radio buttons pick batch or job scope, and two combo boxes
 * list the step's job variable names for the high and low values, preselected from the step. OK
 * requires at least one selection and then hides the window; Clear deselects both combos.
 */
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for WatermarkWindow.xaml
    /// </summary>
    public partial class WatermarkWindow : Window
    {
        public Boolean okPressed = false;
        private Watermark step;
        public WatermarkWindow(Watermark stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = stepItem;
            if (step.isBatch)
            {
                rbBatch.IsChecked = true;
                rbJob.IsChecked = false;
            }
            else
            {
                rbBatch.IsChecked = false;
                rbJob.IsChecked = true;
            }

            // Both combos get the same variable names in the same order, and the step's stored
            // names are then selected through selectComboValue.
            foreach (JobVariable variable in step.getVariables())
            {
                cbHigh.Items.Add(variable.variableName);
                cbLow.Items.Add(variable.variableName);
            }

            GlobalVariables.selectComboValue(cbHigh, step.highValue);
            GlobalVariables.selectComboValue(cbLow, step.lowValue);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Either combo alone is enough, matching Watermark.checkMiddle.
            if (cbHigh.SelectedIndex >= 0 || cbLow.SelectedIndex >= 0)
            {
                okPressed = true;
                this.Hide();
            }
            else
            {
                MessageBox.Show("Please select high or low watermark value", "Error");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // After Clear, OK is refused until a value is picked again.
            cbHigh.SelectedIndex = -1;
            cbLow.SelectedIndex = -1;
        }
    }
}
