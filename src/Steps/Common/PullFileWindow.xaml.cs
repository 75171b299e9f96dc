/*
 * Modal editor for a PullFile step. It shows the step's destination path and auto-clean flag and
 * refuses Save while the trimmed path is empty. Before hiding, it records the choice in okPressed,
 * so the caller can then read tbFolderPath and checkAutoClean.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for PullFileWindow.xaml
    /// </summary>
    public partial class PullFileWindow : Window
    {
        public bool okPressed = false;
        private PullFile step;

        public PullFileWindow(PullFile step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            this.step = step_in;
            this.tbFolderPath.Text = step.destination_path;
            this.checkAutoClean.IsChecked = step.is_autoclean;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // A path made only of spaces counts as empty.
            if (this.tbFolderPath.Text.Trim().Length == 0) { MessageBox.Show("Please enter destination path", "Error"); okPressed = false; return; }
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
