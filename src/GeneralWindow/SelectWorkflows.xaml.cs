/*
 * Lets the user pick workflows from the job file names deployed on the server, narrow them with a
 * search box, and gather the chosen ones in a second list. The constructor loads the names once
 * into lstJobItems. Searching rebinds the visible list to a filtered view. Add copies selections
 * into listSelectedJobs. OK or Cancel hides the window and leaves okPressed for the caller to
 * read.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    public partial class SelectWorkflows : Window
    {
        public ObservableCollection<string> lstJobItems;
        /// <summary>
        /// Set to true only by OK with a non-empty selection list, and to false by Cancel.
        /// </summary>
        public bool okPressed;

        public SelectWorkflows()
        {
            InitializeComponent();
            lstJobItems = new ObservableCollection<string>();
            refreshJobList();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, OK does nothing and the window stays open.
            if (((ItemCollection)listSelectedJobs.Items).Count > 0)
            {
                okPressed = true;
                // Hide rather than Close keeps the window and its selected list available to the
                // caller.
                Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false; Hide();
        }

        private void refreshJobList()
        {
            lstJobItems.Clear();
            try
            {
                string[] list = MaestroService.MaestroServerRPC.client.getDeployedJobFileNames(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER);
                for (int i = 0; i < list.Length; i++) lstJobItems.Add(list[i]);
            }
            catch (System.Exception ec)
            {
                // On failure the error is shown and the list stays empty but is still bound below.
                MaestroMessageBox.Show("Error", ec, this);
            }

            listJobs.ItemsSource = lstJobItems;
        }

        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            string searchString = tbSearch.Text.ToLower();

            // Matching ignores case and an empty search matches every name; for example "load"
            // matches "Daily_LOAD".
            var result = from String in lstJobItems
                         select new { String }
                         into t1
                         where t1.String.ToLower().StartsWith(searchString)
                               || t1.String.ToLower().Contains(searchString)
                         select t1.String;

            listJobs.ItemsSource = result;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            int nSelectedCount = listJobs.SelectedItems.Count;
            if (nSelectedCount > 0)
            {
                int nAdded = 0;
                foreach (string sJobName in listJobs.SelectedItems)
                {
                    // Names already in the selected list are skipped, so picking three where one
                    // is present reports 2 added.
                    if (!GlobalVariables.listContains(listSelectedJobs, sJobName)) { listSelectedJobs.Items.Add(sJobName); nAdded++; }                    
                }

                MessageBox.Show(nAdded + " workflow(s) added to the list..", "Info");
            }
            else MessageBox.Show("Please select workflow(s) first..", "Error");
        }
    }
}
