/*
 * Builds a lazily filled WPF tree of database catalogs, schemas, tables and views, where each node
 * is a CatalogObject that loads its own children the first time it is clicked. A node's flags mark
 * its level, and its name fields carry the catalog, schema and table it sits under. Each child
 * gets the parent's job type, selection mode, connection and driver. When driverName is set, names
 * come from SQL queries on local metadata tables through GlobalVariables. Otherwise they come from
 * MaestroServerRPC calls, chosen by whether the job type matches "onstage". Loading a node sets
 * its header to a count summary and expands it.
 */
using BRALEVAN.MaestroService;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.UserControls
{
    public class CatalogObject : TreeViewItem
    {
        /// <summary>
        /// Level flags and the names of this node and its ancestors. Only isCatalog and isSchema
        /// nodes load children in refresh. Table and view nodes stay leaves. The creator sets the
        /// name fields after construction, and refresh copies them down to each child.
        /// </summary>
        public bool isCatalog = false, isSchema = false, isTable = false, isView = false;
        public string catalogValue = "", schemaValue = "", tableValue = "", viewValue = "";

        /// <summary>
        /// childrenCount is -1 until the first load starts. Any value of 0 or more means children
        /// were already fetched, so refresh returns early. A selectionMode of 3 stops schema nodes
        /// from listing tables and views.
        /// </summary>
        private int childrenCount = -1, selectionMode = 0;
        /// <summary>
        /// A non-null driverName sends refresh to the metadata-table queries, and a null one sends
        /// it to the RPC server calls.
        /// </summary>
        private string connectionName = "", driverName = "";
        private string jobType = "";

        public CatalogObject(string job_type, int selection_mode, string connection, bool is_catalog, bool is_schema, bool is_table, bool is_view, string driver_name)
        {
            jobType = job_type;
            selectionMode = selection_mode;
            connectionName = connection;
            isCatalog = is_catalog; isSchema = is_schema; isTable = is_table; isView = is_view;
            driverName = driver_name;

            // Preview events tunnel from the root, so a press on a nested child also reaches this
            // item. The childrenCount guard makes those extra calls return at once.
            this.PreviewMouseDown += CatalogObject_PreviewMouseDown;
        }

        private void CatalogObject_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            refresh();
        }

        /// <summary>
        /// Doubles single quotes so a name can sit inside a quoted SQL literal. For example, a'b
        /// becomes a''b, and null becomes an empty string.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        public void refresh()
        {
            // Metadata-table path. Catalog and schema nodes here run SQL against
            // public.t_jdbc_schema and public.t_jdbc_table.
            if (driverName != null)
            {
                if (this.isCatalog)
                {
                    // The children are already loaded, so nothing is fetched twice and the header
                    // stays as it is.
                    if (childrenCount >= 0)
                        return;

                    GlobalVariables.CURSOR_BUSY();
                    try
                    {
                        // childrenCount is set before the query runs. If the query throws, later
                        // clicks still see a value of 0 or more and do not retry. The header then
                        // shows however many children were added before the failure.
                        childrenCount = 0;
                        this.Items.Clear();

                        // Both sides are wrapped in upper(), so driver and database names match
                        // without regard to case. Results are ordered by schema name.
                        List<string> tables = GlobalVariables.getQueryValueTupleList("select schema_name from public.t_jdbc_schema where upper(driver_name)=upper('" + sqlText(driverName) + "') and upper(database_name)=upper('" + sqlText(catalogValue) + "') order by 1").ToList();
                        foreach (string value in tables)
                        {
                            CatalogObject catalog = new CatalogObject(jobType, selectionMode, connectionName, is_catalog: false, is_schema: true, is_table: false, is_view: false, driverName);
                            catalog.catalogValue = this.catalogValue;
                            catalog.schemaValue = value;
                            catalog.Header = value + " (Schema)";
                            this.Items.Add(catalog);
                            childrenCount++;
                        }

                        // The cursor is restored on success here and in the catch below, so a
                        // failed query does not leave it busy.
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                    catch
                    {
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                    // For example, catalog "sales" with three loaded schemas shows "sales (3
                    // schemas)". Expanding the node then reveals the new children.
                    this.Header = catalogValue + " (" + childrenCount + " schemas)";
                    ((TreeViewItem)this).IsExpanded = true;
                }
                else if (this.isSchema && selectionMode != 3)
                {
                    // Schema nodes load only once, and only when selectionMode is not 3. Under
                    // mode 3, schemas appear but cannot be expanded further.
                    if (childrenCount >= 0) return;
                    GlobalVariables.CURSOR_BUSY();
                    // The metadata tables hold no views, so viewCount stays 0 in the header.
                    int tableCount = 0, viewCount = 0;
                    try
                    {
                        childrenCount = 0;
                        this.Items.Clear();

                        //tables
                        List<string> tables = GlobalVariables.getQueryValueTupleList("select table_name from public.t_jdbc_table where upper(driver_name)=upper('" + sqlText(driverName) + "') and upper(database_name)=upper('" + sqlText(catalogValue) + "') and upper(schema_name)=upper('" + sqlText(schemaValue) + "') order by 1").ToList();
                        // Each table child carries the catalog and schema of this node plus its
                        // own table name.
                        foreach (string value in tables)
                        {
                            CatalogObject catalog = new CatalogObject(jobType, selectionMode, connectionName, is_catalog: false, is_schema: false, is_table: true, is_view: false, driverName);
                            catalog.catalogValue = this.catalogValue;
                            catalog.schemaValue = this.schemaValue;
                            catalog.tableValue = value;
                            catalog.Header = value + " (Table)";
                            this.Items.Add(catalog);
                            childrenCount++;
                            tableCount++;
                        }

                        GlobalVariables.CURSOR_ACTIVE();
                    }
                    catch
                    {
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                    GlobalVariables.CURSOR_ACTIVE();
                    // viewCount is never raised on this path, so the header reads, for example,
                    // "dbo (4 tables, 0 views)".
                    this.Header = schemaValue + " (" + tableCount + " tables, " + viewCount + " views)";
                    ((TreeViewItem)this).IsExpanded = true;
                }
                // This line is reached for every node kind on the metadata path, including table
                // and view leaves, so a click always ends with the cursor active.
                GlobalVariables.CURSOR_ACTIVE();
                return;
            }

            // RPC path, used when driverName is null. It has the same load-once guard and header
            // rules as the metadata path.
            if (isCatalog)
            {
                if (childrenCount >= 0)
                    return;

                GlobalVariables.CURSOR_BUSY();
                try
                {
                    childrenCount = 0;
                    this.Items.Clear();

                    // Onstage jobs call getOnstageSchemaNames. Other jobs call getMppSchemaNames,
                    // which also receives jobType.
                    if (GlobalVariables.match(jobType, "onstage"))
                    {
                        List<string> tables = MaestroServerRPC.client.getOnstageSchemaNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connectionName, catalogValue).ToList();
                        foreach (string value in tables)
                        {
                            CatalogObject catalog = new CatalogObject(jobType, selectionMode, connectionName, is_catalog: false, is_schema: true, is_table: false, is_view: false, driverName);
                            catalog.catalogValue = this.catalogValue;
                            catalog.schemaValue = value;
                            catalog.Header = value + " (Schema)";
                            this.Items.Add(catalog);
                            childrenCount++;
                        }
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                    else
                    {
                        List<string> tables = MaestroServerRPC.client.getMppSchemaNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connectionName, jobType, catalogValue).ToList();
                        foreach (string value in tables)
                        {
                            CatalogObject catalog = new CatalogObject(jobType, selectionMode, connectionName, is_catalog: false, is_schema: true, is_table: false, is_view: false, driverName);
                            catalog.catalogValue = this.catalogValue;
                            catalog.schemaValue = value;
                            catalog.Header = value + " (Schema)";
                            this.Items.Add(catalog);
                            childrenCount++;
                        }
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
                catch
                {
                    GlobalVariables.CURSOR_ACTIVE();
                }
                // Written even after a failed call, so the header reports the schemas added before
                // the exception.
                this.Header = catalogValue + " (" + childrenCount + " schemas)";
                ((TreeViewItem)this).IsExpanded = true;
            }
            else if (this.isSchema && selectionMode != 3)
            {
                if (childrenCount >= 0)
                    return;

                GlobalVariables.CURSOR_BUSY();
                int tableCount = 0, viewCount = 0;
                try
                {
                    childrenCount = 0;
                    this.Items.Clear();

                    if (GlobalVariables.match(jobType, "onstage"))
                    {
                        // Tables come first. The onstage lookup takes connection, catalog and
                        // schema, and the other lookup also passes jobType.
                        List<string> tables = MaestroServerRPC.client.getOnstageTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connectionName, catalogValue, schemaValue).ToList();
                        foreach (string value in tables)
                        {
                            CatalogObject catalog = new CatalogObject(jobType, selectionMode, connectionName, is_catalog: false, is_schema: false, is_table: true, is_view: false, driverName);
                            catalog.catalogValue = this.catalogValue;
                            catalog.schemaValue = this.schemaValue;
                            catalog.tableValue = value;
                            catalog.Header = value + " (Table)";
                            this.Items.Add(catalog);
                            childrenCount++;
                            tableCount++;
                        }
                    }
                    else
                    {
                        List<string> tables = MaestroServerRPC.client.getMppTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connectionName, jobType, catalogValue, schemaValue).ToList();
                        foreach (string value in tables)
                        {
                            CatalogObject catalog = new CatalogObject(jobType, selectionMode, connectionName, is_catalog: false, is_schema: false, is_table: true, is_view: false, driverName);
                            catalog.catalogValue = this.catalogValue;
                            catalog.schemaValue = this.schemaValue;
                            catalog.tableValue = value;
                            catalog.Header = value + " (Table)";
                            this.Items.Add(catalog);
                            childrenCount++;
                            tableCount++;
                        }
                    }

                    // Views follow the tables, through the view lookup beside the table one. An
                    // empty list arrives as null.
                    string[] views = GlobalVariables.match(jobType, "onstage")
                        ? MaestroServerRPC.client.getOnstageViewNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connectionName, catalogValue, schemaValue)
                        : MaestroServerRPC.client.getMppViewNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connectionName, jobType, catalogValue, schemaValue);
                    // The null-coalescing fallback turns a null view array into no iterations.
                    // Views are added after the tables, so the tree lists tables before views.
                    foreach (string value in views ?? new string[0])
                    {
                        CatalogObject catalog = new CatalogObject(jobType, selectionMode, connectionName, is_catalog: false, is_schema: false, is_table: false, is_view: true, driverName);
                        catalog.catalogValue = this.catalogValue;
                        catalog.schemaValue = this.schemaValue;
                        // A view's name goes into tableValue as well as viewValue, so code reading
                        // tableValue gets a name for either kind of leaf.
                        catalog.tableValue = value;
                        catalog.viewValue = value;
                        catalog.Header = value + " (View)";
                        this.Items.Add(catalog);
                        childrenCount++;
                        viewCount++;
                    }

                    GlobalVariables.CURSOR_ACTIVE();
                }
                catch
                {
                    GlobalVariables.CURSOR_ACTIVE();
                }

                GlobalVariables.CURSOR_ACTIVE();
                // For example, two tables and one view give "public (2 tables, 1 views)".
                this.Header = schemaValue + " (" + tableCount + " tables, " + viewCount + " views)";
                ((TreeViewItem)this).IsExpanded = true;
            }
            // Reached by every RPC-path call that gets past the guards, including clicks on table
            // and view leaves.
            GlobalVariables.CURSOR_ACTIVE();
        }
    }
}
