/*
 * Lets the user edit the source settings of a DataSource pipeline step in a modal window. The
 * constructor fills the connection combo from a t_connection_general query, copies the step's
 * fields into the controls, and seeds the partition list. Button handlers edit the partition
 * filter list, browse the chosen connection for a table path, read column tags through a
 * GetOnstageColumns meta command into a TableAttributeInfo window, and preview rows through
 * GetDataGrid. OK runs check() and then sets okPressed and hides the window, so the caller can
 * still read okPressed and the controls after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;

namespace BRALEVAN.Steps.Pipeline
{
    /// <summary>
    /// Interaction logic for DataSourceWindow.xaml
    /// </summary>
    public partial class DataSourceWindow : Window
    {
        /// <summary>
        /// Step being edited; the constructor reads its settings, and the handlers use it for the
        /// job window, the job type and the platform connection id.
        /// </summary>
        private DataSource step;

        /// <summary>
        /// True only after OK is pressed and check() passes; Cancel sets it to false.
        /// </summary>
        public bool okPressed;

        
        public DataSourceWindow(DataSource step_in)
        {
            this.InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = step_in;
            // Cleared before filling so the combo holds only the connection names returned by the
            // query.
            this.cbSourceConnection.Items.Clear();

            // If the query fails, a message is shown and the constructor goes on, leaving the
            // combo empty; Browse then does nothing because no index can be selected.
            try
            {
                List<string> l = GlobalVariables.getQueryValueTupleList("select connection_name from t_connection_general order by 1").ToList();
                foreach (string n in l)
                {
                    this.cbSourceConnection.Items.Add(n);
                }
            }
            catch
            {
                MaestroMessageBox.Show("Error", "Data source connections is empty", null, this);
            }

            // Runs after the combo is filled, so the step's saved connection can be matched
            // against the loaded names.
            GlobalVariables.selectComboValue(cbSourceConnection, this.step.sourceConnection);
            this.tbSourceCatalog.Text = this.step.sourceCatalog;
            this.tbSourceSchema.Text = this.step.sourceSchema;
            this.tbSourceTable.Text = this.step.sourceTable;

            // Manual partitioning is selected on every open, whatever the step holds, so check()
            // will insist on a non-empty partition list.
            this.rbManualPartition.IsChecked = true;

            this.tbThreads.Text = this.step.sourceThreads;
            // Trimmed here because check() accepts the delimiter only when its trimmed text is
            // exactly one character.
            this.tbDelimiter.Text = this.step.sourceDelimiter.Trim();
            this.tbRowsPerPartition.Text = this.step.rowsPerPartition;
            this.tbRowsPerLog.Text = this.step.rowsPerLog;
            this.tbPartitionColumns.Text = this.step.partitionColumns;
            this.tbKeyColumns.Text = this.step.keyColumns;
            this.tbWatermarkExpression.Text = this.step.watermarkExpression;
            // The step stores these flags as values that isTrue turns into the check box states.
            this.checkSanitize.IsChecked = GlobalVariables.isTrue(this.step.sanityType);
            this.checkPadZero.IsChecked = GlobalVariables.isTrue(this.step.padZero);
            this.tbTimestampFormat.Text = this.step.timestampFormat;
            this.tbDateFormat.Text = this.step.dateFormat;
            this.tbFetchSize.Text = this.step.fetchSize;
            
            // Number rules go only on the four count boxes; the delimiter, key, watermark and
            // format boxes take free text.
            GlobalVariables.setNumberRule(this.tbRowsPerLog);
            GlobalVariables.setNumberRule(this.tbRowsPerPartition);
            GlobalVariables.setNumberRule(this.tbThreads);
            GlobalVariables.setNumberRule(this.tbFetchSize);

            this.listSourcePartitions.Items.Clear();
            // Each saved partition filter is trimmed before display, matching the trimming done
            // when filters are added.
            foreach (string a in this.step.sourcePartition)
            {
                this.listSourcePartitions.Items.Add(a.Trim());
            }
            // With no saved filters, one WHERE 1=1 partition is added so the manual list is never
            // empty on open.
            if (this.listSourcePartitions.Items.Count == 0)
            {
                this.listSourcePartitions.Items.Add("WHERE 1=1");
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // On failed validation check() has already shown a message, and the window stays open
            // with okPressed unchanged.
            if (this.check())
            {
                this.okPressed = true;
                // Hiding ends the modal ShowDialog while keeping the window and its controls
                // readable by the caller.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }

        private void btnAddPartition_Click(object sender, RoutedEventArgs e)
        {
            // The dialog opens with a sample WHERE 1=0; filter that the user can edit.
            MaestroDialog b = new MaestroDialog("WHERE 1=0;");
            b.labelInformation.Content = "You can enter multiple filter conditions separated by semi colon [;]";
            b.tbOutput.IsReadOnly = false;
            b.Owner = this;
            b.ShowDialog();
            if (b.okPressed)
            {
                // The text is split on semicolons; for example "WHERE a=1; WHERE a=2;;WHERE a=1;"
                // adds WHERE a=1 and WHERE a=2 only, because empty pieces and filters already in
                // the list are skipped after trimming.
                string[] array = b.tbOutput.Text.Split(new char[1] {
                    ';'
                });
                foreach (string text in array)
                {
                    if (!GlobalVariables.isNullOrEmpty(text.Trim()) && !GlobalVariables.valueExists(text.Trim(), this.listSourcePartitions))
                    {
                        this.listSourcePartitions.Items.Add(text.Trim());
                    }
                }

                // The count label is refreshed only when the dialog was confirmed.
                this.labelTotalPartitions.Content = "Total partitions = " + this.listSourcePartitions.Items.Count;
            }
        }

        private void btnDeletePartition_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected; RemoveAt then throws, the empty
                // catch swallows it, and the label is still refreshed below.
                int index = this.listSourcePartitions.SelectedIndex;
                this.listSourcePartitions.Items.RemoveAt(index);
            }
            catch
            {
            }

            this.labelTotalPartitions.Content = "Total partitions = " + this.listSourcePartitions.Items.Count;
        }

        private void btnClearPartition_Click(object sender, RoutedEventArgs e)
        {
            // Clearing is allowed here, but OK is refused afterward while manual partitioning is
            // selected.
            this.listSourcePartitions.Items.Clear();
            this.labelTotalPartitions.Content = "Total partitions = " + this.listSourcePartitions.Items.Count;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without a selected connection the button does nothing.
                if (this.cbSourceConnection.SelectedIndex >= 0)
                {
                    // Opens the connection browser at "/" for the selected connection, offering
                    // files, directories and tables; the chosen item's PATH becomes the source
                    // table text.
                    GlobalConnection f = new GlobalConnection(this.step.getJobWindow(), this.cbSourceConnection.SelectedValue.ToString(), "/", new string[3]
                    {
                        "File",
                        "Directory",
                        "Table"
                    });
                    f.Owner = this;
                    f.ShowDialog();
                    if (f.okPressed)
                    {
                        // The returned item is not used; the next line calls getSelectedItem again
                        // to read PATH.
                        f.getSelectedItem();
                        this.tbSourceTable.Text = f.getSelectedItem().PATH;
                    }

                    // Closed explicitly once the selection has been read.
                    f.Close();
                }
            }
            catch (SystemException ex)
            {
                // Only SystemException-derived errors are caught here; other exceptions propagate
                // to the caller.
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        /// <summary>
        /// Keeps the partition count label in step with the list whenever the list is laid out
        /// again.
        /// </summary>
        private void listSourcePartitions_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.labelTotalPartitions.Content = "Total partitions = " + this.listSourcePartitions.Items.Count;
        }

        /// <summary>
        /// Builds a SELECT over the columns that the template query returns, placing each name
        /// through getSelectAliasExpr; for example columns id and _x give "SELECT \n  id\n  ,"
        /// followed by the aliased _x, then the FROM line. The $EXTRACT_CONDITION placeholder is
        /// left for later substitution, and with no columns $COLUMNS becomes empty.
        /// </summary>
        private string getSourceSQLTemplate(string connection, string schema, string table)
        {
            string sqlTemplate = "SELECT $COLUMNS\nFROM \"" + schema + "\".\"" + table + "\"\n$EXTRACT_CONDITION";
            string value = "";
            // The column lookup uses the schema and table text boxes, not the schema and table
            // parameters; its "where 1=0" query returns no rows, only column names.
            foreach (SmartColumn item in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(this.step.getJobType(), this.cbSourceConnection.SelectedValue.ToString(), this.tbSourceCatalog.Text, this.tbSourceSchema.Text, this.tbSourceTable.Text, "select * from \"" + this.tbSourceSchema.Text + "\".\"" + this.tbSourceTable.Text + "\" where 1=0"))
            {
                item.setOnstageDataType(this.step.getJobType());
                // The first column gets no leading comma; every later one is placed on a new line
                // after a comma.
                if (value.Length == 0)
                {
                    value = "\n  " + getSelectAliasExpr(item.tbColumnName.Text);
                }
                else
                {
                    value = value + "\n  ," + getSelectAliasExpr(item.tbColumnName.Text);
                }
            }
            return sqlTemplate.Replace("$COLUMNS", value);
        }

        /// <summary>
        /// Names starting with an underscore, or containing characters that hasImproperCharacters
        /// flags, come back as the dq form plus an AS alias from getProperColumnAlias; any other
        /// name is returned unchanged from the saved copy in text.
        /// </summary>
        private string getSelectAliasExpr(string columnName)
        {
            string text = columnName;
            if (columnName.StartsWith("_"))
            {
                columnName = GlobalVariables.dq(columnName) + " AS " + GlobalVariables.getProperColumnAlias(columnName);
                return columnName;
            }

            if (GlobalVariables.hasImproperCharacters(columnName))
            {
                columnName = GlobalVariables.dq(columnName) + " AS " + GlobalVariables.getProperColumnAlias(columnName);
                return columnName;
            }

            return text;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing one message; the three count
        /// fields are checked only for being non-empty.
        /// </summary>
        private bool check()
        {
            if (this.rbManualPartition.IsChecked == true && this.listSourcePartitions.Items.Count <= 0)
            {
                MessageBox.Show("Manually specified partition list must not be empty", "Error");
                return false;
            }

            if (this.tbThreads.Text.Length == 0)
            {
                MessageBox.Show("Invalid thread value", "Error");
                return false;
            }

            if (this.tbRowsPerPartition.Text.Length == 0)
            {
                MessageBox.Show("Invalid rows/partition value", "Error");
                return false;
            }

            if (this.tbRowsPerLog.Text.Length == 0)
            {
                MessageBox.Show("Invalid rows/log value", "Error");
                return false;
            }

            // Exactly one character must remain after trimming: " , " passes, ",," fails, and a
            // whitespace-only delimiter trims to length 0 and fails.
            if (this.tbDelimiter.Text.Trim().Length != 1)
            {
                MessageBox.Show("Invalid delimiter value", "Error");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads column tags for the source table and shows them, grouped by tag, in a
        /// TableAttributeInfo window.
        /// </summary>
        private void btnLoadKeys_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AgentArg a = new BRALEVAN.MetaData.AgentArg();
                a.addArg("meta_type", "org.maestro.meta.service.commands.GetOnstageColumns");
                a.addArg("connection_id", GlobalVariables.getSelectedComboValue(this.cbSourceConnection));
                a.addArg("objectPath", this.tbSourceTable.Text.Trim());

                // The meta command runs through the step's job window, using the platform
                // connection id of this step.
                var data = GlobalVariables.runMetaCommand(this.step.getJobWindow(), a, this.step.getJobWindow().getPlatformConnectionId(this.step)).data;
                // The first data entry holds one column description per line, and each line is
                // parsed into a SmartColumn.
                string[] lines = data[0].Split('\n');

                string pk = "";
                string fk = "";
                string index = "";
                string dist = "";
                string sort = "";
                string number = "";
                string date = "";
                string timestamp = "";
                string allColumns = "";

                foreach (string col in lines)
                {
                    SmartColumn sc = new SmartColumn("", "");
                    sc.loadOnstageLine(col);
                    sc.setOnstageDataType(this.step.getJobType());
                    // Tags are matched as lowercase substrings, so one column can land in several
                    // lists; a tag text of "PK,Index" puts the column in both pk and index.
                    if (sc.getTags().ToLower().Contains("pk"))
                    {
                        if (pk.Length == 0)
                        {
                            pk = sc.tbColumnName.Text;
                        }
                        else
                        {
                            pk = pk + "," + sc.tbColumnName.Text;
                        }
                    }

                    if (sc.getTags().ToLower().Contains("fk"))
                    {
                        if (fk.Length == 0)
                        {
                            fk = sc.tbColumnName.Text;
                        }
                        else
                        {
                            fk = fk + "," + sc.tbColumnName.Text;
                        }
                    }

                    if (sc.getTags().ToLower().Contains("index"))
                    {
                        if (index.Length == 0)
                        {
                            index = sc.tbColumnName.Text;
                        }
                        else
                        {
                            index = index + "," + sc.tbColumnName.Text;
                        }
                    }

                    if (sc.getTags().ToLower().Contains("dist"))
                    {
                        if (dist.Length == 0)
                        {
                            dist = sc.tbColumnName.Text;
                        }
                        else
                        {
                            dist = dist + "," + sc.tbColumnName.Text;
                        }
                    }

                    if (sc.getTags().ToLower().Contains("sort"))
                    {
                        if (sort.Length == 0)
                        {
                            sort = sc.tbColumnName.Text;
                        }
                        else
                        {
                            sort = sort + "," + sc.tbColumnName.Text;
                        }
                    }

                    if (sc.getTags().ToLower().Contains("number"))
                    {
                        if (number.Length == 0)
                        {
                            number = sc.tbColumnName.Text;
                        }
                        else
                        {
                            number = number + "," + sc.tbColumnName.Text;
                        }
                    }

                    if (sc.getTags().ToLower().Contains("date"))
                    {
                        if (date.Length == 0)
                        {
                            date = sc.tbColumnName.Text;
                        }
                        else
                        {
                            date = date + "," + sc.tbColumnName.Text;
                        }
                    }

                    // Every parsed column is added to allColumns whatever its tags, in the order
                    // of the returned lines.
                    if (allColumns.Length == 0)
                    {
                        allColumns = sc.tbColumnName.Text;
                    }
                    else
                    {
                        allColumns = allColumns + "," + sc.tbColumnName.Text;
                    }

                    if (sc.getTags().ToLower().Contains("timestamp"))
                    {
                        if (timestamp.Length == 0)
                        {
                            timestamp = sc.tbColumnName.Text;
                        }
                        else
                        {
                            timestamp = timestamp + "," + sc.tbColumnName.Text;
                        }
                    }
                }

                // The window is prefilled with the comma-joined lists and the CLOUD database type,
                // shown modally, then closed; nothing is read back from it here.
                TableAttributeInfo i = new TableAttributeInfo(this.cbSourceConnection.SelectedValue.ToString(), GlobalVariables.DBTypes.CLOUD, this.tbSourceCatalog.Text, this.tbSourceSchema.Text, this.tbSourceTable.Text, this, false)
                {
                    Owner = this,
                    tbAllColumns = { 
                        Text = allColumns
                    },
                    tbPrimaryKeyColumns = { 
                        Text = pk
                    },
                    tbForeignKeyColumns = { 
                        Text = fk
                    },
                    tbIndexColumns = { 
                        Text = index
                    },
                    tbDistributeColumns = { 
                        Text = dist
                    },
                    tbSortColumns = { 
                        Text = sort
                    },
                    tbNumericColumns = { 
                        Text = number
                    },
                    tbDateColumns = { 
                        Text = date
                    },
                    tbTimestampColumns = { 
                        Text = timestamp
                    }
                };
                i.ShowDialog();
                i.Close();
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        /// <summary>
        /// Fetches a sample data grid for the source table and shows it in a preview window.
        /// </summary>
        private void btnPreviewTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AgentArg a = new BRALEVAN.MetaData.AgentArg();
                a.addArg("meta_type", "org.maestro.meta.service.commands.GetDataGrid");
                a.addArg("connection_id", GlobalVariables.getSelectedComboValue(this.cbSourceConnection));
                a.addArg("objectPath", this.tbSourceTable.Text.Trim());

                var data = GlobalVariables.runMetaCommand(this.step.getJobWindow(), a, this.step.getJobWindow().getPlatformConnectionId(this.step)).data;
                // The returned text is parsed into a table with rows split on newlines and fields
                // split on commas.
                TableMatrix tableMatrix = new TableMatrix(data[0], '\n', ',', true);
                new PreviewDataGrid(tableMatrix) { Owner = this }.ShowDialog();
            }
            catch (Exception e2)
            {
                // Unlike the other handlers, every exception is caught here, and its message and
                // stack trace are shown.
                MaestroMessageBox.Show("Error", "Cannot preview data", e2.Message, e2.StackTrace, this);
            }
        }
    }
}
