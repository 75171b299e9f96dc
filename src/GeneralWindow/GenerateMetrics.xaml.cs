/*
 * Lets the user move tables from one connection, database and schema into a selected list, and
 * reports whether the user confirmed. The constructor stores the location and then loads the
 * available tables by calling the Refresh handler directly. Add copies highlighted names into the
 * right-hand list without duplicates. After the window hides, the caller reads okPressed and that
 * list.
 */
using BRALEVAN.MaestroService;
using System;
using System.Collections.Generic;
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    public partial class GenerateMetrics : Window
    {
        public GenerateMetrics(string connection_name, string database_name, string schema_name)
        {
            InitializeComponent();

            this.connectionName = connection_name;
            this.schemaName = schema_name;
            this.databaseName = database_name;
            // This must follow the field assignments, because the refresh reads them to query the
            // server.
            mRefresh_Click(null, null); // click on menu Refresh
        }

        public bool okPressed = false;
        public string connectionName;
        public string schemaName;
        public string databaseName;

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            // Confirming needs at least one table moved to the right-hand list; highlighting
            // tables on the left does not count.
            if (listSelectedTables.Items.Count > 0)
            {
                okPressed = true;
                this.Hide();
            }
            else
            {
                MessageBox.Show("List is empty, please select and push tables to right side");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void mRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();
                // The list is cleared first, so after a server error it stays empty rather than
                // stale.
                listAvailableTables.Items.Clear();
                foreach (string s in MaestroServerRPC.client.getOnstageTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connectionName, databaseName, schemaName))
                {
                    listAvailableTables.Items.Add(s);
                }
                GlobalVariables.CURSOR_ACTIVE();

            }

            catch (SystemException ex)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", ex, this);
            }
            // This runs after both the success path and the catch; calling it again only leaves
            // the cursor in its normal state.
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void mAdd_Click(object sender, RoutedEventArgs e)
        {
            int result = 0;
            foreach (string s in listAvailableTables.SelectedItems)
            {
                // Names already in the right-hand list are skipped, so adding the same table twice
                // leaves a single entry.
                if (!GlobalVariables.listContains(listSelectedTables, s))
                {
                    listSelectedTables.Items.Add(s);
                    result++;
                }
            }
        }

        private void mClearAll_Click(object sender, RoutedEventArgs e)
        {
            // Only the right-hand list is cleared; the available tables stay loaded.
            listSelectedTables.Items.Clear();
        }
    }
}
