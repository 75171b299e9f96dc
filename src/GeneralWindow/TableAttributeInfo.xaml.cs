/*
 * A window that gathers a table's attributes and shows them as lists of column names. The
 * constructor stores the connection and table coordinates. Loading the window calls refresh, which
 * fills each text box from server lookups and from column metadata. It also builds the
 * encodable-column list and a combined raw-text summary. OK hides the window with okPressed set,
 * Cancel closes it, and a self-hiding instance reports OK as soon as it has loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using BRALEVAN.MaestroService;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for TableAttributeInfo.xaml
    /// </summary>
    public partial class TableAttributeInfo : Window
    {
        /// <summary>
        /// Set to true only by OK or by the self-hide path in Window_Loaded, so a caller can tell
        /// accepted results from a cancelled dialog.
        /// </summary>
        public bool okPressed = false;
        private readonly string connection;
        /// <summary>
        /// The enum name passed to every server lookup; refresh compares it against CLOUD to decide
        /// whether to query at all.
        /// </summary>
        private string dbType = GlobalVariables.DBTypes.JDBC.ToString();
        private string sourceCatalog = "DEFAULT";
        private string sourceSchema = "";
        private string sourceTable = "";
        /// <summary>
        /// Filled by refresh with every column that is not numeric, date or timestamp, each name at
        /// most once.
        /// </summary>
        public List<string> encodableColumns = new();
        /// <summary>
        /// When true, the window fills itself and hides on load without waiting for the user.
        /// </summary>
        private readonly bool selfHide = false;
        /// <summary>
        /// Wraps the schema and table names in the probe query; the default double quote is used
        /// unless the window is opened from a JDBC source window.
        /// </summary>
        private string quoteChar = "\"";

        public TableAttributeInfo(string connection_name, GlobalVariables.DBTypes db_type, string source_catalog, string source_schema, string source_table, object sender, bool self_hide)
        {
            InitializeComponent();
            connection = connection_name;
            dbType = db_type.ToString();
            sourceCatalog = source_catalog;
            sourceSchema = source_schema;
            sourceTable = source_table;
            Title = "Dataset Attributes [" + sourceTable + "] " + dbType;
            // The encloser text is trimmed and used as given, so an empty box yields unquoted
            // names such as select * from S.T.
            if (sender is Steps.Pipeline.JdbcSourceWindow)
            {
                Steps.Pipeline.JdbcSourceWindow sndr = (Steps.Pipeline.JdbcSourceWindow)sender;
                quoteChar = sndr.tbEncloser.Text.Trim();
            }
            selfHide = self_hide;
        }

        /// <summary>
        /// Hides rather than closes, so the instance and its filled fields stay in place after OK.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            okPressed = true;
            Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Close();
        }

        /// <summary>
        /// refresh must run first so the self-hide path hands back fully populated lists.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            refresh();
            if (selfHide)
            {
                okPressed = true;
                Hide();
            }
        }

        /// <summary>
        /// Returns true if str appears in the primary-key, foreign-key, distribute or sort list;
        /// index columns are not checked. Each list is split on commas only, so entries keep any
        /// surrounding spaces.
        /// </summary>
        private bool inPKFKDistSort(string str)
        {
            if (GlobalVariables.listContains(tbPrimaryKeyColumns.Text.Split(','), str))
            {
                return true;
            }

            if (GlobalVariables.listContains(tbForeignKeyColumns.Text.Split(','), str))
            {
                return true;
            }

            if (GlobalVariables.listContains(tbDistributeColumns.Text.Split(','), str))
            {
                return true;
            }

            if (GlobalVariables.listContains(tbSortColumns.Text.Split(','), str))
            {
                return true;
            }

            return false;
        }

        public void refresh()
        {
            // For the CLOUD type nothing is queried and every box keeps its existing text.
            if (dbType == GlobalVariables.DBTypes.CLOUD.ToString())
            {
                return;
            }

            // Each lookup has its own try with an empty catch. A failing call leaves only that box
            // unchanged, and the remaining lookups still run.
            try
            {
                tbPrimaryKeyColumns.Text = GlobalVariables.flatten_schema_path(MaestroServerRPC.client.dGetPrimaryKeyColumns(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection, dbType, sourceCatalog, sourceSchema, sourceTable));
            }
            catch { }

            try
            {
                tbForeignKeyColumns.Text = GlobalVariables.flatten_schema_path(MaestroServerRPC.client.dGetForeignKeyColumns(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection, dbType, sourceCatalog, sourceSchema, sourceTable));
            }
            catch { }

            try
            {
                tbDistributeColumns.Text = GlobalVariables.flatten_schema_path(MaestroServerRPC.client.dGetDistributeColumns(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection, dbType, sourceCatalog, sourceSchema, sourceTable));
            }
            catch { }

            try
            {
                tbIndexColumns.Text = GlobalVariables.flatten_schema_path(MaestroServerRPC.client.dGetIndexColumns(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection, dbType, sourceCatalog, sourceSchema, sourceTable));
            }
            catch { }

            try
            {
                tbSortColumns.Text = GlobalVariables.flatten_schema_path(MaestroServerRPC.client.dGetSortColumns(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection, dbType, sourceCatalog, sourceSchema, sourceTable));
            }
            catch { }

            // The probe query has a where 1=0 clause, so it returns column metadata but no rows.
            // With schema S, table T and the quote ", it reads select * from "S"."T" where 1=0.
            try
            {
                foreach (SmartColumn col in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate("ONSTAGE", connection, sourceCatalog, sourceSchema, sourceTable, "select * from " + quoteChar + sourceSchema + quoteChar + "." + quoteChar + sourceTable + quoteChar + " where 1=0"))
                {
                    // The type checks are independent, so a column reported as more than one type
                    // lands in each matching list.
                    if (col.isNumber())
                    {
                        if (tbNumericColumns.Text.Length == 0)
                        {
                            tbNumericColumns.Text = col.tbColumnName.Text;
                        }
                        else
                        {
                            tbNumericColumns.Text = tbNumericColumns.Text + "," + col.tbColumnName.Text;
                        }
                    }

                    if (col.isDate())
                    {
                        if (tbDateColumns.Text.Length == 0)
                        {
                            tbDateColumns.Text = col.tbColumnName.Text;
                        }
                        else
                        {
                            tbDateColumns.Text = tbDateColumns.Text + "," + col.tbColumnName.Text;
                        }
                    }

                    if (col.isTimestamp())
                    {
                        if (tbTimestampColumns.Text.Length == 0)
                        {
                            tbTimestampColumns.Text = col.tbColumnName.Text;
                        }
                        else
                        {
                            tbTimestampColumns.Text = tbTimestampColumns.Text + "," + col.tbColumnName.Text;
                        }
                    }

                    // Every column goes into the all-columns list, whatever its type, in the order
                    // the template returns them.
                    if (tbAllColumns.Text.Length == 0)
                    {
                        tbAllColumns.Text = col.tbColumnName.Text;
                    }
                    else
                    {
                        tbAllColumns.Text = tbAllColumns.Text + "," + col.tbColumnName.Text;
                    }

                    // Example: columns ID (number), NAME and CREATED (date) give numeric "ID",
                    // date "CREATED", all "ID,NAME,CREATED" and encodableColumns [NAME].
                    if (!col.isNumber() && !col.isDate() && !col.isTimestamp() && !GlobalVariables.listContains(encodableColumns, col.tbColumnName.Text))
                    {
                        encodableColumns.Add(col.tbColumnName.Text);
                    }
                }
            }
            catch { }

            // The raw text is built in a fixed order, from keys through types to all columns.
            // Empty boxes contribute no section, and each section is a header line, the list and
            // three line breaks.
            if (tbPrimaryKeyColumns.Text.Length > 0)
            {
                tbRawText.Text = tbRawText.Text + "--PRIMARY KEY" + Environment.NewLine;
                tbRawText.Text = tbRawText.Text + tbPrimaryKeyColumns.Text + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            }

            if (tbForeignKeyColumns.Text.Length > 0)
            {
                tbRawText.Text = tbRawText.Text + "--FOREIGN KEYS" + Environment.NewLine;
                tbRawText.Text = tbRawText.Text + tbForeignKeyColumns.Text + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            }

            if (tbDistributeColumns.Text.Length > 0)
            {
                tbRawText.Text = tbRawText.Text + "--DISTRIBUTE COLUMNS" + Environment.NewLine;
                tbRawText.Text = tbRawText.Text + tbDistributeColumns.Text + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            }

            if (tbIndexColumns.Text.Length > 0)
            {
                tbRawText.Text = tbRawText.Text + "--INDEX COLUMNS" + Environment.NewLine;
                tbRawText.Text = tbRawText.Text + tbIndexColumns.Text + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            }

            if (tbSortColumns.Text.Length > 0)
            {
                tbRawText.Text = tbRawText.Text + "--SORT COLUMNS" + Environment.NewLine;
                tbRawText.Text = tbRawText.Text + tbSortColumns.Text + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            }

            if (tbNumericColumns.Text.Length > 0)
            {
                tbRawText.Text = tbRawText.Text + "--NUMBER COLUMNS" + Environment.NewLine;
                tbRawText.Text = tbRawText.Text + tbNumericColumns.Text + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            }

            if (tbDateColumns.Text.Length > 0)
            {
                tbRawText.Text = tbRawText.Text + "--DATE COLUMNS" + Environment.NewLine;
                tbRawText.Text = tbRawText.Text + tbDateColumns.Text + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            }

            if (tbTimestampColumns.Text.Length > 0)
            {
                tbRawText.Text = tbRawText.Text + "--TIMESTAMP COLUMNS" + Environment.NewLine;
                tbRawText.Text = tbRawText.Text + tbTimestampColumns.Text + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            }

            if (tbAllColumns.Text.Length > 0)
            {
                tbRawText.Text = tbRawText.Text + "--ALL COLUMNS" + Environment.NewLine;
                tbRawText.Text = tbRawText.Text + tbAllColumns.Text + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            }
        }
    }
}
