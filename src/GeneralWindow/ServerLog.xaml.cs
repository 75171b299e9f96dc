/*
 * Shows two server-side logs in text boxes, each fetched over the server RPC client when its
 * refresh button is pressed. The cursor is set busy while a call runs and restored on every path.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{

    public partial class ServerLog : Window
    {
        public ServerLog()
        {
            InitializeComponent();
        }

        private void btnRefreshServerLog_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();

                string sLog = MaestroService.MaestroServerRPC.client.ADMIN_SHOW_WEBSERVER_LOG(
                    MaestroService.MaestroServerRPC.TOKEN,
                    MaestroService.MaestroServerRPC.MUSER);

                this.tbServerLog.Text = sLog;

                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException ez)
            {
                // Only SystemException is caught here.
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", ez, this);
            }

            GlobalVariables.CURSOR_ACTIVE();
        }
        public void BtnRefreshMetadataLog_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();

                // Runs a shell command on the server that returns the last 500 lines of the sync
                // log in the user's home directory.
                string sLogContent = MaestroService.MaestroServerRPC.client.getLocalShellOutput(
                    MaestroService.MaestroServerRPC.TOKEN,
                    MaestroService.MaestroServerRPC.MUSER, new string[] { "cat ~/.eltm_sync.log | tail -500" });

                this.tbMetadataLog.Text = sLogContent;
                // Scrolls so the newest lines are visible.
                this.tbMetadataLog.ScrollToEnd();

                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException ez)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", ez, this);
            }

            GlobalVariables.CURSOR_ACTIVE();
        }
    }
}
