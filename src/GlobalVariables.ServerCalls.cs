/*
 * Static helpers shared across the client: most wrap a remote call on MaestroServerRPC.client,
 * passing the shared TOKEN and MUSER, and turn failures into a message box plus a fallback value
 * (0, -1, "", null, false or an empty collection). isBatchRunning and executAbcQuery instead
 * rethrow after showing the message. A typical run flow calls runJobAndGetRunNumber, or polls
 * getRunningBatchNumber until the job's latest run number changes, then fetches the log path
 * through doesLogFileExist. Other helpers fill WPF combo boxes and list boxes, select or colour
 * DataGrid rows, render a canvas to an image file, and provide template arguments and data-type
 * lists for connection and column editors.
 */
using BRALEVAN;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Support;
using BRALEVAN.UserControls;
using MahApps.Metro.IconPacks;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Application = System.Windows.Application;
using Bitmap = System.Drawing.Bitmap;
using Brushes = System.Windows.Media.Brushes;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
using Control = System.Windows.Controls.Control;
using DataGrid = System.Windows.Controls.DataGrid;
using DataGridRow = System.Windows.Controls.DataGridRow;
using ItemsControl = System.Windows.Controls.ItemsControl;
using Label = System.Windows.Controls.Label;
using ListBox = System.Windows.Controls.ListBox;
using Panel = System.Windows.Controls.Panel;
using Point = System.Windows.Point;
using SaveFileDialog = Microsoft.Win32.SaveFileDialog;
using Selector = System.Windows.Controls.Primitives.Selector;
using Slider = System.Windows.Controls.Slider;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;

namespace BRALEVAN
{
    public partial class GlobalVariables
    {

        //run job and get run number
        public static long runJobAndGetRunNumber(string jobName, int preview_records)
        {
            try
            {
                // Returns the run number reported by the server for this job, passing a fixed 60
                // and the caller's preview row count. Only SystemException is caught; it is shown
                // to the user and 0 is returned, so callers must treat 0 as "no run". Other
                // exception types reach the caller.
                return MaestroServerRPC.client.runJobAndGetRunNumber(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, jobName, 60, preview_records);
            }
            catch (SystemException e)
            {
                MaestroMessageBox.Show("Run Error", e, null);
                return 0L;
            }
        }

        // 24.12.0 runJobAndGetRunNumberV2
        public static long runJobAndGetRunNumber(string jobName, int preview_records, string server_name)
        {
            try
            {
                // Same contract as the two-argument overload, but calls the V2 server method,
                // which also receives server_name.
                return MaestroServerRPC.client.runJobAndGetRunNumberV2(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, jobName, 60, preview_records, server_name);
            }
            catch (SystemException e)
            {
                MaestroMessageBox.Show("Run Error", e, null);
                return 0L;
            }
        }

        //get log file name
        public static string getLogFileName(string jobName)
        {
            try
            {
                // On failure the null result reaches doesLogFileExist, and remoteFileExists treats
                // null as "no file", so a failed lookup there reads as a missing log.
                return MaestroServerRPC.client.getLogFile(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, jobName);
            }
            catch (SystemException e)
            {
                MaestroMessageBox.Show("Error", e, null);
                return null;
            }
        }


        // getRunNumber
        public static string getRunNumber(string jobName)
        {
            // Plain alias of getJobRunNumber. getRunningBatchNumber polls through this name.
            return getJobRunNumber(jobName);
        }

        // getJobRunNumber
        public static string getJobRunNumber(string jobName)
        {
            try
            {
                // Doubles every single quote so the name can sit inside the SQL string literal
                // below, e.g. a'b becomes a''b. A null name becomes an empty string instead of
                // throwing.
                string safeJobName = (jobName ?? "").Replace("'", "''");
                // Both sides are lowered, so the job name matches regardless of case. Only the
                // highest batch_run_num is returned. If the query fails, getQueryValueTupleAbc
                // returns "" rather than throwing, so the caller can get "" as well as a number.
                return getQueryValueTupleAbc("select max(batch_run_num) as batch_run_num from public.batch_cycle_run_job r join public.job j on j.job_id = r.job_id and lower(j.job_nm)=lower('" + safeJobName + "')");
            }
            catch
            {
                // Reached only for exceptions raised in this method itself, because failures of
                // the remote query are already swallowed inside getQueryValueTupleAbc.
                return "0";
            }
        }


