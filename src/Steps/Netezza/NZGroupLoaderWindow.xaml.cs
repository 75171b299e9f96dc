/*
 * Edits a group-load step's settings and hands them back to the caller. The settings are the
 * source connection, catalog and schema, the target catalog and schema, the source-to-target table
 * mappings, each table's key and watermark columns, the ignored columns, and the agent arguments.
 * The constructor fills the controls from the step and fills lstTarget with clones of the step's
 * records. Source tables come from the server for the chosen schema and are filtered by the search
 * box. Selected tables become mapping records. Save validates, then sets okPressed and hides the
 * window rather than closing it, so the caller can still read the controls. Cancel clears
 * okPressed and hides the window.
 */
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MahApps.Metro.IconPacks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives; 
 
 
using System.Xml.Linq;   

namespace BRALEVAN.Steps.Netezza
{   
    public partial class NZGroupLoaderWindow : Window
    {
        /// <summary>
        /// Step being edited: it supplies the starting values, and through it the job window, job
        /// type and platform connection used by the target browser.
        /// </summary>
        private NZGroupLoader step;
        /// <summary>
        /// Set to true only by Save after check passes, and to false by Cancel.
        /// </summary>
        public bool okPressed = false;
        /// <summary>
        /// Unfiltered table names of the current source schema; the search filter always builds its
        /// view from this list, so it must not be replaced by a filtered one.
        /// </summary>
        public ObservableCollection<string> lstTables; 
        /// <summary>
        /// Mapping records being edited; listTargetTables shows either this collection or a
        /// filtered view of it.
        /// </summary>
        public ObservableCollection<OnstageRecord> lstTarget; 
        
