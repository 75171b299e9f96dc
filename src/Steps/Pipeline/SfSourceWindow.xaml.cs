/*
 * Lets a user edit the settings of an SfSource step in a modal window. The constructor copies the
 * step's fields into the controls and fills in defaults for the partition date column and grain.
 * The column buttons add, remove or clear names in listSelectedColumns and refresh the count label
 * each time. OK runs check() and then hides the window with okPressed true, and Cancel hides it
 * with okPressed false; because the window is hidden rather than closed, the caller can still read
 * the controls after ShowDialog returns. The browse, key-load and preview buttons send requests
 * through GlobalVariables using the selected connection and the path in tbSourceTable.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BRALEVAN.Steps.Pipeline
{
    /// <summary>
    /// Interaction logic for SfSourceWindow.xaml
    /// </summary>
    public partial class SfSourceWindow : Window
    {
        #region Init
        /// <summary>
        /// The step that supplies the initial control values; in this window only
        /// btnLoadColumns_Click writes back to it.
        /// </summary>
        private SfSource step;
        /// <summary>
        /// Becomes true only when OK passes check(); it stays at its default of false if the window
        /// is dismissed any other way.
        /// </summary>
        public bool okPressed;
        
        /// <summary>
        /// Initializes the window with options given by step parameter
        /// </summary>
        public SfSourceWindow(SfSource step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;
            // The combo is emptied before it is refilled; if the connection query throws, an error
            // box is shown, the list stays empty, and the rest of the constructor still runs.
            cbSourceConnection.Items.Clear();
            try
            {
                foreach (string s in GlobalVariables.getQueryValueTupleList("select connection_name from t_connection_general order by 1"))
                {
                    cbSourceConnection.Items.Add(s);
                }
            }
            catch
            {
                MaestroMessageBox.Show("Error", "Data source connections is empty", null, this);
            }
            // Selects the step's saved connection name among the loaded entries.
            GlobalVariables.selectComboValue(cbSourceConnection, step.sourceConnection);
            tbSourceCatalog.Text = step.sourceCatalog;
            tbSourceSchema.Text = step.sourceSchema;
            tbSourceTable.Text = step.sourceTable;
            // The manual partition option is checked on every open, whatever the step holds.
            rbManualPartition.IsChecked = true;
            tbThreads.Text = step.sourceThreads;
            // The delimiter is trimmed here, so check() sees the same value; for example, a stored
            // " | " shows as "|" and passes the one-character test.
            tbDelimiter.Text = step.sourceDelimiter.Trim();
            tbRowsPerPartition.Text = step.rowsPerPartition;
            tbRowsPerLog.Text = step.rowsPerLog;
            tbPartitionColumns.Text = step.partitionColumns;
            tbKeyColumns.Text = step.keyColumns;
            tbWatermarkExpression.Text = step.watermarkExpression;
            checkSanitize.IsChecked = GlobalVariables.isTrue(step.sanityType);
            checkPadZero.IsChecked = GlobalVariables.isTrue(step.padZero);
            tbTimestampFormat.Text = step.timestampFormat;
            tbDateFormat.Text = step.dateFormat;
            tbFetchSize.Text = step.fetchSize;
            checkDeltaMode.IsChecked = GlobalVariables.isTrue(step.deltaMode);
            tbDeltaDays.Text = step.deltaDays;
            tbDeltaColumn.Text = step.deltaColumn;
            checkBulkMode.IsChecked = GlobalVariables.isTrue(step.bulkMode);
            tbBulkPageMaxRecords.Text = step.bulkPageMaxRecords;
            checkAutoPartition.IsChecked = GlobalVariables.isTrue(step.autoPartition);
            // Empty or null values fall back to defaults; for example, an unset
            // partitionDateColumn shows "CreatedDate".
            tbPartitionDateColumn.Text = string.IsNullOrEmpty(step.partitionDateColumn) ? "CreatedDate" : step.partitionDateColumn;
            // The grain is normalised before matching; for example, a stored " month " becomes
            // "MONTH", and an unset grain also becomes "MONTH".
            selectGrain(string.IsNullOrEmpty(step.partitionGrain) ? "MONTH" : step.partitionGrain.Trim().ToUpper());
            // The handlers are attached only after the initial values are loaded, and then
            // syncAutoPartitionEnabled runs once so the group matches the loaded delta-mode state.
            checkDeltaMode.Checked += (s, ev) => syncAutoPartitionEnabled();
            checkDeltaMode.Unchecked += (s, ev) => syncAutoPartitionEnabled();
            syncAutoPartitionEnabled();
            checkSchemaEvolve.IsChecked = GlobalVariables.isTrue(step.schemaEvolve);
            listSelectedColumns.Items.Clear();
            // Saved names are trimmed but not de-duplicated here, unlike the add paths below.
            foreach (string s in step.selectedColumns)
            {
                listSelectedColumns.Items.Add(s.Trim());
            }
            updateColumnCount();
            // Applies the number rule from GlobalVariables to each count-style text box.
            GlobalVariables.setNumberRule(tbRowsPerLog);
            GlobalVariables.setNumberRule(tbRowsPerPartition);
            GlobalVariables.setNumberRule(tbThreads);
            GlobalVariables.setNumberRule(tbFetchSize);
            GlobalVariables.setNumberRule(tbDeltaDays);
            GlobalVariables.setNumberRule(tbBulkPageMaxRecords);
            
        }

        /// <summary>
        /// Disables the auto-partition group while delta mode is checked and enables it otherwise.
        /// </summary>
        private void syncAutoPartitionEnabled()
        {
            // Returns without doing anything if the group control is null.
            if (groupAutoPartition == null) return;
            // An indeterminate (null) check state counts as unchecked, so the group stays enabled.
            groupAutoPartition.IsEnabled = !(checkDeltaMode.IsChecked ?? false);
        }

        /// <summary>
        /// Selects the grain combo entry whose trimmed text matches grain, ignoring case; only
        /// ComboBoxItem entries are compared.
        /// </summary>
        private void selectGrain(string grain)
        {
            foreach (var item in cbPartitionGrain.Items)
            {
                if (item is ComboBoxItem cbi && string.Equals(cbi.Content.ToString().Trim(), grain, StringComparison.OrdinalIgnoreCase))
                {
                    cbPartitionGrain.SelectedItem = cbi;
                    return;
                }
            }
            // If nothing matches, for example a stored "WEEK" that the combo does not list, the
            // first entry is chosen, provided the combo has any entries.
            if (cbPartitionGrain.Items.Count > 0) cbPartitionGrain.SelectedIndex = 0;
        }
        #endregion
        private void updateColumnCount()
        {
            // An empty list gets its own message instead of "Selected columns = 0".
            labelTotalColumns.Content = listSelectedColumns.Items.Count == 0 ?
                "No columns selected — all SObject fields will be extracted" :
                "Selected columns = " + listSelectedColumns.Items.Count.ToString();
        }

        private void btnLoadColumns_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The connection and table are written to the step before getAvailableColumns
                // runs, and they remain on the step even if the dialog is later cancelled.
                step.sourceConnection = GlobalVariables.getSelectedComboValue(cbSourceConnection);
                step.sourceTable = tbSourceTable.Text.Trim();
                List<UserControls.SmartColumn> cols = step.getAvailableColumns();
                // Names that are blank or already listed are skipped, so repeated loads append
                // only new names and keep manual entries.
                foreach (UserControls.SmartColumn col in cols)
                {
                    string colName  = col.tbColumnName.Text.Trim();
                    if (GlobalVariables.isNullOrEmpty(colName)) continue;
                    if (GlobalVariables.valueExists(colName, listSelectedColumns)) continue;
                    listSelectedColumns.Items.Add(colName);
                }
                updateColumnCount();
            }
            catch (Exception err)
            {
                MaestroMessageBox.Show("Error", "Cannot load columns", err.Message, err.StackTrace, this);
            }
        }

        private void btnAddColumn_Click(object sender, RoutedEventArgs e)
        {
            // Reuses the general dialog as an editable text prompt.
            MaestroDialog maestroDialog = new MaestroDialog("");
            maestroDialog.labelInformation.Content = "Enter a field/column name (multiple allowed, separated by comma)";
            maestroDialog.tbOutput.IsReadOnly = false;

            maestroDialog.Owner = this;
            maestroDialog.ShowDialog();
            if (maestroDialog.okPressed)
            {
                // Splits on commas; for example, "Id, Name,,Id" adds Id and Name once each,
                // skipping the blank piece and the repeat.
                string[] cols = maestroDialog.tbOutput.Text.Split(',');
                foreach(string col in cols)
                {
                    string colName = col.Trim();
                    if (GlobalVariables.isNullOrEmpty(colName)) continue;
                    if (GlobalVariables.valueExists(colName, listSelectedColumns)) continue;
                    listSelectedColumns.Items.Add(colName);
                }
                
                updateColumnCount();
            }
           
        }

        private void btnRemoveColumn_Click(object sender, RoutedEventArgs e)
        {
            // Walks backwards because each removal shrinks SelectedItems; walking forwards would
            // shift the indexes and skip entries.
            for (int i = listSelectedColumns.SelectedItems.Count - 1; i >= 0; i--)
            {
                listSelectedColumns.Items.Remove(listSelectedColumns.SelectedItems[i]);
            }
            updateColumnCount();
        }

        private void btnClearColumns_Click(object sender, RoutedEventArgs e)
        {
            listSelectedColumns.Items.Clear();
            updateColumnCount();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hide keeps the window and its control values alive for the caller, which closes
                // it later.
                Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing happens until a connection is selected.
                if (cbSourceConnection.SelectedIndex < 0)
                    return;

                // Opens a browser for the selected connection starting at "/", with File,
                // Directory and Table as its item types.
                GlobalConnection globalConnection = new GlobalConnection(step.getJobWindow(), cbSourceConnection.SelectedValue.ToString(), "/", new string[] { "File", "Directory", "Table" });
                globalConnection.Owner = this;
                globalConnection.ShowDialog();

                if (globalConnection.okPressed)
                {
                    globalConnection.getSelectedItem();
                    // The chosen item's PATH replaces the source table text.
                    tbSourceTable.Text = globalConnection.getSelectedItem().PATH;
                }
                globalConnection.Close();
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private bool check()
        {
            // Only two rules are enforced: rows/log must not be empty, and the trimmed delimiter
            // must be exactly one character, so "||" is rejected.
            if (tbRowsPerLog.Text.Length == 0)
            {
                MessageBox.Show("Invalid rows/log value", "Error");
                return false;
            }

            if ((tbDelimiter.Text.Trim().Length != 1))
            {
                MessageBox.Show("Invalid delimiter value", "Error");
                return false;
            }
            return true;
        }

        private void btnLoadKeys_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Asks the agent for the column listing of the object at tbSourceTable on the
                // selected connection.
                MetaData.AgentArg agentArg = new MetaData.AgentArg();
                agentArg.addArg("meta_type", "org.maestro.meta.service.commands.GetOnstageColumns");
                agentArg.addArg("connection_id", GlobalVariables.getSelectedComboValue(cbSourceConnection));
                agentArg.addArg("objectPath", tbSourceTable.Text.Trim());
                MetaResponse respMeta;
                respMeta = GlobalVariables.runMetaCommand(step.getJobWindow(), agentArg, step.getJobWindow().getPlatformConnectionId(step));
                // The first data entry holds one column description per newline-separated line.
                string[] lines = respMeta.data[0].Split('\n');
                string pk = "";
                string fk = "";
                string index = "";
                string dist = "";
                string sort = "";
                string number = "";
                string date = "";
                string allColumn = "";
                string timestamp = "";
                foreach (string line in lines)
                {
                    // Each line is parsed into a temporary SmartColumn and typed for the current
                    // job type before its tags are read.
                    UserControls.SmartColumn smartColumn = new UserControls.SmartColumn("", "");
                    smartColumn.loadOnstageLine(line);
                    smartColumn.setOnstageDataType(step.getJobType());
                    // Tags are matched as lower-cased substrings, so one column can land in
                    // several lists, and a tag such as "sortkey" also counts as "sort".
                    if (smartColumn.getTags().ToLower().Contains("pk"))
                    {
                        // Same join pattern as the other lists: the first name stands alone and
                        // later names are appended after a comma, so Id then AccountId gives
                        // "Id,AccountId".
                        if (pk.Length == 0)
                        {
                            pk = smartColumn.tbColumnName.Text;
                        }
                        else
                        {
                            pk = pk + "," + smartColumn.tbColumnName.Text;
                        }
                    }

                    if (smartColumn.getTags().ToLower().Contains("fk"))
                    {
                        if (fk.Length == 0)
                        {
                            fk = smartColumn.tbColumnName.Text;
                        }
                        else
                        {
                            fk = fk + "," + smartColumn.tbColumnName.Text;
                        }
                    }

                    if (smartColumn.getTags().ToLower().Contains("index"))
                    {
                        if (index.Length == 0)
                        {
                            index = smartColumn.tbColumnName.Text;
                        }
                        else
                        {
                            index = index + "," + smartColumn.tbColumnName.Text;
                        }
                    }

                    if (smartColumn.getTags().ToLower().Contains("dist"))
                    {
                        if (dist.Length == 0)
                        {
                            dist = smartColumn.tbColumnName.Text;
                        }
                        else
                        {
                            dist = dist + "," + smartColumn.tbColumnName.Text;
                        }
                    }

                    if (smartColumn.getTags().ToLower().Contains("sort"))
                    {
                        if (sort.Length == 0)
                        {
                            sort = smartColumn.tbColumnName.Text;
                        }
                        else
                        {
                            sort = sort + "," + smartColumn.tbColumnName.Text;
                        }
                    }

                    if (smartColumn.getTags().ToLower().Contains("number"))
                    {
                        if (number.Length == 0)
                        {
                            number = smartColumn.tbColumnName.Text;
                        }
                        else
                        {
                            number = number + "," + smartColumn.tbColumnName.Text;
                        }
                    }

                    if (smartColumn.getTags().ToLower().Contains("date"))
                    {
                        if (date.Length == 0)
                        {
                            date = smartColumn.tbColumnName.Text;
                        }
                        else
                        {
                            date = date + "," + smartColumn.tbColumnName.Text;
                        }
                    }

                    //all columns
                    if (allColumn.Length == 0)
                    {
                        // allColumn takes every parsed line, whatever its tags.
                        allColumn = smartColumn.tbColumnName.Text;
                    }
                    else
                    {
                        allColumn = allColumn + "," + smartColumn.tbColumnName.Text;
                    }


                    if (smartColumn.getTags().ToLower().Contains("timestamp"))
                    {
                        if (timestamp.Length == 0)
                        {
                            timestamp = smartColumn.tbColumnName.Text;
                        }
                        else
                        {
                            timestamp = timestamp + "," + smartColumn.tbColumnName.Text;
                        }
                    }
                }
                // Opens the attribute window for the typed catalog, schema and table under the
                // CLOUD database type, with the collected lists prefilled.
                TableAttributeInfo attributeInfo = new TableAttributeInfo(cbSourceConnection.SelectedValue.ToString(), GlobalVariables.DBTypes.CLOUD, tbSourceCatalog.Text, tbSourceSchema.Text, tbSourceTable.Text, this, false);
                attributeInfo.Owner = this;
                attributeInfo.tbAllColumns.Text = allColumn;
                attributeInfo.tbPrimaryKeyColumns.Text = pk;
                attributeInfo.tbForeignKeyColumns.Text = fk;
                attributeInfo.tbIndexColumns.Text = index;
                attributeInfo.tbDistributeColumns.Text = dist;
                attributeInfo.tbSortColumns.Text = sort;
                attributeInfo.tbNumericColumns.Text = number;
                attributeInfo.tbDateColumns.Text = date;
                attributeInfo.tbTimestampColumns.Text = timestamp;
               
                // Shown modally and then closed; nothing is read back into this window or the
                // step.
                attributeInfo.ShowDialog();
                attributeInfo.Close();
            }
            catch(SystemException ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private void btnPreviewTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MetaData.AgentArg agentArg = new MetaData.AgentArg();
                // Requests a data sample for the same connection and object path.
                agentArg.addArg("meta_type", "org.maestro.meta.service.commands.GetDataGrid");
                agentArg.addArg("connection_id", GlobalVariables.getSelectedComboValue(cbSourceConnection));
                agentArg.addArg("objectPath", tbSourceTable.Text.Trim());
                MetaResponse respMeta;
                respMeta = GlobalVariables.runMetaCommand(step.getJobWindow(), agentArg, step.getJobWindow().getPlatformConnectionId(step));
                // The first data entry is split into rows on newlines and into cells on commas.
                TableMatrix tblMatrix = new TableMatrix(respMeta.data[0], '\n', ',', true);

                PreviewDataGrid previewDataGrid = new PreviewDataGrid(tblMatrix);
                previewDataGrid.Owner = this;
                previewDataGrid.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception, including a failed request or a missing data entry, is shown with
                // its message and stack trace.
                MaestroMessageBox.Show("Error", "Cannot preview data", ex.Message, ex.StackTrace, this);
            }
        }
    }
}
