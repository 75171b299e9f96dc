/*
 * Edits an S32FireSchema step in a modal dialog. The constructor copies the step's connection
 * list, chosen connection, catalog, schema, prefix and clones of its profiles into the controls,
 * then runs a search so the available-profile list is filled from public.pipe_schema2s3. The user
 * moves names from that list into listLoadProfiles, where each becomes a FireProfile whose table
 * name defaults to the prefix plus the last dot-separated part of the name. OK runs check and
 * hides the window with okPressed set; Cancel hides it with okPressed false. The owning step reads
 * the controls afterwards and closes the window itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.S32Schema
{
    public partial class S32FireSchemaWindow : Window
    {
        S32FireSchema step;
        string query = "select profile_name from public.pipe_schema2s3 where profile_name like ('%ship%') order by 1 limit 500";

        /// <summary>
        /// Read by the owning step once ShowDialog returns; it is true only when check passed.
        /// </summary>
        public bool okPressed = false;

        #region FireSchema Window

        public S32FireSchemaWindow(S32FireSchema step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;
            // populate combo box
            foreach (string _name in step.connectionList)
            {
                cbConnection.Items.Add(_name);
            }
            // If no item got selected for the stored connection, for example on a new step whose
            // connection is empty, the first listed connection is chosen.
            GlobalVariables.selectComboValue(cbConnection, step.connection);
            if (cbConnection.SelectedIndex < 0 && cbConnection.Items.Count > 0)
            {
                cbConnection.SelectedIndex = 0;
            }

            tbCatalog.Text = step.database;
            tbSchema.Text = step.schema;
            // The prefix must be in its box before the profiles are added below, because
            // addProfileTarget builds default table names from tbPrefix.
            tbPrefix.Text = step.prefix;

            listLoadProfiles.Items.Clear();
            foreach (FireProfile prof in step.profiles)
            {
                // Going through addProfileTarget skips duplicate names and fills empty table
                // names, just as a manual add does.
                addProfileTarget(prof.clone());
            }

            // list profiles
            btnSearch_Click(null, null);
        }

        void addProfileAvailable(String str)
        {
            if (!GlobalVariables.listContains(listAvailableProfiles, str))
            {
                listAvailableProfiles.Items.Add(str);
            }
        }

        void addProfileTarget(FireProfile profile)
        {
            // Names are compared with GlobalVariables.match against every profile already in the
            // load list; a match means the new profile is not added.
            if (!listContains(profile.tbProfileName.Text))
            {
                listLoadProfiles.Items.Add(profile);
                profile.initializeColumnsList();

                // Example: name "sales.ship_orders" with prefix "stg_" gives "stg_ship_orders"; a
                // name without a dot is used whole. The prefix is read at add time, so changing it
                // later leaves table names that were already filled.
                String[] _profile = profile.tbProfileName.Text.Split('.');
                String _prefix = tbPrefix.Text.Trim() + _profile[^1];
                _prefix = _prefix.Trim();

                // A table name that is already set, such as one loaded from a saved step, is kept.
                if (GlobalVariables.isNullOrEmpty(profile.tbTableName))
                {
                    profile.tbTableName.Text = _prefix;
                }
            }
        }

        bool listContains(String profileName)
        {
            foreach (object obj in listLoadProfiles.Items)
            {
                if (GlobalVariables.match(((FireProfile)obj).tbProfileName.Text, profileName))
                {
                    return true;
                }
            }

            return false;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            if (cbConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Please select connection first", "Error");
                return;
            }

            GeneralWindow.SchemaBrowser _sb = new GeneralWindow.SchemaBrowser("onstage",
                GlobalVariables.getSelectedComboValue(cbConnection), 3);
            _sb.Owner = this;
            _sb.ShowDialog();
            if (_sb.okPressed)
            {
                // Catalog and schema change only when the browser was closed with OK.
                this.tbCatalog.Text = _sb.catalogObject.catalogValue;
                this.tbSchema.Text = _sb.catalogObject.schemaValue;
            }

            _sb.Close();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilt on each click; with an empty search box it lists the first 500 profile names
            // in sorted order.
            query = "select profile_name from public.pipe_schema2s3 order by 1 limit 500";
            if (tbSearch.Text.Trim().Length > 0)
            {
                // The search text is trimmed, lowercased and has each single quote doubled so that
                // it stays inside the SQL literal, e.g. "O'Ship" becomes like ('%o''ship%').
                query =
                    "select profile_name from public.pipe_schema2s3 where profile_name like" +
                    " ('%" + tbSearch.Text.Trim().ToLower().Replace("'", "''") + "%') order by 1 limit 500";
            }

            try
            {
                // Cleared before the query runs, so a query that throws leaves the list empty.
                listAvailableProfiles.Items.Clear();
                String[] _output = GlobalVariables.getQueryValueTupleList(query);

                foreach (string _profile in _output)
                {
                    listAvailableProfiles.Items.Add(_profile);
                }

                GlobalVariables.CURSOR_BUSY();
            }
            catch (SystemException)
            {
                GlobalVariables.CURSOR_ACTIVE();
            }

            GlobalVariables.CURSOR_ACTIVE();
        }

        private void mAddSelected_Click(object sender, RoutedEventArgs e)
        {
            foreach (String profile in listAvailableProfiles.SelectedItems)
            {
                // Each chosen name becomes a FireProfile with an empty AgentArg; names already in
                // the load list are skipped.
                this.addProfileTarget(new FireProfile(profile, new AgentArg()));
            }
        }

        private void mClearAll_Click(object sender, RoutedEventArgs e)
        {
            // Only the window's list is cleared; the step's own profiles change only when OK is
            // pressed.
            listLoadProfiles.Items.Clear();
        }

        /// <summary>
        /// Checks stop at the first missing field and show one message for it.
        /// </summary>
        bool check()
        {
            if (cbConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Connection is missing");
                return false;
            }

            if (tbCatalog.Text.Trim().Length == 0)
            {
                MessageBox.Show("Catalog is missing");
                return false;
            }

            if (tbSchema.Text.Trim().Length == 0)
            {
                MessageBox.Show("Schema is missing");
                return false;
            }

            if (listLoadProfiles.Items.Count == 0)
            {
                MessageBox.Show("Load profile(s) missing");
                return false;
            }

            // Every profile's check is run, not just the first failing one, and a single message
            // is shown afterwards.
            bool _allProfileChecked = true;
            foreach (object profile in listLoadProfiles.Items)
            {
                if (!((FireProfile)profile).check())
                    _allProfileChecked = false;
            }

            if (!_allProfileChecked)
            {
                MessageBox.Show("Please check profile configurations");
                return false;
            }

            return true;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hiding ends ShowDialog but keeps the controls readable for the step, which
                // closes the window afterwards.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void mClearSelected_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the item at SelectedIndex is removed; with nothing selected the index is
                // -1, RemoveAt throws, and the catch leaves the list unchanged.
                int index = listLoadProfiles.SelectedIndex;
                listLoadProfiles.Items.RemoveAt(index);
                listLoadProfiles.SelectedIndex = -1;
            }
            catch
            {
            }
        }

        void listLoadProfiles_KeyUp(object sender, KeyEventArgs e)
        {
            // Space works as a shortcut for removing the selected load profile.
            if (e.Key == Key.Space)
            {
                mClearSelected_Click(null, null);
            }
        }

        #endregion
    }
}
