/*
 * Edits the settings of an Onstage step: the connection, the source catalog, schema and table or
 * view, the query template, the thread count, the compression and the extraction conditions, with
 * the columns held in a ColumnContainer. The constructor copies the step's stored values into the
 * controls. Browse and Refresh rebuild the column list from the chosen object and the template. OK
 * runs check, adds an ELTM_TXID column if it is missing, sets okPressed and hides the window.
 * Cancel hides it with okPressed false. Because the window is hidden rather than closed, the
 * caller can still read the controls after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using BRALEVAN.UserControls;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.Steps.CommonTransform
{
    public partial class OnstageWindow : Window
    {
        /// <summary>
        /// Column list placed in gridColumns; its lbColumns is what check, OK, Browse and Refresh
        /// read and rebuild.
        /// </summary>
        public ColumnContainer container;
        public Onstage step;
        /// <summary>
        /// Set to true only when OK passes check; btnCancel_Click resets it to false.
        /// </summary>
        public bool okPressed = false;

        /// <summary>
        /// Text that quote puts on both sides of a value. It starts as a double quote, is replaced
        /// by the step's encloser in the constructor, and goes back to a double quote when the
        /// connection handler fails.
        /// </summary>
        public String tokenEncloser = "\"";

        public OnstageWindow(Onstage step_item)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_item;

            container = new ColumnContainer();
            gridColumns.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            // The combo must be filled here, before selectComboConnectionName picks the step's
            // stored connection from its items.
            step.getJobWindow().populateOnstageConnections(cbConnection);

            container.btnDelete.Visibility = Visibility.Visible;

            // Thread choices are 1, 2, 4, 6 and 8. Index 0 is preselected, so 1 shows until the
            // stored maxThreads is applied.
            cbMaxThreads.Items.Add(1);
            cbMaxThreads.Items.Add(2);
            cbMaxThreads.Items.Add(4);
            cbMaxThreads.Items.Add(6);
            cbMaxThreads.Items.Add(8);
            cbMaxThreads.SelectedIndex = 0;

            GlobalVariables.selectComboConnectionName(cbConnection, step.connectionName);

            foreach (MetaData.ColumnMeta col in step.transitColumns)
            {
                container.add(col.getSmartColumn());
            }

            tbDatabase.Text = step.catalogName;
            tbSchema.Text = step.schemaName;
            tbTable.Text = step.tableName;
            checkView.IsChecked = step.isView;

            GlobalVariables.selectComboValue(cbMaxThreads, step.maxThreads + "");

            tbTemplate.Text = step.queryTemplate;
            foreach (string rule in step.whereConditionList)
            {
                lbExtractionCriteria.Items.Add(new WhereCondition(rule));
            }

            // These handlers are attached only after the stored connection and view flag are
            // loaded, so loading them does not run the code that clears the table, conditions and
            // columns.
            cbConnection.SelectionChanged += cbConnection_SelectionChanged;
            checkView.Click += checkView_Click;

            tokenEncloser = step.encloser;
            container.showOptions(step);

            /* Compression = GZIP */
            cbCompression.Items.Add("none");
            // Compression choices. Index 1 is the default and stays selected when the step has no
            // stored compression argument.
            cbCompression.Items.Add("gzip $file -1");
            cbCompression.Items.Add("gzip $file -5");
            cbCompression.Items.Add("gzip $file -9");
            cbCompression.SelectedIndex = 1;
            // If the compression lookup throws, the default stays selected, and the skipIfNoRows
            // assignment below it in the same try is also skipped.
            try
            {
                if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("compression")))
                {
                    GlobalVariables.selectComboValue(cbCompression, step.agentArg.getArgValue("compression"));
                }

                checkSkipIfNoRows.IsChecked = step.skipIfNoRows;
            }
            catch
            {
            }

            /* Buttons */
            container.btnDelete.Visibility = Visibility.Visible;
            // Turns on the column tools and routes Expression, Add and Refresh to this window's
            // handlers.
            container.btnExpression.Visibility = Visibility.Visible;
            container.btnAdd.Visibility = Visibility.Visible;
            container.btnRefresh.Visibility = Visibility.Visible;
            container.btnExpression.Click += BtnExpression_Click;
            container.btnAdd.Click += BtnAdd_Click;
            container.btnRefresh.Click += BtnRefresh_Click;
        }

        /// <summary>
        /// Refresh from the column panel runs the same code as the metadata refresh button.
        /// </summary>
        void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            this.BtnRefreshMetaData_Click(sender, e);
        }

        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            // check runs after the expression is added and shows a message box for the first
            // missing setting.
            container.addExpression(this, this);
            this.check();
        }

        private void BtnExpression_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing unless exactly one column is selected.
            if (container.lbColumnsDisplay.SelectedItems.Count == 1)
            {
                UserControls.SmartColumn sc = (UserControls.SmartColumn)container.lbColumnsDisplay.SelectedItem;
                container.modifyExpression(this, step, sc);
            }
        }

        /// <summary>
        /// Switching between table and view invalidates the chosen object, so its names, conditions
        /// and columns are cleared.
        /// </summary>
        void checkView_Click(object sender, RoutedEventArgs e)
        {
            tbDatabase.Text = "";
            tbSchema.Text = "";
            tbTable.Text = "";
            lbExtractionCriteria.Items.Clear();
            container.lbColumns.Clear();
        }

        void cbConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A null selection or any other exception in this block skips the clearing below
                // and only resets tokenEncloser to a double quote.
                UserControls.OnstageControl oc = (UserControls.OnstageControl)cbConnection.SelectedItem;

                MaestroService.MaestroServerRPC.client.getQueryTuple(MaestroService.MaestroServerRPC.TOKEN,
                    MaestroService.MaestroServerRPC.MUSER, "ABC",
                    "select lower(jdbc_driver_name) from t_jdbc where lower(connection_name)='" + oc.connectionName.ToLower().Trim().Replace("'", "''") + "'"
                );

                // A new connection invalidates the object chosen under the old one, along with its
                // conditions and columns.
                tbDatabase.Text = "";
                tbSchema.Text = "";
                tbTable.Text = "";
                lbExtractionCriteria.Items.Clear();
                container.lbColumns.Clear();
            }
            catch
            {
                this.tokenEncloser = "\"";
            }
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            // ToLower makes both template checks case-insensitive, so $Target passes as well as
            // $TARGET.
            if (!tbTemplate.Text.ToLower().Contains("$target"))
            {
                MessageBox.Show("Variable $TARGET must exist on query template..\n\n" +
                    "Eg,\nSELECT *, col::bigint as txcolumn FROM $TARGET $LIMIT_EXPRESSION", "Error");
                return;
            }


            if (!tbTemplate.Text.ToLower().Contains("$limit_expression"))
            {
                MessageBox.Show("Variable $LIMIT_EXPRESSION must exist on query template at the end..\n\n" +
                    "Eg,\nSELECT *, col::bigint as txcolumn FROM $TARGET $LIMIT_EXPRESSION", "Error");
                return;
            }

            try
            {
                // The object type passed to SchemaBrowser is 1 for tables and 2 for views.
                int objectType = 0;

                if (checkView.IsChecked == true)
                {
                    objectType = 2;
                }
                else
                {
                    objectType = 1;
                }

                if (cbConnection.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select a connection", "Error");
                    return;
                }
                UserControls.OnstageControl oc = (UserControls.OnstageControl)cbConnection.SelectedItem;
                GeneralWindow.SchemaBrowser sw = new GeneralWindow.SchemaBrowser("onstage", oc.connectionName, objectType);
                sw.Owner = this;
                sw.ShowDialog();

                if (sw.okPressed == true)
                {
                    tbDatabase.Text = sw.catalogObject.catalogValue;
                    tbSchema.Text = sw.catalogObject.schemaValue;

                    // IsChecked is a nullable bool, so a null state also takes the view branch.
                    if (checkView.IsChecked == false)
                    {
                        tbTable.Text = sw.catalogObject.tableValue;
                    }
                    else
                    {
                        tbTable.Text = sw.catalogObject.viewValue;
                    }
                    // Each fetched column is cloned and kept only if setOnstageDataType accepts it
                    // for this step's job type, so columns with unsupported types are dropped.
                    container.lbColumns.Clear();
                    foreach (SmartColumn sc in
                        GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), oc.connectionName, tbDatabase.Text, tbSchema.Text, tbTable.Text, tbTemplate.Text.Trim()))
                    {
                        SmartColumn scnew = sc.clone();
                        if (scnew.setOnstageDataType(step.getJobType()))
                        {
                            container.lbColumns.Add(scnew);
                        }

                    }
                    container.showOptions(step);
                }
                sw.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
            // Reached after success or after a caught exception, but not after the early returns
            // inside the try.
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// With tokenEncloser set to a double quote, quote("abc") returns "abc" wrapped in double
        /// quotes.
        /// </summary>
        string quote(string data)
        {
            return tokenEncloser + data + tokenEncloser;
        }

        private void btnPreview_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Preview needs a schema and a table. Any exception from the preview dialog is
                // swallowed.
                if ((tbSchema.Text.Length > 0) && (tbTable.Text.Length > 0))
                {
                    GeneralWindow.PreviewJdbc pj = new GeneralWindow.PreviewJdbc(this);
                    pj.Owner = this;
                    pj.ShowDialog();
                    pj.Close();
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

        private void btnAddCriteria_Click(object sender, RoutedEventArgs e)
        {
            // A new condition starts as the placeholder text NULL.
            lbExtractionCriteria.Items.Add(new WhereCondition("NULL"));
        }

        private void btnDeleteCriteria_Click(object sender, RoutedEventArgs e)
        {
            deleteSelectedConditions();
        }

        private void lbExtractionCriteria_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                deleteSelectedConditions();
            }
        }

        /// <summary>
        /// Removes only the item at SelectedIndex, and does nothing when no item is selected.
        /// </summary>
        private void deleteSelectedConditions()
        {
            if (lbExtractionCriteria.SelectedIndex >= 0)
            {
                lbExtractionCriteria.Items.RemoveAt(lbExtractionCriteria.SelectedIndex);
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // An empty list gets a NULL condition first, so the criteria check in check always
            // passes from OK.
            if (lbExtractionCriteria.Items.Count == 0)
            {
                lbExtractionCriteria.Items.Add(new WhereCondition("NULL"));
            }

            if (this.check() == true)
            {
                // ELTM_TXID is added after check has run, so it never counts toward the "Missing
                // columns" test. It is a BIGINT whose expression is $BATCH_RUN_NUMBER and is added
                // only when no column already has that name.
                if (container.getSmartColumnByName("ELTM_TXID") == null)
                {
                    MetaData.ColumnMeta cm = new MetaData.ColumnMeta("ELTM_TXID", "BIGINT", "$BATCH_RUN_NUMBER");
                    cm.sqlType = MetaData.SQLTypes.BIGINT;
                    cm.jobType = step.getJobType();
                    container.lbColumns.Add(cm.getSmartColumn());
                }

                this.okPressed = true;
                // The window is hidden rather than closed so the caller can still read its
                // controls.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }

        /// <summary>
        /// Checks stop at the first failure, so the user sees one message at a time. True means all
        /// five requirements are met.
        /// </summary>
        bool check()
        {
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

        /// <summary>
        /// The template can be edited only while the checkbox is ticked.
        /// </summary>
        private void checkModifyTemplate_Click(object sender, RoutedEventArgs e)
        {
            if (checkModifyTemplate.IsChecked == true)
            {
                tbTemplate.IsEnabled = true;
            }
            else
            {
                tbTemplate.IsEnabled = false;
            }
        }

        /// <summary>
        /// Parses a global property into an AgentArg. Any failure is ignored so the window still
        /// opens.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                MetaData.AgentArg aa = new MetaData.AgentArg(GlobalVariables.getProperty("SNOWFLAKE-ONSTAGE"));
            }
            catch
            { }
        }

        private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
        {
            // Needs a compression choice and all three object names. If any is missing, the source
            // tab is brought forward instead.
            if ((cbCompression.SelectedIndex < 0)
                || tbDatabase.Text.Length == 0
                || tbSchema.Text.Length == 0
                || tbTable.Text.Length == 0)
            {
                MessageBox.Show("Please select table on source tab", "Error");
                tabSource.IsSelected = true;
                return;
            }
            try
            {
                OnstageControl oc1 = (OnstageControl)cbConnection.SelectedItem;


                // Uses the same clone-and-filter rule as browsing. Only SystemException is caught,
                // and it is shown in the application's message box.
                container.clear();
                foreach (SmartColumn sc in
                    GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), oc1.connectionName, tbDatabase.Text, tbSchema.Text, tbTable.Text, tbTemplate.Text.Trim()))
                {
                    SmartColumn scnew = sc.clone();
                    if (scnew.setOnstageDataType(step.getJobType()))
                    {
                        container.lbColumns.Add(scnew);
                    }
                }

                container.showOptions(step);
            }
            catch(SystemException ex)
            {
                GeneralWindow.MaestroMessageBox.Show("Error", ex, this);
                return;
            }
        }

        private void BtnPasteCriteria_Click(object sender, RoutedEventArgs e)
        {
            string copyString = System.Windows.Clipboard.GetText();

            string line = null;
            // Reads the clipboard text line by line until ReadLine returns null.
            StringReader reader = new StringReader(System.Windows.Clipboard.GetText());
            long lineCount = 0;
            List<string> lines = new List<string>();
            while (true)
            {
                line = reader.ReadLine();
                if (line == null)
                    break;
                // Tabs and surrounding spaces are stripped and blank lines are not kept. lineCount
                // still counts blank lines, so 60 conditions separated by blank lines (119 lines)
                // exceed the limit of 100.
                line = line.Replace("\r", "").Replace("\n", "").Replace("\t", "").Trim();
                if (line.Length > 0 && line.Length > 0)
                {
                    lines.Add(line);
                }

                lineCount++;
            }

            if (lineCount > 100)
            {
                MessageBox.Show("Please paste maximum 100 conditions at a time");
                return;
            }


            if (lines.Count == 0)
            {
                MessageBox.Show("Cannot paste conditions, check if clipboard is empty.");
                return;
            }


            // Shows the first kept line as a sample. Answering No adds nothing, and Yes appends
            // every kept line in clipboard order.
            if (MessageBox.Show("Confirm?\n\nFirst expression sample is below:\n\n" + lines[0], "Question", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }

            foreach (string s in lines)
            {
                lbExtractionCriteria.Items.Add(new WhereCondition(s));
            }
        }
    }



}
