/*
 * Lists the SSH connections the server returns for the current user and hands back the chosen one
 * through getSelectedValue once okPressed is true; cancel hides the window with okPressed false.
 */
using BRALEVAN.MaestroService;
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    public partial class SelectSSHConnection : Window
    {

        public bool okPressed = false;


        public SelectSSHConnection()
        {
            InitializeComponent();
            this.Title = "Available SSH Connections";
            // Server errors are swallowed, so the list is simply empty.
            try
            {
                string[] connections = MaestroServerRPC.client.getSSHConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER);
                sshConnectionList.Items.Clear();
                foreach (string item in connections)
                {
                    sshConnectionList.Items.Add(item);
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
            if (sshConnectionList.SelectedIndex >= 0)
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
            if (sshConnectionList.SelectedIndex >= 0)
            {
                return sshConnectionList.SelectedValue.ToString();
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

    }
}