        // wait for a new run number
        public static string getRunningBatchNumber(string jobName)
        {
            try
            {
                // The baseline is read before polling, so only a run number that differs from the
                // current latest one counts as the new run.
                string run_number = GlobalVariables.getRunNumber(jobName);
                string new_run_number = "0";
                int i = 0;
                // The loop bound is never reached: the check after each sleep returns once i hits
                // 60. That gives at most 61 polls after the baseline and about 61 seconds of
                // waiting before the timeout message.
                for (i = 0; i <= 60 + 5; i++)
                {
                    new_run_number = GlobalVariables.getRunNumber(jobName);
                    // Any difference counts as new, including a change from "" (failed query) to a
                    // real number. The comparison goes through match.
                    if (!match(run_number, new_run_number))
                    {
                        return new_run_number;
                    }
                    // This blocks the calling thread. If it is the UI thread, the window stops
                    // responding for up to a minute.
                    Thread.Sleep(1000);
                    // This check comes after the sleep, so the final poll at i = 60 still waits a
                    // second before the timeout is reported and "0" is returned.
                    if (i >= 60)
                    {
                        MessageBox.Show("Timeout has occured while getting run number", "Error");
                        return "0";
                    }
                }
            }
            catch (SystemException e)
            {
                MaestroMessageBox.Show("Run Number Error", e, null);
                return "0";
            }

            MaestroMessageBox.Show("Run Number Error", "Timed out waiting for new run number", null, null);
            return "0";
        }

        //check for existence of log file name
        public static string doesLogFileExist(string job_name)
        {
            try
            {
                string remote_path = getLogFileName(job_name);
                // getLogFileName returns null on failure, and remoteFileExists returns false for
                // null, so either failure gives null here rather than an exception.
                if (remoteFileExists(remote_path))
                {
                    return remote_path;
                }
                return null;
            }
            catch { }
            return null;
        }

        // check if remote file exists on server
        public static bool remoteFileExists(string file_path)
        {
            try
            {
                // A null path short-circuits before the remote call, so no server round trip is
                // made for a failed log-name lookup.
                if (file_path == null)
                {
                    return false;
                }
                return MaestroServerRPC.client.fileExists(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, file_path);
            }
            catch (SystemException e)
            {
                MaestroMessageBox.Show("Error", e, null);
                return false;
            }
        }

        //check whether batch is in a running state
        public static bool isBatchRunning(string batchName)
        {
            try
            {
                // Unlike most helpers here, this one rethrows after showing the error, so callers
                // need their own try/catch.
                return MaestroServerRPC.client.isBatchRunning(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, batchName);
            }
            catch (SystemException e)
            {
                MaestroMessageBox.Show("Error", e, null);
                throw;
            }
        }

        //get control test definitions
        public static List<ControlTestMeta> getControlTestMeta()
        {
            List<ControlTestMeta> metaList;

            metaList = new List<ControlTestMeta>();
            try
            {
                // Each string from the server is parsed by the ControlTestMeta constructor. The
                // server's order is kept in the list.
                foreach (string value in MaestroServerRPC.client.getControlTestMeta(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER))
                {
                    ControlTestMeta meta = new ControlTestMeta(value);
                    metaList.Add(meta);
                }
            }
            catch (SystemException e)
            {
                // Parsing or transport failures stop the loop. The list built up to that point,
                // possibly empty, is still returned.
                MaestroMessageBox.Show("Get Control Tests", e, null);
            }
            return metaList;
        }

        //load control test definitions in list
        public static void loadControlTestRows(ComboBox combo)
        {
            // The combo box is not cleared first, so calling this twice lists every test twice.
            // The ListBox overload below clears first.
            foreach (ControlTestMeta meta in getControlTestMeta())
            {
                combo.Items.Add(meta.getControlTestRow());
            }
        }

        //load control test definitions in list
        public static void loadControlTestRows(ListBox list)
        {
            // Clearing first makes repeated calls replace the contents instead of appending.
            list.Items.Clear();
            foreach (ControlTestMeta meta in getControlTestMeta())
            {
                list.Items.Add(meta.getControlTestRow());
            }
        }

