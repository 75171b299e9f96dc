/*
 * Collects where the always-current copy of an SCD4 dimension lives (catalog, schema and table)
 * plus the full-rebuild flag, and checks that table's columns against the step's history columns.
 * The constructor fills the boxes from the step. Browse fills them from a schema browser and keeps
 * the browsed column list. describeContract turns that list into the status text, and contractOk
 * reuses the same text to decide whether OK must warn. OK only sets okPressed and hides the
 * window, and nothing here writes the boxes back to the step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BRALEVAN.MetaData;
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// The second leg of an SCD4 step: where the always-current copy of the dimension lives.
    /// The history table is configured in the wizard proper; this only names the current one.
    /// </summary>
    public partial class Scd4CurrentWindow : Window
    {
        /// <summary>
        /// Read by the opener after ShowDialog returns; it is true only once btnOK_Click has passed
        /// all of its checks.
        /// </summary>
        public bool okPressed = false;
        private GeneralSCD4 step;
        /// <summary>
        /// Stays null until a browse is accepted, and contractOk treats null as nothing to check.
        /// </summary>
        List<SmartColumn> currentColumns; //the column set of the table the user browsed - checked against the history's

        public Scd4CurrentWindow(GeneralSCD4 stepItem)
        {
            InitializeComponent();
            step = stepItem;
            tbCatalog.Text = step.currentCatalog;
            tbSchema.Text = step.currentSchema;
            tbTable.Text = step.currentTable;
            checkFullRebuild.IsChecked = GlobalVariables.isTrue(step.rebuildCurrentFull);
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SchemaBrowser schemaBrowser = new SchemaBrowser(step.getJobType(), step.getPlatformID(), 1);
                schemaBrowser.Owner = this;
                schemaBrowser.ShowDialog();
                // On cancel, the boxes, the column list and the status text keep their previous
                // values.
                if (schemaBrowser.okPressed == true)
                {
                    tbCatalog.Text = schemaBrowser.catalogObject.catalogValue;
                    tbSchema.Text = schemaBrowser.catalogObject.schemaValue;
                    tbTable.Text = schemaBrowser.catalogObject.tableValue;
                    currentColumns = schemaBrowser.getMppColumnNamesTable();
                    labelStatus.Text = describeContract(currentColumns);
                }
                // Closed once ShowDialog returns, whether or not the user accepted.
                schemaBrowser.Close();
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", "Failed to browse for the current table", ex.Message, ex.StackTrace, this);
            }
        }

        //Does the current table carry the history table's columns? A mismatch makes the
        //INSERT into the current table fail.
        private string describeContract(List<SmartColumn> cols)
        {
            // Without browsed columns there is no verdict, so the status is an empty string.
            if (cols == null) { return ""; }
            List<String> historyCols = new List<String>();
            foreach (ColumnMeta col in step.outputColumns)
            {
                // Names are trimmed and upper-cased on both sides, so ' Cust_ID' and 'CUST_ID'
                // count as the same column. Order and repeated names do not matter because only
                // Contains is used.
                historyCols.Add(col.columnName.Trim().ToUpper());
            }
            List<String> currentCols = new List<String>();
            foreach (SmartColumn col in cols)
            {
                currentCols.Add(col.getColumnMeta().columnName.Trim().ToUpper());
            }
            List<String> missing = new List<String>();
            List<String> extra = new List<String>();
            // Checked both ways: first history columns absent from the current table, then current
            // columns absent from the history. Example: history ID, NAME and current id, name,
            // LOAD_TS give no missing and one extra, LOAD_TS, so the result starts with 'Column
            // mismatch'.
            foreach (String hc in historyCols)
            {
                if (currentCols.Contains(hc) == false) { missing.Add(hc); }
            }
            foreach (String cc in currentCols)
            {
                if (historyCols.Contains(cc) == false) { extra.Add(cc); }
            }
            // contractOk relies on only this branch producing text that starts with 'OK';
            // rewording either message must keep that true.
            if (missing.Count == 0 && extra.Count == 0)
            {
                return "OK: " + tbTable.Text + " has the history table's " + historyCols.Count + " columns.";
            }
            String msg = "Column mismatch with the history table.";
            if (missing.Count > 0) { msg += " Missing from " + tbTable.Text + ": " + String.Join(", ", missing) + "."; }
            if (extra.Count > 0) { msg += " Not in the history table: " + String.Join(", ", extra) + "."; }
            return msg;
        }

        private Boolean contractOk()
        {
            if (currentColumns == null) { return true; } //not browsed (reopened wizard) - nothing new to judge
            return describeContract(currentColumns).StartsWith("OK");
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // A name made only of whitespace counts as empty.
            if (tbTable.Text.Trim().Length <= 0)
            {
                MessageBox.Show("Pick the current table.", "SCD4");
                return;
            }
            // The comparison is exact and case-sensitive, over all three parts, against the
            // history table's catalog, schema and scdTable.
            if (tbCatalog.Text == step.catalog && tbSchema.Text == step.schema && tbTable.Text == step.scdTable)
            {
                MessageBox.Show("The current table must be a different table from the history table.", "SCD4");
                return;
            }
            if (contractOk() == false)
            {
                // labelStatus still holds the mismatch text written when the columns were browsed.
                // Any answer other than Yes leaves the dialog open.
                if (MessageBox.Show(labelStatus.Text + "\n\nThe run will fail on the INSERT into the current table. Save anyway?",
                    "SCD4 column contract", MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes)
                {
                    return;
                }
            }
            okPressed = true;
            // Hide rather than Close, so the opener can still read the boxes and okPressed after
            // ShowDialog returns.
            Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("SCD type 4 keeps two tables:\n\n" +
                "  HISTORY  - every version of every key (the SCD2 table you configured in the previous dialog).\n" +
                "  CURRENT  - one row per key: the version whose expiry is the high date.\n\n" +
                "Create the current table with exactly the history table's columns (the '?' in the SCD2 dialog prints that DDL).\n" +
                "Each run maintains the history first, then refreshes the current rows for the keys that changed. An empty current table is built in full; tick the box to rebuild it in full on every run.\n\n" +
                "The two writes are not one transaction: if a run dies between them the current table is one run behind, and the next run repairs it.",
                "SCD4");
        }
    }
}
