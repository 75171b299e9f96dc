/*
 * Modal editor for a Sync step's permissive flag. The checkbox starts from the step's value, and
 * OK or Cancel set okPressed and hide the window so the caller can read the checkbox before
 * closing it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for SyncWindow.xaml
    /// </summary>
    public partial class SyncWindow : Window
    {
        Sync step;
        public Boolean okPressed = false;

        public SyncWindow(Sync stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = stepItem;
            chkPermissive.IsChecked = step.permissive;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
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