        //get the test id of the selected control test
        public static string getSelectedControlTestID(ComboBox combo)
        {
            try
            {
                // With nothing selected, item is null and reading test_id throws. The catch shows
                // the message and null is returned. A selected item that is not a ControlTestRow
                // takes the same path through the failed cast.
                ControlTestRow item = (ControlTestRow)combo.SelectedItem;
                return item.test_id;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Get Test ID");
            }
            return null;
        }

        //select control test by test_id
        public static Boolean selectControlTestRow(ComboBox combo, string test_id)
        {
            try
            {
                // A linear scan that stops at the first row whose isControlTest accepts test_id,
                // so with duplicate ids the earliest one wins.
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    ControlTestRow item = (ControlTestRow)combo.Items.GetItemAt(i);
                    if (item.isControlTest(test_id))
                    {
                        // Setting SelectedIndex raises the combo box's selection-changed handlers
                        // before this method returns true.
                        combo.SelectedIndex = i;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show("Could not select control test id: " + test_id + "\n" + e.Message);
                return false;
            }
        }

        // deploy or update control test
        public static long deployControlTest(long control_test_id, string control_test_nm, string control_test_desc, string control_test_type_cd, double control_test_tolerance, string expected_value_query, string actual_value_query, string expected_query_connection, string actual_query_connection)
        {
            try
            {
                // The server's return value is passed through unchanged. -1 is returned only when
                // a SystemException is caught, so callers can tell that case apart from the
                // server's result.
                return MaestroServerRPC.client.deployControlTest(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, control_test_id, control_test_nm, control_test_desc, control_test_type_cd, control_test_tolerance, expected_value_query, actual_value_query, expected_query_connection, actual_query_connection);
            }
            catch (SystemException e)
            {
                MaestroMessageBox.Show("Deploy Control Test Error", e, null);
                return -1L;
            }
        }


        //This method returns the connection controls for a given platform type
        public static List<OnstageControl> getPlatformConnections(string platformType)
        {
            List<OnstageControl> connectionControls = new List<OnstageControl>();

            String[] bulkConnections;
            try
            {
                // The two platform types checked first skip the database lookup and always yield a
                // single fixed entry.
                if (match(platformType, "HADOOP_PIG"))
                {
                    OnstageControl conn = new OnstageControl("ELTM_HDFS_SERVER", "ELTM_HDFS_SERVER");
                    connectionControls.Add(conn);
                    return connectionControls;
                }
                else if (match(platformType, "HADOOP_SPARK"))
                {
                    OnstageControl conn = new OnstageControl("ELTM_HDFS_SERVER", "ELTM_HDFS_SERVER");
                    connectionControls.Add(conn);
                    return connectionControls;
                }

                //default all jdbc
                string jdbcConnQry = "select connection_name, connection_id from t_jdbc order by connection_name";

                //narrow data spaces as may be applicable
                if (match(platformType, "NETEZZA"))
                {
                    // Each recognised platform type narrows the t_jdbc lookup to connections
                    // registered with one driver jar. All queries order by connection_name, so the
                    // list comes back sorted.
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_Netezza_NZJDBC.jar' order by connection_name";
                }
                else if (match(platformType, "DASHDB"))
                {
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_DashDB_DB2JDBC.jar' order by connection_name";
                }
                else if (match(platformType, "REDSHIFT"))
                {
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_Redshift_RSJDBC.jar' order by connection_name";
                }
                else if (match(platformType, "XTREMEDATA"))
                {
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_XtremeData_PGJDBC.jar' order by connection_name";
                }
                else if (match(platformType, "GREENPLUM"))
                {
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_Greenplum_PGJDBC.jar' order by connection_name";
                }
                else if (match(platformType, "SNOWFLAKE"))
                {
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_SnowFlake_JDBC.jar' order by connection_name";
                }
                else if (match(platformType, "SQLWAREHOUSE"))
                {
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_AzureSQLWH_JDBC.jar' order by connection_name";
                }
                else if (match(platformType, "YELLOWBRICK"))
                {
                    // For this type, connections whose lowered names fit the listed prefix or
                    // suffix patterns also count, even with another driver jar.
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_Yellowbrick_PGJDBC.jar' or lower(connection_name) like ('yb_%') or lower(connection_name) like ('%_yb') or lower(connection_name) like ('yellowbrick_%') or lower(connection_name) like ('%_yellowbrick') order by connection_name";
                }
                else if (match(platformType, "CLICKHOUSE"))
                {
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_Clickhouse_JDBC.jar' order by connection_name";
                }
                else if (match(platformType, "DATABRICKS"))
                {
                    // For this type, a connection named exactly DATABRICKS is also included,
                    // whatever its driver jar.
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_Databricks.jar' or connection_name='DATABRICKS' order by connection_name";
                }
                else if (match(platformType, "FIREBOLT"))
                {
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_Firebolt_JDBC.jar' order by connection_name";
                }
                else if (match(platformType, "EXASOL"))
                {
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_Exasol_JDBC.jar' order by connection_name";
                }
                else if (match(platformType, "SYNAPSE"))
                {
                    jdbcConnQry = "select connection_name, connection_id from t_jdbc where jdbc_driver_jar='MPP_Driver_Synapse_JDBC.jar' order by connection_name";
                }
                else
                {
                    // Any platform type not matched above returns an empty list without querying
                    // the server.
                    return connectionControls;
                }


                // The query runs through getQueryResult64 against "ABC" with "default". Each
                // returned row is one string of comma-separated fields, each field Base64-encoded.
                bulkConnections = MaestroServerRPC.client.getQueryResult64(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
               "ABC", "default", jdbcConnQry);

                foreach (string connString in bulkConnections)
                {
                    // Field 0 is the connection name and field 1 the id. A row with fewer than two
                    // fields throws here, and the catch then returns the entries collected so far.
                    string[] connProperties = connString.Split(',');
                    string connName = Crypt.B64_Decode(connProperties[0]);
                    string connId = Crypt.B64_Decode(connProperties[1]);
                    // The decoded name is used for both constructor arguments. The decoded id is
                    // not passed on.
                    OnstageControl conn = new OnstageControl(connName, connName);
                    connectionControls.Add(conn);
                }

                return connectionControls;
            }
            catch (Exception e)
            {
                MaestroMessageBox.Show("Get Platform Connections", e, null);
                // After the message, the partial list is returned rather than null, so callers can
                // always iterate the result.
                return connectionControls;
            }
        }

        public static string getfQuote(string f_value, string colQuote)
        {
            // Double quotes are removed first, and the split below uses the stripped value. Only
            // the last segment is quoted, even if its text also appears earlier.
            // Example: "s.t.c" with colQuote "`" gives "s.t.`c`".
            string rv = f_value;
            rv = rv.Replace("\"", "");
            string[] fArray = rv.Split('.');
            int fid = fArray.Length - 1;
            // With no dot, Split gives one element and fid is 0, so the whole value is quoted:
            // "col" with "`" gives "`col`". A null f_value throws at the Replace call above.
            string fname_raw = fArray[fid];
            if (fid >= 0)
            {
                rv = rv.Substring(0, rv.Length - fname_raw.Length) + colQuote + fname_raw + colQuote;
            }
            return rv;
        }

        // double quote data
        public static string dq(string data)
        {
            // Null and empty input both give "", not a pair of empty quotes.
            if (isNullOrEmpty(data))
            {
                return "";
            }
            return "\"" + data + "\"";
        }

        // get a query value
        public static string getQueryValueTupleAbc(string query)
        {
            try
            {
                // Every exception is swallowed and "" is returned, so a failed query looks like an
                // empty result to callers such as getJobRunNumber.
                return MaestroServerRPC.client.getQueryTuple(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "ABC", query);
            }
            catch { }
            return "";
        }

        // get a query value
        public static string[] getQueryValueTupleList(string query)
        {
            try
            {
                // Uses the "ABC" and "sqlmaestro" arguments. Only SystemException is caught and
                // turned into an empty array; other exception types reach the caller.
                return MaestroServerRPC.client.getQueryTupleList(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "ABC", "sqlmaestro", query);
            }
            catch (SystemException) { }
            return new string[0];
        }

        // execute JDBC query
        public static bool executeJdbcQuery(string connection_id, string catalog, string query)
        {
            try
            {
                // Any failure gives false, which callers cannot tell apart from the server itself
                // reporting false.
                return MaestroServerRPC.client.executeJdbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection_id, catalog, query);
            }
            catch { }
            return false;
        }

