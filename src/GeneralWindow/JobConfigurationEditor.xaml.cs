/*
 * Shows a job's launch command for editing; OK records the choice and hides the window instead of
 * closing it, so the caller can still read its state.
 */
using Microsoft.Web.WebView2.Wpf;
using MahApps.Metro.IconPacks;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    public partial class JobConfigurationEditor : Window
    {
        /// <summary>
        /// Stays false if the window is dismissed any other way than with OK.
        /// </summary>
        public bool okPressed = false;
        public JobConfigurationEditor(JobItem jobItem)
        {
            InitializeComponent();

            tbLaunchCommand.Text = jobItem.launchCommand;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            okPressed = true;
            Hide();
        }
    }
}
