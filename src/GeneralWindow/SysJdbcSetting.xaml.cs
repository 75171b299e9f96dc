/*
 * Edits one JDBC connection record (name, driver class, driver jar, connection string, user and
 * password) and can test it through the Maestro server. The constructor fills the controls from
 * its arguments, loads jar names from the server, adds fixed driver-class and connection-string
 * suggestions, and then records a snapshot of the starting values. Saving builds an insert or
 * update against t_jdbc and runs it through executeAbcQuery. On a one-row result it asks the
 * server to sync connections, waits, and refreshes open JobEditor windows. Testing saves first
 * when the record is new or any field differs from the snapshot, then runs the server test off the
 * UI thread, checking a closed flag before touching the window.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.Support;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for SysJdbcSetting.xaml
    /// </summary>
    public partial class SysJdbcSetting : Window
    {
        /// <summary>
        /// True when the constructor got a null uid; save() inserts while it is set and clears it
        /// after a one-row result, so later saves update the same connection_id.
        /// </summary>
        bool isCreate = false;
        /// <summary>
        /// The _c* fields hold the values the form had when the constructor ended; Button_Click
        /// compares the current controls with them to decide whether to save before testing.
        /// </summary>
        string _cname;
        string _cclass;
        string _cfile;
        string _cstring;
        /// <summary>
        /// _cuser and _cpass are taken from the constructor arguments rather than read back from
        /// the controls.
        /// </summary>
        string _cuser;
        string _cpass;
        /// <summary>
        /// Set in OnClosed; Button_Click checks it after its await so it does not show messages or
        /// change controls on a closed window.
        /// </summary>
        bool _isClosed = false;

        public SysJdbcSetting(String uid, String cname, String cclass, String cfile, String cstring, String cuser, String cpass)
        {
            InitializeComponent();

            lblTesting.Visibility = Visibility.Hidden;

            // A null uid means a new connection, so a fresh upper-cased GUID becomes the
            // connection_id written on insert.
            if (uid == null)
            {
                isCreate = true;
                tbGuid.Text = Crypt.getGUID().ToUpper();
            }
            else
            {
                tbGuid.Text = uid;
            }
            tbConnection.Text = cname;
            cbDriverClass.Text = cclass;
            // At this point the jar list is still empty because it is loaded from the server
            // below; the same call runs again once the list is filled.
            GlobalVariables.selectComboValue(cbDriverJar, cfile);
            cbConnectionString.Text = cstring;
            tbUser.Text = cuser;
            tbPassword.Password = cpass;

            try
            {
                // Jar names are fetched per token and user; any SystemException shows the error
                // and arranges for the window to close.
                string[] fileNames = MaestroServerRPC.client.getJdbcJarFileNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER);
                for (int i = 0; i < fileNames.Length; i++)
                {
                    cbDriverJar.Items.Add(fileNames[i]);
                }
            }
            catch (System.SystemException se)
            {
                MaestroMessageBox.Show("Exception", se, this);
                // Close is attached to Loaded so the window shuts as soon as it has loaded rather
                // than being closed from inside the constructor.
                Loaded += (s, ev) => Close();
            }

            // Driver class suggestions; check() and save() read the combo's Text, not its selected
            // item.
            cbDriverClass.Items.Add("com.amazon.redshift.Driver");
            cbDriverClass.Items.Add("net.snowflake.client.jdbc.SnowflakeDriver");
            cbDriverClass.Items.Add("org.netezza.Driver");
            cbDriverClass.Items.Add("org.postgresql.Driver");
            cbDriverClass.Items.Add("oracle.jdbc.driver.OracleDriver");
            cbDriverClass.Items.Add("org.mariadb.jdbc.Driver");
            cbDriverClass.Items.Add("com.mysql.cj.jdbc.Driver");
            cbDriverClass.Items.Add("com.ibm.as400.access.AS400JDBCDriver");
            cbDriverClass.Items.Add("com.microsoft.sqlserver.jdbc.SQLServerDriver");
            cbDriverClass.Items.Add("org.apache.hive.jdbc.HiveDriver");
            cbDriverClass.Items.Add("com.simba.spark.jdbc.Driver");
            cbDriverClass.Items.Add("cc.blynk.clickhouse.ClickHouseDriver");
            cbDriverClass.Items.Add("com.firebolt.FireboltDriver");

            // Connection-string templates; every $-prefixed placeholder must be replaced before
            // check() passes, because it rejects any string still containing '$'.
            cbConnectionString.Items.Add("jdbc:netezza://$HOST:$PORT/$DATABASE");
            cbConnectionString.Items.Add("jdbc:redshift://$HOST:$PORT/$DATABASE");
            cbConnectionString.Items.Add("jdbc:redshift://$HOST:$PORT/$DATABASE?ssl=true&sslfactory=com.amazon.redshift.ssl.NonValidatingFactory");
            cbConnectionString.Items.Add("jdbc:db2://$HOST:$PORT/$DATABASE");
            cbConnectionString.Items.Add("jdbc:postgresql://$HOST:5432/$DATABASE");
            cbConnectionString.Items.Add("jdbc:postgresql://$HOST:5432/$DATABASE?ssl=true&sslfactory=org.postgresql.ssl.NonValidatingFactory&sslmode=allow");
            cbConnectionString.Items.Add("jdbc:postgresql://$HOST:5432/$DATABASE?sslmode=require&applicationName=BraleVan");
            cbConnectionString.Items.Add("jdbc:postgresql://$HOST:5432/$DATABASE?sslmode=require&applicationName=BraleVan&currentSchema=$SCHEMA");
            cbConnectionString.Items.Add("jdbc:snowflake://<$ACCURL>.snowflakecomputing.com:443/?warehouse=$WAREHOUSE&db=$DATABASE");
            cbConnectionString.Items.Add("jdbc:sqlserver://$HOST:$PORT;databaseName=$DATABASE");
            cbConnectionString.Items.Add("jdbc:sqlserver://$HOST:$PORT\\$DBINSTANCE;databaseName=$DATABASE");
            cbConnectionString.Items.Add("jdbc:oracle:thin:@(DESCRIPTION=(LOAD_BALANCE=no)(ADDRESS=(PROTOCOL=TCP)(HOST=$HOST)(PORT=$PORT))(CONNECT_DATA=(SERVER=DEDICATED)(SID=$SID)))");
            cbConnectionString.Items.Add("jdbc:oracle:thin:@(DESCRIPTION=(LOAD_BALANCE=no)(ADDRESS=(PROTOCOL=TCP)(HOST=$HOST)(PORT=$PORT))(CONNECT_DATA=(SERVER=DEDICATED)(SERVICE_NAME=$SERVICE_NAME)))");
            cbConnectionString.Items.Add("jdbc:oracle:thin:@(DESCRIPTION=(LOAD_BALANCE=yes)(ADDRESS=(PROTOCOL=TCP)(HOST=$HOST1)(PORT=$PORT))(ADDRESS=(PROTOCOL=TCP)(HOST=$HOST2)(PORT=$PORT))(CONNECT_DATA=(SERVER=DEDICATED)(SID=$DBINSTANCE)))");
            cbConnectionString.Items.Add("jdbc:oracle:thin:@(DESCRIPTION=(LOAD_BALANCE=yes)(ADDRESS=(PROTOCOL=TCP)(HOST=$HOST1)(PORT=$PORT))(ADDRESS=(PROTOCOL=TCP)(HOST=$HOST2)(PORT=$PORT))(CONNECT_DATA=(SERVER=DEDICATED)(SERVICE_NAME=$DBINSTANCE)))");
            cbConnectionString.Items.Add("jdbc:as400://$HOST:$PORT/$DATABASE");
            cbConnectionString.Items.Add("jdbc:mariadb://$HOST:$PORT/$DATABASE");
            cbConnectionString.Items.Add("jdbc:mysql://$HOST:$PORT/$DATABASE");
            cbConnectionString.Items.Add("jdbc:mysql://$HOST:$PORT/$DATABASE?autoReconnect=true&useSSL=false&user=$USER&password=$URLENCODEDPASSWORD&serverTimezone=EST");
            cbConnectionString.Items.Add("jdbc:hive2://$HOST:$PORT/$DATABASE");
            cbConnectionString.Items.Add("jdbc:hive2://$HOST:$PORT");
            cbConnectionString.Items.Add("jdbc:spark://dbc-XXXXXXXX-XXXX.cloud.databricks.com:443/default;transportMode=http;ssl=1;httpPath=sql/protocolv1/o/NNNNNNNNNNNNNNNN/NNNN-NNNNNN-redoNNN;AuthMech=3;UID=token;PWD=dapiXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
            cbConnectionString.Items.Add("jdbc:clickhouse://$HOST:8123/$DATABASE");
            cbConnectionString.Items.Add("jdbc:firebolt://api.app.firebolt.io/$DATABASE");


            // Runs again now that the jar list holds the server's file names.
            GlobalVariables.selectComboValue(cbDriverJar, cfile);

            // The snapshot is taken only after all lists are filled and the jar value is selected,
            // so it reflects what the user first sees.
            _cname = tbConnection.Text;
            _cclass = GlobalVariables.getSelectedComboValue(cbDriverClass);
            _cfile = GlobalVariables.getSelectedComboValue(cbDriverJar);
            _cstring = GlobalVariables.getSelectedComboValue(cbConnectionString);
            _cuser = cuser;
            _cpass = cpass;
        }

        /// <summary>
        /// Doubles single quotes and turns null into an empty string so a value can sit inside the
        /// quoted SQL literals built in save(); for example O'Brien becomes O''Brien.
        /// </summary>
        static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks fields in order and shows a message only for the first that fails. All text
        /// fields must be non-empty, a jar must be selected by index, and the connection string
        /// must contain no '$'.
        /// </summary>
        bool check()
        {
            if (tbConnection.Text.Length < 1)
            {
                MessageBox.Show("Missing Connection");
                return false;
            }

            if (cbDriverClass.Text.Length < 1)
            {
                MessageBox.Show("Missing Driver Class");
                return false;
            }

            if (cbDriverJar.SelectedIndex < 0)
            {
                MessageBox.Show("Missing Driver Jar File");
                return false;
            }

            if (cbConnectionString.Text.Length < 1)
            {
                MessageBox.Show("Missing Connection String");
                return false;
            }

            if (tbUser.Text.Length < 1)
            {
                MessageBox.Show("Missing User Name");
                return false;
            }

            if (tbPassword.Password.Length < 1)
            {
                MessageBox.Show("Missing Password");
                return false;
            }

            if (cbConnectionString.Text.Contains("$"))
            {
                MessageBox.Show("Connection string has $PARAMETER values undefined");
                return false;
            }


            return true;
        }

        /// <summary>
        /// Marks the window closed for any test still awaiting, and clears the override cursor,
        /// which CURSOR_BUSY may have left set during a test; any exception from that is ignored.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            _isClosed = true;
            try
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
            catch { }
        }

        /// <summary>
        /// Test button handler: it disables the button, shows the testing label, optionally saves,
        /// then awaits the server-side test for the saved connection name.
        /// </summary>
        async void Button_Click(object sender, RoutedEventArgs e)
        {
            btnTest.IsEnabled = false;
            lblTesting.Visibility = Visibility.Visible;

            MessageBox.Show("Connection test attempt will timeout after 3 minutes...\n\nClick OK To Begin Test", "Info");

            // try_up becomes true for a new record or when any of the six fields differs from the
            // snapshot. For example, changing only the password makes it true, so the record is
            // saved before testing.
            bool try_up = false;
            try
            {
                if (isCreate)
                {
                    try_up = true;
                }
                else
                {
                    if (_cname != tbConnection.Text)
                    {
                        try_up = true;
                    }

                    if (_cclass != GlobalVariables.getSelectedComboValue(cbDriverClass))
                    {
                        try_up = true;
                    }

                    if (_cfile != GlobalVariables.getSelectedComboValue(cbDriverJar))
                    {
                        try_up = true;
                    }

                    if (_cstring != GlobalVariables.getSelectedComboValue(cbConnectionString))
                    {
                        try_up = true;
                    }

                    if (_cuser != tbUser.Text)
                    {
                        try_up = true;
                    }

                    if (_cpass != tbPassword.Password)
                    {
                        try_up = true;
                    }
                }

                // Validation comes before saving, so an invalid form returns without saving or
                // testing; the outer finally still re-enables the button.
                if (!check())
                {
                    return;
                }

                if (try_up)
                {
                    // save() runs check() again and, on success, blocks this UI thread for its
                    // ten-second wait before the test starts.
                    save();
                }


                // Token, user and connection name are copied to locals so the background lambda
                // does not read WPF controls, which may only be accessed on the UI thread.
                string token = MaestroServerRPC.TOKEN;
                string muser = MaestroServerRPC.MUSER;

                string _connectionName = tbConnection.Text;
                GlobalVariables.CURSOR_BUSY();
                try
                {
                    // Task.Run moves the blocking RPC to a pool thread; the await resumes on the
                    // UI thread, so the code after it may touch controls.
                    bool rv = await System.Threading.Tasks.Task.Run(() =>
                        {
                            return MaestroServerRPC.client.jdbcConnectionTest(token, muser, _connectionName);

                        });

                    // The window may have been closed while the test ran, up to the three minutes
                    // announced above; in that case no result is shown.
                    if (!_isClosed)
                    {
                        if (rv)
                        {
                            MessageBox.Show("Database connection test successful!", "Success");
                        }
                        else
                        {
                            MessageBox.Show("Connection Error");
                        }
                    }
                }
                catch (Exception se)
                {
                    // Errors from the test call itself are reported here; the outer catch handles
                    // SystemExceptions raised before the test.
                    if (!_isClosed)
                    {
                        MaestroMessageBox.Show("Connection Test", se, this);
                    }
                }
                finally
                {
                    if (!_isClosed)
                    {
                        GlobalVariables.CURSOR_ACTIVE();
                    }
                }
            }
            catch (System.SystemException se)
            {
                if (!_isClosed)
                {
                    MaestroMessageBox.Show("Error", se, this);
                }
            }
            finally
            {
                // Restores the button and hides the label on every path, including an early return
                // after check() fails, unless the window is already closed.
                if (!_isClosed)
                {
                    btnTest.IsEnabled = true;
                    lblTesting.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Returns true only when check() passes and the statement affects exactly one row;
        /// otherwise it shows a message and returns false.
        /// </summary>
        bool save()
        {
            if (check())
            {
                try
                {
                    string cmd = "";
                    if (isCreate)
                    {
                        // The insert upper-cases and trims the id and connection name; the
                        // password goes through Crypt.B64_Encode and is stored in password64.
                        cmd = "insert into t_jdbc(connection_id,connection_name,connection_string,jdbc_driver_name,user_name,password64,jdbc_driver_jar) values ('" + sqlText(tbGuid.Text.ToUpper().Trim()) + "','" + sqlText(tbConnection.Text.ToUpper().Trim()) + "','" + sqlText(cbConnectionString.Text.Trim()) + "','" + sqlText(cbDriverClass.Text.Trim()) + "','" + sqlText(tbUser.Text) + "','" + Crypt.B64_Encode(tbPassword.Password) + "','" + sqlText(cbDriverJar.Text.Trim()) + "')";
                    }
                    else
                    {
                        // The update is keyed on connection_id; here the connection name is
                        // written without upper-casing or trimming, and the jar comes from
                        // SelectedValue rather than Text.
                        cmd = "update t_jdbc set connection_name='" + sqlText(tbConnection.Text) + "',connection_string='" + sqlText(cbConnectionString.Text.Trim()) + "',jdbc_driver_name='" + sqlText(cbDriverClass.Text.Trim()) + "',user_name='" + sqlText(tbUser.Text) + "',password64='" + Crypt.B64_Encode(tbPassword.Password) + "',jdbc_driver_jar='" + sqlText(cbDriverJar.SelectedValue.ToString()) + "' where connection_id='" + sqlText(tbGuid.Text.ToUpper().Trim()) + "'";

                    }
                    long rv = MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, cmd);
                    if (rv == 1)
                    {
                        isCreate = false;
                        // After the server sync, the calling thread sleeps ten seconds before the
                        // JobEditor windows are refreshed.
                        MaestroServerRPC.client.CONTROL_SYNC_CONNECTION(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER);

                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(10));
                        initConnections();
                        return true;
                    }

                    MessageBox.Show("Cannot save connection data..", "Error");
                    return false;
                }
                catch (System.SystemException se)
                {
                    MaestroMessageBox.Show("Error", se, this);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Calls initializeOnstageConnections on every open JobEditor; any exception during the
        /// refresh is ignored.
        /// </summary>
        void initConnections()
        {
            try
            {
                foreach (Window w in System.Windows.Application.Current.Windows)
                {
                    if (w is JobEditor)
                    {
                        ((JobEditor)w).initializeOnstageConnections();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The window is hidden, not closed, and only when save() succeeds; on failure it stays
        /// open with the error already shown.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (save())
            {
                this.Hide();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void btnTestAgent_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
