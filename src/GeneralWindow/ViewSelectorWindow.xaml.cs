/*
 * A cascading picker that lists databases, then the schemas of the chosen database, then the views
 * of the chosen schema. Each level runs a query text read from the config folder under a fixed
 * key. $DATABASE and $SCHEMA are replaced by the current selections before the query runs. OK
 * accepts only when all three lists have a selection.
 */
using BRALEVAN.MaestroService;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for ViewSelectorWindow.xaml
    /// </summary>
    public partial class ViewSelectorWindow : Window
    {
        public bool okPressed = false;
        private readonly string folder = "";
        private readonly string connection = "";

        public ViewSelectorWindow(string connection_name, string folder_name)
        {
            InitializeComponent();
            listDatabase.SelectionChanged += listDatabase_SelectionChanged;
            listSchema.SelectionChanged += listSchema_SelectionChanged;
            folder = folder_name;
            connection = connection_name;
        }

        /// <summary>
        /// After the schema list is cleared, SelectedValue is null and ToString throws; the empty
        /// catch then leaves the view list empty.
        /// </summary>
        private void listSchema_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            listView.Items.Clear();
            try
            {
                string query = GlobalVariables.getConfigFileContent(folder, "get_view_names");
                query = query.Replace("$DATABASE", listDatabase.SelectedValue.ToString());
                query = query.Replace("$SCHEMA", listSchema.SelectedValue.ToString());

                string[] result = getResult(listDatabase.SelectedValue.ToString(), query);
                foreach (string res in result)
                {
                    _ = listView.Items.Add(res);
                }
            }
            catch { }
        }

        private void listDatabase_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both lower levels are cleared, so a new database never shows schemas or views left
            // over from the previous one.
            listSchema.Items.Clear();
            listView.Items.Clear();
            try
            {
                string query = GlobalVariables.getConfigFileContent(folder, "get_schema_names");
                query = query.Replace("$DATABASE", listDatabase.SelectedValue.ToString());

                string[] result = getResult(listDatabase.SelectedValue.ToString(), query);
                foreach (string res in result)
                {
                    _ = listSchema.Items.Add(res);
                }
            }
            catch { }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                string query = GlobalVariables.getConfigFileContent(folder, "get_database_names");
                // The database list is fetched with "default" as the database argument, since no
                // database is chosen yet.
                string[] result = getResult("default", query);
                foreach (string res in result)
                {
                    _ = listDatabase.Items.Add(res);
                }
            }
            catch { }
        }

        /// <summary>
        /// Both an empty result and a SystemException yield the single entry "&lt;empty&gt;", so
        /// the list shows one item instead of nothing.
        /// </summary>
        private string[] getResult(string database, string query)
        {
            try
            {
                string[] ret = GlobalVariables.getQueryTupleList(connection, database, query);
                return ret.Length == 0 ? new string[] { "<empty>" } : ret;
            }
            catch (SystemException)
            {
                return new string[] { "<empty>" };
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Requires a selection in every level; otherwise the click does nothing and okPressed
            // keeps its value.
            if (listDatabase.SelectedIndex >= 0 && listSchema.SelectedIndex >= 0 && listView.SelectedIndex >= 0)
            {
                okPressed = true;
                Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }
    }
}
