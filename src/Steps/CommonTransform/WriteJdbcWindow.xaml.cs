/*
 * Provides a modal dialog that edits a WriteJdbc step's target: connection, catalog, schema,
 * table, batch size, verbose count, truncate flag and quote character. The constructor fills the
 * choice lists, then copies the step's current values into the controls. Save checks the input,
 * sets okPressed and hides the window, so the caller can still read the controls and close the
 * dialog afterwards. Choosing another connection clears the target location, and Browse refills it
 * from a schema browser for that connection. Get DDL shows a CREATE TABLE draft built from the
 * step's input columns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.IconPacks;

namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Interaction logic for WriteJdbcWindow.xaml
    /// </summary>
    public partial class WriteJdbcWindow : Window
    {
        /// <summary>
        /// Step being edited; this window only reads it, and the caller copies values back.
        /// </summary>
        private WriteJdbc step;
        /// <summary>
        /// Set by Save and Cancel; stays false if the window is closed any other way.
        /// </summary>
        public bool okPressed;

        public WriteJdbcWindow(WriteJdbc step_in)
        {
            InitializeComponent();

            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;

            // Lists are filled before selectComboValue runs, so the stored batch and verbose
            // values can be matched to items.
            cbBatchSize.Items.Add("100");
            cbBatchSize.Items.Add("500");
            cbBatchSize.Items.Add("1000");
            cbBatchSize.Items.Add("2000");
            cbBatchSize.Items.Add("5000");
            cbBatchSize.Items.Add("10000");
            cbBatchSize.Items.Add("20000");
            cbBatchSize.Items.Add("20000");
            cbBatchSize.Items.Add("40000");
            cbBatchSize.Items.Add("100000");
            cbVerbose.Items.Add("1");
            cbVerbose.Items.Add("5");
            cbVerbose.Items.Add("10");
            cbVerbose.Items.Add("50");
            cbVerbose.Items.Add("100");
            cbVerbose.Items.Add("500");
            cbVerbose.Items.Add("1000");
            cbVerbose.Items.Add("5000");
            cbVerbose.Items.Add("10000");
            cbVerbose.Items.Add("100000");

            GlobalVariables.selectComboValue(cbBatchSize, step.batchSize);
            GlobalVariables.selectComboValue(cbVerbose, step.verboseCount);

            // Catalog, schema and table are assigned after the connection is selected, since a
            // selection change clears them through cbConnection_SelectionChanged.
            step.getJobWindow().populateOnstageConnectionsString(cbConnection);
            GlobalVariables.selectComboValue(cbConnection, step.connection);
            tbCatalog.Text = step.catalog;
            tbSchema.Text = step.schema;
            tbTable.Text = step.table;
            checkTruncate.IsChecked = step.isTruncate;
            tbQuoteChar.Text = step.quoteChar;
            
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Needs a table name and a quote character of at most one character; e.g. "" or a
            // single quote mark passes, "ab" fails.
            if (tbTable.Text.Length > 0 && tbQuoteChar.Text.Length <= 1)
            {
                okPressed = true;
                // Hidden rather than closed, so the caller can read the controls after ShowDialog
                // returns.
                Hide();
            }
            else
            {
                MessageBox.Show("Invalid or missing information", "Error");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        private void btnGetDDL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                String columnList = "";

                // The first column starts the list, and each later one is prefixed with ",\n  ";
                // e.g. columns id int and name text give "  id int,\n  name text".
                foreach (MetaData.ColumnMeta column in step.inputColumns)
                {
                    
                    if (columnList.Length > 0)
                    {
                        columnList += ",\n  " + column.columnName + " " + column.dataType;
                    }
                    else
                    {
                        columnList = "  " + column.columnName + " " + column.dataType;
                    }
                    
                }

                String note =
"/*\r\n" +
" * For SQL Server Target --> Use datetime data type instead of timestamp\r\n" +
" * For all target change all numeric(x,0) or decmial(x,0) to bigint\r\n" +
" * For all target change all numeric(x,y) to double or double precision\r\n" +
" * Non-primitive data types like array, binary, blob, xml are not supported\r\n" +
"*/";

                // <schema>.<table> stays literal text in the draft, for the user to replace.
                GeneralWindow.MaestroDialog dialog = new GeneralWindow.MaestroDialog("create table <schema>.<table> (\n" +
                                                                                       columnList + "\n);" + "\n\n" + note);
                dialog.Owner = this;
                dialog.ShowDialog();
                dialog.Close();
            }
            catch
            {

            }
        }

        private void cbConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The previous catalog, schema and table belonged to the old connection, so they are
            // cleared.
            tbCatalog.Text = "";
            tbSchema.Text = "";
            tbTable.Text = "";
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no connection selected, SelectedValue is null and ToString throws; the
                // catch then leaves the fields unchanged.
                GeneralWindow.SchemaBrowser dialog = new GeneralWindow.SchemaBrowser("onstage", cbConnection.SelectedValue.ToString(), 1);
                dialog.Owner = this;
                dialog.ShowDialog();

                // Fields are replaced only when the browser reports OK.
                if (dialog.okPressed)
                {
                    tbCatalog.Text = dialog.catalogObject.catalogValue ;
                    tbSchema.Text = dialog.catalogObject.schemaValue;
                    tbTable.Text = dialog.catalogObject.tableValue;
                }

                dialog.Close();
            }
            catch
            {

            }
        }
    }
}
