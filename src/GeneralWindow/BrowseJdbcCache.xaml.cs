/*
 * Lets the user pick a database, schema and table, in turn, from cached JDBC metadata for one
 * connection. The constructor finds the connection's driver name and the oldest metadata refresh
 * time. Loading fills the database list. Each selection fills the next list down and clears the
 * lists below it, ending with the table's columns. OK checks that every list the mode calls for
 * has a selection, then sets okPressed and hides the window so the caller can read the lists.
 */
using BRALEVAN.MaestroService;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for BrowseJdbcCache.xaml
    /// </summary>
    public partial class BrowseJdbcCache : Window
    {
        /// <summary>
        /// The mode is tested by substring, so one value may contain several of "database",
        /// "schema" and "table", and each one found is then required. The default is "table".
        /// </summary>
        string mode = "table";
        /// <summary>
        /// Resolved once in the constructor and used as the filter in every later query. If the
        /// lookup throws it stays null, and sqlText turns null into an empty string.
        /// </summary>
        string driverName;
        /// <summary>
        /// Read by the caller once the window hides. It is true only after BtnOK_Click has passed
        /// every check.
        /// </summary>
        public bool okPressed = false;

        public BrowseJdbcCache(string connection_name, string select_mode)
        {
            InitializeComponent();
            try
            {
                // The driver is matched case-insensitively against either the connection name or
                // the driver jar of the t_jdbc rows that carry this connection name.
                string driverM = GlobalVariables.getQueryValueTupleAbc("select distinct d.driver_name from public.t_jdbc_database d join public.t_jdbc j on lower(d.driver_name) = lower(j.connection_name) or lower(d.driver_name) = lower(j.jdbc_driver_jar) where lower(j.connection_name) = lower('" + sqlText(connection_name) + "')");
                // Both fields are assigned only after the first query returns. If it throws, the
                // empty catch leaves mode as "table", driverName null, and the title and sync
                // label unset.
                mode = select_mode;
                driverName = driverM;
                // min() takes the oldest meta_data_date among the driver's database rows, so the
                // label reports the least recently refreshed database.
                string lastUpdate = GlobalVariables.getQueryValueTupleAbc(@"select to_char(min(meta_data_date),'YYYY-MM-DD HH24:MI:SS') from public.t_jdbc_database where lower(driver_name)=lower('" + sqlText(driverName) + "')");
                this.Title = connection_name + " [as of " + lastUpdate + "]";
                lblSyncDate.Content = "BraleVan metadata refreshed @" + lastUpdate;
            } 
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// it's becomes it''s.
        /// </summary>
        private static string sqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            // Hide keeps the window and its list selections alive for the caller to read, which
            // Close would not.
            this.Hide();
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            // The checks run in the order schema, database, table. The first empty required list
            // shows its message and returns, leaving okPressed unchanged.
            if (mode.ToLower().Contains("schema"))
            {
                if (listSchema.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select schema");
                    return;
                }
            }
            if (mode.ToLower().Contains("database"))
            {
                if (listDatabase.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select database");
                    return;
                }
            }
            if (mode.ToLower().Contains("table"))
            {
                if (listTable.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select table");
                    return;
                }
            }
            okPressed = true;
            this.Hide();
        }

        private void ListDatabase_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Clearing a list raises its SelectionChanged with index -1, and this early return
                // keeps that from running a query with nothing selected.
                if (listDatabase.SelectedIndex < 0)
                {
                    return;
                }
                // Tables, schemas and columns left over from the previously selected database are
                // cleared. Clearing listSchema also fires ListSchema_SelectionChanged, which
                // returns at once.
                listTable.Items.Clear();
                listSchema.Items.Clear();

                listTable.SelectedIndex = -1;
                listSchema.SelectedIndex = -1;
                listColumns.Items.Clear();

                {
                    // Schemas are matched on driver and database with case-insensitive comparison
                    // and sorted by name.
                    foreach (string rr in GlobalVariables.getQueryValueTupleList(@"select schema_name from public.t_jdbc_schema where upper(driver_name)=upper('" + sqlText(driverName) + "') and upper(database_name)=upper('" + sqlText(listDatabase.SelectedValue.ToString()) + "') order by 1"))
                    {
                        listSchema.Items.Add(rr);
                    }
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Error occured while trying to refresh database list", ex.Message, ex.StackTrace, this);
            }
        }

        private void ListSchema_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (listSchema.SelectedIndex < 0)
                {
                    return;
                }
                // Only the lists below the schema are cleared, so the database selection stays.
                listTable.Items.Clear();
                listColumns.Items.Clear();
                {
                    // Tables are filtered on the driver plus both the selected database and
                    // schema, so the database list must still have a selection here.
                    foreach (string rr in GlobalVariables.getQueryValueTupleList(@"select table_name from public.t_jdbc_table where upper(driver_name)=upper('" + sqlText(driverName) + "') and upper(database_name)=upper('" + sqlText(listDatabase.SelectedValue.ToString()) + "') and upper(schema_name)=upper('" + sqlText(listSchema.SelectedValue.ToString()) + "') order by 1"))
                    {
                        listTable.Items.Add(rr);
                    }
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Error occured while trying to refresh database list", ex.Message, ex.StackTrace, this);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                listDatabase.Items.Clear();
                {
                    // This runs on Loaded, after the constructor has set driverName.
                    foreach (string rr in GlobalVariables.getQueryValueTupleList(@"select database_name from public.t_jdbc_database where upper(driver_name)=upper('" + sqlText(driverName) + "') order by 1"))
                    {
                        listDatabase.Items.Add(rr);
                    }
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Error occured while trying to refresh database list", ex.Message, ex.StackTrace, this);
            }
        }

        private void ListTable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (listTable.SelectedIndex < 0)
                {
                    return;
                }
                listColumns.Items.Clear();
                {
                    // Each entry is built in SQL as "ordinal. name [type]": ordinal 3, column id
                    // and type INTEGER give "3. id [integer]". This query compares driverName with
                    // the connection_name column, not driver_name.
                    foreach (string rr in GlobalVariables.getQueryValueTupleList(@"select column_ordinal||'. '||column_name||' ['||lower(sql_type_name)||']' as column_name from public.t_jdbc_column c join public.t_sql_types t on c.sql_type = t.sql_type_id where upper(connection_name)=upper('" + sqlText(driverName) + "') and upper(database_name)=upper('" + sqlText(listDatabase.SelectedValue.ToString()) + "') and upper(schema_name)=upper('" + sqlText(listSchema.SelectedValue.ToString()) + "') and upper(table_name) = upper('" + sqlText(listTable.SelectedValue.ToString()) + "') order by column_ordinal"))
                    {
                        listColumns.Items.Add(rr);
                    }
                }
            }
            catch (SystemException ex)
            {
                // Unlike the other handlers, this one reports errors with a plain MessageBox
                // showing only the message.
                MessageBox.Show("Error occured while trying to refresh database list\n\n" + ex.Message, "Error");
            }
        }
    }
}
