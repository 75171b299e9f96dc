/*
 * Edits an SCD2 step by giving each input column a match, change or ignore rule and choosing the
 * change timestamp, the target table, and that table's dimension key, effective and expiration
 * columns. The constructor fills the rows from the step's input, reapplies the saved rules by
 * column name and, when a table is saved, reloads its columns so the three combos can be restored.
 * loadColumns accepts a table only if it holds every input column plus six managed ones, including
 * three hash columns; otherwise it clears the table fields. Window_Loaded checks the hash settings
 * against the job configuration and may close the window. OK and Cancel hide the window, so the
 * caller can still read okPressed and the fields before closing it.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System.Linq;
using System.Security.Cryptography;
using System.ComponentModel.Design;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Interaction logic for GeneralScd2Window.xaml
    /// </summary>
    public partial class GeneralScd2Window : Window
    {
        /// <summary>
        /// Set to true only by btnOK_Click after check passes.
        /// </summary>
        public bool okPressed = false;
        /// <summary>
        /// These three are copied from the step in the constructor. Window_Loaded fills empty ones
        /// from the job configuration and may replace all three.
        /// </summary>
        public string HASHTEMPLATE = "";
        public string RETURNS = "";
        public string HASHEXPRESSION = "";

        /// <summary>
        /// Supplies the input columns, the saved settings and the job window used for lookups.
        /// </summary>
        GeneralSCD2 step;

        public GeneralScd2Window(GeneralSCD2 stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepItem;
            cbDimKey.Items.Clear();
            cbEffTs.Items.Clear();
            cbExpTs.Items.Clear();
            checkTxidFilter.IsChecked = false;
            try
            {
                foreach (ColumnMeta col in step.getArrowInput1())
                {
                    // One row per input column, in input order, built from the column name and
                    // data type.
                    ScdColumn scdCol = new ScdColumn(col.columnName, col.dataType, false, false, true);
                    listScdColumn.Items.Add(scdCol);
                    // Substring test, so a type such as "timestamp with time zone" also becomes a
                    // candidate for the change date column.
                    if (col.dataType.ToLower().Contains("timestamp") || col.dataType.ToLower().Contains("datetime"))
                    {
                        this.cbDateColumn.Items.Add(col.columnName);
                    }
                }

                // Saved rules are matched to rows by name. Saved columns no longer in the input
                // are dropped, and new input columns keep their default rule.
                if (step.scdColumns != null)
                {
                    foreach (ScdColumn scd in step.scdColumns)
                    {
                        ScdColumn scdCol = getScdColumn(scd.tbColumnName.Text);
                        if (scdCol != null)
                        {
                            scdCol.rbChange.IsChecked = scd.rbChange.IsChecked == true;
                            scdCol.rbIgnore.IsChecked = scd.rbIgnore.IsChecked == true;
                            scdCol.rbMatch.IsChecked = scd.rbMatch.IsChecked == true;
                        }
                    }
                    GlobalVariables.selectComboValue(cbDateColumn, step.changeTs);
                    tbCatalog.Text = step.catalog;
                    tbSchema.Text = step.schema;
                    tbTable.Text = step.scdTable;

                    // Cleared again so loadColumns fills the combos from the saved target table
                    // only.
                    cbDimKey.Items.Clear();
                    cbEffTs.Items.Clear();
                    cbExpTs.Items.Clear();
                    // The target's columns are fetched from the platform. Any exception in this
                    // restore is swallowed, and the assignments after the try block still run.
                    if (!GlobalVariables.isNullOrEmpty(tbTable.Text))
                    {
                        checkWatermark.IsChecked = GlobalVariables.isTrue(step.useWatermark);
                        checkTxidFilter.IsChecked = GlobalVariables.isTrue(step.useTxidFilter);
                        String connectionID = step.getJobWindow().getPlatformConnectionId(step);
                        // loadColumns clears the catalog, schema and table boxes when the saved
                        // table no longer fits the input.
                        List<SmartColumn> targetCoumns = GlobalVariables.getMppColumnNamesTable(connectionID, step.getJobWindow().getJobType(), tbCatalog.Text, tbSchema.Text, tbTable.Text);
                        loadColumns(targetCoumns);
                        GlobalVariables.selectComboValue(cbDimKey, step.dimKey);
                        GlobalVariables.selectComboValue(cbEffTs, step.effTs);
                        GlobalVariables.selectComboValue(cbExpTs, step.expTs);
                    }
                }
            }
            catch (Exception)
            {

            }
            // These run outside the try, so they are set even when the restore failed.
            HASHTEMPLATE = step.HASHTEMPLATE;
            RETURNS = step.RETURNS;
            HASHEXPRESSION = step.HASHEXPRESSION;
            tbDimKey.Text = step.initialDimKey;
            tbVersionOrder.Text = step.scdOrderExpression;
            try
            {
                // On ClickHouse jobs the initial dimension key box is disabled.
                if (GlobalVariables.match(step.getJobWindow().getJobType(), "CLICKHOUSE"))
                {
                    this.tbDimKey.IsEnabled = false;
                    this.tbDimKey.ToolTip = "Not used on ClickHouse: the dimension key is derived from the record hash (sipHash64), not a sequence.";
                }
            }
            catch (Exception)
            {
            }
            // The handler is attached only after the saved change column was selected, so
            // restoring it does not trigger the version-order prompt.
            this.cbDateColumn.SelectionChanged += new SelectionChangedEventHandler(this.cbDateColumn_SelectionChanged);
        }

        /// <summary>
        /// Keeps the version order in step with the chosen date column. With an empty expression
        /// and UPDATED_AT selected it becomes "UPDATED_AT ASC" without asking. If the expression
        /// already equals that text nothing happens; otherwise the user confirms the replacement.
        /// </summary>
        private void cbDateColumn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            String expression = tbVersionOrder.Text;
            if (GlobalVariables.isNullOrEmpty(expression))
            {
                tbVersionOrder.Text = GlobalVariables.getSelectedComboValue(this.cbDateColumn) + " ASC";
                return;
            }

            if (GlobalVariables.match(expression, GlobalVariables.getSelectedComboValue(this.cbDateColumn) + " ASC"))
                return;

            if (MessageBox.Show("Version order column expression will be changed\n" + expression + " --> " + GlobalVariables.getSelectedComboValue(this.cbDateColumn) + " ASC", "Confirm", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                tbVersionOrder.Text = GlobalVariables.getSelectedComboValue(this.cbDateColumn) + " ASC";
            }

        }

        /// <summary>
        /// Returns the first row whose name matches, or null.
        /// </summary>
        ScdColumn getScdColumn(String column_name)
        {
            foreach (ScdColumn scd in listScdColumn.Items)
            {
                if (GlobalVariables.match(scd.tbColumnName.Text, column_name))
                    return scd;
            }
            return null;
        }

        /// <summary>
        /// browse schema of given table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            List<SmartColumn> columns = null;
            try
            {
                SchemaBrowser browser = new SchemaBrowser(step.getJobType(), step.getPlatformID(), 1);
                browser.Owner = this;
                browser.ShowDialog();

                // On OK the table fields and the browsed column list are taken from the browser.
                if (browser.okPressed)
                {
                    tbCatalog.Text = browser.catalogObject.catalogValue;
                    tbSchema.Text = browser.catalogObject.schemaValue;
                    tbTable.Text = browser.catalogObject.tableValue;
                    columns = browser.getMppColumnNamesTable();
                }
                browser.Close();
                loadColumns(columns);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// display an error for columns mapping
        /// </summary>
        void showDefaultError(String column_name)
        {
            // A null name means a general mismatch with the input columns; otherwise it names the
            // missing managed column. In both cases the three combos are emptied and deselected.
            if (column_name != null)
                MessageBox.Show("Selected table cannot be used as target dimension table as it does not contain managed scd column [" + column_name + "], click help(?) for more information on building scd table....");
            else
                MessageBox.Show("Selected table cannot be used as target dimension table as it does not contain all input columns, click help(?) for more information on building scd table....");
            cbDimKey.Items.Clear();
            cbEffTs.Items.Clear();
            cbExpTs.Items.Clear();
            cbDimKey.SelectedIndex = -1;
            cbEffTs.SelectedIndex = -1;
            cbExpTs.SelectedIndex = -1;
        }

        /// <summary>
        /// list contains target list
        /// </summary>
        /// <param name="column_name"></param>
        /// <param name="targetList"></param>
        /// <returns></returns>
        bool listContains(String column_name, List<SmartColumn> targetList)
        {
            // A null list counts as not containing the column.
            if (targetList == null)
                return false;

            foreach (SmartColumn sc in targetList)
            {
                if (GlobalVariables.match(sc.tbColumnName.Text, column_name))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// clear all rules
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Resets every row to ignore, regardless of selection.
            foreach (ScdColumn scd in listScdColumn.Items)
            {
                scd.rbChange.IsChecked = false;
                scd.rbMatch.IsChecked = false;
                scd.rbIgnore.IsChecked = true;
            }
        }

        /// <summary>
        /// set match or business key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetM_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The M, C and X buttons act only on selected rows and leave each one with exactly
                // one rule checked.
                foreach (ScdColumn scd in listScdColumn.SelectedItems)
                {
                    scd.rbChange.IsChecked = false;
                    scd.rbMatch.IsChecked = true;
                    scd.rbIgnore.IsChecked = false;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// set change column or slowly changing attribute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetC_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (ScdColumn scd in listScdColumn.SelectedItems)
                {
                    scd.rbChange.IsChecked = true;
                    scd.rbMatch.IsChecked = false;
                    scd.rbIgnore.IsChecked = false;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// ignore column rule
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetX_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (ScdColumn scd in listScdColumn.SelectedItems)
                {
                    scd.rbChange.IsChecked = false;
                    scd.rbMatch.IsChecked = false;
                    scd.rbIgnore.IsChecked = true;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// help
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            // The DDL hint needs rows, at least one match column and at least one change column.
            if (listScdColumn.Items.Count == 0)
            {
                MessageBox.Show("Input column(s) is empty..");
                return;
            }
            int countMatch = getColCount(true);
            int countChange = getColCount(false);
            if (countMatch == 0)
            {
                MessageBox.Show("Please select [M] match/business key columns");
                return;
            }
            if (countChange == 0)
            {
                MessageBox.Show("Please select [C] change columns");
                return;
            }
            // The DDL lists the dimension key, then each input column in row order (match columns
            // marked sort), then the effective and expiration columns and three hash columns typed
            // by RETURNS. That gives input count plus six columns, the layout loadColumns expects.
            string help = "Based on input data source, create a table with following ddl as reference..\n\n";
            help +=
"CREATE TABLE \"<SCHEMA>\".\"<TABLE>\" (\n" +
"\t\"<DIM_KEY>\" BIGINT\t--distribute\n";
            int countKeys = 0;
            foreach (ScdColumn scd in listScdColumn.Items)
            {
                if (scd.rbMatch.IsChecked == true)
                {
                    help += "\t,\"" + scd.tbColumnName.Text + "\" " + scd.dataType + " --sort\n";
                    countKeys++;
                }
                else
                    help += "\t,\"" + scd.tbColumnName.Text + "\" " + scd.dataType + "\n";
            }

            help += "\t,\"<RECORD_EFFECTIVE>\" TIMESTAMP\t--data type should be TIMESTAMP OR DATETIME with no timezone\n" +
"\t,\"<RECORD_EXPIRATION>\" TIMESTAMP\t--data type should be TIMESTAMP OR DATETIME with no timezone\n" +
"\t,\"RECORD_KEY_HASH\" " + RETURNS + "\t--sort(optional)\n" +
"\t,\"RECORD_CHANGE_HASH\" " + RETURNS + "\t--sort(optional)\n" +
"\t,\"RECORD_DATA_HASH\" " + RETURNS + "\t--sort(optional)\n" +
");\n\n";

            help += "--Modification to column names/data types are only allowed if they are enclosed with <>. Eg, You can change column name for <RECORD_EFFECTIVE>, <RECORD_EXPIRATION> etc..\n\n";
            help += "--Grant insert, update, and maintenance permissions (vacuum, groom, statistics, analyze etc..) depending on your platform to integrator user\n\n";
            help += "--Consider distribution on <DIM_KEY> for join optimization and avoiding data skew\n\n";
            help += "--Consider sort/organize on match (logical business key) columns\n\n";
            help += "--DO NOT set default values like sequence, identity or auto increment for managed columns <DIM_KEY>, RECORD_KEY_HASH, RECORD_CHANGE_HASH, RECORD_DATA_HASH, <RECORD_EFFECTIVE>, <RECORD_EXPIRATION>\n\n";

            MaestroDialog dialog = new MaestroDialog(help) { Owner = this };
            dialog.ShowDialog();
            dialog.Close();
        }

        /// <summary>
        /// get count by match flag
        /// </summary>
        /// <param name="isMatch"></param>
        /// <returns></returns>
        int getColCount(bool isMatch)
        {
            // Counts rows with match checked when isMatch is true, otherwise rows with change
            // checked.
            int count = 0;
            foreach (ScdColumn scd in listScdColumn.Items)
            {
                if (isMatch)
                {
                    if (scd.rbMatch.IsChecked == true)
                        count++;
                }
                else
                {
                    if (scd.rbChange.IsChecked == true)
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// check validity of SCD
        /// </summary>
        /// <returns></returns>
        bool check()
        {
            // Checks run in order and stop at the first failure, which shows its message and
            // returns false.
            if (tbCatalog.Text.Trim().Length == 0 || tbSchema.Text.Trim().Length == 0 || tbTable.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing SCD2 Table");
                return false;
            }

            if (cbDateColumn.SelectedIndex < 0)
            {
                MessageBox.Show("Missing Change Date/Timestamp Column");
                return false;
            }

            if (getColCount(true) == 0)
            {
                MessageBox.Show("Missing Business Key Column(s)");
                return false;
            }

            if (getColCount(false) == 0)
            {
                MessageBox.Show("Missing Change Column(s)");
                return false;
            }

            if (cbDimKey.SelectedIndex < 0)
            {
                MessageBox.Show("Missing Dimension Key Column");
                return false;
            }

            if (cbEffTs.SelectedIndex < 0)
            {
                MessageBox.Show("Missing Effective Date Column");
                return false;
            }

            if (cbExpTs.SelectedIndex < 0)
            {
                MessageBox.Show("Missing Expiration Date Column");
                return false;
            }

            // The same column cannot serve as both effective and expiration timestamp.
            if (GlobalVariables.match(cbEffTs.SelectedValue.ToString(), cbExpTs.SelectedValue.ToString()))
            {
                MessageBox.Show("Effective/Expiration Timestamp Columns Must Be Different");
                return false;
            }

            return true;
        }


        /// <summary>
        /// OK pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // On failure the window stays open for correction.
            if (check())
            {
                okPressed = true;
                Hide();
            }
            else
                okPressed = false;
        }

        /// <summary>
        /// cancel pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        /// <summary>
        /// window loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The current hash template and return type come from the job's configuration
            // arguments.
            String template = step.getJobWindow().configArg.getArgValue("$HASH_TEMPLATE");
            String returns = step.getJobWindow().configArg.getArgValue("$HASH_RETURNS");
            // Saved values are kept so they can be compared; a new step has empty ones and takes
            // the configured values, which then match.
            if (HASHTEMPLATE.Length == 0)
                HASHTEMPLATE = template;
            if (RETURNS.Length == 0)
                RETURNS = returns;
            // Unlike the template and return type, the expression is always taken from the
            // configuration.
            HASHEXPRESSION = step.getJobWindow().configArg.getArgValue("$HASH_EXPRESSION");

            // Without a configured template or return type the window closes, and okPressed stays
            // false.
            if (template.Trim().Length == 0 || returns.Trim().Length == 0)
            {
                MessageBox.Show("Secure hashing function is not available, SCD will terminate..", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
            }

            // If the saved template or return type differs from the configuration, two Yes answers
            // are needed to adopt the configured values. A No at either prompt closes the window.
            if (!GlobalVariables.match(template, HASHTEMPLATE) || !GlobalVariables.match(RETURNS, returns))
            {
                if (MessageBox.Show("Secure hashing function template has been altered\n\nfrom (" + HASHTEMPLATE + ") with returning type(" + RETURNS + ")\n\nto "
                                        + template + " with returning type(" + returns + ")\n\n\nSCD2 may encounter error during runtime if columns are not of same data type.\n\nIs this intentional change?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    MessageBox.Show("SCD will terminate..", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    Close();
                }
                else
                {
                    if (MessageBox.Show("Secure hashing function template has been altered\n\nfrom (" + HASHTEMPLATE + ") with returning type(" + RETURNS + ")\n\nto "
                                            + template + " with returning type(" + returns + ")\n\n\nSCD2 may encounter error during runtime if columns are not of same data type.\n\nIs this intentional change?", "PLEASE CONFIRM AGAIN", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                    {
                        MessageBox.Show("SCD will terminate..", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        Close();
                    }
                    else
                    {
                        HASHTEMPLATE = step.getJobWindow().configArg.getArgValue("$HASH_TEMPLATE");
                        HASHEXPRESSION = step.getJobWindow().configArg.getArgValue("$HASH_EXPRESSION");
                        RETURNS = step.getJobWindow().configArg.getArgValue("$HASH_RETURNS");
                    }
                }
            }
        }


        /// <summary>
        /// load columns from target table
        /// </summary>
        /// <param name="targetColumns"></param>
        /// <returns></returns>
        private Boolean loadColumns(List<SmartColumn> targetColumns)
        {
            // The target must have exactly six more columns than the input. For example, 10 input
            // rows require 16 target columns. On mismatch the table fields are cleared and false
            // is returned.
            if (listScdColumn.Items.Count != (targetColumns.Count - 6)) //SCD table should have l+6 columns where l is length of input stream 
            {
                showDefaultError(null);
                tbCatalog.Text = "";
                tbSchema.Text = "";
                tbTable.Text = "";
                return false;
            }

            // Every input column name must also appear in the target.
            foreach (ScdColumn scd in listScdColumn.Items)
            {
                if (!listContains(scd.tbColumnName.Text, targetColumns))
                {
                    showDefaultError(null);
                    tbCatalog.Text = "";
                    tbSchema.Text = "";
                    tbTable.Text = "";
                    return false;
                }
            }

            cbDimKey.Items.Clear();
            cbEffTs.Items.Clear();
            cbExpTs.Items.Clear();
            // Target columns not in the input are sorted into candidates: timestamp types
            // (substring) or datetime go to the effective and expiration combos.
            foreach (SmartColumn col in targetColumns)
            {
                if (col.cbDataType.Text.ToLower().Contains("timestamp") || GlobalVariables.match(col.cbDataType.Text, "datetime"))
                {
                    if (!existsInInput(col))
                    {
                        this.cbEffTs.Items.Add(col.tbColumnName.Text);
                        this.cbExpTs.Items.Add(col.tbColumnName.Text);
                    }
                }

                if (!existsInInput(col))
                {
                    // Integer-like names such as bigint, long or int64, or any type containing
                    // number, numeric or decimal, qualify for the dimension key. For example,
                    // "NUMERIC(18,0)" qualifies through its "numeric" substring.
                    if (GlobalVariables.match(col.cbDataType.Text, "bigint") || GlobalVariables.match(col.cbDataType.Text, "big integer") ||
                        GlobalVariables.match(col.cbDataType.Text, "long") || GlobalVariables.match(col.cbDataType.Text, "int8") ||
                        GlobalVariables.match(col.cbDataType.Text, "int16") || GlobalVariables.match(col.cbDataType.Text, "int32") ||
                        GlobalVariables.match(col.cbDataType.Text, "int64") || col.cbDataType.Text.ToLower().Trim().Contains("number") ||
                        col.cbDataType.Text.ToLower().Trim().Contains("numeric") || col.cbDataType.Text.ToLower().Trim().Contains("decimal")
                        )                        
                    {
                        this.cbDimKey.Items.Add(col.tbColumnName.Text);
                    }
                }
            }

            // The three hash columns are checked after the combos are filled, so showDefaultError
            // empties those combos on failure.
            if (!listContains("RECORD_KEY_HASH", targetColumns))
            {
                showDefaultError("RECORD_KEY_HASH");
                tbCatalog.Text = "";
                tbSchema.Text = "";
                tbTable.Text = "";
                return false;
            }

            if (!listContains("RECORD_CHANGE_HASH", targetColumns))
            {
                showDefaultError("RECORD_CHANGE_HASH");
                tbCatalog.Text = "";
                tbSchema.Text = "";
                tbTable.Text = "";
                return false;
            }

            if (!listContains("RECORD_DATA_HASH", targetColumns))
            {
                showDefaultError("RECORD_DATA_HASH");
                tbCatalog.Text = "";
                tbSchema.Text = "";
                tbTable.Text = "";
                return false;
            }


            return true;
        }

        /// <summary>
        /// check if expected sc column exists in input
        /// </summary>
        /// <param name="sc"></param>
        /// <returns></returns>
        private Boolean existsInInput(SmartColumn sc)
        {
            // True when a row has the same name as the target column, which keeps input columns
            // out of the managed-column combos.
            foreach (ScdColumn scd in listScdColumn.Items)
            {
                if (GlobalVariables.match(scd.tbColumnName.Text, sc.tbColumnName.Text))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Validates on every keystroke, so each invalid intermediate text shows the message.
        /// </summary>
        private void TbDimKey_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!isNumber(tbDimKey.Text))
                MessageBox.Show("Invalid initial dimension key value", "Error");
        }

        /// <summary>
        /// True only for text that parses as Int32 and is greater than 1. For example, "1000" is
        /// accepted, while "1", "0", negatives, empty and non-numeric text are rejected.
        /// </summary>
        private Boolean isNumber(String str)
        {
            try
            {
                int value = Int32.Parse(str.Trim());
                if (value > 1)
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }
    }

}
