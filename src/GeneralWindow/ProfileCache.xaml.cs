/*
 * Lets the user pick a record from the hd_table_meta table, showing path, creator, date and meta
 * ID, newest first. The constructor puts the given keyword in the search box and loads the grid,
 * and Find reloads it with whatever the box holds. OK and Cancel hide the window instead of
 * closing it, so the window and its grid selection are still there after it returns, along with
 * okPressed.
 */
using System;
using BRALEVAN.MetaData;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for ProfileCache.xaml
    /// </summary>
    public partial class ProfileCache : Window
    {
        /// <summary>
        /// Set to true only when OK is clicked while a grid row is selected.
        /// </summary>
        public bool okPressed = false;

        public ProfileCache(string initial_keyword)
        {
            InitializeComponent();
            tbSearch.Text = initial_keyword;
            resetDataGrid();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // With no row selected, OK leaves the window open and only clears the flag.
            if (dataGridResult.SelectedIndex >= 0)
            {
                okPressed = true;
                this.Hide();
            }
            else
            {
                okPressed = false;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void btnFind_Click(object sender, RoutedEventArgs e)
        {
            resetDataGrid();
        }

        private void resetDataGrid()
        {
            string query = @"select 
                            hdfs_path as ""Path"", 
                            create_user as ""Create By"", 
                            create_ts ""Date"",
                            meta_id as ""Meta ID""
                            from hd_table_meta 
                            order by create_ts desc";
            // Non-blank text switches to a case-insensitive substring match on hdfs_path. Single
            // quotes are doubled so the text stays inside the SQL literal, for example a'b becomes
            // a''b.
            if (!GlobalVariables.isNullOrEmpty(tbSearch.Text.Trim()))
            {
                query = @"select 
                        hdfs_path as ""Path"", 
                        create_user as ""Create By"", 
                        create_ts ""Date"",
                        meta_id as ""Meta ID""
                        from hd_table_meta 
                        where lower(hdfs_path) like lower('%" + tbSearch.Text.Trim().Replace("'", "''") + "%') " +
                    @"order by create_ts desc";
            }
            try
            {
                TableMatrix tm = GlobalVariables.getAbcTableMatrix(query, true);
                dataGridResult.ItemsSource = tm.getDataTableUpper().DefaultView;
            }
            catch (SystemException ex)
            {
                // A SystemException raised here skips the ItemsSource assignment, so the grid
                // keeps whatever it showed before.
                MaestroMessageBox.Show("Error", "No records available", ex.Message, ex.StackTrace, this);
            }
        }
    }
}
