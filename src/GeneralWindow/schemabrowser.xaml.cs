/*
 * Lets the user pick a catalog, schema, table or view for one named connection from a tree, and
 * hands the choice back to the caller. On load it checks the local repository for cached metadata
 * for that connection. If the user accepts the cache, the catalog nodes are built from it;
 * otherwise they come from the server. It then reselects the catalog and schema last confirmed for
 * this connection, stored as "catalog.schema" under the connection name. OK checks the selection
 * against the selection mode, records it and hides the window, after which the column helpers read
 * from catalogObject.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    public partial class SchemaBrowser : Window
    {
        /// <summary>
        /// The node kind OK accepts, as check enforces it: 1 table, 2 view, 3 schema. Any other
        /// value makes OK always fail.
        /// </summary>
        private int selectionMode;
        /// <summary>
        /// Set only when OK passes check; the column helpers read it, so they must be called after
        /// a confirmed OK.
        /// </summary>
        public CatalogObject catalogObject;
        private string jobType = "Postgres";
        /// <summary>
        /// Non-null means the catalog list is read from the cached metadata tables instead of the
        /// server; Window_Loaded decides this, and each node receives it.
        /// </summary>
        private string driverName = null;

        public bool okPressed = false;

        /// <summary>
        /// The connection name is kept in tbConnection and serves as the key for the metadata
        /// lookups and for the remembered selection.
        /// </summary>
        public SchemaBrowser(string job_type, string connection_name, int selection_mode)
        {
            InitializeComponent();
            tbConnection.Text = connection_name;
            selectionMode = selection_mode;
            jobType = job_type;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit between quotes in the SQL strings below,
        /// for example a'b becomes a''b; null stays null.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs three stages in order: decide whether to use the cache, fill the tree with catalog
        /// nodes, then restore the last confirmed selection, which needs the nodes from the second
        /// stage.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            // Check for cached catalog metadata
            try
            {
                // Matches the connection to a cached driver by connection name or by driver jar,
                // comparing case-insensitively.
                driverName = GlobalVariables.getQueryValueTupleAbc("select distinct d.driver_name from public.t_jdbc_database d join public.t_jdbc j on lower(d.driver_name) = lower(j.connection_name) or lower(d.driver_name) = lower(j.jdbc_driver_jar) where lower(j.connection_name) = lower('" + escapeSql(tbConnection.Text) + "')");
                // Takes the earliest metadata date across that driver's cached databases, so the
                // prompt shows the age of the oldest entry.
                string syncDate = GlobalVariables.getQueryValueTupleAbc("select to_char(min(meta_data_date),'YYYY-MM-DD HH24:MI:SS') from public.t_jdbc_database where lower(driver_name)=lower('" + escapeSql(driverName) + "')");
                // An empty driver name means nothing is cached; clearing both skips the prompt and
                // forces the server path.
                if (GlobalVariables.isNullOrEmpty(driverName))
                {
                    syncDate = null;
                    driverName = null;
                }
                if (!GlobalVariables.isNullOrEmpty(syncDate))
                {
                    MessageBoxResult result = MessageBox.Show("Metadata for this connection was cached at\n" + syncDate + "\n\nWould you like to browse cached metadata instead?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (result == MessageBoxResult.Yes)
                    {
                        lblSyncDate.Content = "BraleVan metadata refreshed @" + syncDate;
                    }
                    else
                    {
                        // Answering No drops the cache, so the catalogs are fetched from the
                        // server. Exceptions in this block are swallowed and loading goes on with
                        // whatever driverName holds.
                        driverName = null;
                    }
                }
            }
            catch
            {

            }
            // Load catalog list
                
            GlobalVariables.CURSOR_BUSY();
            try
            {
                treeMain.Items.Clear();
                // Onstage and other job types differ only in the server call used when nothing is
                // cached; the cached branches are identical.
                if (GlobalVariables.match(jobType, "onstage"))
                {
                    if (driverName != null)
                    {
                        foreach (string catalog in GlobalVariables.getQueryValueTupleList("select database_name from public.t_jdbc_database where upper(driver_name)=upper('" + escapeSql(driverName) + "') order by 1"))
                        {
                            // At catalog level, both catalogValue and schemaValue carry the
                            // catalog name.
                            CatalogObject response = new CatalogObject(jobType, selectionMode, tbConnection.Text, true, false, false, false, driverName);
                            response.catalogValue = catalog;
                            response.schemaValue = catalog;
                            response.Header = catalog + " (Database)";
                            treeMain.Items.Add(response);
                        }
                    }
                    else
                    {
                        foreach (string catalog in MaestroServerRPC.client.getOnstageCatalogNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, tbConnection.Text))
                        {
                            CatalogObject response = new CatalogObject(jobType, selectionMode, tbConnection.Text, true, false, false, false, driverName);
                            response.catalogValue = catalog;
                            response.schemaValue = catalog;
                            response.Header = catalog + " (Database)";
                            treeMain.Items.Add(response);
                        }
                    }
                    GlobalVariables.CURSOR_ACTIVE();
                }
                else
                {
                    if (driverName != null)
                    {
                        foreach (string catalog in GlobalVariables.getQueryValueTupleList("select database_name from public.t_jdbc_database where upper(driver_name)=upper('" + escapeSql(driverName) + "') order by 1"))
                        {
                            CatalogObject response = new CatalogObject(jobType, selectionMode, tbConnection.Text, true, false, false, false, driverName);
                            response.catalogValue = catalog;
                            response.schemaValue = catalog;
                            response.Header = catalog + " (Database)";
                            treeMain.Items.Add(response);
                        }
                    }
                    else
                    {
                        // Unlike the onstage call, this one also passes jobType.
                        foreach (string catalog in MaestroServerRPC.client.getMppCatalogNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, tbConnection.Text, jobType))
                        {
                            CatalogObject response = new CatalogObject(jobType, selectionMode, tbConnection.Text, true, false, false, false, driverName);
                            response.catalogValue = catalog;
                            response.schemaValue = catalog;
                            response.Header = catalog + " (Database)";
                            treeMain.Items.Add(response);
                        }
                    }
                    GlobalVariables.CURSOR_ACTIVE();
                }
            }
            catch (SystemException ex)
            {
                // The tree keeps any nodes added before the failure, and the restore stage below
                // still runs.
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", "Error getting database list", ex.Message, ex.StackTrace, this);
            }
            GlobalVariables.CURSOR_ACTIVE();

            //Check if value was set in the past and load that connection if found
            try
            {
                // The stored value is "catalog.schema" as written by btnOK_Click. For example,
                // "sales.public" reselects catalog node "sales" and, in modes 1 and 2, its schema
                // child "public".
                string value = GlobalVariables.getProperty(tbConnection.Text);
                if (value.Length > 0)
                {
                    foreach (TreeViewItem item in treeMain.Items)
                    {
                        if ((((CatalogObject)item).catalogValue == value.Split('.')[0]) && (((CatalogObject)item).isCatalog))
                        {
                            // Selecting the node and calling the change handler directly updates
                            // the info text. refresh is called before the node's Items are walked
                            // for schemas.
                            item.IsSelected = true;
                            treeMain_SelectedItemChanged(null, null);
                            ((CatalogObject)item).refresh();
                            // Schemas are restored only when picking tables or views; in schema
                            // mode only the catalog is reselected.
                            if (selectionMode == 1 || selectionMode == 2) //tables or views
                            {
                                foreach (TreeViewItem item2 in ((CatalogObject)item).Items)
                                {
                                    if (((CatalogObject)item2).isSchema)
                                    {
                                        if (((CatalogObject)item2).schemaValue == value.Split('.')[1])
                                        {
                                            item2.IsSelected = true;
                                            treeMain_SelectedItemChanged(null, null);
                                            ((CatalogObject)item2).refresh();
                                        }
                                    }

                                }
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Restore errors are reported, and the already filled tree stays usable.
                MaestroMessageBox.Show("Error", ex, this);
            }

        }

        /// <summary>
        /// Reads the selection from the tree and ignores both arguments, which is why Window_Loaded
        /// can pass nulls. Flags are tested catalog, schema, table, view in that order, so the last
        /// one set decides the text.
        /// </summary>
        private void treeMain_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewItem item = (TreeViewItem)treeMain.SelectedItem;
            if (item is CatalogObject)
            {
                CatalogObject response = (CatalogObject)item;
                if (response.isCatalog)
                {
                    tbSelectedInfo.Text = "Selected Catalog: " + response.catalogValue;
                }
                if (response.isSchema)
                {
                    tbSelectedInfo.Text = "Selected Schema: " + response.catalogValue + "." + response.schemaValue;
                }
                if (response.isTable)
                {
                    tbSelectedInfo.Text = "Selected Table: " + response.catalogValue + "." + response.schemaValue + "." + response.tableValue;
                }
                if (response.isView)
                {
                    tbSelectedInfo.Text = "Selected View: " + response.catalogValue + "." + response.schemaValue + "." + response.viewValue;
                }
            }
        }

        /// <summary>
        /// The confirmed catalog and schema are saved under the connection name for the next
        /// opening. Hiding instead of closing keeps catalogObject and the column helpers usable by
        /// the caller.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check()==true)
            {
                catalogObject = getSelectedItem();
                GlobalVariables.setProperty(tbConnection.Text, catalogObject.catalogValue + "." + catalogObject.schemaValue);
                okPressed = true;
                this.Hide();
            }
            else
            {
                okPressed = false;
            }
        }

        /// <summary>
        /// Returns true only when the selected node matches selectionMode. For example, mode 2 with
        /// a table selected shows "Please select a view" and returns false. Any mode outside 1 to 3
        /// returns false with no message and never dereferences the selection.
        /// </summary>
        private bool check()

        {
            CatalogObject response = getSelectedItem();
            if (selectionMode == 1 || selectionMode == 2 || selectionMode == 3)
            {
                if (response == null)
                {
                    MessageBox.Show("Please select an object", "Error");
                    return false;
                }
            }
            if (selectionMode == 1)
            {
                if (response.isTable)
                {
                    return true;
                }
                else MessageBox.Show("Please select a table", "Error");
                return false;
            }
            else if (selectionMode == 2)
            {
                if (response.isView)
                {
                    return true;

                }
                else
                {
                    MessageBox.Show("Please select a view", "Error");
                    return false;
                }
            
            }
            else if (selectionMode == 3)
            {
                if (response.isSchema)
                {
                    return true;

                }
                else
                {
                    MessageBox.Show("Please select a schema", "Error");
                    return false;
                }

            }
            else return false;
        }
        /// <summary>
        /// Yields null when nothing is selected or the item is not a CatalogObject; a failed cast
        /// is swallowed the same way.
        /// </summary>
        public CatalogObject getSelectedItem()
        {
            try
            {
                TreeViewItem item = (TreeViewItem)treeMain.SelectedItem;
                if (item is CatalogObject)
                {
                    return (CatalogObject)item;
                }

            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Cancel leaves catalogObject as it was, so callers test okPressed first.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        /// <summary>
        /// If OK was never confirmed, the null catalogObject raises a NullReferenceException. That
        /// is a SystemException, so it ends in the error box and a null return.
        /// </summary>
        public List<SmartColumn> getMppColumnNamesTable()
        {
            try
            {
                return GlobalVariables.getMppColumnNamesTable(tbConnection.Text, jobType, catalogObject.catalogValue, catalogObject.schemaValue, catalogObject.tableValue);
            }
            catch(SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load table columns", ex.Message, ex.StackTrace, this);
                return null;
            }
        }
        public List<SmartColumn> getMppColumnNamesView()
        {
            try
            {
                return GlobalVariables.getMppColumnNamesView(tbConnection.Text, jobType, catalogObject.catalogValue, catalogObject.schemaValue, catalogObject.viewValue);
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load view columns", ex.Message, ex.StackTrace, this);
                return null;
            }
        }

        /// <summary>
        /// Only the catalog comes from the selection; schema, table and query_template are passed
        /// through from the caller.
        /// </summary>
        public List<SmartColumn> getOnstageIntegratorColumnNames(string schema, string table, string query_template)
        {
            try
            {
                return GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(jobType, tbConnection.Text, catalogObject.catalogValue, schema, table, query_template);
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load onstage integrator columns", ex.Message, ex.StackTrace, this);
                return null;
            }
        }
    }
}
