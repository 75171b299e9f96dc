/*
 * Lists the server's connections of one type and lets the user choose one, read back with
 * getSelectedValue once okPressed is true. If exactly one connection is listed, loading selects it
 * and confirms OK at once, so the window hides without user input.
 */
using BRALEVAN.MaestroService;
using System;
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    public partial class SelectGeneralConnection : Window
    {

        public bool okPressed = false;

        public SelectGeneralConnection(String connection_type)
        {
            InitializeComponent();
            this.Title = "Available " + connection_type + " Connections";
            // A failed server call is swallowed, leaving the list empty.
            try
            {
                string[] connections = MaestroServerRPC.client.getGeneralConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection_type);
                listConnections.Items.Clear();
                foreach (string item in connections)
                {
                    listConnections.Items.Add(item);
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// With no selection, OK does nothing and shows no message.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (listConnections.SelectedIndex >= 0)
            {
                okPressed = true;
                this.Hide();
            }

        }

        /// <summary>
        /// Null means nothing is selected.
        /// </summary>
        public string getSelectedValue()
        {
            if (listConnections.SelectedIndex >= 0)
            {
                return listConnections.SelectedValue.ToString();
            }
            else
            {
                return null;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {

            okPressed = false;
            this.Hide();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (listConnections.Items.Count == 1)
            {
                listConnections.SelectedIndex = 0;
                btnOk_Click(null, null);
            }
        }
    }
}
