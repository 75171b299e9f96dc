using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for SimpleInput.xaml
    /// </summary>
    public partial class SimpleInput : Window
    {
        public SimpleInput(string message)
        {
            InitializeComponent();
            labelMessage.Content = message;
        }

        /// <summary>
        /// Hide rather than Close lets the caller read tbValue afterwards. Cancel clears the entered
        /// value before hiding the window.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (GlobalVariables.isNullOrEmpty(tbValue.Text))
            {
                MessageBox.Show("Invalid input", "Error");
                return;
            } 
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            tbValue.Text = string.Empty;
            this.Hide();
        }
    }
}
