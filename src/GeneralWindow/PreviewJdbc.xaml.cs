/*
 * Shows a grid of rows from a JDBC connection. The query is either passed in directly or built
 * from a step window or step item. Window_Loaded and the Run button both go through runQuery:
 * object mode (step set) goes to runQueryObject and plain mode to runQuerySQL. runQueryObject sets
 * connection, database and the tbQuery text from the step, then calls runQuerySQL. runQuerySQL
 * sends that text to the server and binds the decoded result to dataGrid. OK and Cancel only hide
 * the window and record okPressed for the caller.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using System;
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Show DataGrid filled with a table/query using the jdbc connection provided or the default jdbc connection from the platform.
    /// </summary>
    public partial class PreviewJdbc : Window
    {

        /// <summary>
        /// Connection and database name that runQuerySQL sends to the server; set by the query
        /// constructor or by runQueryObject.
        /// </summary>
        private string connection;
        private string database;
        /// <summary>
        /// Read by the caller after the window is hidden: true only after OK.
        /// </summary>
        public bool okPressed = false;
        /// <summary>
        /// Non-null puts the window in object mode, where the query is rebuilt from this step on
        /// every run.
        /// </summary>
        private Object step = null;
        /// <summary>
        /// Row cap, used for the $LIMIT placeholder, for getSelectQuery and in the server call; the
        /// step constructor keeps the default of 1000.
        /// </summary>
        private int ROWLIMIT = 1000;


        /// <summary>
        /// Plain mode: runs the given query text against the named connection and database, capped
        /// at limit rows.
        /// </summary>
        public PreviewJdbc(string connection_name, string database_name, string query, int limit)
        {

            this.InitializeComponent();
            connection = connection_name;
            database = database_name;
            // Keeps step null so runQuery takes the runQuerySQL path.
            step = null;
            ROWLIMIT = limit;
            this.tbQuery.Text = query;

        }


        /// <summary>
        /// Object mode: connection, database and query are all derived from step_in when runQuery
        /// runs.
        /// </summary>
        public PreviewJdbc(Object step_in)
        {

            this.InitializeComponent();
            step = step_in;

        }



        /// <summary>
        /// Hides rather than closes, so the caller can still read okPressed on this instance.
        /// </summary>
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = true;
            this.Hide();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }


        /// <summary>
        /// Works out the target and query text for the step's type, then runs the query. If no case
        /// matches, it shows an error and closes. If the query text is blank, it shows a notice and
        /// closes. Because tbQuery is overwritten here, text typed into the box is replaced on each
        /// run in object mode.
        /// </summary>
        private void runQueryObject()
        {

            string schema = "";
            string table = "";
            bool found = false;
            try
            {

                if (step == null)
                {
                    return;
                }

                // MppTableWindow is tested first, so a step of that type never reaches the later
                // cases.
                if (step is Steps.CommonTransform.MppTableWindow)
                {
                    Steps.CommonTransform.MppTableWindow step1 = (Steps.CommonTransform.MppTableWindow)step;

                    // Starts from the job's $QUERY_PREVIEW_CACHE template, or an empty string if
                    // it is unset. An empty result is caught by the blank-query check below.
                    this.tbQuery.Text = step1.step.getJobWindow().configArg.getArgValue("$QUERY_PREVIEW_CACHE") ?? "";
                    // For example, with the default ROWLIMIT, "limit $LIMIT" becomes "limit 1000".
                    this.tbQuery.Text = this.tbQuery.Text.Replace("$LIMIT", ROWLIMIT.ToString());

                    connection = step1.step.getPlatformID();
                    database = step1.tbDatabase.Text;
                    schema = step1.tbSchema.Text;
                    table = step1.tbTable.Text;

                    // SNOWFLAKE, NETEZZA and YELLOWBRICK jobs get a three-part
                    // database.schema.table target. Every other job type gets schema.table. Each
                    // part goes through GlobalVariables.dq.
                    if (step1.step.getJobType() == "SNOWFLAKE")
                    {
                        this.tbQuery.Text = this.tbQuery.Text.Replace("$TARGET", GlobalVariables.dq(database) + "." + GlobalVariables.dq(schema) + "." + GlobalVariables.dq(table));
                    } else
                      if (step1.step.getJobType() == "NETEZZA")
                    {
                        this.tbQuery.Text = this.tbQuery.Text.Replace("$TARGET", GlobalVariables.dq(database) + "." + GlobalVariables.dq(schema) + "." + GlobalVariables.dq(table));
                    } else
                      if (step1.step.getJobType() == "YELLOWBRICK")
                    {
                        this.tbQuery.Text = this.tbQuery.Text.Replace("$TARGET", GlobalVariables.dq(database) + "." + GlobalVariables.dq(schema) + "." + GlobalVariables.dq(table));
                    }
                    else
                    {
                        this.tbQuery.Text = this.tbQuery.Text.Replace("$TARGET", GlobalVariables.dq(schema) + "." + GlobalVariables.dq(table));
                    }
                    this.tabQuery.IsEnabled= true;

                    found=true;
                }
                else
                if (step is Steps.CommonTransform.OnstageWindow)
                {

                    // This path does not use the template. The query comes from getSelectQuery,
                    // chosen by the connection's JDBC driver.
                    Steps.CommonTransform.OnstageWindow step1 = (Steps.CommonTransform.OnstageWindow)step;

                    connection = GlobalVariables.getSelectedComboConnectionName(step1.cbConnection);
                    database = step1.tbDatabase.Text;
                    schema = step1.tbSchema.Text;
                    table = step1.tbTable.Text;

                    // If getSelectQuery throws for an unknown driver, the catch below shows the
                    // error box.
                    this.tbQuery.Text = getSelectQuery(connection, GlobalVariables.dq(schema) + "." + GlobalVariables.dq(table), ROWLIMIT);
                    database = step1.tbDatabase.Text;

                    this.tabQuery.IsEnabled = true;
                    found = true;
                }
                else
                if (step is UserControls.StepItem)
                {

                    // Template step items share the template and $LIMIT substitution. Only the
                    // three types below set found, so any other StepItem ends in the "not
                    // configured" error.
                    this.tbQuery.Text = ((UserControls.StepItem)step).getJobWindow().configArg.getArgValue("$QUERY_PREVIEW_CACHE") ?? "";
                    this.tbQuery.Text = this.tbQuery.Text.Replace("$LIMIT", ROWLIMIT.ToString());

                    // These three checks are separate ifs, not else-ifs. Each one uses the
                    // schema.table form of $TARGET.
                    if (step is Steps.CommonTransform.GeneralSCD1)
                    {
                        Steps.CommonTransform.GeneralSCD1 step1 = (Steps.CommonTransform.GeneralSCD1)step;

                        connection = step1.getPlatformID();
                        database = step1.catalog;
                        schema = step1.schema;
                        table = step1.scdTable;
                        this.tbQuery.Text = this.tbQuery.Text.Replace("$TARGET", GlobalVariables.dq(schema) + "." + GlobalVariables.dq(table));
                        this.tabQuery.IsEnabled = true;
                        found = true;
                    }

                    if (step is Steps.CommonTransform.GeneralSCD2)
                    {
                        Steps.CommonTransform.GeneralSCD2 step1 = (Steps.CommonTransform.GeneralSCD2)step;

                        connection = step1.getPlatformID();
                        database = step1.catalog;
                        schema = step1.schema;
                        table = step1.scdTable;
                        this.tbQuery.Text = this.tbQuery.Text.Replace("$TARGET", GlobalVariables.dq(schema) + "." + GlobalVariables.dq(table));
                        this.tabQuery.IsEnabled = true;
                        found = true;
                    }

                    if (step is Steps.CommonTransform.MppTable)
                    {
                        Steps.CommonTransform.MppTable step1 = (Steps.CommonTransform.MppTable)step;

                        connection = step1.getPlatformID();
                        database = step1.database;
                        schema = step1.schema;
                        table = step1.table;
                        this.tbQuery.Text = this.tbQuery.Text.Replace("$TARGET", GlobalVariables.dq(schema) + "." + GlobalVariables.dq(table));
                        this.tabQuery.IsEnabled = true;
                        found = true;
                    }

                }



                // found means a supported step set connection, database and query text. Only then
                // does a server call happen.
                if (found)
                {
                    // No server-side preview query configured for this platform.
                    // Don't fire a blank query (it returns an empty set and
                    // looks like a confusing popup error to the user).
                    if (string.IsNullOrWhiteSpace(this.tbQuery.Text))
                    {
                        MessageBox.Show("Preview is not available for this object — the platform's preview query ($QUERY_PREVIEW_CACHE) is not configured.", "Preview");
                        this.Close();
                        return;
                    }
                    runQuerySQL();
                }
                else
                {
                    // No case matched the step type, so the window closes without querying.
                    MessageBox.Show("Preview not configured for provided object..", "Error");
                    this.Close();
                }
            }
            catch (SystemException sysEx)
            {
                // Both handlers reset the cursor before showing the error box. The reset after
                // them covers the non-error paths.
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error Running Query", sysEx, this);
            }
            catch (Exception gex)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error Running Query", gex, this);
            }
            GlobalVariables.CURSOR_ACTIVE();
        }


        /// <summary>
        /// Uses whatever connection, database and tbQuery text are set at call time, together with
        /// ROWLIMIT.
        /// </summary>
        private void runQuerySQL()
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();
                // The server returns a compressed payload. It is unzipped and parsed into a
                // TableMatrix with newline rows and comma columns.
                TableMatrix matrix = new TableMatrix(GlobalVariables.zipUnCompress(MaestroServerRPC.client.getJdbcResultDataGridCompressed(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection, database, tbQuery.Text, ROWLIMIT)), '\n', ',', true);
                // Binds the grid through getDataTableUnderscoreColumns' view of the matrix.
                this.dataGrid.ItemsSource = matrix.getDataTableUnderscoreColumns().DefaultView;
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (Exception e)
            {
                GlobalVariables.CURSOR_ACTIVE();

                MaestroMessageBox.Show("Error Running Query", e, this);
            }
            // Restores the cursor on every path, including after the error box.
            GlobalVariables.CURSOR_ACTIVE();
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            runQuery();
        }

        /// <summary>
        /// Shared entry point for Window_Loaded and the Run button. It chooses the mode by whether
        /// step is set.
        /// </summary>
        public void runQuery()
        {

            try
            {
                if (step != null)
                {
                    runQueryObject();
                }
                else
                {
                    runQuerySQL();
                }

                try
                {
                    // Exceptions here are swallowed, so selecting the data tab never produces an
                    // error of its own.
                    tabData.IsSelected = true;
                }
                catch
                { }

            }
            catch (Exception e)
            {
                GlobalVariables.CURSOR_ACTIVE();
                try
                {
                    MaestroMessageBox.Show("Preview Error", e, this);
                }
                catch
                { }
            }

        }

        private void BtnRunQuery_Click(object sender, RoutedEventArgs e)
        {   
            runQuery();
        }

        /// <summary>
        /// Builds a plain "select *" with the row limit written in the dialect of the connection's
        /// driver. Unknown drivers throw.
        /// </summary>
        private string getSelectQuery(string connection, string target, int limit)
        {

            // Looks up the connection's driver name in t_jdbc, in lower case, with a
            // case-insensitive name match and single quotes doubled.
            string driverName = GlobalVariables.getQueryValueTupleAbc("select lower(jdbc_driver_name) as driver_name from t_jdbc where lower(connection_name)=lower('" + (connection ?? "").Replace("'", "''") + "')");

            // Redshift is matched by substring. The other drivers go through
            // GlobalVariables.match.
            if (driverName.Contains("redshift"))
            {
                return "select * from " + target + " limit " + limit.ToString();
            }


            if (GlobalVariables.match(driverName, "net.snowflake.client.jdbc.snowflakedriver"))
            {
                return "select * from " + target + " limit " + limit.ToString();
            }
            else
           if (GlobalVariables.match(driverName, "com.ibm.db2.jcc.db2driver"))
            {
                // DB2 and AS400 use FETCH FIRST, e.g. limit 1000 gives "select * from T FETCH
                // FIRST 1000 ROWS ONLY".
                return "select * from " + target + " FETCH FIRST " + limit.ToString() + " ROWS ONLY";
            }
            else
           if (GlobalVariables.match(driverName, "com.ibm.as400.access.as400jdbcdriver"))
            {
                return "select * from " + target + " FETCH FIRST " + limit.ToString() + " ROWS ONLY";
            }                  
            else
           if (GlobalVariables.match(driverName, "org.postgresql.driver"))
            {
                return "select * from " + target + " limit " + limit.ToString();
            }
            else
            if (GlobalVariables.match(driverName, "org.netezza.driver"))
            {
                return "select * from " + target + " limit " + limit.ToString();
            }
            else
            if (GlobalVariables.match(driverName, "com.microsoft.sqlserver.jdbc.sqlserverdriver"))
            {
                // SQL Server puts the cap before the columns, e.g. "select top 1000 * from T".
                return "select top " + limit.ToString() + " * from " + target;
            }
            else
            {
                // Any other driver ends here, and the error surfaces through runQueryObject's
                // catch.
                throw new Exception("Preview not available for this connection");
            }
            
        }

    }
}
