/*
 * Dialog for editing a CHGroupLoader step that maps tables from an onstage source connection,
 * catalog and schema onto a target catalog and schema. The constructor copies the step's settings
 * into the controls and puts a clone() of each of the step's OnstageRecord entries into lstTarget.
 * The user loads source table names from the server with refreshSourceTables, adds selected tables
 * as mappings, and BtnRefreshMetaData_Click fetches column lists to fill each mapping's key and
 * watermark choices. Save runs check and hides the window with okPressed set, so whoever opened it
 * can read the fields and lists afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BRALEVAN.UserControls;
using BRALEVAN.MaestroService;
using static BRALEVAN.GlobalVariables;
using BRALEVAN.MetaData;
using System.Collections.ObjectModel;


namespace BRALEVAN.Steps.Clickhouse
{
    /// <summary>
    /// Interaction logic for CHGroupLoaderWindow.xaml
    /// </summary>
    public partial class CHGroupLoaderWindow : Window
    {
        //attributes
        CHGroupLoader step = null;
        /// <summary>
        /// Set true only by a successful save. The window is hidden, not closed, on both save and
        /// cancel, so the caller can still read this flag and the lists.
        /// </summary>
        public bool okPressed = false;
        
        //lists
       
        public ObservableCollection<String> lstTables;
        /// <summary>
        /// Working set of mappings bound to listTargetTables; lstTables holds the table names of
        /// the chosen source schema.
        /// </summary>
        public ObservableCollection<OnstageRecord> lstTarget;

        public CHGroupLoaderWindow(CHGroupLoader step_item)
        {

            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            // Fixed choices for parts and growth. The defaults selected below, 4 and 1.05, are
            // replaced later when the step's agent arguments carry saved values.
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

            selectComboValue(cbParts, "4");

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

            selectComboValue(cbGrowth, "1.05");

            lstTables = new ObservableCollection<string>();
            lstTarget = new ObservableCollection<OnstageRecord>();

            step = step_item;

            //setup
           
            step.getJobWindow().populateOnstageConnectionsString(cbSourceConnection);

            selectComboValue(cbSourceConnection, step.sourceConnection);
            tbSourceCatalog.Text = step.sourceCatalog;
            tbSourceSchema.Text = step.sourceSchema;

            tbTargetCatalog.Text = step.targetCatalog;
            tbTargetSchema.Text = step.targetSchema;
            // Runs before lstTarget is filled from the step, so the clearing of lstTarget inside
            // it cannot discard the saved mappings.
            refreshSourceTables();

            listTargetTables.Items.Clear();
            foreach (OnstageRecord onstage_record in step.onstageRecordList)
            {
                lstTarget.Add(onstage_record.clone());
            }
            listTargetTables.ItemsSource = lstTarget;


            // A saved value replaces the default only when it is non-empty; otherwise the default
            // selection stays.
            if (!isNullOrEmpty(step.agentArg.getArgValue("parts")))
            {
                selectComboValue(cbParts, step.agentArg.getArgValue("parts"));
            }
            if (!isNullOrEmpty(step.agentArg.getArgValue("growth")))
            {
                selectComboValue(cbGrowth, step.agentArg.getArgValue("growth"));
            }


            // Subscribed only after the saved connection has been selected, so that initial
            // selection does not fire the handler and wipe the catalog, schema and mappings just
            // loaded.
            cbSourceConnection.SelectionChanged += CbSourceConnection_SelectionChanged;


            // A saved load command is shown only when it is longer than 10 characters; otherwise
            // the box keeps its existing text.
            if (step.agentArg.getArgValue("load.command").Length > 10)
            {
                tbLoadCommand.Text = step.agentArg.getArgValue("load.command");
            }
        

            


        } // end constructor

       
        /// <summary>
        /// Catalog, schema, table names and mappings all belong to the previous connection, so
        /// changing the connection resets them and the user has to browse again.
        /// </summary>
        private void CbSourceConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tbSourceCatalog.Text = "";
            tbSourceSchema.Text = "";
            lstTables.Clear();
            lstTarget.Clear();
            listTargetTables.ItemsSource = lstTarget;

        } // end func



        /// <summary>
        /// Asks the server, with the session token and user, for the table names in the selected
        /// connection, catalog and schema, and replaces lstTables with them. Nothing happens while
        /// the schema box is empty. A successful load also clears lstTarget, since existing
        /// mappings refer to the old schema. Any exception is swallowed, leaving the lists as they
        /// were when it failed, and the cursor is restored either way.
        /// </summary>
        private void refreshSourceTables()
        {

            CURSOR_BUSY();
            try
            {
                if (tbSourceSchema.Text.Length > 0)
                {
                    //try to refresh tables
                    lstTables.Clear();
                    String[] tbl_arry = MaestroServerRPC.client.getOnstageTableNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text, tbSourceSchema.Text);
                    foreach (String tbl_name in tbl_arry)
                    {
                        lstTables.Add(tbl_name);
                    }
                    // Rebinding to the collection drops any filter left by TbSearch_TextChanged.
                    listSourceTables.ItemsSource = lstTables;
                    lstTarget.Clear();
                }
            }
            catch
            {

            }
            CURSOR_ACTIVE();


        } // end func

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is accepted until check passes; on failure the window stays open with its
            // error message shown.
            if (check())
            {
                okPressed = true;
                this.Hide();
            }
        } // end func


        /// <summary>
        /// Applies the same source and target checks as BtnAdd_Click, then each mapping's own
        /// check, and returns false after one error message for the first group of rules that
        /// fails.
        /// </summary>
        private bool check()
        {

            if (tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid or missing source items", "Error");
                return false;
            }

            if (tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0 )
            {
                MessageBox.Show("Invalid or missing target schema", "Error");
                return false;
            }


            // Clearing the search and rerunning the filter rebinds both lists to every item, so a
            // record hidden by an earlier filter is visible while its error is fixed.
            tbSearch.Text = "";
            TbSearch_TextChanged(null, null);
            bool chk = true;
            // Every record is checked rather than stopping at the first failure.
            foreach (OnstageRecord onstage_record in lstTarget)
            {
                if (!onstage_record.check())
                {
                    chk = false;

                }
            }
            // A failing record may never have had its columns loaded, so the metadata refresh
            // fills key and watermark choices for such records before the error is shown.
            if (!chk)
            {
                // check for empty watermarks 
                BtnRefreshMetaData_Click(null, null);
                MessageBox.Show("Invalid or missing watermark or key columns", "Error");
                return false;
            }
            
            //all ok
            return true;

        } // end func

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        } // end func

        /// <summary>
        /// Filters both lists by a case-insensitive substring of the search text: plain table names
        /// for the source list, sourceObject for mappings. An empty search matches every item. Each
        /// list is bound to a LINQ query rather than its collection, and any handler that later
        /// rebinds listTargetTables to lstTarget drops the filter for that list. Exceptions in each
        /// half are swallowed separately.
        /// </summary>
        private void TbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                string search = tbSearch.Text.ToLower();

                var SOURCE = from String in lstTables
                             select new { item_name = String, item = String};
                var SEARCH_SOURCE = from a in SOURCE
                                    where (a.item_name.ToLower().Contains(search))
                                    select a.item_name;

                listSourceTables.ItemsSource = SEARCH_SOURCE;
            } // try
            catch
            {

            }

            try
            {
                string search = tbSearch.Text.ToLower();

                var TARGET = from OnstageRecord in lstTarget
                             select new { item_name = OnstageRecord, item = OnstageRecord };

                var SEARCH_TARGET = from a in TARGET
                                    where (a.item_name.sourceObject.ToLower().Contains(search))
                                    select a.item_name;

                listTargetTables.ItemsSource = SEARCH_TARGET;
            }
            catch
            {

            }





        } // end function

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

            // Each selected source table becomes a mapping unless isTableMapped finds it already
            // present, so repeating an add creates no duplicates.
            if (listSourceTables.SelectedItems.Count > 0)
            {
                foreach (string table_name in listSourceTables.SelectedItems)
                {
                    addTable(table_name);
                }
            }
          


        }

        /// <summary>
        /// Names take the form catalog/schema/table from the current text boxes, e.g. catalog db,
        /// schema sales and table orders give db/sales/orders. Source and target use the same
        /// shape, so a mapping keeps the table name and swaps only catalog and schema.
        /// </summary>
        string getSourceName(string table_name)
        {
            return tbSourceCatalog.Text + "/" + tbSourceSchema.Text + "/" + table_name;
        }
        string getTargetName(string table_name)
        {
            return tbTargetCatalog.Text + "/" + tbTargetSchema.Text + "/" + table_name;
        }

        void addTable(string table_name)
        {

            if (!isTableMapped(table_name))
            {
                // add new mapping
                OnstageRecord onstage_record = new OnstageRecord(getSourceName(table_name), getTargetName(table_name), "");
                lstTarget.Add(onstage_record);
            }
            listTargetTables.ItemsSource = lstTarget;
        }


        /// <summary>
        /// A table counts as mapped when its source name matches a record's sourceObject or its
        /// target name matches the record's target text, so a same-named table from another source
        /// schema is also refused once that target name is taken.
        /// </summary>
        bool isTableMapped(string table_name)
        {
            foreach (OnstageRecord onstage_record in lstTarget)
            {
                if (match(getSourceName(table_name), onstage_record.sourceObject))
                {
                    return true;
                }

                if (match(getTargetName(table_name), onstage_record.tbTargetObject.Text))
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
        }

        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Selected items are copied first because removing from lstTarget changes
            // SelectedItems while it would still be enumerated.
            List<OnstageRecord> deleteList = new List<OnstageRecord>();

            foreach (OnstageRecord onstage_record in listTargetTables.SelectedItems)
            {
                deleteList.Add(onstage_record);
            }
            foreach (OnstageRecord onstage_record in deleteList)
            {
                lstTarget.Remove(onstage_record);
            }

            listTargetTables.ItemsSource = lstTarget;

        } // end func

        /// <summary>
        /// Wraps a string in double quotes, e.g. orders becomes "orders"; quotes inside the string
        /// are left as they are.
        /// </summary>
        string quote(String str)
        {
            return "\"" + str + "\"";
        } // end function

        private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            if (cbSourceConnection.SelectedIndex >= 0)
            {

                // Browses the onstage side of the selected connection; the chosen catalog and
                // schema are read from the browser after ShowDialog returns, before it is closed.
                GeneralWindow.SchemaBrowser browser = new GeneralWindow.SchemaBrowser("onstage", getSelectedComboValue(cbSourceConnection), 3);
                browser.Owner = this;
                browser.ShowDialog();
                if (browser.okPressed)
                {
                    tbSourceCatalog.Text = browser.catalogObject.catalogValue;
                    tbSourceSchema.Text = browser.catalogObject.schemaValue;

                }
                browser.Close();
                CURSOR_ACTIVE();
                // Runs only when the browser was confirmed; with a schema set the table list is
                // reloaded and the mappings are cleared.
                if (browser.okPressed)
                {
                    refreshSourceTables();
                }
            }
            else
            {
                MessageBox.Show("Please select source connection", "Error");
            }
        }

        /// <summary>
        /// The target is browsed on the job's own platform connection and job type, not the onstage
        /// one. Picking a target neither reloads tables nor clears mappings, so existing mappings
        /// keep the target names they were built with.
        /// </summary>
        private void BtnBrowseTarget_Click(object sender, RoutedEventArgs e)
        {
            
            // target is a local schema browse
            GeneralWindow.SchemaBrowser browser = new GeneralWindow.SchemaBrowser(step.getJobType(), step.getJobWindow().getPlatformConnectionId(null), 3);
            browser.Owner = this;
            browser.ShowDialog();
            if (browser.okPressed)
            {
                tbTargetCatalog.Text = browser.catalogObject.catalogValue;
                tbTargetSchema.Text = browser.catalogObject.schemaValue;

            }
            browser.Close();
            CURSOR_ACTIVE();

        } // end func

        /// <summary>
        /// For each mapping whose watermark list is still empty, fetches the columns of its table
        /// through the table-template query and fills the key and watermark choices. Mappings
        /// already filled are skipped, so running it again costs no server calls for them. An
        /// exception skips every remaining mapping and is swallowed.
        /// </summary>
        private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
        {
            // refresh fields each time the check method is called
            List<string> columnNames = new List<string>();
            List<string> numericList = new List<string>();
            try
            {
                foreach (OnstageRecord onstage_record in lstTarget)
                {
                    if (onstage_record.cbWatermarkColumns.Items.Count == 0)
                    {

                        // this is the first time for this widget - get the columns and infer watermarks and key
                        onstage_record.cbKeyColumns.Items.Clear();
                        onstage_record.cbWatermarkColumns.Items.Clear();

                        CURSOR_BUSY();

                        // The two lists are shared across mappings, so they are emptied before
                        // each table's columns are gathered.
                        columnNames.Clear();
                        numericList.Clear();

                        // The mapping's group header is passed as the table to read; catalog and
                        // schema are trimmed so stray spaces do not break the lookup.
                        foreach (SmartColumn smartColumn in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(
                        step.getJobType(),
                        getSelectedComboValue(cbSourceConnection),
                        tbSourceCatalog.Text.Trim(),
                        tbSourceSchema.Text.Trim(),
                        onstage_record.grpName.Header.ToString(),
                        "SELECT * FROM $TARGET $LIMIT_EXPRESSION"))
                        {
                            // Only the first TIMESTAMP column is taken, and only when no watermark
                            // is set, so a user's own choice is never overwritten.
                            if (smartColumn.sqlType == SQLTypes.TIMESTAMP && onstage_record.tbWatermark.Text.Length == 0)
                            {
                                // assign the first timestamp as the default watermark
                                onstage_record.tbWatermark.Text = smartColumn.tbColumnName.Text;
                            }
                            // Numeric, date and timestamp columns become watermark candidates,
                            // while every column becomes a key candidate; e.g. id INTEGER, a text
                            // column name and created TIMESTAMP give keys created, id, name and
                            // watermarks created, id.
                            if (smartColumn.sqlType == SQLTypes.INTEGER ||
                             smartColumn.sqlType == SQLTypes.BIGINT ||
                             smartColumn.sqlType == SQLTypes.NUMERIC ||
                             smartColumn.sqlType == SQLTypes.DECIMAL ||
                             smartColumn.sqlType == SQLTypes.DATE ||
                             smartColumn.sqlType == SQLTypes.TIMESTAMP ||
                             smartColumn.sqlType == SQLTypes.FLOAT ||
                             smartColumn.sqlType == SQLTypes.REAL ||
                             smartColumn.sqlType == SQLTypes.DOUBLE ||
                             smartColumn.sqlType == SQLTypes.SMALLINT)
                            {
                                numericList.Add(smartColumn.tbColumnName.Text);
                            }

                            columnNames.Add(smartColumn.tbColumnName.Text);
                           
                        }

                        onstage_record.cbKeyColumns.Items.Clear();
                        onstage_record.cbWatermarkColumns.Items.Clear();

                        // Both lists are sorted alphabetically before being added, so the choices
                        // do not follow the table's column order.
                        foreach (var columnName in columnNames.OrderBy(o => o).ToList())
                        {
                            onstage_record.addKeyColumn(columnName);
                        }

                        foreach (var columnName in numericList.OrderBy(o => o).ToList())
                        {
                            onstage_record.addWatermarkColumn(columnName);
                        }
                        CURSOR_ACTIVE();
                    } // end if first time
                } // foreach widget

            }
            catch 
            {
                // ignore
               
            }
            // Restores the cursor even when the loop ended through the swallowed exception before
            // its own reset.
            CURSOR_ACTIVE();

        }
    }   // end class
}
