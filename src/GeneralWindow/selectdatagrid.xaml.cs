/*
 * Shows a query's result rows in a grid and lets the user pick one. The query runs on the server
 * through a job step if one was given, using the step's platform and the job's
 * $SYSTEM_DEFAULT_DATABASE argument. Otherwise it runs through a named connection with the
 * database "default". The compressed result is unpacked, parsed as newline-separated rows of
 * comma-separated fields, and bound to the grid.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;


namespace BRALEVAN.GeneralWindow
{
    public partial class SelectDataGrid : Window
    {

        public bool okPressed = false;

        /// <summary>
        /// Stays null with the connection-name constructor, which sends Window_Loaded down the
        /// connection path.
        /// </summary>
        private StepItem step;

        private string title_name;
        private string queryText;
        private string connectionName = "";

        public SelectDataGrid(string title, string query, StepItem stepItem)
        {
            InitializeComponent();

            this.step = stepItem;

            this.title_name = title;
            this.queryText = query;

            this.Title = title_name.ToUpper().Trim();

        }

        public SelectDataGrid(string title, string query, string connection_name)
        {
            InitializeComponent();

            this.connectionName = connection_name;

            this.title_name = title;
            this.queryText = query;

            this.Title = title_name.ToUpper().Trim();

        }

        /// <summary>
        /// Any failure, from the server call to parsing, shows a message and closes the window with
        /// okPressed false, so the caller sees a cancel.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

                string data = "";
                if (step != null)
                {
                    data = GlobalVariables.zipUnCompress(MaestroServerRPC.client.getJdbcResultDataGridCompressed(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, step.getPlatformID(), step.getJobWindow().configArg.getArgValue("$SYSTEM_DEFAULT_DATABASE"), queryText, 500));
                }
                else
                {
                    data = GlobalVariables.zipUnCompress(MaestroServerRPC.client.getJdbcResultDataGridCompressed(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connectionName, "default", queryText, 500));
                }
                MetaData.TableMatrix matrix = new MetaData.TableMatrix(data, '\n', ',', true);
                dgSelect.ItemsSource = matrix.getDataTable().DefaultView;
            }
            catch
            {
                MaestroMessageBox.Show("Error", "Selection not available", null, this);
                okPressed = false;
                this.Close();
            }
        }

        /// <summary>
        /// Without a selected row the window stays open.
        /// </summary>
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            if (dgSelect.SelectedIndex >= 0)
            {
                okPressed = true;
                this.Hide();
            }
            else
            {
                MessageBox.Show("Please select a value", "Error");
            }
        }


        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {

            okPressed = false;
            this.Hide();
        }
    }
}
