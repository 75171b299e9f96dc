/*
 * Modal-style text window that shows supplied text, either as one string or as one line per list
 * entry, and records whether OK or Cancel was pressed.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for MaestroDialog.xaml
    /// </summary>
    public partial class MaestroDialog : Window
    {
        /// <summary>
        /// Read by the caller after the window hides; false unless OK was clicked.
        /// </summary>
        public bool okPressed = false;
        public MaestroDialog(List<string> lines)
        {
            InitializeComponent();
            foreach (string s in lines)
            {
                tbOutput.AppendText(s + "\n");
            }
        }

        public MaestroDialog(string data)
        {

            InitializeComponent();
            tbOutput.Text = data;
            
        }

        /// <summary>
        /// Hide rather than Close, so the caller can still read okPressed from the same window
        /// object.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = true;
            this.Hide();
        }
    }
}
