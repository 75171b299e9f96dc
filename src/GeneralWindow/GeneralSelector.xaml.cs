/*
 * Shows a searchable list of file names for the user to pick from and reports whether a selection
 * was confirmed. The constructor fills the list from the given paths, and the search box swaps the
 * list's source for a filtered view. After the window hides, the caller reads okPressed and the
 * list's selected items.
 */
using BRALEVAN.MaestroService;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    public partial class GeneralSelector : Window
    {
        public GeneralSelector(string item_type, string[] item_list)
        {
            InitializeComponent();
            this.Title = "Select " + item_type;
            this.itemType = item_type.ToUpper().Trim();
            lstItems = [];
            foreach (string s in item_list)
            {
                // Entries are added only when the type contains JOB after upper-casing and
                // trimming, and each is stored as a bare file name; for any other type the list
                // stays empty.
                if (itemType.Contains("JOB"))
                    lstItems.Add(Path.GetFileName(s));
            }
            listItems.ItemsSource = lstItems;
        }
        ObservableCollection<string> lstItems;
        string itemType = "";
        public bool okPressed = false;

        private void TbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                string search = tbSearch.Text;
                var x = from item_name in lstItems
                        let String = item_name
                        where item_name.ToLower().Contains(search.ToLower())
                        select String;
                // The list is bound to a lazy query over the full collection that matches a
                // case-insensitive substring, so an empty search shows every item.
                listItems.ItemsSource = x;
            }
            catch
            {

            }
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            if (listItems.SelectedItems.Count > 0)
            {
                okPressed = true;
                // Hiding instead of closing keeps the window alive, so the caller can still read
                // okPressed and the selected items.
                this.Hide();
            }
            else
            {
                okPressed = false;
                MessageBox.Show("Please make a selection of one or more items");
            }
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }
    }
}