        //select a row in data grid by row index
        public static void selectRowByIndex(DataGrid dataGrid, int rowIndex)
        {
            // Checks that the grid's SelectionUnit is FullRow, because selection here is set as a
            // whole item through SelectedItem.
            if (!dataGrid.SelectionUnit.Equals(DataGridSelectionUnit.FullRow))
            {
                throw new ArgumentException("The SelectionUnit of the DataGrid must be set to FullRow.");
            }

            // Valid indexes run from 0 to Items.Count - 1. An empty grid rejects every index.
            if (rowIndex < 0 || rowIndex > (dataGrid.Items.Count - 1))
            {
                throw new ArgumentException(string.Format("{0} is an invalid row index.", rowIndex));
            }

            // Clearing first leaves exactly one item selected, even when the grid allows multiple
            // selection.
            dataGrid.SelectedItems.Clear();
            object item = dataGrid.Items[rowIndex];
            dataGrid.SelectedItem = item;
            // The container can be null when row virtualization has not generated the row.
            // ScrollIntoView brings the item into view so that a row container can be generated
            // for it.
            DataGridRow row = dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex) as DataGridRow;
            if (row == null)
            {
                dataGrid.ScrollIntoView(item);
                row = dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex) as DataGridRow;
            }
        }

        //set the background of a row in data grid by row index
        public static void setRowColorByIndex(DataGrid dataGrid, int rowIndex, Brush brush)
        {
            if (!dataGrid.SelectionUnit.Equals(DataGridSelectionUnit.FullRow))
            {
                throw new ArgumentException("The SelectionUnit of the DataGrid must be set to FullRow.");
            }

            if (rowIndex < 0 || rowIndex > (dataGrid.Items.Count - 1))
            {
                throw new ArgumentException(string.Format("{0} is an invalid row index.", rowIndex));
            }
            object item = dataGrid.Items[rowIndex];
            // The container is looked up again after scrolling, but it may still be null if layout
            // has not run yet.
            DataGridRow row = dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex) as DataGridRow;
            if (row == null)
            {
                dataGrid.ScrollIntoView(item);
                row = dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex) as DataGridRow;
            }
            // If no container could be obtained, the call does nothing and the row keeps its
            // previous background.
            if (row != null)
            {
                row.Background = brush;
            }
        }

        //execute a query as the ABC process account
        public static long executAbcQuery(string query)
        {
            try
            {
                // Shows the error and then rethrows, so callers see both the message box and the
                // exception.
                return MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, query);
            }
            catch (SystemException e)
            {
                MaestroMessageBox.Show("Query Error", e, null);
                throw;
            }
        }

        //execute queryAbc with messages
        public static Boolean executeAbcQuery(List<string> query)
        {
            // query_message is a shared static field. It is reset on every call and holds the text
            // of the failure that stopped the batch.
            query_message = "";
            foreach (string cmd in query)
            {
                try
                {
                    // Commands run one at a time in list order. On the first failure the loop
                    // stops, and commands already executed stay applied.
                    GlobalVariables.executAbcQuery(cmd);
                }
                catch (SystemException ex)
                {
                    query_message = query_message + ex.Message + "\n";
                    // executAbcQuery has already shown a message box for this failure before
                    // rethrowing, so the user is notified and the text is also kept in
                    // query_message.
                    return false;
                }
            }
            return true;
        }

        // export job design to bitmap
        public static void exportAsBitMap(Canvas canvas, Slider slider)
        {
            String filename = "";
            // The slider is set to 1.0 before the save dialog opens, even if the user then
            // cancels.
            slider.Value = 1.0f;
            try
            {
                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.Filter = "JPeg Image|*.jpg";
                if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    sfd.Dispose();
                    return;
                }
                Thickness margin = canvas.Margin;
                filename = sfd.FileName.ToString();
                Brush br = canvas.Background;
                // The canvas background is swapped to light grey only for rendering and restored
                // right after. If SaveCanvasToFile throws, the catch shows the error and the grey
                // background stays.
                canvas.Background = new SolidColorBrush(Colors.LightGray);
                // The output is written with a BMP encoder (see SaveCanvasToFile) even though the
                // dialog filter offers .jpg.
                SaveCanvasToFile(canvas, filename);
                canvas.Background = br;

                sfd.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show("Export to jpeg image failed..\n\n" + filename + "\n\n" + e.Message);
            }
        }

        //helper for export as bitmap
        public static void SaveCanvasToFile(Canvas surface, string filename)
        {
            double width = 0;
            double height = 0;
            //get actual width/height of the canvas
            foreach (UIElement c in surface.Children)
            {
                // Only CanvasItem children affect the size: it is the largest X and the largest Y
                // among them, not the items' far edges. Other child types are ignored.
                if (c is CanvasItem)
                {
                    var p = (CanvasItem)c;
                    if (p.getX() > width)
                    {
                        width = p.getX();
                    }

                    if (p.getY() > height)
                    {
                        height = p.getY();
                    }
                }
            }

            // Measure and arrange the surface
            // VERY IMPORTANT
            var size = new System.Windows.Size(width + 200.0, height + 100.0);
            // The surface must be laid out at the computed size before RenderTargetBitmap captures
            // it. Otherwise the capture uses the on-screen layout and can clip or offset the
            // drawing. Example: items at (300,150) and (120,400) give a 500 by 500 image. An empty
            // canvas gives 200 by 100.
            surface.Measure(size);
            surface.Arrange(new Rect(size));

            // Create a render bitmap and push the surface to it
            var renderBitmap = new RenderTargetBitmap((int)size.Width, (int)size.Height, 96d, 96d, PixelFormats.Pbgra32);
            // Renders at 96 DPI, so one device-independent unit equals one pixel in the saved
            // image.
            renderBitmap.Render(surface);

            // save to file
            using (var outStream = new FileStream(filename, FileMode.Create))
            {
                // FileMode.Create overwrites any existing file at that path.
                BitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(renderBitmap));
                encoder.Save(outStream);
            }
        }


        // converts a byte file size to a string
        // needs SizeSuffixes object
        public static string ByteSize(string size_str)
        {
            try
            {
                // Text that is not a valid long, including null, throws here and ends in
                // "UNKNOWN".
                long value = long.Parse(size_str);
                // Zero and negative sizes both return "0", so the zero and negative-sign branches
                // below never take effect.
                if (value <= 0)
                {
                    return "0";
                }
                if (value == 0)
                {
                    return string.Format("{0}{1:0.#} {2}", null, 0, GlobalVariables.sizeSuffixes[0]);
                }

                var absolute_i = Math.Abs((double)value);
                // Units step by 1000, not 1024. Example: "1500000" gives log1000 ≈ 2.06, so place
                // is 2 and num is 1.5, formatted as "1.5 " followed by sizeSuffixes[2].
                var place = (int)Math.Log(absolute_i, 1000);
                // Sizes beyond the last suffix are clamped to it, so the number grows past 1000
                // rather than indexing outside the array.
                var newplace = place >= GlobalVariables.sizeSuffixes.Length ? GlobalVariables.sizeSuffixes.Length - 1 : place;
                var num = absolute_i / Math.Pow(1000, newplace);
                // The "0.#" format keeps at most one decimal, e.g. 1.25 becomes "1.2" or "1.3"
                // depending on .NET rounding.
                return string.Format("{0}{1:0.#} {2}", (value < 0 ? "-" : null), num, GlobalVariables.sizeSuffixes[newplace]);
            }
            catch { }
            return "UNKNOWN";
        }

        //utils to get agent arg inputs
        public static AgentArg getAgentArgCloud(string connection_type)
        {
            // Builds a template of argument names and placeholder values for the chosen connection
            // type, for the user to edit. An unmatched type gets an empty AgentArg.
            AgentArg args = new AgentArg();
            if (match(connection_type, "Aws S3"))
            {
                // Each type's keys are added in a fixed order. Only this branch returns early; the
                // others reach the shared return at the end with the same effect.
                args.addArg("bucket.name", "");
                args.addArg("access.key", "<access key id>");
                args.addArg("secret.key", "<secret key>");
                args.addArg("dir.data", "/tmp/maestro.data");
                args.addArg("aws.region", "us-east-1");
                args.addArg("iam.role", "arn:aws:iam::123456789100:role/spectrum_role");
                return args;
            }
            else if (match(connection_type, "Azure Blob"))
            {
                args.addArg("account.name", "<account name>");
                args.addArg("account.key", "<account key>");
                args.addArg("container.name", "<blob container name>");
                args.addArg("sas.token", "sv=....");
                args.addArg("datasource.location.name", "null"); //for azure cortex
                args.addArg("dir.data", "/tmp/maestro.data");
            }
            else if (match(connection_type, "HDFS"))
            {
                args.addArg("fs.prefix", "hdfs://<hostname>:<port>/");
                args.addArg("file.hdfs.site.xml.path", "/home/maestro/app/iserver/tools/hadoop/etc/hadoop/hdfs-site.xml");
                args.addArg("file.core.site.xml.path", "/home/maestro/app/iserver/tools/hadoop/etc/hadoop/core-site.xml");
                args.addArg("dir.data", "/tmp/maestro.data");
                args.addArg("thrift.hive2.db", "dwh");
                args.addArg("thrift.hive2.schema", "iext");
                args.addArg("thrift.hive2.connection.name", "HIVE_EMBEDDED");
                args.addArg("fs.s3a.access.key", "awsaccesskey value");
                args.addArg("fs.s3a.secret.key", "aws secretkey value");
                args.addArg("fs.s3a.endpoint", "s3.amazonaws.com");
            }
            else if (match(connection_type, "LocalFS"))
            {
                args.addArg("write.enabled", "True");
                args.addArg("dir.data", "/tmp/maestro.data");
            }
            else if (match(connection_type, "JDBC"))
            {
                args.addArg("jdbc.connection.name", "True");
            }
            else if (match(connection_type, "Salesforce"))
            {
                args.addArg("user.name", "");
                args.addArg("user.password", "");
                args.addArg("auth.endpoint", "");
                args.addArg("service.endpoint", "");
                args.addArg("service.trace", "False");
            }
            else if (match(connection_type, "SMTP"))
            {
                args.addArg("sender.address", "bralevan@yourdomain.com");
                args.addArg("receiver.addresses", "name1@domain.com, name2@domain.com");
                args.addArg("user.name", "bralevan@yourdomain.com");
                args.addArg("user.password", "password123");
                args.addArg("footer.text", "WARNING!! <confidentiality warning text>");
                args.addArg("properties.mail.transport.protocol", "smtp");
                args.addArg("properties.mail.smtp.host", "smtp.office365.com");
                args.addArg("properties.mail.smtp.port", "587");
                args.addArg("properties.mail.smtp.auth", "true");
                args.addArg("properties.mail.smtp.starttls.enable", "true");
                args.addArg("properties.mail.smtp.socketFactory.class", "javax.net.ssl.SSLSocketFactory");
            }
            else if (match(connection_type, "SFTP2"))
            {
                args.addArg("host.name", "<host name>");
                args.addArg("port.number", "22");
                args.addArg("user.name", "<user name>");
                args.addArg("auth.file.path", "~/.ssh/id_rsa");
                args.addArg("max.scan.lines", "5000");
            }
            else if (match(connection_type, "MongoDB"))
            {
                args.addArg("host.name", "<host name>");
                args.addArg("port.number", "27017");
                args.addArg("user.name", "<user name>");
                args.addArg("user.password", "");
                args.addArg("default.db", "admin");
            }


            // All non-returning branches end here, including the case where no type matched.
            return args;
        }

        public static bool listContains(string[] data, string value)
        {
            try
            {
                // Comparison goes through match per item. Any exception, such as a null array, is
                // swallowed and gives false.
                foreach (string item in data)
                    if (match(item, value))
                        return true;
            }
            catch { }
            return false;
        }

        public static bool listContains(List<string> data, string value)
        {
            try
            {
                foreach (string item in data)
                    if (match(item, value))
                        return true;
            }
            catch { }
            return false;
        }

        public static bool listContains(ListBox list, string value)
        {
            try
            {
                // The foreach casts each item to string. A ListBox or ComboBox holding other item
                // types throws on the cast, and the catch turns that into false.
                foreach (string item in list.Items)
                    if (match(item, value))
                        return true;
            }
            catch { }
            return false;
        }

        public static bool listContains(ComboBox list, string value)
        {
            try
            {
                foreach (string item in list.Items)
                    if (match(item, value))
                        return true;
            }
            catch { }
            return false;
        }

        public static bool listContainsLazy(ListBox list, string value)
        {
            try
            {
                // Uses ordinal substring matching, so case matters. A null value throws inside
                // Contains and the catch returns false.
                foreach (string item in list.Items)
                    if (item.Contains(value))
                        return true;
            }
            catch { }
            return false;
        }

        public static bool listContainsDC(ListBox list, string value)
        {
            try
            {

                // Compares against the text currently typed in each SmartColumn's tbColumnName,
                // not a stored name.
                foreach (SmartColumn item in list.Items)
                    if (match(item.tbColumnName.Text, value))
                        return true;
            }
            catch { }
            return false;
        }


        public static string getFileSavePath(string filter)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = filter;
                // ShowDialog returns a nullable bool, so only an explicit true counts. Cancel and
                // closing the dialog both return null.
                if (saveFileDialog.ShowDialog() == true)
                {
                    return saveFileDialog.FileName;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }


        public static string getFileOpenPath(string filter)
        {
            try
            {
                // Create OpenFileDialog
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.Filter = filter;
                // Display OpenFileDialog by calling ShowDialog method
                if (dlg.ShowDialog() == true)
                {
                    // The path is returned without checking that the file is readable. Cancel or
                    // any exception gives null.
                    return dlg.FileName;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        public static bool isHadoopSparkDataType(string data_type)
        {
            foreach (string type in getHadoopSparkDataTypes())
            {
                // string.Compare is case-sensitive, so "integertype" does not match "IntegerType".
                if (string.Compare(data_type, type) == 0)
                {
                    return true;
                }
            }
            return false;
        }


        public static String[] getHadoopSparkDataTypes()
        {
            return new String[]{
                     "ByteType"
                    ,"ShortType"
                    ,"IntegerType"
                    ,"LongType"
                    ,"FloatType"
                    ,"DoubleType"
                    ,"DecimalType"
                    ,"StringType"
                    ,"BinaryType"
                    ,"BooleanType"
                    ,"TimestampType"
                    ,"DateType"
             };
        }

        // convertion between parquet types and sql types
        public static string getSparkParquetToSQLType(string inputType)
        {
            // Removes every "Type" substring, e.g. "TimestampType" becomes "Timestamp". A null
            // input throws.
            return inputType.Replace("Type", "");
        }

        // check that all columns have unique aliases
        public static bool hasUniqueAlias(ListBox listBox, string objType)
        {
            bool rv = true;
            // Only the "SmartColumn" object type is checked. Any other type returns true without
            // changing any colours.
            if (match(objType, "SmartColumn"))
            {
                foreach (SmartColumn col in listBox.Items)
                {
                    // Each column is counted against the whole list, which is quadratic in the
                    // number of columns. Example: names a, b, a give counts 2, 1, 2, so both a
                    // entries turn red and b is reset to transparent.
                    if (getAliasCount(listBox, objType, col.tbColumnName.Text) > 1)
                    {
                        rv = false;
                        col.tbColumnName.Background = Brushes.Red;
                    }
                    else
                    {
                        col.tbColumnName.Background = Brushes.Transparent;
                    }
                }
            }
            return rv;
        }


        // count columns with the same alias
        public static int getAliasCount(ListBox listBox, string objType, string name)
        {
            // The count includes the column being checked, so a unique name gives 1 and
            // hasUniqueAlias flags only counts above 1.
            int rv = 0;
            if (match(objType, "SmartColumn"))
            {
                foreach (SmartColumn col in listBox.Items)
                {
                    // Matching goes through match, so whatever equality match applies, such as
                    // case handling, also decides what counts as a duplicate alias.
                    if (match(col.tbColumnName.Text, name))
                    {
                        rv++;
                    }
                }
            }
            return rv;
        }


        public static Boolean confirm(string message)
        {
            // A question mark is appended to the message. Only an explicit No returns false; every
            // other result returns true.
            if (System.Windows.MessageBox.Show(message + "?", "Confirm", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