        public NZGroupLoaderWindow(NZGroupLoader step_item)
        {
            InitializeComponent(); GlobalVariables.ApplyStepWindowIcon(this);
            // Defaults that apply only when the step's agent arguments below are empty.
            cbParts.Text = "4";
            cbThreads.Text = "1";

            cbQuote.Items.Add("True");
            cbQuote.Items.Add("False");
            GlobalVariables.selectComboValue(cbQuote, "True");
            
            cbRunCount.Items.Add("True");
            cbRunCount.Items.Add("False");
            GlobalVariables.selectComboValue(cbRunCount, "False");
            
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
            
            lstTables = new ObservableCollection<string>();
            lstTarget = new ObservableCollection<OnstageRecord>();

            step = step_item; 
            // The connection is selected here, before the SelectionChanged handler is attached
            // further down, so this first selection does not clear the catalog, schema and records
            // loaded from the step.
            step.getJobWindow().populateOnstageConnectionsString(cbSourceConnection);
            GlobalVariables.selectComboValue(cbSourceConnection, step.sourceConnection);

            tbSourceCatalog.Text = step.sourceCatalog;
            tbSourceSchema.Text = step.sourceSchema;
            
            tbTargetCatalog.Text = step.targetCatalog;
            tbTargetSchema.Text = step.targetSchema; 
            
            // refreshSourceTables clears lstTarget when a schema is set, so it must run before the
            // step's records are copied in below, or they would be lost.
            refreshSourceTables();

            listTargetTables.Items.Clear();
            foreach (OnstageRecord record in step.onstageRecordList)
            {
                lstTarget.Add(record.clone());
            }
            
            listTargetTables.ItemsSource = lstTarget; 
            
            // Each stored agent argument overrides its default only when it is non-empty; parts
            // and threads are written as free text, the other three by selecting a combo entry.
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("parts"))) { cbParts.Text = step.agentArg.getArgValue("parts");  }
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("growth"))) { GlobalVariables.selectComboValue(cbGrowth, step.agentArg.getArgValue("growth")); } 
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("quote"))) { GlobalVariables.selectComboValue(cbQuote, step.agentArg.getArgValue("quote")); }
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("threads"))) { cbThreads.Text = step.agentArg.getArgValue("threads"); }
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("runMetrics"))) { GlobalVariables.selectComboValue(cbRunCount, step.agentArg.getArgValue("runMetrics")); }
            cbSourceConnection.SelectionChanged += CbSourceConnection_SelectionChanged;
            
            // The ignore list is copied in the step's order without duplicate checks.
            foreach (var item in step.ignoreColumns)
            {
                listIgnoreColumns.Items.Add(item);
            }
        }
        
        /// <summary>
        /// The catalog, schema, table list and mappings all belong to the old connection, so all
        /// are reset.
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
        /// With an empty schema the lists are left untouched. Otherwise the server's table names
        /// replace lstTables and the mappings are cleared, since they referred to the previous
        /// schema. Any exception is swallowed, and the cursor is restored afterwards in both cases.
        /// </summary>
        private void refreshSourceTables()
        {
            GlobalVariables.CURSOR_BUSY();
            try
            {
                if (tbSourceSchema.Text.Length > 0)
                {
                    lstTables.Clear();
                    foreach (String table in MaestroServerRPC.client.getOnstageTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text, tbSourceSchema.Text)  )
                    {
                        lstTables.Add(table);
                    }
                    // Rebinding to the full list drops any search filter left on the source list.
                    listSourceTables.ItemsSource = lstTables; 
                    lstTarget.Clear(); 


                }
            }
            catch { }
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            if (check()) { okPressed = true; this.Hide(); }
        }
        
        /// <summary>
        /// Returns false and shows a message at the first failed rule: source fields, then target
        /// fields, then record contents.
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
                MessageBox.Show("Invalid or missing target schema", "Error");
                return false;
            }
            
            // Clearing the search and running its handler directly rebinds both lists to their
            // full collections, so every record, including any invalid one, is visible. The
            // handler ignores its null arguments.
            tbSearch.Text = "";
            TbSearch_TextChanged(null, null);
            bool good_record = true; 
            // The loop does not stop at the first bad record, so check runs on every record.
            foreach (var item in lstTarget)
            {
                if (!item.check()) { good_record = false; }
            }
            if ( (!good_record) )
            {    
                // Loads column lists for records that have none, so the user has key and watermark
                // choices to fix before the error appears.
                BtnRefreshMetaData_Click(null, null); 
                MessageBox.Show("Invalid or missing watermark or key columns", "Error");
                return false;
            }
            
            return true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;     
            this.Hide();
        }

        /// <summary>
        /// Case-insensitive substring match; empty text matches every item because Contains("") is
        /// true. ItemsSource becomes a LINQ query, not the observable collection, so later
        /// additions are shown only after a method rebinds to lstTarget. The two try blocks are
        /// separate so that a failure in the first filter still lets the second run.
        /// </summary>
        private void TbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                String sword = tbSearch.Text.ToLower();
                IEnumerable<String> items = lstTables.Select(String => new { item_name = String }).Where(a => a.item_name.ToLower().Contains(sword)).Select(a => a.item_name);
                this.listSourceTables.ItemsSource = items;
            }
            catch { }
            
            try
            {
                String sword = tbSearch.Text.ToLower();

                IEnumerable<OnstageRecord> items = lstTarget.Select(OnstageRecord => new { item_name = OnstageRecord }).Where(a => a.item_name.sourceObject.ToLower().Contains(sword)).Select(a => a.item_name);
                this.listTargetTables.ItemsSource = items;
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Applies the same source and target checks as check before mapping each selected source
        /// table.
        /// </summary>
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            if (tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid or missing source items", "Error");
                return;
            }

            if (tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0 )
            {
                MessageBox.Show("Invalid or missing target schema", "Error");
                return;
            }
            
            if (listSourceTables.SelectedItems.Count > 0)
            {
                foreach (String table_name in listSourceTables.SelectedItems)
                {
                    addTable(table_name); 

                }
            }
        }
        
        /// <summary>
        /// For example, catalog SALES, schema ADMIN and table ORDERS give "SALES/ADMIN/ORDERS"; the
        /// target name reuses the table name with the target catalog and schema.
        /// </summary>
        private String getSourceName(String table_name)
        {
            return tbSourceCatalog.Text  + "/" + tbSourceSchema.Text + "/" + table_name;
        }
        
        private String getTargetName(String table_name)
        {
            return tbTargetCatalog.Text + "/" + tbTargetSchema.Text + "/" + table_name;
        }

        /// <summary>
        /// New records get the table's source and target paths plus an empty third argument.
        /// Rebinding shows the full lstTarget, which drops any active filter.
        /// </summary>
        private void addTable(String table_name)
        {
            if (!isTableMapped(table_name))
            {
                OnstageRecord newTable = new OnstageRecord(getSourceName(table_name), getTargetName(table_name), "");
                lstTarget.Add(newTable);
            }
            listTargetTables.ItemsSource = lstTarget; 
        }

        /// <summary>
        /// A table counts as mapped when either its source path or its target path, built from the
        /// current text boxes, matches an existing record.
        /// </summary>
        private bool isTableMapped(String table_name)
        {
            foreach (OnstageRecord jj in lstTarget)
            {
                if (GlobalVariables.match(getSourceName(table_name), jj.sourceObject)) { return true; }
                if (GlobalVariables.match(getTargetName(table_name), jj.tbTargetObject.Text)) { return true; }
            }
            return false; 
        }


        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            lstTarget.Clear();
            listTargetTables.ItemsSource = lstTarget;
        }

        /// <summary>
        /// Selected items are copied first, because removing from lstTarget while enumerating
        /// SelectedItems would change that collection during enumeration.
        /// </summary>
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            List<OnstageRecord> deleteObjects = new List<OnstageRecord>();
            
            foreach( OnstageRecord item in listTargetTables.SelectedItems ) { deleteObjects.Add(item);  }
            foreach(OnstageRecord item in deleteObjects)
            {
                lstTarget.Remove(item);
            }
            listTargetTables.ItemsSource = lstTarget;
        }
        /// <summary>
        /// Wraps a value in double quotes, e.g. ORDERS becomes "ORDERS".
        /// </summary>
        private String quote(String str)
        {
            return "\"" + str + "\"";
        }

        /// <summary>
        /// Opens the schema browser on the "onstage" connection with depth 3. On OK it fills the
        /// source catalog and schema and reloads the tables, which also clears the mappings.
        /// okPressed is read again after Close, because only the field is needed.
        /// </summary>
        private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            if (cbSourceConnection.SelectedIndex >= 0)
            {
                SchemaBrowser windows = new SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(cbSourceConnection), 3);
                windows.Owner = this;
                windows.ShowDialog();
                if (windows.okPressed)
                {
                    tbSourceCatalog.Text = windows.catalogObject.catalogValue;
                    tbSourceSchema.Text = windows.catalogObject.schemaValue;
                }
                windows.Close();
                
                GlobalVariables.CURSOR_ACTIVE();
                if (windows.okPressed) { refreshSourceTables(); }
                return;
            }

            MessageBox.Show("Please select source connection", "Error");
        }

        /// <summary>
        /// The target browser uses the job's type and platform connection; choosing a target does
        /// not touch existing mappings.
        /// </summary>
        private void BtnBrowseTarget_Click(object sender, RoutedEventArgs e) 
        {
            SchemaBrowser windows = new SchemaBrowser(this.step.getJobType(), this.step.getJobWindow().getPlatformConnectionId(this.step), 3 );
            windows.Owner = this;
            windows.ShowDialog();
            if (windows.okPressed)
            {
                tbTargetCatalog.Text = windows.catalogObject.catalogValue;
                tbTargetSchema.Text = windows.catalogObject.schemaValue;
            }
            windows.Close();
            
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Only records with an empty watermark list are queried, so repeated calls skip tables
        /// already loaded. A table with no watermark-type column stays empty and is queried again
        /// on every call. An exception ends the loop for the remaining records, and the cursor is
        /// reset at the end in either case.
        /// </summary>
        private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
        {
            List<String> columns = new List<string>();
            List<String> wm_columns = new List<string>(); 
            
            try
            {
                foreach (var c in lstTarget)
                {
                    if (c.cbWatermarkColumns.Items.Count == 0)
                    {
                        c.cbKeyColumns.Items.Clear();
                        c.cbWatermarkColumns.Items.Clear();

                        GlobalVariables.CURSOR_BUSY();
                        columns.Clear();
                        wm_columns.Clear(); 
                        // Columns are read through a template query against the source table named
                        // by the record's group header.
                        foreach (SmartColumn column_name in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(this.step.getJobType(), GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text.Trim(), tbSourceSchema.Text.Trim(), c.grpName.Header.ToString(), "SELECT * FROM $TARGET $LIMIT_EXPRESSION"))
                        {
                            // Numeric, date and timestamp types become watermark candidates, and
                            // every column becomes a key candidate. For example, ID INTEGER, NAME
                            // VARCHAR and LOAD_TS TIMESTAMP give keys ID, LOAD_TS, NAME and
                            // watermarks ID, LOAD_TS.
                            if (column_name.sqlType == MetaData.SQLTypes.INTEGER ||  column_name.sqlType == MetaData.SQLTypes.BIGINT ||  column_name.sqlType == MetaData.SQLTypes.NUMERIC || column_name.sqlType == MetaData.SQLTypes.DECIMAL   || column_name.sqlType == MetaData.SQLTypes.DATE||  column_name.sqlType == MetaData.SQLTypes.TIMESTAMP|| column_name.sqlType == MetaData.SQLTypes.FLOAT ||  column_name.sqlType == MetaData.SQLTypes.REAL || column_name.sqlType == MetaData.SQLTypes.DOUBLE ||  column_name.sqlType == MetaData.SQLTypes.SMALLINT) { wm_columns.Add(column_name.tbColumnName.Text); }
                            columns.Add(column_name.tbColumnName.Text);
                        }
                        
                        c.cbKeyColumns.Items.Clear();
                        c.cbWatermarkColumns.Items.Clear();
                        // Both lists are added in alphabetical order.
                        foreach (String c3 in columns.OrderBy(o => o).ToList()) {   c.addKeyColumn(c3);}
                        foreach (String c3 in wm_columns.OrderBy(o => o).ToList()) { c.addWatermarkColumn(c3); }
                        GlobalVariables.CURSOR_ACTIVE(); 
                    }
                    
                    // A non-empty calculated alias is added as a watermark choice on every call,
                    // for every record, whether or not its columns were just loaded.
                    if (!GlobalVariables.isNullOrEmpty(c.tbCalculatedAlias.Text)) { c.addWatermarkColumn(c.tbCalculatedAlias.Text); }
                }
            }
            catch { }
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// The entered name is combined with the current catalog and schema text. Unlike Add, it
        /// does not check that those fields are filled. Empty input, including a cancelled dialog,
        /// shows the failure message.
        /// </summary>
        private void btnAddManualTable_Click(object sender, RoutedEventArgs e)
        {
            SimpleInput windows = new SimpleInput("Please enter name of table without schema path (case sensitive)");
            windows.Owner = this;
            windows.ShowDialog();
            if (!GlobalVariables.isNullOrEmpty(windows.tbValue.Text))
            {
                addTable(windows.tbValue.Text); 
            }
            else
            {
                MessageBox.Show("Could not add a table");
            }
            windows.Close(); 

        }

        /// <summary>
        /// Line endings are normalised to \n, and the text box keeps the normalised text. Each
        /// trimmed line shorter than two characters is dropped, so "A" is skipped while " ID " is
        /// added as "ID". Values already in the list are skipped.
        /// </summary>
        private void btnAddToIgnore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                tbIgnoreColumns.Text = tbIgnoreColumns.Text.Replace("\r\n", "\n");
                tbIgnoreColumns.Text = tbIgnoreColumns.Text.Replace("\r", "\n");
                foreach (String new_item in tbIgnoreColumns.Text.Split('\n'))
                {
                    if (new_item.Trim().Length >= 2)
                    {
                        if (!GlobalVariables.valueExists(new_item.Trim(), listIgnoreColumns))
                        {
                            listIgnoreColumns.Items.Add(new_item.Trim()); 
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the list is cleared; the text box keeps its content, so pressing Add again restores
        /// those entries.
        /// </summary>
        private void btnClearIgnoreColumns_Click(object sender, RoutedEventArgs e)
        {
            listIgnoreColumns.Items.Clear(); 
        }
    }
}
