/*
 * Collects a source connection, a catalog and schema, a subset of that schema's tables, a
 * destination connection, a path template and a dedupe flag, and copies them into public fields
 * when Generate passes validation. The constructor fills both connection combos from queries.
 * Browse opens a SchemaBrowser to pick the catalog and schema, then loadTables fetches the table
 * names from the server into allTables. applyFilter rebinds listTables to a filtered copy whenever
 * the search text changes. Generate and Cancel set okPressed and hide the window, so the caller
 * can still read the fields after ShowDialog returns.
 */
using BRALEVAN.MaestroService;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    /// Dialog for "Generate Pipeline" — collects a source connection + catalog/schema,
    /// a set of source tables and an S3 destination for the pipeline.
    public partial class GeneratePipelineWindow : Window
    {
        public bool okPressed;
        /// <summary>
        /// PathTemplate keeps this default only until Generate overwrites it with the trimmed text
        /// box value.
        /// </summary>
        public string SourceConnection = "", Catalog = "", Schema = "", S3Connection = "", PathTemplate = "exports/$TABLE/";
        public bool DedupeByRun = true;
        public List<string> SelectedTables = new List<string>();
        /// <summary>
        /// Holds the full result of the last table load, while listTables is only ever bound to
        /// filtered copies of it, so clearing the search restores every name.
        /// </summary>
        private readonly ObservableCollection<string> allTables = new ObservableCollection<string>();

        public GeneratePipelineWindow()
        {
            InitializeComponent();
            // source connections from t_jdbc
            try
            {
                // A failing query is swallowed, which leaves the combo empty while the dialog
                // still opens.
                foreach (var tuple in GlobalVariables.getQueryValueTupleList("select connection_name from t_jdbc order by 1"))
                    cbSourceConnection.Items.Add(tuple);
            }
            catch { }
            // destination connections
            try
            {
                foreach (var tuple in GlobalVariables.getQueryValueTupleList("select connection_name from public.t_connection_general order by 1"))
                    cbS3Connection.Items.Add(tuple);
            }
            catch { }
            // Preselects the first destination so Generate's destination check passes without user
            // action whenever any connection exists.
            if (cbS3Connection.Items.Count > 0) cbS3Connection.SelectedIndex = 0;
        }

        private void cbSourceConnection_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // reset catalog/table selection when the source changes
            tbCatalog.Text = ""; tbSchema.Text = "";
            // Dropping the loaded tables stops names from the previous source from being selected
            // under the new one.
            allTables.Clear();
            listTables.ItemsSource = null;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            if (cbSourceConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a source connection.", "Generate Pipeline");
                return;
            }
            SchemaBrowser schemaBrowser = new SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(cbSourceConnection), 3);
            schemaBrowser.Owner = this;
            schemaBrowser.ShowDialog();
            // The catalog and schema are taken only when the browser was confirmed, and that
            // choice immediately triggers a table load.
            if (schemaBrowser.okPressed)
            {
                tbCatalog.Text = schemaBrowser.catalogObject.catalogValue;
                tbSchema.Text = schemaBrowser.catalogObject.schemaValue;
                loadTables();
            }
            schemaBrowser.Close();
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void btnLoadTables_Click(object sender, RoutedEventArgs e) { loadTables(); }

        private void loadTables()
        {
            // Trimmed lengths are checked, so whitespace-only catalog or schema text counts as
            // missing.
            if (cbSourceConnection.SelectedIndex < 0 || tbCatalog.Text.Trim().Length == 0 || tbSchema.Text.Trim().Length == 0)
            {
                MessageBox.Show("Select a source connection and a catalog + schema (use Browse Schema…).", "Generate Pipeline");
                return;
            }
            GlobalVariables.CURSOR_BUSY();
            try
            {
                // The list is cleared before fetching, so a failed call leaves it empty or partly
                // filled rather than holding stale names.
                allTables.Clear();
                foreach (string name in MaestroServerRPC.client.getOnstageTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                                                                                    GlobalVariables.getSelectedComboValue(cbSourceConnection),
                                                                                    tbCatalog.Text.Trim(), tbSchema.Text.Trim()))
                    allTables.Add(name);
                applyFilter();
            }
            catch (System.SystemException ex)
            {
                // Only SystemException is caught here, and because it is not rethrown the cursor
                // below is restored.
                MaestroMessageBox.Show("Error", "Failed to load tables", ex.Message, ex.StackTrace, this);
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void tbSearch_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) { applyFilter(); }

        private void applyFilter()
        {
            // Matching is a case-insensitive substring test: "ord" matches both "Orders" and
            // "vendor_ords".
            string q = (tbSearch.Text ?? "").Trim().ToLower();
            // Replacing ItemsSource drops the current selection, so only tables selected in the
            // list shown at Generate time reach SelectedTables.
            listTables.ItemsSource = q.Length == 0 ? allTables.ToList() : allTables.Where(t => t.ToLower().Contains(q)).ToList();
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e) { listTables.SelectAll(); }

        private void btnGenerate_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order and stop at the first failure, so the user sees one message at a
            // time.
            if (cbSourceConnection.SelectedIndex < 0) { MessageBox.Show("Select a source connection.", "Generate Pipeline"); return; }
            if (tbCatalog.Text.Trim().Length == 0 || tbSchema.Text.Trim().Length == 0) { MessageBox.Show("Select a catalog + schema.", "Generate Pipeline"); return; }
            if (listTables.SelectedItems.Count == 0) { MessageBox.Show("Select at least one table.", "Generate Pipeline"); return; }
            if (cbS3Connection.SelectedIndex < 0) { MessageBox.Show("Select an S3 connection for the push destination.", "Generate Pipeline"); return; }
            if (tbPathTemplate.Text.Trim().Length == 0) { MessageBox.Show("Enter a path template.", "Generate Pipeline"); return; }

            SourceConnection = GlobalVariables.getSelectedComboValue(cbSourceConnection);
            Catalog = tbCatalog.Text.Trim();
            Schema = tbSchema.Text.Trim();
            S3Connection = GlobalVariables.getSelectedComboValue(cbS3Connection);
            PathTemplate = tbPathTemplate.Text.Trim();
            DedupeByRun = checkDedupeByRun.IsChecked == true;
            // Items are the plain strings from allTables, so the cast cannot change them.
            SelectedTables = listTables.SelectedItems.Cast<string>().ToList();
            okPressed = true;
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e) { okPressed = false; this.Hide(); }
    }
}
