/*
 * Edits a Spark group-load step in a dialog. The constructor fills fixed option lists, copies the
 * step's saved connection, paths and table mappings into the controls, then lets saved agent
 * arguments override the defaults. The user loads table and view names from a source schema over
 * RPC, adds them as mapping records in lstTarget, and refreshes column metadata to offer key and
 * watermark choices. Each record gets an export profile name built from a template, and these are
 * registered as S3 or Blob pipes when export is checked. Save validates, sets okPressed and hides
 * the window rather than closing it, so its fields and controls stay readable afterwards.
 */
using BRALEVAN.MetaData;
using BRALEVAN.Steps;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Spark
{
    /// <summary>
    /// Interaction logic for SparkGroupLoaderWindow.xaml
    /// </summary>
    public partial class SparkGroupLoaderWindow : Window
    {
        /// <summary>
        /// The step being edited; it supplies the saved values and the job window used to fill the
        /// connection lists.
        /// </summary>
        SparkGroupLoader step;
        /// <summary>
        /// Becomes true only when Save passes check(); Cancel resets it to false.
        /// </summary>
        public bool okPressed = false;

        /// <summary>
        /// Unfiltered table and view names of the current source schema; the search filter reads
        /// from it without changing it.
        /// </summary>
        public ObservableCollection<string> lstTables;
        /// <summary>
        /// Mapping records under edit; the constructor fills it with clone() of each of the step's
        /// records rather than the records themselves.
        /// </summary>
        public ObservableCollection<OnstageRecord> lstTarget;
        public SparkGroupLoaderWindow(SparkGroupLoader step_item)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            // Partition choices are stored as strings, so a saved "parts" argument is applied by
            // selecting matching text at 107.
            cbParts.Items.Add("2");
            cbParts.Items.Add("4");
            cbParts.Items.Add("6");
            cbParts.Items.Add("8");
            cbParts.Items.Add("10");
            cbParts.Items.Add("12");
            cbParts.Items.Add("16");
            cbParts.Items.Add("20");
            cbParts.Items.Add("25");
            cbParts.Items.Add("32");
            cbParts.Items.Add("40");
            cbParts.Items.Add("50");
            cbParts.Items.Add("64");
            cbParts.Items.Add("80");
            cbParts.Items.Add("92");
            cbParts.Items.Add("100");
            cbParts.Items.Add("128");

            // Default chosen before the saved agent arguments are applied; a non-empty saved
            // "parts" value replaces it.
            GlobalVariables.selectComboValue(cbParts, "4");

            cbThreads.Items.Add("1");
            cbThreads.Items.Add("2");
            cbThreads.Items.Add("4");
            cbThreads.Items.Add("6");
            cbThreads.Items.Add("8");
            cbThreads.Items.Add("10");
            cbThreads.Items.Add("12");
            cbThreads.Items.Add("16");
            cbThreads.Items.Add("20");
            cbThreads.Items.Add("25");
            cbThreads.Items.Add("32");
            cbThreads.Items.Add("40");
            cbThreads.Items.Add("50");
            cbThreads.Items.Add("64");
            GlobalVariables.selectComboValue(cbThreads, "2");

            cbQuote.Items.Add("True");
            cbQuote.Items.Add("False");
            GlobalVariables.selectComboValue(cbQuote, "True");

            cbRunCount.Items.Add("True");
            cbRunCount.Items.Add("False");
            GlobalVariables.selectComboValue(cbRunCount, "False");

            // Growth factors are kept as text; "1.05" is the default unless a saved "growth"
            // argument is present.
            cbGrowth.Items.Add("1.05");
            cbGrowth.Items.Add("1.07");
            cbGrowth.Items.Add("1.10");
            cbGrowth.Items.Add("1.15");
            cbGrowth.Items.Add("1.20");
            cbGrowth.Items.Add("1.25");
            cbGrowth.Items.Add("1.30");
            cbGrowth.Items.Add("1.35");
            cbGrowth.Items.Add("1.40");
            cbGrowth.Items.Add("1.45");
            cbGrowth.Items.Add("1.50");
            GlobalVariables.selectComboValue(cbGrowth, "1.05");

            // Both collections must exist before refreshSourceTables and the record copy below,
            // which both use them.
            lstTables = new ObservableCollection<string>();
            lstTarget = new ObservableCollection<OnstageRecord>();

            step = step_item;
            // The connection list is filled and the saved connection selected before the
            // SelectionChanged handler is attached at 130, so this selection does not clear the
            // catalog, schema or mappings.
            step.getJobWindow().populateOnstageConnectionsString(cbSourceConnection);
            GlobalVariables.selectComboValue(cbSourceConnection, step.sourceConnection);
            tbSourceCatalog.Text = step.sourceCatalog;
            tbSourceSchema.Text = step.sourceSchema;
            tbTargetCatalog.Text = step.targetCatalog;
            tbTargetSchema.Text = step.targetSchema;

            // Runs before the records are copied because it clears lstTarget whenever the schema
            // text is non-empty and the table lookup succeeds; copying first would lose the saved
            // mappings.
            refreshSourceTables();
            listTargetTables.Items.Clear();
            foreach (OnstageRecord o in step.onstageRecordList)
            {
                lstTarget.Add(o.clone());
            }
            listTargetTables.ItemsSource = lstTarget;

            // Each saved agent argument overrides its default only when non-empty; a null or empty
            // value keeps the value selected above.
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("parts")))
            {
                GlobalVariables.selectComboValue(cbParts, step.agentArg.getArgValue("parts"));
            }

            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("growth")))
            {
                GlobalVariables.selectComboValue(cbGrowth, step.agentArg.getArgValue("growth"));
            }

            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("quote")))
            {
                GlobalVariables.selectComboValue(cbQuote, step.agentArg.getArgValue("quote"));
            }

            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("threads")))
            {
                GlobalVariables.selectComboValue(cbThreads, step.agentArg.getArgValue("threads"));
            }

            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("runMetrics")))
            {
                GlobalVariables.selectComboValue(cbRunCount, step.agentArg.getArgValue("runMetrics"));
            }

            // Attached only after initial setup, so only user changes of connection trigger the
            // reset in the handler.
            cbSourceConnection.SelectionChanged += CbSourceConnection_SelectionChanged;

            // Gives every restored record a profileName and fills the profile list before the
            // export options are applied.
            refreshExportProfiles();
            radioS3.IsChecked = step.isS3;
            radioBlob.IsChecked = step.isBlob;
            radioOthers.IsChecked = step.isOthers;
            checkExportProfile.IsChecked = step.isExport;
            checkDeleteLocalData.IsChecked = step.isDeleteLocal;
            // The saved command is written first and written again after radio_Click below, which
            // replaces it with the default template for the chosen radio.
            if (!GlobalVariables.isNullOrEmpty(step.exportCommand))
            {
                tbExportCommand.Text = step.exportCommand;
            }

            // Same rule as checkExportProfile_Click: the target folder browser is off while export
            // is checked.
            if (step.isExport)
            {
                btnBrowseTarget.IsEnabled = false;
            }
            else
            {
                btnBrowseTarget.IsEnabled = true;
            }
            // Called with nulls to build the CLI connection list and default command for the
            // restored radio choice.
            radio_Click(null, null);
            if (!GlobalVariables.isNullOrEmpty(step.exportCommand))
            {
                tbExportCommand.Text = step.exportCommand;
            }
            // Must follow radio_Click, because that call fills cbCliConnection with the names the
            // saved value is matched against.
            GlobalVariables.selectComboValue(cbCliConnection, step.cliConnection);
        }

        /// <summary>
        /// A new connection invalidates the catalog, schema, table list and mappings; ItemsSource
        /// is reset to lstTarget because a search may have bound a filtered query instead.
        /// </summary>
        private void CbSourceConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tbSourceCatalog.Text = "";
            tbSourceSchema.Text = "";
            lstTables.Clear();
            lstTarget.Clear();
            listTargetTables.ItemsSource = lstTarget;
        }

        /// <summary>
        /// Does nothing when the schema text is empty. Table names load first, then view names; if
        /// the table call throws, the list stays cleared and the mappings are kept.
        /// </summary>
        private void refreshSourceTables()
        {
            GlobalVariables.CURSOR_BUSY();
            try
            {
                if (tbSourceSchema.Text.Length > 0)
                {
                    lstTables.Clear();
                    var l = MaestroService.MaestroServerRPC.client.getOnstageTableNames(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER,
                        GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text, tbSourceSchema.Text);
                    foreach (string a in l)
                    {
                        lstTables.Add(a);
                    }
                    // Views are fetched in their own try so a failure there still leaves the table
                    // names listed.
                    try
                    {
                        var l2 = MaestroService.MaestroServerRPC.client.getOnstageViewNames(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER,
                       GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text, tbSourceSchema.Text);
                        foreach (string a in l2)
                        {
                            lstTables.Add(a);
                        }
                    }
                    catch { }
                    // Rebinding replaces any filtered query left by TbSearch_TextChanged with the
                    // full list.
                    listSourceTables.ItemsSource = lstTables;
                    // Mappings are dropped because they refer to the previously loaded schema.
                    lstTarget.Clear();

                }

            }
            catch
            {

            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Turns a "catalog/schema/table" source name into a quoted dotted path, e.g.
        /// "db/sales/orders" becomes "db"."sales"."orders" with each part in double quotes. Needs
        /// at least three segments; any beyond the third are dropped.
        /// </summary>
        private string getDataObjectPath(string str)
        {
            string[] arr = str.Split('/');
            return quote(arr[0]) + "." + quote(arr[1]) + "." + quote(arr[2]);
        }

        /// <summary>
        /// Profiles are registered for each record before check() runs, whether or not validation
        /// then passes.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            foreach (OnstageRecord o in lstTarget)
            {
                if (checkExportProfile.IsChecked.GetValueOrDefault())
                {
                    // S3 registers as "schema2s3" and Blob as "schema2blob"; with the Others radio
                    // nothing is registered.
                    if (radioS3.IsChecked.GetValueOrDefault())
                    {
                        GlobalVariables.registerPipeSchema2s3(o.profileName, "schema2s3", "jdbc2parquet", GlobalVariables.getSelectedComboValue(cbSourceConnection), getDataObjectPath((string)o.sourceObject), o.tbWatermark.Text, o.tbKeys.Text, o.originalAttributes);
                    }
                    else if (radioBlob.IsChecked.GetValueOrDefault())
                    {
                        GlobalVariables.registerPipeSchema2s3(o.profileName, "schema2blob", "jdbc2parquet", GlobalVariables.getSelectedComboValue(cbSourceConnection), getDataObjectPath((string)o.sourceObject), o.tbWatermark.Text, o.tbKeys.Text, o.originalAttributes);
                    }
                }
            }
            if (check())
            {
                okPressed = true;
                // Hide instead of Close keeps okPressed and the controls available after the
                // dialog returns.
                Hide();
            }
        }

        /// <summary>
        /// Checks run in order: source fields, target path, per-record watermark and key checks,
        /// then the CLI connection when export is on; the first failure shows a message and returns
        /// false.
        /// </summary>
        private bool check()
        {

            if (tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid or missing source items", "Error");
                return false;
            }

            if (tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0)
            {
                MessageBox.Show("Invalid or missing target path", "Error");
                return false;
            }

            // An empty search text matches every name, so calling the handler rebinds both lists
            // to all items before records are validated.
            tbSearch.Text = "";
            TbSearch_TextChanged(null, null);

            bool goodToGo = true;
            // The loop does not stop at the first failure, so check() runs on every record.
            foreach (OnstageRecord o in lstTarget)
            {
                if (!o.check())
                {
                    goodToGo = false;
                }
            }
            if (!goodToGo)
            {
                // Loads column lists for records that have none, so the user can choose the
                // missing watermark or key columns.
                BtnRefreshMetaData_Click(null, null);
                MessageBox.Show("Invalid or missing watermark or key columns", "Error");
                return false;
            }

            if (checkExportProfile.IsChecked.GetValueOrDefault())
            {
                if (cbCliConnection.SelectedIndex < 0)
                {

                    MessageBox.Show("Invalid or missing connection reference for selected export type", "Error");
                    return false;

                }
            }
            return true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;

            Hide();
        }

        /// <summary>
        /// Case-insensitive substring filter over both lists, e.g. "ord" keeps "Orders" and
        /// "vendor_orders". The lists are bound to lazy LINQ queries, so lstTables and lstTarget
        /// are not changed.
        /// </summary>
        private void TbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {

            try
            {
                string val = tbSearch.Text.ToLower();
                var m = lstTables
                     .Select(String => new { item_name = String, item_value = String })
                     .Where(a => a.item_name.ToLower().Contains(val)).Select(a => a.item_name);
                listSourceTables.ItemsSource = m;
            }
            catch
            {
            }

            try
            {
                string val = tbSearch.Text.ToLower();
                // Target records are matched on their sourceObject path, so a search also matches
                // catalog or schema text in that path.
                var m = lstTarget
                     .Select(OnstageRecord => new { item_name = OnstageRecord, item_value = OnstageRecord })
                     .Where(a => a.item_name.sourceObject.ToLower().Contains(val)).Select(a => a.item_name);
                listTargetTables.ItemsSource = m;
            }
            catch
            {
            }


        }

        /// <summary>
        /// Adding needs the source connection, catalog and schema plus a target folder; the target
        /// catalog is checked only later, in check().
        /// </summary>
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            if (tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid or missing source items", "Error");

                return;
            }
            if (tbTargetSchema.Text.Length == 0)
            {
                MessageBox.Show("Invalid or missing target folder", "Error");
                return;
            }
            if (listSourceTables.SelectedItems.Count > 0)
            {
                foreach (string table_name in listSourceTables.SelectedItems)
                {
                    addTable(table_name);
                }
            }
            // Profiles are rebuilt so the new records get profile names.
            refreshExportProfiles();
        }

        /// <summary>
        /// Produces the "catalog/schema/table" form that getDataObjectPath and
        /// refreshExportProfiles split on '/'.
        /// </summary>
        private string getSourceName(string table_name)
        {
            return tbSourceCatalog.Text + "/" + tbSourceSchema.Text + "/" + table_name;
        }

        /// <summary>
        /// Produces "folder/table", e.g. folder "raw" and table "orders" give "raw/orders".
        /// </summary>
        private string getTargetName(string table_name)
        {
            return tbTargetSchema.Text + "/" + table_name;
        }

        /// <summary>
        /// Tables already mapped are skipped, so adding the same selection twice creates no
        /// duplicates.
        /// </summary>
        private void addTable(string table_name)
        {
            if (!isTableMapped(table_name))
            {
                OnstageRecord o = new OnstageRecord(getSourceName(table_name), getTargetName(table_name), "");
                lstTarget.Add(o);

            }
            listTargetTables.ItemsSource = lstTarget;
        }

        /// <summary>
        /// Returns true when either the source name or the target name is already used by a record,
        /// so two tables can't be written to the same target path.
        /// </summary>
        private bool isTableMapped(string table_name)
        {
            foreach (OnstageRecord o in lstTarget)
            {
                if (GlobalVariables.match(getSourceName(table_name), o.sourceObject))
                {
                    return true;
                }
                if (GlobalVariables.match(getTargetName(table_name), o.tbTargetObject.Text))
                {
                    return true;
                }
            }
            return false;
        }

        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            lstTarget.Clear();
            listTargetTables.ItemsSource = lstTarget;
            refreshExportProfiles();
        }

        /// <summary>
        /// Selected records are copied out first because removing them from lstTarget while
        /// enumerating SelectedItems would change the collection being enumerated.
        /// </summary>
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            List<OnstageRecord> l = new List<OnstageRecord>();
            foreach (OnstageRecord o in listTargetTables.SelectedItems)
            {
                l.Add(o);
            }
            foreach (OnstageRecord o in l)
            {
                lstTarget.Remove(o);
            }
            listTargetTables.ItemsSource = lstTarget;
            refreshExportProfiles();
        }

        /// <summary>
        /// Wraps the text in double quotes as it is; any quotes inside are left unchanged.
        /// </summary>
        private String quote(string str)
        {
            return "\"" + str + "\"";
        }
        private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            if (cbSourceConnection.SelectedIndex >= 0)
            {
                // Browses schemas of the selected source connection; on OK the chosen catalog and
                // schema replace the source fields.
                GeneralWindow.SchemaBrowser browse = new GeneralWindow.SchemaBrowser("onstage",
                    GlobalVariables.getSelectedComboValue(cbSourceConnection), 3);
                browse.Owner = this;
                browse.ShowDialog();
                if (browse.okPressed)
                {
                    tbSourceCatalog.Text = browse.catalogObject.catalogValue;
                    tbSourceSchema.Text = browse.catalogObject.schemaValue;
                }
                browse.Close();
                // Resets the cursor, which the browser dialog may have left busy.
                GlobalVariables.CURSOR_ACTIVE();
                // Runs only after OK, reloading the schema and clearing the mapped tables.
                if (browse.okPressed)
                {
                    refreshSourceTables();
                }
                return;
            }

            MessageBox.Show("Please select source connection", "Error");
        }

        /// <summary>
        /// Offers only "Directory" connections for the step's platform connection and writes the
        /// chosen object's PATH into the target folder; any exception is ignored and the field
        /// stays as it was.
        /// </summary>
        private void BtnBrowseTarget_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GeneralWindow.GlobalConnection window = new GeneralWindow.GlobalConnection(step.getJobWindow(),
                                  step.getJobWindow().getPlatformConnectionId(step), new string[] { "Directory" });
                window.Owner = this;
                window.ShowDialog();
                if (window.okPressed)
                {
                    MaestroDataObject mdo = window.getSelectedItem();
                    tbTargetSchema.Text = mdo.PATH;
                }
                window.Close();
            }
            catch
            {
            }

        }

        /// <summary>
        /// For each record without loaded columns, reads the columns of its table through a SELECT
        /// template. Every column becomes an attribute and key candidate, and numeric, date and
        /// time columns also become watermark candidates; both lists are sorted. Profiles are then
        /// registered as in Save.
        /// </summary>
        private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
        {
            List<string> l = new List<string>();
            List<string> l2 = new List<string>();

            try
            {
                foreach (OnstageRecord o in lstTarget)
                {

                    // Records that already have watermark entries are skipped; a table with no
                    // numeric or date column has none, so it is reloaded on every refresh.
                    if (o.cbWatermarkColumns.Items.Count == 0)
                    {
                        o.cbKeyColumns.Items.Clear();
                        o.cbWatermarkColumns.Items.Clear();
                        GlobalVariables.CURSOR_BUSY();
                        l.Clear();
                        l2.Clear();
                        // Cleared so that the addAttribute calls below rebuild the attribute text
                        // from the fresh column list.
                        o.originalAttributes = "";
                        foreach (SmartColumn smj in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(),
                                 GlobalVariables.getSelectedComboValue(cbSourceConnection),
                                 tbSourceCatalog.Text.Trim(),
                                 tbSourceSchema.Text.Trim(),
                                 o.grpName.Header.ToString(),
                                 "SELECT * FROM $TARGET $LIMIT_EXPRESSION"))
                        {

                            o.addAttribute(smj.tbColumnName.Text.Trim());


                            // Only these types are offered as watermarks, e.g. an INTEGER id or a
                            // TIMESTAMP column qualifies but a text column does not.
                            if (smj.sqlType == SQLTypes.INTEGER || smj.sqlType == SQLTypes.BIGINT || smj.sqlType == SQLTypes.NUMERIC
                                || smj.sqlType == SQLTypes.DECIMAL || smj.sqlType == SQLTypes.DATE || smj.sqlType == SQLTypes.TIMESTAMP
                                || smj.sqlType == SQLTypes.FLOAT || smj.sqlType == SQLTypes.REAL || smj.sqlType == SQLTypes.DOUBLE || smj.sqlType == SQLTypes.SMALLINT)
                            {
                                l2.Add(smj.tbColumnName.Text);
                            }
                            l.Add(smj.tbColumnName.Text);

                        }
                        o.cbKeyColumns.Items.Clear();
                        o.cbWatermarkColumns.Items.Clear();

                        // Names are sorted alphabetically before being added, so the drop-downs do
                        // not follow the table's column order.
                        foreach (String s in l.OrderBy(o => o).ToList())
                        {
                            o.addKeyColumn(s);
                        }
                        foreach (String s in l2.OrderBy(o => o).ToList())
                        {
                            o.addWatermarkColumn(s);
                        }

                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
            }
            catch
            {

            }
            foreach (OnstageRecord o in lstTarget)
            {
                if (checkExportProfile.IsChecked.GetValueOrDefault())
                {
                    if (radioS3.IsChecked.GetValueOrDefault())
                    {
                        GlobalVariables.registerPipeSchema2s3(o.profileName, "schema2s3", "jdbc2parquet", GlobalVariables.getSelectedComboValue(cbSourceConnection), getDataObjectPath((string)o.sourceObject), o.tbWatermark.Text, o.tbKeys.Text, o.originalAttributes);
                    }
                    else if (radioBlob.IsChecked.GetValueOrDefault())
                    {
                        GlobalVariables.registerPipeSchema2s3(o.profileName, "schema2blob", "jdbc2parquet", GlobalVariables.getSelectedComboValue(cbSourceConnection), getDataObjectPath((string)o.sourceObject), o.tbWatermark.Text, o.tbKeys.Text, o.originalAttributes);
                    }
                }
            }

            // Resets the cursor even when an exception skipped the per-record reset at 502.
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Derives a lower-case profile name for each record from the template. For example, with
        /// the connection name giving "conn", catalog "Sales", schema "dbo" and source
        /// "Sales/dbo/Orders", the name is "conn.jdbc2parquet.sales.dbo.orders". The table name is
        /// the last '/' segment; duplicate names are listed once, but each record still stores its
        /// own name.
        /// </summary>
        private void refreshExportProfiles()
        {
            listExportProfiles.Items.Clear();
            foreach (OnstageRecord o in lstTarget)
            {
                string[] arr = o.sourceObject.Split('/');
                string profile = profileNameTemplate.Replace("$CONNECTION", GlobalVariables.getProperNameLower(cbSourceConnection.SelectedValue.ToString(), false)).Replace("$DATABASE", tbSourceCatalog.Text.ToLower().Trim()).Replace("$SCHEMA", tbSourceSchema.Text.ToLower()).Replace("$TABLE", arr[arr.Length - 1].ToLower().Trim());
                // Also lowers the template's literal "JDBC2PARQUET" part.
                profile = profile.ToLower();
                o.profileName = profile;
                if (!GlobalVariables.listContains(listExportProfiles, profile))
                {
                    listExportProfiles.Items.Add(profile);
                }
            }
        }

        string profileNameTemplate = "$CONNECTION.JDBC2PARQUET.$DATABASE.$SCHEMA.$TABLE";
        /// <summary>
        /// Sets the default copy command for the chosen storage and lists the CLI connections of
        /// the matching type. If exactly one exists, it is selected automatically. With Others the
        /// command is emptied, but the connection list keeps its previous items.
        /// </summary>
        private void radio_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (radioS3.IsChecked.GetValueOrDefault())
                {
                    cbCliConnection.Items.Clear();
                    tbExportCommand.Text = "aws s3 cp $FOLDERPATH s3://$BUCKET_NAME/$BRALEVAN_PIPE_NAME/$PROFILE/XID_DATE=$XID_DATE/XID_SEQ_TS=$XID_SEQ_TS/ --recursive";
                    try
                    {
                        // Any failure of the connection query is ignored, leaving the list empty,
                        // so check() will reject export until a connection exists.
                        foreach (string e1 in GlobalVariables.getQueryValueTupleList("select connection_name from public.t_connection_general where connection_type_name in ('AWS S3') order by 1"))
                        {
                            cbCliConnection.Items.Add(e1);
                        }
                    }
                    catch { }
                    if (cbCliConnection.Items.Count == 1) { cbCliConnection.SelectedIndex = 0; }
                }
                else if (radioBlob.IsChecked.GetValueOrDefault())
                {
                    cbCliConnection.Items.Clear();
                    tbExportCommand.Text = "azcopy sync $FOLDERPATH \"https://$STORAGE_ACCOUNT.blob.core.windows.net/$CONTAINER/$BRALEVAN_PIPE_NAME/$PROFILE/XID_DATE=$XID_DATE/XID_SEQ_TS=$XID_SEQ_TS/$SAS_TOKEN\"";
                    try
                    {
                        foreach (string e1 in GlobalVariables.getQueryValueTupleList("select connection_name from public.t_connection_general where connection_type_name in ('AZURE BLOB') order by 1"))
                        {
                            cbCliConnection.Items.Add(e1);
                        }
                    }
                    catch { }
                    if (cbCliConnection.Items.Count == 1) { cbCliConnection.SelectedIndex = 0; }
                }
                else
                {
                    tbExportCommand.Text = "";
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Export uploads through the CLI command, so the target folder browser is turned off while
        /// export is checked and on again when it is cleared.
        /// </summary>
        private void checkExportProfile_Click(object sender, RoutedEventArgs e)
        {
            if (checkExportProfile.IsChecked.GetValueOrDefault())
            {
                btnBrowseTarget.IsEnabled = false;
            }
            else
            {
                btnBrowseTarget.IsEnabled = true;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
