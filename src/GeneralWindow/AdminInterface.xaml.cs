/*
 * Lets an administrator view and edit a back-end's users and per-user component permissions,
 * system settings, JDBC, SSH and general cloud connections, ML models, feature transformations and
 * integrator config files. Each grid is filled by a refresh method that runs a SQL query through
 * GlobalVariables.getAbcTableMatrix and binds the resulting table's default view. Window_Loaded
 * runs all of these refreshes once. Create, edit and duplicate handlers open a modal dialog seeded
 * from the selected row's columns by position and then re-run the matching refresh; delete and
 * toggle handlers build SQL text with escapeSql and send it through the RPC client's
 * executeAbcQuery. The integrator editor keeps its own list of File_Control rows, loaded from a
 * JSON document, filtered by path and sent back as JSON holding only the edited rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.ComponentModel;
using System.Windows.Data;
using BRALEVAN.Support;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for AdminInterface.xaml
    /// </summary>
    public partial class AdminInterface : Window
    {
        public AdminInterface()
        {
            // The grids stay empty until Window_Loaded fires.
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example O'Neil becomes O''Neil. Null stays null, and C# concatenation turns that into an
        /// empty string in the statement.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills every grid once and shows the busy cursor for the whole sequence. The integrator
        /// editor is not filled here and stays empty until its reload button is clicked.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            GlobalVariables.CURSOR_BUSY();
            // The finally block restores the normal cursor even if a refresh lets an exception
            // escape.
            try
            {
                refreshUsers();
                refreshSystem();
                refreshJDBC();
                refreshSSH();
                refreshCloud();
                refreshModels();
                refreshFeatureTransformations();
            }
            finally { GlobalVariables.CURSOR_ACTIVE(); }
        }

        /// <summary>
        /// Lists ML models by name. Any failure is swallowed, so the grid keeps whatever it showed
        /// before.
        /// </summary>
        private void refreshModels()
        {
            try
            {
                // to_char turns the timestamp into text ordered year, month, day, then time on a
                // 24-hour clock. The column order here fixes what indexes 0, 1 and 2 mean in
                // mModifyModel_Click and mDeleteModel_Click.
                String sql = @"select model_name, model_type, model_description, to_char(last_updated,'YYYY-MM-DD HH24:MI:SS') as _last_updated from ml_models order by 1";
                MetaData.TableMatrix rs = GlobalVariables.getAbcTableMatrix(sql, true);
                dgModels.ItemsSource = rs.getDataTableUpper().DefaultView;
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as refreshModels, for feature transformations. Errors are likewise
        /// swallowed.
        /// </summary>
        private void refreshFeatureTransformations()
        {
            try
            {
                // Column positions 0 to 2 (name, type, description) are read by
                // mModifyEngineeringModel_Click and mDeleteEngineeringModel_Click.
                String sql = @"select trans_name, trans_type, trans_description, to_char(last_updated,'YYYY-MM-DD HH24:MI:SS') as _last_updated from public.ml_feature_transformation order by 1";
                MetaData.TableMatrix rs = GlobalVariables.getAbcTableMatrix(sql, true);
                dgFeatureEngineering.ItemsSource = rs.getDataTableUpper().DefaultView;
            }
            catch { }
        }


        /// <summary>
        /// Lists JDBC connections with their metadata sync state, and shows an error dialog if the
        /// query fails.
        /// </summary>
        private void refreshJDBC()
        {
            try
            {
                // The left join attaches per-driver aggregates from t_jdbc_database, matching
                // case-insensitively on either the connection name or the driver jar. A connection
                // with no match shows 'never' and an empty count. sync_date is the earliest
                // meta_data_date of the group. A connection whose name and jar each match a
                // different driver_name group yields one row per match.
                String sql = @"SELECT connection_id, connection_name, jdbc_driver_name, jdbc_driver_jar, connection_string, user_name, password64, to_char(create_ts,'YYYY-MM-DD HH24:MI:SS') as update_date, coalesce(d.sync_date, 'never') as meta_data_sync_date, d.database_count " +
                    "FROM t_jdbc j left join (select driver_name, count(*) as database_count, to_char(min(meta_data_date),'YYYY-MM-DD HH24:MI:SS') as sync_date from public.t_jdbc_database " +
                    "group by 1) d on lower(j.connection_name) = lower(d.driver_name) or lower(j.jdbc_driver_jar) = lower(d.driver_name) order by 2";

                MetaData.TableMatrix rs = GlobalVariables.getAbcTableMatrix(sql, true);
                // Handlers read this row by position: 0 id, 1 name, 2 driver name, 3 jar, 4
                // connection string, 5 user name, 6 base64 password.
                jdbcDataGrid.ItemsSource = rs.getDataTableUpper().DefaultView;
            }
            catch (SystemException jex)
            {
                MaestroMessageBox.Show("Error", jex, this);
            }
        }

        /// <summary>
        /// Lists SSH connections under display aliases, in table order because there is no ORDER
        /// BY.
        /// </summary>
        private void refreshSSH()
        {
            try
            {
                String sql = @"select connection_nm as ""Connection Name"", port_num as ""Port"", host_distinguished_nm as ""Host Name"", login_nm as ""User Name"", password_encrypted_txt as ""Password"", database_instance_nm as ""PEM File"" from connection2";

                MetaData.TableMatrix rs = GlobalVariables.getAbcTableMatrix(sql, true);
                // sshBtnEdit_Click passes columns 0 to 5 (name, port, host, user, password, PEM
                // file) in this order, and sshBtnDelete_Click uses column 0 as the key.
                sshDataGrid.ItemsSource = rs.getDataTableUpper().DefaultView;
            }
            catch (SystemException jex)
            {
                MaestroMessageBox.Show("Error", jex, this);
            }
        }

        /// <summary>
        /// Lists general cloud connections, sorted by type and then by name.
        /// </summary>
        private void refreshCloud()
        {
            try
            {
                String sql = @"select connection_type_name as ""Connection Type"", connection_name as ""Connection Name"", connection_parameters as ""Property Name Value"" from t_connection_general order by connection_type_name, connection_name";

                MetaData.TableMatrix rs = GlobalVariables.getAbcTableMatrix(sql, true);
                // Column 0 is the type, 1 the name and 2 the parameter text. Both the delete and
                // edit handlers rely on these positions.
                cloudDataGrid.ItemsSource = rs.getDataTableUpper().DefaultView;
            }
            catch (SystemException jex)
            {
                MaestroMessageBox.Show("Error", jex, this);
            }
        }

        /// <summary>
        /// Opens the JDBC dialog with a null id and empty fields to define a new connection. The
        /// grid is refreshed after the dialog returns, whether or not anything was saved.
        /// </summary>
        private void jdbcBtnCreate_Click(object sender, RoutedEventArgs e)
        {
            var selectedIndex = jdbcDataGrid.SelectedItem as System.Data.DataRowView;
            SysJdbcSetting jdbcSetting = new SysJdbcSetting(null, "", "", "", "", "", "");
            jdbcSetting.Owner = this;
            jdbcSetting.ShowDialog();
            refreshJDBC();
            jdbcSetting.Close();
        }

        /// <summary>
        /// Deletes the selected JDBC connection after confirmation. Nothing happens without a
        /// selection.
        /// </summary>
        private void jdbcBtnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (jdbcDataGrid.SelectedIndex >= 0)
            {
                var drv = jdbcDataGrid.SelectedItem as System.Data.DataRowView;
                // Column 0 is the connection id and is used as the exact key. Column 1, the name,
                // is shown only in the prompt.
                var connectId = drv[0].ToString();
                var response = MessageBox.Show("Are you sure you want to delete following connection?\n\n" +
                                               drv[1].ToString(), "Confirm Delete", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (response == MessageBoxResult.Yes)
                {
                    try
                    {
                        // Any SystemException from the call or the refresh is reported and the
                        // grid keeps its current rows.
                        MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN,
                                              MaestroService.MaestroServerRPC.MUSER,
                                              "delete from t_jdbc where connection_id='" + escapeSql(connectId) + "'");
                        refreshJDBC();
                    }
                    catch (SystemException jex)
                    {
                        MaestroMessageBox.Show("Error", jex, this);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the JDBC dialog on the selected row so it can be edited. The id in column 0
        /// identifies the existing connection.
        /// </summary>
        private void jdbcBtnEdit_Click(object sender, RoutedEventArgs e)
        {
            if (jdbcDataGrid.SelectedIndex >= 0)
            {
                var drv = jdbcDataGrid.SelectedItem as System.Data.DataRowView;
                // The stored password in column 6 is passed through Crypt.B64_Decode before the
                // dialog receives it, while the other columns pass as shown.
                SysJdbcSetting jdbcSetting = new SysJdbcSetting(drv[0].ToString(),
                                                                drv[1].ToString(),
                                                                drv[2].ToString(),
                                                                drv[3].ToString(),
                                                                drv[4].ToString(),
                                                                drv[5].ToString(),
                                                                Crypt.B64_Decode(drv[6].ToString()));
                jdbcSetting.Owner = this;
                jdbcSetting.ShowDialog();
                refreshJDBC();
                jdbcSetting.Close();
            }
        }

        /// <summary>
        /// Reloads users and rebuilds the permission user picker from them. This runs on load and
        /// after each user create or edit.
        /// </summary>
        private void refreshUsers()
        {
            try
            {
                // select * means column positions follow the table definition. Column 1 feeds the
                // picker, and usrBtnEdit_Click reads columns 0, 1 and 3.
                MetaData.TableMatrix rs = GlobalVariables.getAbcTableMatrix("select * from t_user order by user_id", true);
                usrDataGrid.ItemsSource = rs.getDataTableUpper().DefaultView;

                // Clearing the picker and the permissions grid stops a previous user's permissions
                // from staying visible. refreshPermissions ignores index -1, so this reset issues
                // no query.
                cbPermissionUser.Items.Clear();
                cbPermissionUser.SelectedIndex = -1;
                usrPermissionsDataGrid.ItemsSource = null;

                // Walks the grid's items rather than the table, so the picker follows the grid
                // order, which is by user_id after a fresh bind.
                foreach (var item in usrDataGrid.Items)
                {
                    var drv = (item as System.Data.DataRowView);
                    cbPermissionUser.Items.Add(drv[1].ToString());
                }
            }
            catch (SystemException jex)
            {
                MaestroMessageBox.Show("Error", jex, this);
            }
        }

        private void usrBtnCreate_Click(object sender, RoutedEventArgs e)
        {
            // New users get a fresh uppercase GUID as id, an empty name and "0" as the fourth
            // value. The same dialog receives true here and false from usrBtnEdit_Click.
            SysUserSetting userSettings = new SysUserSetting(true, Crypt.getGUID().ToUpper(), "", "0");
            userSettings.Owner = this;
            userSettings.ShowDialog();
            refreshUsers();
            userSettings.Close();
        }

        private void usrBtnDelete_Click(object sender, RoutedEventArgs e)
        {
            // User deletion only shows an informational message and changes nothing.
            MessageBox.Show("Not Supported", "Info");
        }

        private void usrBtnEdit_Click(object sender, RoutedEventArgs e)
        {
            if (usrDataGrid.SelectedIndex >= 0)
            {
                var drv = usrDataGrid.SelectedItem as System.Data.DataRowView;
                // Passes columns 0, 1 and 3 of the user row. Column 2 is not sent to the dialog.
                SysUserSetting userSettings = new SysUserSetting(false, drv[0].ToString(), drv[1].ToString(), drv[3].ToString());
                userSettings.Owner = this;
                userSettings.ShowDialog();
                refreshUsers();
                userSettings.Close();

            }
        }

        /// <summary>
        /// Lists system settings sorted by parameter name. Failures are shown in an error dialog.
        /// </summary>
        private void refreshSystem()
        {
            try
            {
                MetaData.TableMatrix rs = GlobalVariables.getAbcTableMatrix("select * from t_system_settings order by param_name", true);
                sysDataGrid.ItemsSource = rs.getDataTableUpper().DefaultView;
            }
            catch (SystemException jex)
            {
                MaestroMessageBox.Show("Error", jex, this);
            }

        }

        private void sysBtnEdit_Click(object sender, RoutedEventArgs e)
        {
            if (sysDataGrid.SelectedIndex >= 0)
            {
                var drv = sysDataGrid.SelectedItem as System.Data.DataRowView;
                // Columns 0 to 2 of the selected row plus the table name seed the generic setting
                // dialog.
                SysSetting sysSetting = new SysSetting(drv[0].ToString(),
                                          drv[1].ToString(),
                                          drv[2].ToString(),
                                          "t_system_settings");
                sysSetting.Owner = this;
                sysSetting.ShowDialog();
                // Unlike the other editors, this one refreshes only when the dialog reports
                // okPressed, so a cancelled edit costs no query.
                if (sysSetting.okPressed) { refreshSystem(); }
                sysSetting.Close();
                
            }

        }

        /// <summary>
        /// Opens the JDBC dialog pre-filled from the selected row under a new name. The null id
        /// makes the result a new connection rather than an edit.
        /// </summary>
        private void jdbcBtnDuplicate_Click(object sender, RoutedEventArgs e)
        {
            if (jdbcDataGrid.SelectedIndex >= 0)
            {
                var drv = jdbcDataGrid.SelectedItem as System.Data.DataRowView;
                SysJdbcSetting jdbcSetting = new SysJdbcSetting
                    (
                     null,
                     drv[1].ToString().Trim() + "_COPY"+Crypt.programCounter,
                     drv[2].ToString(),
                     drv[3].ToString(),
                     drv[4].ToString(),
                     drv[5].ToString(),
                     Crypt.B64_Decode(drv[6].ToString())
                     );
                // The counter is bumped right away, even if the dialog is later cancelled, so the
                // next duplicate in this run gets 4.
                Crypt.programCounter++;
                jdbcSetting.Owner = this;
                jdbcSetting.ShowDialog();
                refreshJDBC();
               jdbcSetting.Close();

            }
        }

        private void sshBtnCreate_Click(object sender, RoutedEventArgs e)
        {
            // Opens an empty SSH dialog and reloads the SSH grid after it returns.
            SSHSetting sshSetting = new SSHSetting();
            sshSetting.Owner = this;
            sshSetting.ShowDialog();
            refreshSSH();
            sshSetting.Close();
        }

        /// <summary>
        /// Deletes the selected SSH connection by name after confirmation.
        /// </summary>
        private void sshBtnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (sshDataGrid.SelectedIndex >= 0)
            {
                var connect_name = ((System.Data.DataRowView)sshDataGrid.SelectedItem)[0].ToString();
                var response = MessageBox.Show("Are you sure you want to delete following SSH connection?\n\n" +
                                               connect_name, "Confirm Delete", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (response == MessageBoxResult.Yes)
                {
                    try
                    {
                        // Both sides are uppercased, so the match ignores case. Because the
                        // comparison uses LIKE, any % or _ in the name act as wildcards.
                        MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN,
                                                                                  MaestroService.MaestroServerRPC.MUSER,
                                                                                  "delete from connection2 where upper(connection_nm) like upper('" + escapeSql(connect_name) + "')");
                        refreshSSH();
                    }
                    catch (SystemException jex)
                    {
                        MaestroMessageBox.Show("Error", jex, this);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the SSH dialog seeded with all six displayed columns in grid order, then reloads
        /// the grid.
        /// </summary>
        private void sshBtnEdit_Click(object sender, RoutedEventArgs e)
        {
            if (sshDataGrid.SelectedIndex >= 0)
            {
                var drv = sshDataGrid.SelectedItem as System.Data.DataRowView;
                SSHSetting sshSetting = new SSHSetting(
                                                drv[0].ToString(),
                                                drv[1].ToString(),
                                                drv[2].ToString(),
                                                drv[3].ToString(),
                                                drv[4].ToString(),
                                                drv[5].ToString()
                                                );

                sshSetting.Owner = this;
                sshSetting.ShowDialog();
                refreshSSH();
                sshSetting.Close();
            }
        }

        private void btnRefreshAgents_Click(object sender, RoutedEventArgs e)
        {
        }

        private void cloudBtnCreate_Click(object sender, RoutedEventArgs e)
        {
            // Closing after ShowDialog has returned and then refreshing gives the same result as
            // the reverse order used elsewhere.
            CloudConnection cloudConnection = new CloudConnection();
            cloudConnection.Owner = this;
            cloudConnection.ShowDialog();
            cloudConnection.Close();
            refreshCloud();

        }

        /// <summary>
        /// Deletes every general connection whose trimmed, case-folded name equals the selected
        /// one, after confirmation.
        /// </summary>
        private void cloudBtnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (cloudDataGrid.SelectedIndex >= 0)
            {
                var drv = cloudDataGrid.SelectedItem as System.Data.DataRowView;
                var connectionName = drv[1].ToString();
                var response = MessageBox.Show("Are you sure you want to delete following connection?\n\n" +
                                               drv[1].ToString(), "Confirm Delete", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (response == MessageBoxResult.Yes)
                {
                    try
                    {
                        // The WHERE clause ignores the connection type, so same-named connections
                        // of other types are removed too. Both sides are trimmed and uppercased,
                        // so " Prod " in the grid matches a stored "PROD".
                        MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN,
                                                                                  MaestroService.MaestroServerRPC.MUSER,
                                                                                  "delete from t_connection_general where upper(trim(connection_name))='" + escapeSql(connectionName.ToUpper().Trim()) + "'");
                        refreshCloud();
                    }
                    catch (SystemException jex)
                    {
                        MaestroMessageBox.Show("Error", jex, this);
                    }
                }
            }
        }

        private void cloudBtnEdit_Click(object sender, RoutedEventArgs e)
        {
            if (cloudDataGrid.SelectedIndex >= 0)
            {
                var drv = cloudDataGrid.SelectedItem as System.Data.DataRowView;
                // The arguments go in as name, type, parameters, which swaps the first two grid
                // columns.
                CloudConnection cloudConnection = new CloudConnection(
                    drv[1].ToString(),
                    drv[0].ToString(),
                    drv[2].ToString()
                    );
                cloudConnection.Owner = this;
                cloudConnection.ShowDialog();
                cloudConnection.Close();
                refreshCloud();

            }

        }

        /// <summary>
        /// Each change of selected user reloads that user's permission rows.
        /// </summary>
        private void cbPermissionUser_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            refreshPermissions();
        }

        /// <summary>
        /// Shows the component permissions of the user picked in cbPermissionUser. It does nothing
        /// while no user is selected.
        /// </summary>
        private void refreshPermissions()
        {
            if (cbPermissionUser.SelectedIndex >= 0)
            {
                try
                {
                    // The picked value is the user name string added in refreshUsers. Uppercasing
                    // both sides makes the lookup case-insensitive. btnToggleAccess_Click reads
                    // columns 0 to 3 of the resulting rows by position.
                    String sql = @"select user_name as ""User Name"", object_type as ""Component Type"", object_name as ""Component Name"", role_permission_enabled as ""Can Access"" from v_component_role_permission where upper(user_name) = '" + escapeSql(cbPermissionUser.SelectedValue.ToString().ToUpper()) + "'";
                    MetaData.TableMatrix rs = GlobalVariables.getAbcTableMatrix(sql, true);
                    usrPermissionsDataGrid.ItemsSource = rs.getDataTableUpper().DefaultView;
                }
                catch (SystemException jex)
                {
                    MaestroMessageBox.Show("Error", jex, this);
                }
            }
        }

        /// <summary>
        /// Flips the Can Access flag of the selected permission row by replacing the stored row.
        /// </summary>
        private void btnToggleAccess_Click(object sender, RoutedEventArgs e)
        {
            if (usrPermissionsDataGrid.SelectedIndex >= 0)
            {
                try
                {
                    var drv = usrPermissionsDataGrid.SelectedItem as System.Data.DataRowView;
                    var userName = drv[0].ToString();
                    var objectType = drv[1].ToString();
                    var objectName = drv[2].ToString();
                    var currPerm = drv[3].ToString();
                    // The test is a substring check, so "T" or "true" becomes "F", and "TF" also
                    // becomes "F". A value containing neither letter is written back unchanged.
                    if (currPerm.Contains("T"))
                    {
                        currPerm = "F";
                    }
                    else if (currPerm.Contains("F"))
                    {
                        currPerm = "T";
                    }
                    // The delete runs first so that only one row per user, type and name remains
                    // after the insert. The user match ignores case, but type and name must match
                    // exactly.
                    MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN,
                                              MaestroService.MaestroServerRPC.MUSER,
                                              "delete from t_component_role_permission where upper(user_name)=upper('" + escapeSql(userName) + "') and object_type='" + escapeSql(objectType) + "' and object_name='" + escapeSql(objectName) + "'");

                    // The two statements are separate calls. If the insert fails after the delete
                    // succeeded, the row is gone and the catch reports the error.
                    MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN,
                                              MaestroService.MaestroServerRPC.MUSER,
                                              "insert into t_component_role_permission(user_name,object_type,object_name,role_permission_enabled) values('" + escapeSql(userName) + "','" + escapeSql(objectType) + "','" + escapeSql(objectName) + "','" + escapeSql(currPerm) + "')");
                    refreshPermissions();
                }
                catch (SystemException jex)
                {
                    MaestroMessageBox.Show("Error", jex, this);
                }
            }
        }

        /// <summary>
        /// Asks the server to sync metadata for the selected connection, shows the server's reply,
        /// then opens the server log on its metadata tab.
        /// </summary>
        private void JdbcSync_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (jdbcDataGrid.SelectedIndex >= 0)
                {
                    var drv = jdbcDataGrid.SelectedItem as System.Data.DataRowView;
                    // Column 1, the connection name, is what the server receives, not the id.
                    MessageBox.Show(MaestroService.MaestroServerRPC.client.syncConnection(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, drv[1].ToString()));
                    // The log window is modeless, so this handler carries on while it stays open.
                    ServerLog serverLog = new ServerLog();
                    serverLog.Owner = this;
                    serverLog.Show();
                    serverLog.tabMetaLog.Focus();
                    // Calls the log's refresh handler directly with null arguments so the metadata
                    // log is loaded without a click.
                    serverLog.BtnRefreshMetadataLog_Click(null, null);
                    // Re-reads the grid so the sync date and database count columns reflect the
                    // current table contents.
                    refreshJDBC();
                }
                else
                {
                    MessageBox.Show("Please select connection");
                }
            }
            catch (SystemException jex)
            {
                MaestroMessageBox.Show("Error", jex, this);
            }
        }

        /// <summary>
        /// Opens the cached metadata browser for the selected connection name, starting at "table".
        /// </summary>
        private void JdbcBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no selection the cast yields null and the indexer throws. The empty catch
                // swallows that, so the click does nothing.
                BrowseJdbcCache browser = new BrowseJdbcCache((jdbcDataGrid.SelectedItem as System.Data.DataRowView)[1].ToString(), "table");
                browser.Owner = this;
                browser.ShowDialog();
                browser.Close();
            }
            catch { }
        }

        /// <summary>
        /// Opens a blank model dialog and reloads the model grid after it closes.
        /// </summary>
        private void mCreateModel_Click(object sender, RoutedEventArgs e)
        {
            MLModelConfigWindow modelConfigWindow = new MLModelConfigWindow();
            modelConfigWindow.Owner = this;
            modelConfigWindow.ShowDialog();
            modelConfigWindow.Close();
            refreshModels();
        }

        /// <summary>
        /// Edits the selected model by passing name, type and description. With no selection the
        /// null row throws and the empty catch ignores the click.
        /// </summary>
        private void mModifyModel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = dgModels.SelectedItem as System.Data.DataRowView;
                MLModelConfigWindow modelConfigWindow = new MLModelConfigWindow(item[0].ToString(), item[1].ToString(), item[2].ToString());
                modelConfigWindow.Owner = this;
                modelConfigWindow.ShowDialog();
                modelConfigWindow.Close();
                refreshModels();
            }
            catch { }
        }

        /// <summary>
        /// Deletes the selected model by its exact name after confirmation.
        /// </summary>
        private void mDeleteModel_Click(object sender, RoutedEventArgs e)
        {
            var ind = dgModels.SelectedIndex;
            if (ind >= 0)
            {
                var model_name = ((System.Data.DataRowView)dgModels.SelectedItem)[0].ToString();
                var response = MessageBox.Show("Are you sure you want to delete following model?\n\n" +
                                               model_name, "Confirm Delete", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (response == MessageBoxResult.Yes)
                {
                    try
                    {
                        MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN,
                                                                                  MaestroService.MaestroServerRPC.MUSER,
                                                                                  "delete from public.ml_models where model_name='" + escapeSql(model_name) + "'");
                        refreshModels();
                    }
                    catch (SystemException jex)
                    {
                        MaestroMessageBox.Show("Error", jex, this);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a blank feature transformation dialog and then reloads the grid. Any exception is
        /// swallowed.
        /// </summary>
        private void mCreateEngineeringModel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MLFeatureConfigWindow featureConfigWindow = new MLFeatureConfigWindow();
                featureConfigWindow.Owner = this;
                featureConfigWindow.ShowDialog();
                featureConfigWindow.Close();
                refreshFeatureTransformations();
            }
            catch { }
        }

        /// <summary>
        /// Edits the selected transformation by passing name, type and description. A missing
        /// selection is silently ignored through the empty catch.
        /// </summary>
        private void mModifyEngineeringModel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = dgFeatureEngineering.SelectedItem as System.Data.DataRowView;
                MLFeatureConfigWindow featureConfigWindow = new MLFeatureConfigWindow(item[0].ToString(), item[1].ToString(), item[2].ToString());
                featureConfigWindow.Owner = this;
                featureConfigWindow.ShowDialog();
                featureConfigWindow.Close();
                refreshFeatureTransformations();
            }
            catch { }
        }

        /// <summary>
        /// Deletes the selected transformation by exact name after confirmation.
        /// </summary>
        private void mDeleteEngineeringModel_Click(object sender, RoutedEventArgs e)
        {
            if (dgFeatureEngineering.SelectedIndex >= 0)
            {
                var trans_name = ((System.Data.DataRowView)dgFeatureEngineering.SelectedItem)[0].ToString();
                var response = MessageBox.Show("Are you sure you want to delete following feature transformation?\n\n" +
                                               trans_name, "Confirm Delete", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (response == MessageBoxResult.Yes)
                {
                    try
                    {
                        MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN,
                                                                                  MaestroService.MaestroServerRPC.MUSER,
                                                                                  "delete from public.ml_feature_transformation where trans_name='" + escapeSql(trans_name) + "'");
                        refreshFeatureTransformations();
                    }
                    catch (SystemException jex)
                    {
                        MaestroMessageBox.Show("Error", jex, this);
                    }
                }
            }
        }

        // ---- Integrator config editor -----------------------------------

        readonly List<File_Control> _icfgAllRows = new List<File_Control>();

        /// <summary>
        /// Load every integrator + env_integrator file from the service host
        /// into the editor list as File_Control panels.
        /// </summary>
        private void IcfgBtnReload_Click(object sender, RoutedEventArgs e)
        {
            // The list field keeps one instance for the window's lifetime, so the collection view
            // fetched from it below stays the same object across reloads.
            try
            {
                // The busy cursor is set inside the try so that the finally block always restores
                // it.
                GlobalVariables.CURSOR_BUSY();
                // The expected shape is an optional "env_integrator" string plus an "integrators"
                // object mapping each vendor name to an object of file name to file content.
                string json = MaestroService.MaestroServerRPC.client.getIntegratorConfigJson(
                    MaestroService.MaestroServerRPC.TOKEN,
                    MaestroService.MaestroServerRPC.MUSER);
                // Rebuilding the list discards any unsaved edits from the previous load.
                _icfgAllRows.Clear();
                int totalFiles = 0;
                int vendorCount = 0;
                bool hasEnvInt = false;
                // A null reply is treated as an empty object and reports "Loaded 0 vendors, 0
                // files."
                if (json == null) json = "{}";
                using (var doc = JsonDocument.Parse(json))
                {
                    var root = doc.RootElement;
                    // An env_integrator value that is missing or not a string is skipped.
                    if (root.TryGetProperty("env_integrator", out var envInt)
                        && envInt.ValueKind == JsonValueKind.String)
                    {
                        _icfgAllRows.Add(new File_Control("env_integrator", envInt.GetString()));
                        hasEnvInt = true;
                    }
                    if (root.TryGetProperty("integrators", out var integrators)
                        && integrators.ValueKind == JsonValueKind.Object)
                    {
                        foreach (var vendor in integrators.EnumerateObject())
                        {
                            // Every vendor key is counted before the type check, so a vendor whose
                            // value is not an object still adds to the reported vendor count while
                            // contributing no files.
                            vendorCount++;
                            if (vendor.Value.ValueKind != JsonValueKind.Object) continue;
                            foreach (var file in vendor.Value.EnumerateObject())
                            {
                                if (file.Value.ValueKind != JsonValueKind.String) continue;
                                // The path encodes where the file came from. For example, vendor
                                // "acme" and file "map.json" give "integrators/acme/map.json".
                                // IcfgBtnSave_Click splits this back on '/' and needs exactly
                                // three parts.
                                string path = "integrators/" + vendor.Name + "/" + file.Name;
                                _icfgAllRows.Add(new File_Control(path, file.Value.GetString()));
                                totalFiles++;
                            }
                        }
                    }
                }
                // List<T> raises no change notifications, so after the list is cleared and
                // refilled the view must be refreshed explicitly.
                icfgFileList.ItemsSource = _icfgAllRows;
                var view = CollectionViewSource.GetDefaultView(_icfgAllRows);
                // The filter is set on the default view, the view the list control shows for this
                // collection, so filtering applies to the control.
                view.Filter = IcfgRowMatchesFilter;
                view.Refresh();
                // For example, two vendors with five files and an env_integrator present give
                // "Loaded 2 vendors, 5 files, env_integrator loaded."
                icfgStatus.Text = string.Format("Loaded {0} vendors, {1} files{2}.",
                                                vendorCount, totalFiles, hasEnvInt ? ", env_integrator loaded" : "");
            }
            catch (Exception jex) when (jex is SystemException || jex is JsonException)
            {
                // The filter catches JsonException as well, because it does not derive from
                // SystemException. Any other exception propagates after the finally block runs.
                icfgStatus.Text = "Load failed: " + jex.Message;
                MaestroMessageBox.Show("Error", jex, this);
            }
            finally
            {
                GlobalVariables.CURSOR_ACTIVE();
            }
        }

        /// <summary>
        /// Substring filter on FilePath, case-insensitive.
        /// </summary>
        private bool IcfgRowMatchesFilter(object obj)
        {
            // The filter can run before the text box exists, and then every row shows.
            if (icfgFilter == null) return true;
            string needle = icfgFilter.Text;
            if (string.IsNullOrEmpty(needle)) return true;
            // Items that are not File_Control rows are hidden whenever a filter is typed.
            var fc = obj as File_Control;
            if (fc == null) return false;
            // For example, "acme" matches "integrators/ACME/map.json".
            return fc.FilePath.IndexOf(needle, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void IcfgFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            // TextChanged can fire before any reload has bound the list. The guard skips the
            // refresh until then.
            if (icfgFileList?.ItemsSource == null) return;
            var view = CollectionViewSource.GetDefaultView(_icfgAllRows);
            // Refresh re-runs IcfgRowMatchesFilter over every row.
            view.Refresh();
        }

        /// <summary>
        /// Show the dirty rows (those whose Content differs from the
        /// file's load-time content, tracked via File_Control.IsDirty).
        /// </summary>
        private void IcfgBtnShowEdits_Click(object sender, RoutedEventArgs e)
        {
            var dirty = _icfgAllRows.Where(c => c.IsDirty).ToList();
            if (dirty.Count == 0)
            {
                icfgStatus.Text = "No edits.";
                return;
            }
            // At most five paths are listed. With seven edited rows the status reads "7 edited: a,
            // b, c, d, e, +2 more".
            var names = dirty.Take(5).Select(c => c.FilePath).ToList();
            string suffix = dirty.Count > 5 ? string.Format(", +{0} more", dirty.Count - 5) : "";
            icfgStatus.Text = string.Format("{0} edited: {1}{2}",
                                            dirty.Count, string.Join(", ", names), suffix);
        }

        /// <summary>
        /// Reassemble the JSON payload from edited rows and push to the service.
        /// </summary>
        private void IcfgBtnSave_Click(object sender, RoutedEventArgs e)
        {
            // Only dirty rows are sent, so unchanged files are left out of the payload.
            var dirty = _icfgAllRows.Where(c => c.IsDirty).ToList();
            if (dirty.Count == 0)
            {
                icfgStatus.Text = "No edits to save.";
                return;
            }

            var payload = new JsonObject();
            var integrators = new JsonObject();

            foreach (var fc in dirty)
            {
                string path = fc.FilePath;
                string[] parts = path.Split('/');
                // Rows go into the payload according to the shape of their path. A row matching
                // neither shape is left out of the payload but still counts in dirty.Count.
                if (parts.Length == 1 && parts[0] == "env_integrator")
                {
                    payload["env_integrator"] = fc.Content;
                }
                else if (parts.Length == 3 && parts[0] == "integrators")
                {
                    // The indexer yields null for a vendor not yet added. Its object is created
                    // once and reused, so two edited files under "acme" end up as
                    // {"integrators":{"acme":{"a":...,"b":...}}}.
                    JsonObject vendorObj = integrators[parts[1]] as JsonObject;
                    if (vendorObj == null)
                    {
                        vendorObj = new JsonObject();
                        integrators[parts[1]] = vendorObj;
                    }
                    vendorObj[parts[2]] = fc.Content;
                }
            }
            // When only env_integrator was edited, the "integrators" key is omitted entirely.
            if (integrators.Count > 0) payload["integrators"] = integrators;

            string payloadStr = payload.ToJsonString(new JsonSerializerOptions { WriteIndented = true });
            var confirm = MessageBox.Show(
                string.Format("This will overwrite {0} file(s) on the service host (backups saved with .bak.<yyyyMMddHHmm> suffix).\n\nenv_integrator changes require a meta-service restart to take effect.\n\nContinue?", dirty.Count),
                "Confirm Save", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            // Any answer other than Yes abandons the save and leaves the rows dirty.
            if (confirm != MessageBoxResult.Yes) return;

            try
            {
                GlobalVariables.CURSOR_BUSY();
                string summaryStr = MaestroService.MaestroServerRPC.client.setIntegratorConfigJson(
                    MaestroService.MaestroServerRPC.TOKEN,
                    MaestroService.MaestroServerRPC.MUSER,
                    payloadStr);
                // If the call throws, the catch below runs before MarkClean, so the rows stay
                // dirty and can be saved again.
                icfgStatus.Text = IcfgSummariseSaved(summaryStr);
                // Re-baseline: everything we just sent is now the on-disk
                // truth, so subsequent edits should compare against it.
                foreach (var fc in dirty) fc.MarkClean();
            }
            catch (SystemException jex)
            {
                icfgStatus.Text = "Save failed: " + jex.Message;
                MaestroMessageBox.Show("Error", jex, this);
            }
            finally
            {
                GlobalVariables.CURSOR_ACTIVE();
            }
        }

        /// <summary>
        /// Turns the server's save reply into one status line. Missing or wrong-typed fields count
        /// as 0 or an empty string.
        /// </summary>
        private static string IcfgSummariseSaved(string summary)
        {
            try
            {
                // A null or empty reply makes Parse throw, which leads to the fallback message.
                using (var doc = JsonDocument.Parse(summary ?? ""))
                {
                    var root = doc.RootElement;
                    // GetInt32 throws on a number such as 2.5 or one beyond int range. The catch
                    // turns that into the fallback message too.
                    int written = root.TryGetProperty("written", out var w) && w.ValueKind == JsonValueKind.Number
                        ? w.GetInt32() : 0;
                    string suffix = root.TryGetProperty("backupSuffix", out var b) && b.ValueKind == JsonValueKind.String
                        ? b.GetString() : "";
                    int skipped = 0;
                    if (root.TryGetProperty("skipped", out var s) && s.ValueKind == JsonValueKind.Array)
                        foreach (var _ in s.EnumerateArray()) skipped++;
                    // For example, written 3, suffix ".bak.X" and one skipped entry give "Wrote 3
                    // file(s). Backup suffix: .bak.X. Skipped: 1."
                    return string.Format("Wrote {0} file(s). Backup suffix: {1}. Skipped: {2}.",
                                          written, suffix, skipped);
                }
            }
            catch { return "Save complete (summary unparseable)."; }
        }
    }
}
