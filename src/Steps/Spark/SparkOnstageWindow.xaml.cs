/*
 * Dialog for a Spark onstage step. The constructor copies the step's stored connection, names,
 * template, conditions and columns into the controls, and the owning step reads them back once
 * okPressed is set. Browsing picks a table or view through SchemaBrowser, then loads columns for
 * that object and template, keeping only columns whose onstage data type can be set; refresh
 * repeats the load for the current names. Changing the connection or toggling the view box clears
 * the chosen object, criteria and columns. OK validates the inputs, adds a placeholder criterion
 * and an ELTM_TXID column when they are missing, and hides the window rather than closing it.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Spark;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.Steps.Spark
{
    public partial class SparkOnstageWindow : Window
    {
        /// <summary>
        /// Hosted in gridColumns; the step copies its lbColumns into transitColumns on OK.
        /// </summary>
        public ColumnContainer container;
        public SparkOnstage step;
        /// <summary>
        /// Read by the step after ShowDialog returns; only btnOK_Click sets it to true, and only
        /// after check passes.
        /// </summary>
        public bool okPressed = false;

        /// <summary>
        /// Taken from step.encloser in the constructor and copied back to it on OK; reset to a
        /// double quote when the connection change handler fails.
        /// </summary>
        public string tokenEncloser = "\"";

        public SparkOnstageWindow(SparkOnstage step_item)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_item;

            //create tab for columns
            container = new ColumnContainer();
            this.gridColumns.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            //start loading properties
            step.getJobWindow().populateOnstageConnections(cbConnection);
            container.btnDelete.Visibility = Visibility.Visible;

            // The combo is filled before the stored name is selected. The SelectionChanged handler
            // is attached only later, so this initial selection clears nothing; only later picks
            // by the user do.
            GlobalVariables.selectComboConnectionName(cbConnection, step.connectionName);

            foreach (ColumnMeta column in step.transitColumns)
            {
                container.add(column.getSmartColumn());
            }

            tbDatabase.Text = step.catalogName;
            tbSchema.Text = step.schemaName;
            tbTable.Text = step.tableName;
            checkView.IsChecked = step.isView;
            tbTemplate.Text = step.queryTemplate;

            foreach (string condition in step.whereConditionList)
            {
                lbExtractionCriteria.Items.Add(new WhereCondition(condition));
            }

            //EVENTS
            cbConnection.SelectionChanged += cbConnection_SelectionChanged;
            this.checkView.Click += checkView_Click;

            this.tokenEncloser = step.encloser;
            // Called once the step's columns are in the container; browse and refresh call it
            // again after they reload the columns.
            container.showOptions(step);

            //RUNTIME
            try
            {
                //runtime
                checkSkipIfNoRows.IsChecked = step.skipIfNoRows;
            }
            catch
            {

            }

            // All four container buttons are shown, and add, expression and refresh are routed to
            // this window's handlers.
            container.btnDelete.Visibility = Visibility.Visible;
            container.btnExpression.Visibility = Visibility.Visible;
            container.btnAdd.Visibility = Visibility.Visible;
            container.btnRefresh.Visibility = Visibility.Visible;

            container.btnExpression.Click += BtnExpression_Click;
            container.btnAdd.Click += BtnAdd_Click;
            container.btnRefresh.Click += BtnRefresh_Click;
        }

        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            BtnRefreshMetaData_Click(sender, e);
        }

        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            container.addExpression(this, step);
            // Validation runs right after adding, so a missing connection, table, column,
            // criterion or template is reported at once.
            check();
        }

        private void BtnExpression_Click(object sender, RoutedEventArgs e)
        {
            // Acts only when exactly one column is selected; with none or several selected the
            // click does nothing.
            if (container.lbColumnsDisplay.SelectedItems.Count == 1)
            {
                var smartColumn = (SmartColumn)container.lbColumnsDisplay.SelectedItem;
                container.modifyExpression(this, step, smartColumn);
            }
        }

        private void checkView_Click(object sender, RoutedEventArgs e)
        {
            // Tables and views are browsed separately, so switching the view box drops the chosen
            // object along with its criteria and columns.
            tbDatabase.Text = "";
            tbSchema.Text = "";
            tbTable.Text = "";
            lbExtractionCriteria.Items.Clear();
            container.lbColumns.Clear();
        }

        private void cbConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                OnstageControl argConn = (OnstageControl)cbConnection.SelectedItem;
                // Before it goes into the SQL literal, the connection name is lowercased and
                // trimmed, and each single quote is doubled.
                MaestroServerRPC.client.getQueryTuple(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "ABC", "select lower(jdbc_driver_name) from t_jdbc where lower(connection_name)='" + argConn.connectionName.ToLower().Trim().Replace("'", "''") + "'");

                // Clearing happens only after the lookup returns. If anything above throws, the
                // fields stay and the catch resets the encloser to a double quote.
                tbDatabase.Text = "";
                tbSchema.Text = "";
                tbTable.Text = "";
                lbExtractionCriteria.Items.Clear();
                container.lbColumns.Clear();

            }
            catch
            {
                tokenEncloser = "\"";
            }

        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            // Both placeholders are matched in lowercase, so $Target and $TARGET pass alike; the
            // template is checked before the connection.
            if (!tbTemplate.Text.ToLower().Contains("$target"))
            {
                MessageBox.Show("Variable $TARGET must exist on query template..\n\nEg,\nSELECT *, col::bigint as txcolumn FROM $TARGET $LIMIT_EXPRESSION", "Error");
                return;
            }

            if (!tbTemplate.Text.ToLower().Contains("$limit_expression"))
            {
                MessageBox.Show("Variable $LIMIT_EXPRESSION must exist on query template at the end..\n\nEg,\nSELECT *, col::bigint as txcolumn FROM $TARGET $LIMIT_EXPRESSION", "Error");
                return;
            }

            try
            {

                int schemaTableType = 0;
                // The browser gets 2 for views and 1 for tables; on OK the view value or the table
                // value fills the table box to match.
                if (checkView.IsChecked == true)
                {
                    schemaTableType = 2;
                }
                else
                {
                    schemaTableType = 1;
                }

                if (cbConnection.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select a connection", "Error");
                    return;
                }

                //get connection from combobox
                OnstageControl conn = (OnstageControl)cbConnection.SelectedItem;
                //from description dialog
                SchemaBrowser browser = new("onstage", conn.connectionName, schemaTableType)
                {
                    Owner = this
                };
                browser.ShowDialog();

                if (browser.okPressed)
                {
                    tbDatabase.Text = browser.catalogObject.catalogValue;
                    tbSchema.Text = browser.catalogObject.schemaValue;

                    if (checkView.IsChecked == false)
                    {
                        tbTable.Text = browser.catalogObject.tableValue;
                    }
                    else
                    {
                        tbTable.Text = browser.catalogObject.viewValue;
                    }

                    //remove columns
                    container.lbColumns.Clear();

                    // Each returned column is cloned before setOnstageDataType is applied, and a
                    // column is kept only when that call returns true.
                    List<SmartColumn> list = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), conn.connectionName, tbDatabase.Text, tbSchema.Text, tbTable.Text, tbTemplate.Text.Trim());
                    foreach (SmartColumn column in list)
                    {
                        SmartColumn clone = column.clone();
                        if (clone.setOnstageDataType(step.getJobType()))
                        {
                            container.lbColumns.Add(clone);
                        }
                    }

                    container.showOptions(step);
                }

                browser.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
            // Reached after success or a caught error, but not after the early returns inside the
            // try.
            GlobalVariables.CURSOR_ACTIVE();

        }

        private string quote(string data)
        {
            // For example, encloser " and data sales give "sales".
            return tokenEncloser + data + tokenEncloser;
        }

        //PREVIEW
        private void btnPreview_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Preview needs both schema and table text, while the catalog may be empty; any
                // error from the preview window is swallowed.
                if (tbSchema.Text.Length > 0 && tbTable.Text.Length > 0)
                {
                    PreviewJdbc window = new(this) { Owner = this };
                    window.ShowDialog();
                    window.Close();
                }
                else
                {
                    MessageBox.Show("Step is not initialized..", "Error");
                }
            }
            catch
            {
            }

        }

        //CRITERIA
        private void btnAddCriteria_Click(object sender, RoutedEventArgs e)
        {
            // New conditions start as the text NULL, the same placeholder OK adds when the list is
            // empty.
            lbExtractionCriteria.Items.Add(new WhereCondition("NULL"));
        }

        private void btnDeleteCriteria_Click(object sender, RoutedEventArgs e)
        {
            deleteSelectedConditions();
        }

        private void lbExtractionCriteria_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                deleteSelectedConditions();
            }
        }

        private void deleteSelectedConditions()
        {
            // Removes only the item at SelectedIndex, which is the first selected one; nothing
            // happens when no item is selected.
            if (lbExtractionCriteria.SelectedIndex >= 0)
            {
                lbExtractionCriteria.Items.RemoveAt(lbExtractionCriteria.SelectedIndex);
            }
        }

        //OK/CANCEL
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // An empty criteria list gets one NULL condition, so the criteria rule in check cannot
            // fail when reached from here.
            if (lbExtractionCriteria.Items.Count == 0)
            {
                lbExtractionCriteria.Items.Add(new WhereCondition("NULL"));
            }

            if (check())
            {
                // ELTM_TXID is added once and only after validation, so check still requires at
                // least one other column. Its expression $BATCH_RUN_NUMBER is stored exactly as
                // given.
                if (container.getSmartColumnByName("ELTM_TXID") == null)
                {
                    ColumnMeta txid = new ColumnMeta("ELTM_TXID", "BIGINT", "$BATCH_RUN_NUMBER");
                    txid.sqlType = MetaData.SQLTypes.BIGINT;
                    txid.jobType = this.step.getJobType();
                    container.lbColumns.Add(txid.getSmartColumn());
                }

                okPressed = true;
                // Hide keeps the controls alive for the step to read; the step calls Close
                // afterwards.
                Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        private bool check()
        {
            // Rules run in this order and only the first failure is shown; of the three object
            // names, only the table box is tested.
            if (cbConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Missing connection", "Error");
                return false;
            }

            if (tbTable.Text.Length == 0)
            {
                MessageBox.Show("Missing database/schema/table", "Error");
                return false;
            }

            if (container.lbColumns.Count == 0)
            {
                MessageBox.Show("Missing columns", "Error");
                return false;
            }

            if (lbExtractionCriteria.Items.Count == 0)
            {
                MessageBox.Show("Missing extraction criteria", "Error");
                return false;
            }

            if (tbTemplate.Text.Length == 0)
            {
                MessageBox.Show("Missing query template", "Error");
                return false;
            }

            return true;
        }

        private void checkModifyTemplate_Click(object sender, RoutedEventArgs e)
        {
            // The template box is editable only while this box is checked.
            if (checkModifyTemplate.IsChecked == true)
            {
                tbTemplate.IsEnabled = true;
            }
            else
            {
                tbTemplate.IsEnabled = false;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
        {
            // All three names must be filled; otherwise the source tab is selected so the user can
            // browse first.
            if (tbDatabase.Text.Length == 0 || tbSchema.Text.Length == 0 || tbTable.Text.Length == 0)
            {
                MessageBox.Show("Please select table on source tab", "Error");
                tabSource.IsSelected = true;
                return;
            }

            try
            {
                //get connection from combobox
                OnstageControl conn = (OnstageControl)cbConnection.SelectedItem;

                // Uses the container's clear rather than clearing lbColumns alone, then reloads
                // columns the same way browse does.
                container.clear();

                List<SmartColumn> list = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), conn.connectionName, tbDatabase.Text, tbSchema.Text, tbTable.Text, tbTemplate.Text.Trim());
                foreach (SmartColumn column in list)
                {
                    SmartColumn clone = column.clone();
                    if (clone.setOnstageDataType(step.getJobType()))
                    {
                        container.lbColumns.Add(clone);
                    }
                }

                container.showOptions(step);
            }
            catch (SystemException ex)
            {
                // Only SystemException is caught. With no connection selected, conn is null, and
                // the resulting NullReferenceException is shown here.
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private void BtnPasteCriteria_Click(object sender, RoutedEventArgs e)
        {
            string? strLine = null;
            // Reads the clipboard text line by line. Each line loses its carriage returns, line
            // feeds and tabs and is trimmed, and blank results are skipped.
            var strReader = new StringReader(System.Windows.Clipboard.GetText());

            long line = 0;
            List<string> linesAsList = [];

            while (true)
            {
                strLine = strReader.ReadLine();
                if (strLine == null)
                {
                    break;
                }

                //Remove Line breaks due to Excel
                strLine = strLine.Replace("\r", "").Replace("\n", "").Replace("\t", "").Trim();

                if (strLine.Length > 0 && strLine.Length > 0)
                {
                    linesAsList.Add(strLine);
                }

                line++;
            }

            // The count includes every line read, blank ones too, so 101 lines with some blank are
            // still rejected and nothing is added.
            if (line > 100)
            {
                System.Windows.MessageBox.Show("Please paste maximum 100 conditions at a time");
                return;
            }

            if (linesAsList.Count == 0)
            {
                System.Windows.MessageBox.Show("Cannot paste conditions, check if clipboard is empty.");
                return;
            }

            // Answering No adds nothing; Yes appends every line after the existing conditions.
            if (System.Windows.MessageBox.Show("Confirm?\n\nFirst expression sample is below:\n\n" + linesAsList[0], "Question", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }

            foreach (var item in linesAsList)
            {
                this.lbExtractionCriteria.Items.Add(new WhereCondition(item));
            }
        }
    }
}
