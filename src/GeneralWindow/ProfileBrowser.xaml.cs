/*
 * Dialog for picking a saved SQL profile and its column list. search lists profiles whose names
 * contain the search text, ignoring case. Double-click or OK runs selectCurrent, which validates
 * the chosen row, loads the profile's columns and hides the window with okPressed set. The caller
 * then reads selectedProfileName and selectedColumns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRALEVAN.MetaData;

namespace BRALEVAN.GeneralWindow
{
    public partial class ProfileBrowser : Window
    {
        public bool okPressed = false;
        /// <summary>
        /// Stored from the constructor; no shown method reads it.
        /// </summary>
        private string jobType = "";

        public string selectedProfileName = "";
        /// <summary>
        /// One entry per profile column: name, data type, length, decimal digits.
        /// </summary>
        public List<string[]> selectedColumns = new List<string[]>();

        public ProfileBrowser(string job_type)
        {
            InitializeComponent();
            jobType = job_type;
            // Runs with an empty search box, so the first listing matches every profile name.
            search();
        }

        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                search();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            search();
        }

        private void search()
        {
            try
            {
                // Single quotes are doubled before the text goes into the LIKE pattern; an empty
                // term gives '%%', which matches everything.
                string term = tbSearch.Text.Trim().Replace("'", "''");
                TableMatrix m = GlobalVariables.getAbcTableMatrix(
                    "select profile_id, profile_name, profile_type, data_object_name, to_char(modified_ts,'YYYY-MM-DD HH24:MI') as modified " +
                    "from public.v_sql_profile_table where lower(profile_name) like lower('%" + term + "%') order by profile_name", true);
                // A null result leaves the previous grid contents in place.
                if (m != null)
                    dgProfiles.ItemsSource = m.getDataTableUpper().DefaultView;
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to search profiles", ex.Message, ex.StackTrace, this);
            }
        }

        /// <summary>
        /// Validation order: a row must be selected, its id must parse as a long, and the profile
        /// must have at least one column. Any failure shows a message and keeps the dialog open
        /// with okPressed unchanged.
        /// </summary>
        private void selectCurrent()
        {
            if (dgProfiles.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a profile", "Error");
                return;
            }

            DataRowView row = (DataRowView)dgProfiles.SelectedItem;

            long profileId;
            if (!long.TryParse(row["PROFILE_ID"].ToString().Trim(), out profileId))
            {
                MessageBox.Show("Invalid profile id", "Error");
                return;
            }

            // Set before the column check, so this name can be filled even when the selection is
            // then rejected.
            selectedProfileName = row["PROFILE_NAME"].ToString().Trim();
            selectedColumns = loadColumns(profileId);

            if (selectedColumns.Count == 0)
            {
                MessageBox.Show("Selected profile has no columns", "Error");
                return;
            }

            okPressed = true;
            this.Hide();
        }

        /// <summary>
        /// Returns an empty list on a null result or an error, which selectCurrent reports as "no
        /// columns".
        /// </summary>
        private List<string[]> loadColumns(long profileId)
        {
            List<string[]> cols = new List<string[]>();
            try
            {
                string query =
                    "select column_order, column_name, column_data_type, column_length, column_decimal_digits " +
                    "from public.v_sql_profile_column where profile_id = " + profileId + " order by column_order";
                TableMatrix m = GlobalVariables.getAbcTableMatrix(query, true);
                if (m == null) return cols;

                // headers in row 0; data from row 1
                for (int i = 1; i < m.rowCount; i++)
                {
                    // Tuple index 0 (column_order) only sets the sort order and is not stored.
                    // Rows with a blank name are skipped.
                    string colName = m.getTuple(1, i);
                    if (colName == null || colName.Trim() == "") continue;
                    cols.Add(new string[] { colName, m.getTuple(2, i), m.getTuple(3, i), m.getTuple(4, i) });
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load profile columns", ex.Message, ex.StackTrace, this);
            }
            return cols;
        }

        private void dgProfiles_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            selectCurrent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            selectCurrent();
        }

        /// <summary>
        /// Closes instead of hiding and forces okPressed to false.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Close();
        }
    }
}
