/*
 * Dialog for editing a type 1 slowly changing dimension step: it shows the step's target table and
 * column rows, lets the user pick a table through a schema browser and mark each column as match,
 * change or ignore. The constructor fills the list box from the step, the role buttons change the
 * radio buttons of the rows, and check() checks the result before OK. The window hides itself
 * instead of closing, so the modal ShowDialog returns while okPressed and the controls stay
 * readable. A further button shows a CREATE TABLE template built from the step's input columns.
 */
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static BRALEVAN.GlobalVariables;

namespace BRALEVAN.Steps.CommonTransform
{
    public partial class GeneralScd1Window : Window
    {
        /// <summary>
        /// True only after OK with a passing check(); Cancel and a failed OK leave it false.
        /// </summary>
        public bool okPressed;
        GeneralSCD1 step;

        public GeneralScd1Window(GeneralSCD1 stepItem)
        {
            InitializeComponent();
            ApplyStepWindowIcon(this);
            step = stepItem;

            // Any exception here is swallowed, leaving the dialog with whatever was filled before
            // it. The table fields are filled only when the step has a column list.
            try
            {
                if (step.scdColumns != null)
                {
                    listScdColumn.Items.Clear();
                    foreach (ScdColumn scd_column in step.scdColumns)
                    {
                        listScdColumn.Items.Add(scd_column.clone());
                    }
                    tbCatalog.Text = step.catalog;
                    tbSchema.Text = step.schema;
                    tbTable.Text = step.scdTable;
                }
            }
            catch { }
        }
        /// <summary>
        /// Returns the first row whose name matches through match(), or null when none does.
        /// </summary>
        ScdColumn getScdColumn(String column_name)
        {
            foreach (ScdColumn scd_column in listScdColumn.Items)
            {
                if (match(scd_column.tbColumnName.Text, column_name))
                    return scd_column;
            }
            return null;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GeneralWindow.SchemaBrowser schemaBrowser = new GeneralWindow.SchemaBrowser(step.getJobType(), step.getPlatformID(), 1);
                schemaBrowser.Owner = this;
                schemaBrowser.ShowDialog();
                // On OK the chosen table replaces the current one, and its columns become new rows
                // with all three role flags false, so any earlier role choices are discarded.
                if (schemaBrowser.okPressed)
                {
                    tbCatalog.Text = schemaBrowser.catalogObject.catalogValue;
                    tbSchema.Text = schemaBrowser.catalogObject.schemaValue;
                    tbTable.Text = schemaBrowser.catalogObject.tableValue;

                    List<SmartColumn> columns = schemaBrowser.getMppColumnNamesTable();
                    listScdColumn.Items.Clear();
                    foreach (SmartColumn column in columns)
                    {
                        ScdColumn scd_column = new ScdColumn(column.tbColumnName.Text, column.cbDataType.Text, false, false, false);
                        listScdColumn.Items.Add(scd_column);
                    }
                }
                schemaBrowser.Close();
            }
            catch { }
        }

        /// <summary>
        /// A null list counts as no match. Otherwise the result is true as soon as any entry's name
        /// matches.
        /// </summary>
        bool listContains(String column_name, List<SmartColumn> targetList)
        {
            if (targetList == null)
            {
                return false;
            }
            foreach (SmartColumn scd_column in targetList)
            {
                if (match(scd_column.tbColumnName.Text, column_name))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Resets every row, not only the selected ones, to ignore.
        /// </summary>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            foreach (ScdColumn scd_column in listScdColumn.Items)
            {
                scd_column.rbChange.IsChecked = false;
                scd_column.rbMatch.IsChecked = false;
                scd_column.rbIgnore.IsChecked = true;
            }
        }

        /// <summary>
        /// Sets only the selected rows to match. The match, change and ignore buttons of a row are
        /// set together, so each row ends with exactly one role.
        /// </summary>
        private void btnSetM_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (ScdColumn scd_column in listScdColumn.SelectedItems)
                {
                    scd_column.rbChange.IsChecked = false;
                    scd_column.rbMatch.IsChecked = true;
                    scd_column.rbIgnore.IsChecked = false;
                }
            }
            catch
            { }
        }

        private void btnSetC_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (ScdColumn scd_column in listScdColumn.SelectedItems)
                {
                    scd_column.rbChange.IsChecked = true;
                    scd_column.rbMatch.IsChecked = false;
                    scd_column.rbIgnore.IsChecked = false;
                }
            }
            catch
            { }
        }

        private void btnSetX_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (ScdColumn scd_column in listScdColumn.SelectedItems)
                {
                    scd_column.rbChange.IsChecked = false;
                    scd_column.rbMatch.IsChecked = false;
                    scd_column.rbIgnore.IsChecked = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counts match rows when isMatch is true and change rows otherwise; for three rows set to
        /// match, change and ignore, both calls return 1.
        /// </summary>
        int getColCount(bool isMatch)
        {
            int count = 0;
            foreach (ScdColumn scd_column in listScdColumn.Items)
            {
                if (isMatch)
                {
                    if (scd_column.rbMatch.IsChecked == true)
                    {
                        count++;
                    }
                }
                else
                {
                    if (scd_column.rbChange.IsChecked == true)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Stops at the first failure and shows its message: all three name parts must be non-blank
        /// after trimming, and there must be at least one match row and one change row.
        /// </summary>
        bool check()
        {
            if (tbCatalog.Text.Trim().Length == 0 || tbSchema.Text.Trim().Length == 0 || tbTable.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing SCD Table");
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
            return true;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hide ends ShowDialog but keeps the window's state for the caller; a failed check
                // leaves the dialog open.
                Hide();
            }
            else
            {
                okPressed = false;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnDDL_Click(object sender, RoutedEventArgs e)
        {
            try
            { 
                string ddl = "Based on input data source, create a table with following ddl as reference..\n\n";
                ddl += "create table <SCHEMA>.<TABLE> (\n";
                // The counter keeps the comma off the first column: for columns id int and name
                // varchar the body reads "\tid int" then "\n\t,name varchar".
                int counter = 0;
                foreach (MetaData.ColumnMeta column in step.inputColumns)
                {
                    if (counter == 0)
                    {
                        ddl += "\t" + column.columnName + " " + column.dataType;
                    }
                    else
                    {
                        ddl += "\n\t," + column.columnName + " " + column.dataType;
                    }
                    counter++;
                }
                ddl += "\n)";
                // The job type is compared in lower case, so any type containing "clickhouse" gets
                // the MergeTree engine clause, with a placeholder for the key columns.
                if (step.getJobType().ToLower().Contains("clickhouse"))
                {
                    ddl += " ENGINE = MergeTree ORDER BY (<key columns>)";
                }

                GeneralWindow.MaestroDialog maestroDialog = new GeneralWindow.MaestroDialog(ddl);
                maestroDialog.Owner = this;
                maestroDialog.ShowDialog();
                maestroDialog.Close();
            }
            catch { }
        }
    }

}
