/*
 * Offers a list of strings to choose from; OK requires a selection, then hides the window and
 * leaves okPressed for the caller.
 */
using System.Windows;


namespace BRALEVAN.GeneralWindow
{
    public partial class SelectFromList : Window
    {

        public bool okPressed = false;

        public SelectFromList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Values rejected by isNullOrEmpty are skipped and the rest are trimmed; the parameterless
        /// constructor leaves the list empty.
        /// </summary>
        public SelectFromList(string title, string[] data)
        {
            InitializeComponent();
            labelTitle.Content = title;
            this.Title = title;
            foreach (string value in data)
            {
                if (!GlobalVariables.isNullOrEmpty(value))
                {
                    listData.Items.Add(value.Trim());
                }
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (listData.SelectedIndex >= 0)
            {
                okPressed = true;
                this.Hide();
            }
            else
            {
                MessageBox.Show("Please select a value from the list", "Error");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {

            okPressed = false;
            this.Hide();
        }
    }
}
