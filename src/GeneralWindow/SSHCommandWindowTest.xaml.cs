/*
 * Test window that sends typed command text to the server through MaestroServerRPC.client, shows
 * the decompressed reply, and uploads a chosen local file's bytes to a remote path. Each request
 * passes the shared MaestroServerRPC.TOKEN and MUSER and sets the busy cursor, restoring it on
 * success or on a SystemException, whose message lands in the output box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MaestroService;

namespace BRALEVAN.GeneralWindow {
    public partial class SSHCommandWindowTest : Window {
        public SSHCommandWindowTest() {
            InitializeComponent();
        }
        private void btnExecute_Click(object sender, RoutedEventArgs e) {
            // Cleared first so an earlier result is gone before the new request.
            tbOutput.Text = "";
            try {
                GlobalVariables.CURSOR_BUSY();
                // The reply arrives compressed; zipUnCompress turns it into the displayed string.
                tbOutput.Text = GlobalVariables.zipUnCompress(MaestroServerRPC.client.runLocalShellGetCompressedResult(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, tbCommand.Text));
                GlobalVariables.CURSOR_ACTIVE();
            } catch (SystemException ex) {
                GlobalVariables.CURSOR_ACTIVE();
                tbOutput.Text = ex.Message;
            }
        }
        private void btnBrowse_Click(object sender, RoutedEventArgs e) {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.ShowDialog();
            // A cancelled dialog leaves FileName empty, clearing the path box.
            tbLocalPath.Text = openFileDialog.FileName;
        }
        private void btnUpload_Click(object sender, RoutedEventArgs e) {
            try {
                GlobalVariables.CURSOR_BUSY();
                // The whole file is read into memory; an empty or unreadable path throws an
                // exception handled below.
                bool state = MaestroServerRPC.client.WRITE_DATA_UNCOMPRESSED(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, tbRemotePath.Text, System.IO.File.ReadAllBytes(tbLocalPath.Text));
                MessageBox.Show("State : " + state.ToString());
                GlobalVariables.CURSOR_ACTIVE();
            } catch (SystemException ex) {
                GlobalVariables.CURSOR_ACTIVE();
                tbOutput.Text = ex.Message;
            }
        }
    }
}
