/*
 * Shows a step's type and current name, with the new-name box prefilled with the current name.
 * Save and Cancel set okPressed and hide the window rather than closing it, so the window and its
 * fields remain available.
 */
using System.Windows;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    public partial class RenameStepWindow : Window
    {
        /// <summary>
        /// Set to true only by Save and to false by Cancel.
        /// </summary>
        public bool okPressed = false;

        public RenameStepWindow(StepItem step)
        {
            InitializeComponent();
            tbStepType.Text = step.getStepType();
            tbStepName.Text = step.getStepName();
            tbNewName.Text = step.getStepName();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            okPressed = true;
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }
    }
}
