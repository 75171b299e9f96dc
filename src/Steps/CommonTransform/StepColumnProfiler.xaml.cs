/*
 * Dialog for a column profiling step that builds two lists: profile tables, each held as
 * connection/catalog/schema/table, and metric names picked from stored profile definitions for the
 * job's platform type. The constructor preloads both lists from the step and fills the profile
 * grid. The source connection is fixed to the step's platform connection, and browsing a schema
 * fills a searchable list with the server's table and view names. Profile definitions can be added
 * or edited through a separate dialog, after which the grid is reloaded. OK requires both lists to
 * be non-empty, then sets okPressed and hides the window.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    public partial class ColumnProfiler : Window
    {
        /// <summary>
        /// Backing list of table and view names for the current schema; the search box filters what
        /// is shown without changing this list.
        /// </summary>
        public ObservableCollection<string> lstTables;
        MetaProfile step;
        /// <summary>
        /// Set only by the OK and Cancel handlers and read after ShowDialog returns.
        /// </summary>
        public bool okPressed;

        public ColumnProfiler(MetaProfile step_in)
        {
            InitializeComponent();
            lstTables = new ObservableCollection<string>();
            step = step_in;

            foreach (string s in step.listMetrics)
            {
                listMetrics.Items.Add(s);
            }

            foreach (string s in step.listProfileTables)
            {
                listProfileTables.Items.Add(s);
            }

            // The grid is filled during construction, so profile definitions are visible as soon
            // as the window opens.
            refreshData();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The connection box holds a single entry and cannot be changed, so every browse and
            // table lookup uses the step's platform connection.
            cbSourceConnection.IsEnabled = false;
            cbSourceConnection.Items.Add(step.getJobWindow().getPlatformConnectionId(step));
            cbSourceConnection.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (listProfileTables.Items.Count == 0)
            {
                MessageBox.Show("Profile table(s) list is empty", "Error");
                return;
            }

            if (listMetrics.Items.Count == 0)
            {
                MessageBox.Show("Profile names(s) list is empty", "Error");
                return;
            }

            // Hide instead of Close lets ShowDialog return while the list contents stay readable.
            okPressed = true;
            Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            if (cbSourceConnection.SelectedIndex >= 0)
            {
                // On OK the catalog and schema fields are replaced; either way the table list is
                // then reloaded from whatever those fields hold.
                SchemaBrowser browser = new SchemaBrowser(step.getJobType(), GlobalVariables.getSelectedComboValue(cbSourceConnection), 3);
                browser.Owner = this;
                browser.ShowDialog();
                if (browser.okPressed)
                {
                    tbSourceCatalog.Text = browser.catalogObject.catalogValue;
                    tbSourceSchema.Text = browser.catalogObject.schemaValue;
                }

                browser.Close();
                GlobalVariables.CURSOR_ACTIVE();
                refreshSourceTables();
            }
            else
            {
                MessageBox.Show("Please select source connection", "Error");
            }
        }

        private void TbSearch_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                // Case-insensitive substring filter: the search text ab matches Tab_1 and xAB, and
                // empty text matches every name. The query is deferred over lstTables and is bound
                // directly to the list box.
                string searchText = tbSearch.Text.ToLower();
                var filteredList = lstTables
                    .Select(String => new { String })
                    .Where(a => a.String.ToLower().Contains(searchText))
                    .Select(a => a.String);

                listSourceTables.ItemsSource = filteredList;
            }
            catch
            {
            }
        }

        private void refreshSourceTables()
        {
            GlobalVariables.CURSOR_BUSY();
            try
            {
                // With an empty schema nothing is cleared or loaded. Otherwise table names come
                // first, then view names, each in the order the server returns them. Any failure
                // is swallowed, the list keeps whatever it held at that point, and the cursor is
                // restored afterwards.
                if (tbSourceSchema.Text.Length > 0)
                {
                    lstTables.Clear();
                    var tables = MaestroServerRPC.client.getOnstageTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text, tbSourceSchema.Text);
                    foreach (string t in tables)
                    {
                        lstTables.Add(t);
                    }
                    var views = MaestroServerRPC.client.getMppViewNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboValue(cbSourceConnection), step.getJobType(), tbSourceCatalog.Text, tbSourceSchema.Text);
                    foreach (string t in views)
                    {
                        lstTables.Add(t);
                    }

                    listSourceTables.ItemsSource = lstTables;
                }
            }
            catch
            {
            }

            GlobalVariables.CURSOR_ACTIVE();
        }

        private void btnAddTable_Click(object sender, RoutedEventArgs e)
        {
            foreach (String item in listSourceTables.SelectedItems)
            {
                // Entries join connection, catalog, schema and table with slashes, for example
                // c1/db/sales/orders; listContains skips an entry that is already present.
                String addItem = GlobalVariables.getSelectedComboValue(cbSourceConnection) + "/" + tbSourceCatalog.Text + "/" + tbSourceSchema.Text + "/" + item;
                if (!GlobalVariables.listContains(listProfileTables, addItem))
                {
                    listProfileTables.Items.Add(addItem);
                }
            }
        }

        private void btnRemoveTable_Click(object sender, RoutedEventArgs e)
        {
            GlobalVariables.removeSelected(listProfileTables);
        }

        private void mAdd_Click(object sender, RoutedEventArgs e)
        {
            ProfileConfig profileConfig = new ProfileConfig(false, step.getJobType());
            profileConfig.Owner = this;
            profileConfig.ShowDialog();
            profileConfig.Close();
            refreshData();
        }

        private void mEdit_Click(object sender, RoutedEventArgs e)
        {
            if (dgProfiles.SelectedIndex >= 0)
            {
                DataRowView dr = (DataRowView)dgProfiles.SelectedItem;

                ProfileConfig profileConfig = new ProfileConfig(true, step.getJobType());
                profileConfig.Owner = this;
                // Columns 0 to 2 follow the select order in refreshData: name, description, SQL.
                profileConfig.tbName.Text = dr[0].ToString().Trim();
                profileConfig.tbDescription.Text = dr[1].ToString().Trim();
                profileConfig.tbSQL.Text = dr[2].ToString().Trim();
                profileConfig.ShowDialog();
                profileConfig.Close();
                refreshData();
            }
        }

        private void refreshData()
        {
            try
            {
                // Single quotes are doubled so the platform type stays inside the SQL string
                // literal; a null job type becomes empty and matches only rows whose platform_type
                // is an empty string.
                string platformType = (step.getJobType() ?? "").Replace("'", "''");
                // The profile SQL is stored base64-encoded and decoded to UTF-8 text by the query;
                // rows are ordered by profile name.
                TableMatrix tm = GlobalVariables.getAbcTableMatrix("select profile_name as _profile_name, profile_description as description, convert_from(decode(profile_sql_64, 'base64'), 'UTF8') as _metrics_expression from public.t_column_profile_sql where platform_type='" + platformType + "' order by 1", true);
                dgProfiles.ItemsSource = tm.getDataTableUpper().DefaultView;
            }
            catch (SystemException)
            {

            }
        }

        private void mPush_Click(object sender, RoutedEventArgs e)
        {
            foreach (DataRowView item in dgProfiles.SelectedItems)
            {
                // Metric names come from column 0, the profile name; names already in the list are
                // skipped.
                if (!GlobalVariables.listContains(listMetrics, item[0].ToString()))
                {
                    listMetrics.Items.Add(item[0].ToString());
                }
            }
            // An empty property name sorts the items by their own string values.
            listMetrics.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("", System.ComponentModel.ListSortDirection.Ascending));
        }

        private void mDelete_Click(object sender, RoutedEventArgs e)
        {
            GlobalVariables.removeSelected(listMetrics);
        }
    }
}
