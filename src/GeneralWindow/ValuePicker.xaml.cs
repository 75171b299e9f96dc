/*
 * A dialog for choosing one string from a list. The input is copied into lstOriginal, and typing
 * in the search box rebinds the list to the entries containing the typed text, ignoring case. OK
 * succeeds only when an entry is selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for ValuePicker.xaml
    /// </summary>
    public partial class ValuePicker : Window
    {
        public bool okPressed = false;
        public ObservableCollection<string> lstOriginal;

        public ValuePicker(string title, string searchItem, List<string> input_collection)
        {
            InitializeComponent();
            Title = title;
            // A copy of the caller's list, so later filtering never alters input_collection.
            lstOriginal = new ObservableCollection<string>();

            foreach (string value in input_collection)
            {
                lstOriginal.Add(value);
            }

            tbSearch.Text = searchItem;

            if (!GlobalVariables.isNullOrEmpty(searchItem))
            {
                GlobalVariables.selectListBoxValue(listResults, searchItem);
            }

            listResults.ItemsSource = lstOriginal;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Without a selection the flag stays false and the window remains open.
            if (listResults.SelectedIndex >= 0)
            {
                okPressed = true;
                Hide();
            }
            else
            {
                okPressed = false;
                _ = MessageBox.Show("Missing selection...", "Error");
            }
        }

        /// <summary>
        /// Empty search text matches every entry, since any string contains the empty string. For
        /// example, "AB" matches "Table" because "table" contains "ab".
        /// </summary>
        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            string facility = tbSearch.Text.ToLower();
            var items = from String in lstOriginal
                        let j = new
                        {
                            item_name = String,
                            item_code = String
                        }
                        where j.item_name.ToLower().Contains(facility)
                        select j.item_name;

            // The query is deferred and is evaluated when the list box enumerates it, against
            // lstOriginal as it stands then.
            listResults.ItemsSource = items;
        }
    }
}
