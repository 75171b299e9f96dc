/*
 * Runs a modal dialog for a Yellowbrick group load step: the user picks a source connection,
 * catalog and schema, lists its tables from the server, and maps chosen tables to rows under a
 * target catalog and schema. The constructor copies the step's settings and cloned rows into the
 * controls. lstTables holds the fetched names and lstTarget the working rows. Search rebinds both
 * lists to filtered queries, and most edits rebind the target list to lstTarget. Save validates
 * and hides the window with okPressed set, leaving the values in its controls and lstTarget.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Yellowbrick
{
    public partial class YBGroupLoaderWindow : Window
    {
        /// <summary>
        /// The step being edited; read for its saved settings, its job window and its job type.
        /// </summary>
        private YBGroupLoader step;
        /// <summary>
        /// Set only by a Save that passes check; Cancel clears it. Both hide the window rather than
        /// close it.
        /// </summary>
        public bool okPressed = false;

        /// <summary>
        /// Table names fetched for the current source schema, shown in listSourceTables when no
        /// search is applied.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> lstTables;
        /// <summary>
        /// Working rows for the target list, either cloned from the step or built from
        /// getSourceName and getTargetName.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<BRALEVAN.UserControls.OnstageRecord> lstTarget;
		
        public YBGroupLoaderWindow(YBGroupLoader step_item)
        {
            InitializeComponent();

            GlobalVariables.ApplyStepWindowIcon(this);

            // Partition count choices; 4 is chosen below and replaced by a saved parts value when
            // one exists.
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
            GlobalVariables.selectComboValue(cbParts, "4");

            // Growth choices, defaulting to 1.05 unless a saved growth value exists.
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

            lstTables = new System.Collections.ObjectModel.ObservableCollection<string>();
            lstTarget = new System.Collections.ObjectModel.ObservableCollection<BRALEVAN.UserControls.OnstageRecord>();

            step = step_item;
            // The combo is filled before the saved connection is selected, so the value to select
            // is among its items.
            step.getJobWindow().populateOnstageConnectionsString(cbSourceConnection);
            GlobalVariables.selectComboValue(cbSourceConnection, step.sourceConnection);
            tbSourceCatalog.Text = step.sourceCatalog;
            tbSourceSchema.Text = step.sourceSchema;
            tbTargetCatalog.Text = step.targetCatalog;
            tbTargetSchema.Text = step.targetSchema;

			// Must run before the step's rows are copied: with a schema set, refreshSourceTables
			// clears lstTarget, which is still empty here.
			refreshSourceTables();

            listTargetTables.Items.Clear();
            foreach (BRALEVAN.UserControls.OnstageRecord row in step.onstageRecordList)
            {
                // The window keeps entries returned by clone() in its own collection, so adding or
                // removing rows here leaves step.onstageRecordList as it was.
                lstTarget.Add(row.clone());
            }
            listTargetTables.ItemsSource = lstTarget;
			
            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("parts")))
            {
                GlobalVariables.selectComboValue(cbParts, step.agentArg.getArgValue("parts"));
            }

            if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("growth")))
            {
                GlobalVariables.selectComboValue(cbGrowth, step.agentArg.getArgValue("growth"));
            }
			
			// Attached last so that selecting the saved connection above does not run the handler
			// and wipe the catalog, schema and rows just loaded.
			cbSourceConnection.SelectionChanged += CbSourceConnection_SelectionChanged;
        }

        /// <summary>
        /// A different connection invalidates everything chosen under the old one, so catalog,
        /// schema, the fetched tables and all mapped rows are cleared.
        /// </summary>
        private void CbSourceConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tbSourceCatalog.Text = "";
            tbSourceSchema.Text = "";
            lstTables.Clear();
            lstTarget.Clear();
            listTargetTables.ItemsSource = lstTarget;
        }
		
        private void refreshSourceTables()
        {
            GlobalVariables.CURSOR_BUSY();
            try
            {
                // With no schema nothing is fetched and both lists keep their contents.
                if (tbSourceSchema.Text.Length > 0)
                {
                    lstTables.Clear();
                    // Any failure here is swallowed by the empty catch, which can leave lstTables
                    // cleared or partly filled; the cursor is still restored afterwards.
                    foreach (string table_name in BRALEVAN.MaestroService.MaestroServerRPC.client.getOnstageTableNames(BRALEVAN.MaestroService.MaestroServerRPC.TOKEN, BRALEVAN.MaestroService.MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text, tbSourceSchema.Text))
                    {
                        lstTables.Add(table_name);
                    }

                    listSourceTables.ItemsSource = lstTables;

                    // Mapped rows are dropped whenever a new table list is loaded, as their names
                    // were built from the earlier source schema.
                    lstTarget.Clear();
                }
            }
            catch
            {
            }
            GlobalVariables.CURSOR_ACTIVE();
        }
		
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hide rather than Close ends ShowDialog while keeping the window's fields
                // readable.
                Hide();
            }
        }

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

            // Clearing the search rebinds both lists to unfiltered queries, so every row is
            // visible again before the rows are validated.
            tbSearch.Text = "";
            TbSearch_TextChanged(null, null);
            bool okFlag = true;
            // Every row's check runs, with no early exit, before the overall result is decided.
            foreach (BRALEVAN.UserControls.OnstageRecord row in lstTarget)
            {
                if (!row.check())
                {
                    okFlag = false;
                }
            }

            if (!okFlag)
            {
                // On failure, column choices are loaded for rows whose watermark list is still
                // empty, so the missing columns can be picked.
                BtnRefreshMetaData_Click(null, null);
                MessageBox.Show("Invalid or missing watermark or key columns", "Error");
				return false;
            }

            return true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        private void TbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Filtering is case-insensitive substring matching, and an empty search matches
                // every item. ItemsSource becomes a LINQ query rather than the observable
                // collection, so later changes to lstTables or lstTarget only show after a handler
                // rebinds to the collection.
                string lower = tbSearch.Text.ToLower();
                var template_list3 = from String in lstTables
                                     select new { item_name = String };

                var sortedList3 = from a in template_list3
                                  where a.item_name.ToLower().Contains(lower)
                                  select a.item_name;
                listSourceTables.ItemsSource = sortedList3;
            }
            catch
            {
            }

            try
            {
                string lower = tbSearch.Text.ToLower();
                var template_list4 = from OnstageRecord in lstTarget
                                     select new { item_name = OnstageRecord };

                // Target rows are matched on sourceObject, the source catalog/schema/table name,
                // not on the target text.
                var sortedList4 = from a in template_list4
                                  where a.item_name.sourceObject.ToLower().Contains(lower)
                                  select a.item_name;
                listTargetTables.ItemsSource = sortedList4;
            }
            catch
            {
            }

        }

        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The same source and target checks as check, so rows are never built from empty
            // catalog or schema text.
            if (tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid or missing source items", "Error");
				return;
            }

            if (tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0)
            {
                MessageBox.Show("Invalid or missing target schema", "Error");
				return;
            }

            if (listSourceTables.SelectedItems.Count > 0)
            {
                // Selected items are strings whether the list shows lstTables or a filtered query
                // over it.
                foreach (string table_name in listSourceTables.SelectedItems)
                {
                    addTable(table_name);
                }
            }
        }

        private string getSourceName(string table_name)
        {
            // With catalog "dw", schema "stage" and table "orders" this gives "dw/stage/orders";
            // getTargetName does the same with the target boxes.
            return tbSourceCatalog.Text + "/" + tbSourceSchema.Text + "/" + table_name;
        }

        private string getTargetName(string table_name)
        {
            return tbTargetCatalog.Text + "/" + tbTargetSchema.Text + "/" + table_name;
        }
		
        private void addTable(string table_name)
        {
            // A table is skipped when any row already has its source name or its target name, so
            // adding the same table twice yields one row.
            if (!isTableMapped(table_name))
            {
                BRALEVAN.UserControls.OnstageRecord row = new BRALEVAN.UserControls.OnstageRecord(getSourceName(table_name), getTargetName(table_name), "");
                lstTarget.Add(row);
            }
            // Rebinding to lstTarget drops any search filter so the new row shows.
            listTargetTables.ItemsSource = lstTarget;
        }

        private bool isTableMapped(string table_name)
        {
            foreach (BRALEVAN.UserControls.OnstageRecord row in lstTarget)
            {
                if (GlobalVariables.match(getSourceName(table_name), row.sourceObject))
                {
                    return true;
                }
                // Compares with the row's target text box, so a target name the user has edited is
                // what counts.
                if (GlobalVariables.match(getTargetName(table_name), row.tbTargetObject.Text))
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
            List<BRALEVAN.UserControls.OnstageRecord> rowsToDelete = new List<BRALEVAN.UserControls.OnstageRecord>();
            // Selected rows are copied out first, because removing from lstTarget while
            // enumerating SelectedItems would change that selection during the loop.
            foreach (BRALEVAN.UserControls.OnstageRecord row in listTargetTables.SelectedItems)
            {
                rowsToDelete.Add(row);
            }

            foreach (BRALEVAN.UserControls.OnstageRecord row in rowsToDelete)
            {
                lstTarget.Remove(row);
            }
            listTargetTables.ItemsSource = lstTarget;
        }
		
        private string quote(string str)
        {
            // Wraps the text in double quotes without escaping quotes inside it, so orders becomes
            // "orders".
            return "\"" + str + "\"";
        }
		
        private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            if (cbSourceConnection.SelectedIndex >= 0)
            {
                BRALEVAN.GeneralWindow.SchemaBrowser window = new BRALEVAN.GeneralWindow.SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(cbSourceConnection), 3);
                window.Owner = this;
                window.ShowDialog();

                // Catalog and schema change only when the browser was confirmed; okPressed is read
                // again after Close, and the field still holds its value.
                if (window.okPressed)
                {
                    tbSourceCatalog.Text = window.catalogObject.catalogValue;
                    tbSourceSchema.Text = window.catalogObject.schemaValue;
                }
                window.Close();

                GlobalVariables.CURSOR_ACTIVE();

                if (window.okPressed)
                {
                    // Reloading the tables for the new schema also clears the mapped rows when
                    // that schema is non-empty.
                    refreshSourceTables();
                    listTargetTables.ItemsSource = lstTarget;
                }
            }
            else
            {
                MessageBox.Show("Please select source connection", "Error");
			}
        }

        private void BtnBrowseTarget_Click(object sender, RoutedEventArgs e)
        {
            // Only the two target text boxes change; rows already in lstTarget keep the target
            // names they were built with.
            BRALEVAN.GeneralWindow.SchemaBrowser window = new BRALEVAN.GeneralWindow.SchemaBrowser(step.getJobType(), step.getJobWindow().getPlatformConnectionId(step), 3);
            window.Owner = this;
            window.ShowDialog();

            if (window.okPressed)
            {
                tbTargetCatalog.Text = window.catalogObject.catalogValue;
                tbTargetSchema.Text = window.catalogObject.schemaValue;
            }
            window.Close();

            GlobalVariables.CURSOR_ACTIVE();
        }
		
        private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
        {
            List<string> colNames = new List<string>();
            List<string> watermarkCols = new List<string>();

            try
            {
                foreach (BRALEVAN.UserControls.OnstageRecord row in lstTarget)
                {
                    // Only rows whose watermark list is still empty are queried, so each row's
                    // columns are fetched once and earlier choices are kept.
                    if (row.cbWatermarkColumns.Items.Count == 0)
                    {
                        row.cbKeyColumns.Items.Clear();
                        row.cbWatermarkColumns.Items.Clear();

                        GlobalVariables.CURSOR_BUSY();

                        colNames.Clear();
                        watermarkCols.Clear();
                        // The row's group header is passed as the table name. For columns id
                        // INTEGER, a text column note and updated_at TIMESTAMP, all three become
                        // key choices, id and updated_at become watermark choices, and updated_at
                        // fills an empty watermark box.
                        foreach (BRALEVAN.UserControls.SmartColumn kv in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text.Trim(), tbSourceSchema.Text.Trim(), (row.grpName.Header).ToString(), "SELECT * FROM $TARGET $LIMIT_EXPRESSION"))
                        {
                            if (kv.sqlType == BRALEVAN.MetaData.SQLTypes.TIMESTAMP)
                            {
                                // Only the first TIMESTAMP column fills the box, since later ones
                                // find it non-empty; a value already there is kept.
                                if (row.tbWatermark.Text.Length == 0)
                                    row.tbWatermark.Text = kv.tbColumnName.Text;
                            }

                            if (kv.sqlType == BRALEVAN.MetaData.SQLTypes.INTEGER || kv.sqlType == BRALEVAN.MetaData.SQLTypes.BIGINT || kv.sqlType == BRALEVAN.MetaData.SQLTypes.NUMERIC || kv.sqlType == BRALEVAN.MetaData.SQLTypes.DECIMAL || kv.sqlType == BRALEVAN.MetaData.SQLTypes.DATE || kv.sqlType == BRALEVAN.MetaData.SQLTypes.TIMESTAMP || kv.sqlType == BRALEVAN.MetaData.SQLTypes.FLOAT || kv.sqlType == BRALEVAN.MetaData.SQLTypes.REAL || kv.sqlType == BRALEVAN.MetaData.SQLTypes.DOUBLE || kv.sqlType == BRALEVAN.MetaData.SQLTypes.SMALLINT)
                            {
                                watermarkCols.Add(kv.tbColumnName.Text);
                            }

                            colNames.Add(kv.tbColumnName.Text);
                        }

                        row.cbKeyColumns.Items.Clear();
                        row.cbWatermarkColumns.Items.Clear();

                        // Both choice lists are added in sorted order rather than column order.
                        foreach (string col in colNames.OrderBy(o => o).ToList())
                        {
                            row.addKeyColumn(col);
                        }

                        foreach (string col in watermarkCols.OrderBy(o => o).ToList())
                        {
                            row.addWatermarkColumn(col);
                        }
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
            }
            catch
            {
            }

            // An exception ends the loop for all remaining rows; this call restores the cursor
            // either way.
            GlobalVariables.CURSOR_ACTIVE();
        }

    }
}
