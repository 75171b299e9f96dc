/*
 * A bare test window that shows a message box on construction and another on load, and records in
 * okpressed whether Save or Cancel was last pressed.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for TestWindow.xaml
    /// </summary>
    public partial class TestWindow : Window
    {
        public bool okpressed = false;

        public TestWindow()
        {
            InitializeComponent();
            MessageBox.Show("Constructor loaded");
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Only sets the flag; the window stays open until Cancel hides it.
            okpressed = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okpressed = false;
            Hide();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Window loaded");
        }
    }
}
