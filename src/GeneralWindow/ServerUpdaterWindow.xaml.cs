/*
 * Lets the user upload a local file to a path on the server and run shell commands there, all
 * through the shared RPC client using its token and user. On load the window asks the server shell
 * for the engine home directory. Choosing an upload type builds a preset remote path from that
 * directory, so the preset only makes sense once the home directory has loaded. Browsing locally
 * sets tbLocalPath and fName, and browsing the server fills the remote path. Upload then streams
 * tbLocalPath to cbRemotePath in 1 MB chunks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using MahApps.Metro.IconPacks;
using System.Net.Http;
using System.Net.Http.Headers;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for ServerUpdaterWindow.xaml
    /// </summary>
    public partial class ServerUpdaterWindow : Window
    {
        /// <summary>
        /// Each item starts with a digit because cbUploadType_SelectionChanged picks its branch
        /// with StartsWith on that digit. Renumbering or reordering these strings changes which
        /// branch runs.
        /// </summary>
        public ServerUpdaterWindow()
        {
            InitializeComponent();

            cbUploadType.Items.Add("0. Engine Jar File [sqlm.jar]");
            cbUploadType.Items.Add("1. Engine Jar File [engine-0.0.1-SNAPSHOT.jar]");
            cbUploadType.Items.Add("2. Engine Jar Dependency File");
            cbUploadType.Items.Add("3. Driver Metadata Folder");
            cbUploadType.Items.Add("4. Web Service Library File [MaestroMetaDataProviderService.war]");
            cbUploadType.Items.Add("5. JDBC Jar Driver File");
            cbUploadType.Items.Add("6. Specific File");
            cbUploadType.Items.Add("7. Temp File");
            cbUploadType.Items.Add("8. Audit Database Update");
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();
                // The server runs an echo of the engine home environment variable, and the
                // compressed reply is unpacked into tbHomeDir. Every preset remote path is built
                // by appending to this text.
                tbHomeDir.Text = GlobalVariables.zipUnCompress(BRALEVAN.MaestroService.MaestroServerRPC.client
                      .runLocalShellGetCompressedResult(BRALEVAN.MaestroService.MaestroServerRPC.TOKEN,
                                                        BRALEVAN.MaestroService.MaestroServerRPC.MUSER,
                                                        "echo $MAESTRO_ENGINE_HOME"));
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException ex)
            {
                // The cursor is restored before the error is shown, so the window is not left in
                // the busy state.
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private string fName = "";
        /// <summary>
        /// fName is the last backslash-separated part of the chosen path. It is shown in the
        /// upload confirmation and names the target file for dependency uploads.
        /// </summary>
        private void btnBrowseLocal_Click(object sender, RoutedEventArgs e)
        {
            // The dialog result is not checked. If the dialog is cancelled, FileName is empty,
            // Split returns one empty token and fName becomes an empty string.
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            var result = dlg.ShowDialog();
            tbLocalPath.Text = dlg.FileName;
            // For example, C:\a\lib.jar splits into [C:, a, lib.jar], so fName is lib.jar.
            String[] tokens = tbLocalPath.Text.Split('\\');
            fName = tokens[tokens.Length - 1];
            // Type 2 can be chosen before or after browsing. This line updates the lib target when
            // the file is picked after the type.
            if (cbUploadType.SelectedIndex >= 0 && GlobalVariables.getSelectedComboValue(cbUploadType).StartsWith("2"))
                cbRemotePath.Text = tbHomeDir.Text + "/server/engine/lib/" + fName;
        }

        /// <summary>
        /// Both flags are passed to the SSHFileBrowser constructor. Only types 2, 4 and 6 set them,
        /// to false and true.
        /// </summary>
        bool folderMode = false, fileMode = false;
        private void btnBrowseServer_Click(object sender, RoutedEventArgs e)
        {
            SSHFileBrowser sshFileBrowser = new SSHFileBrowser(folderMode, fileMode);
            sshFileBrowser.Owner = this;
            sshFileBrowser.ShowDialog();
            // The selection is used only when OK was pressed. A folder gives its full path and a
            // file gives its parent folder, so this browser always puts a folder path into
            // cbRemotePath.
            if (sshFileBrowser.okPressed)
            {
                TreeViewItem tagTreeItem = (TreeViewItem)sshFileBrowser.treeRoot.SelectedItem;
                if (tagTreeItem != null)
                {
                    var tag = (UserControls.SftpFile)tagTreeItem.Header;
                    if (tag.isFolder)
                    {
                        cbRemotePath.Text = tag.fullPath;
                    }
                    else
                    {
                        cbRemotePath.Text = tag.parentPath;
                    }
                }
            }

            // The dialog is closed only after treeRoot's selection has been read.
            sshFileBrowser.Close();
        }

        /// <summary>
        /// Types 0, 1, 2, 4 and 6 enable upload, preset a path under the home directory and disable
        /// server browsing. Types 3, 5, 7 and 8 call disable, which resets the selection to -1.
        /// That reset raises this handler again, and the SelectedIndex check makes the second call
        /// do nothing.
        /// </summary>
        private void cbUploadType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbUploadType.SelectedIndex >= 0)
            {
                if (GlobalVariables.getSelectedComboValue(cbUploadType).StartsWith("0"))
                {
                    enable();
                    cbRemotePath.Text = tbHomeDir.Text + "/server/engine/sqlm.jar";
                    btnBrowseServer.IsEnabled = false;
                }
                else if (GlobalVariables.getSelectedComboValue(cbUploadType).StartsWith("1"))
                {
                    enable();
                    cbRemotePath.Text = tbHomeDir.Text + "/server/engine/engine-0.0.1-SNAPSHOT.jar";
                    btnBrowseServer.IsEnabled = false;
                }
                else if (GlobalVariables.getSelectedComboValue(cbUploadType).StartsWith("2"))
                {
                    enable();
                    // If no local file has been browsed yet, fName is empty and the path ends in
                    // "/lib/". btnBrowseLocal_Click completes it later.
                    cbRemotePath.Text = tbHomeDir.Text + "/server/engine/lib/" + fName;
                    folderMode = false;
                    fileMode = true;
                    btnBrowseServer.IsEnabled = false;
                }
                else if (GlobalVariables.getSelectedComboValue(cbUploadType).StartsWith("3"))
                {
                    disable();
                }
                else if (GlobalVariables.getSelectedComboValue(cbUploadType).StartsWith("4"))
                {
                    enable();
                    cbRemotePath.Text = tbHomeDir.Text + "/server/engine/MaestroMetaDataProviderService.war";
                    folderMode = false;
                    fileMode = true;
                    btnBrowseServer.IsEnabled = false;
                }
                else if (GlobalVariables.getSelectedComboValue(cbUploadType).StartsWith("5"))
                {
                    disable();
                }
                else if (GlobalVariables.getSelectedComboValue(cbUploadType).StartsWith("6"))
                {
                    enable();
                    // The preset file name is only a starting point. The combo is made editable so
                    // the user can type the real target.
                    cbRemotePath.Text = tbHomeDir.Text + "/server/engine/filename.txt";
                    folderMode = false;
                    fileMode = true;
                    btnBrowseServer.IsEnabled = false;
                    cbRemotePath.IsEditable = true;
                    cbRemotePath.IsReadOnly = false;
                }
                else if (GlobalVariables.getSelectedComboValue(cbUploadType).StartsWith("7"))
                {
                    disable();
                }
                else if (GlobalVariables.getSelectedComboValue(cbUploadType).StartsWith("8"))
                {
                    disable();
                }
                else
                { 
                    // This branch runs only for an item whose text starts with none of the digits
                    // above. It enables upload without touching the remote path.
                    btnUpload.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Upload stays off until a type that calls enable is chosen again.
        /// </summary>
        private void disable()
        {
            MessageBox.Show("Upload feature for selected package type is not available");
            btnUpload.IsEnabled = false;
            tbStatus.Text = "Feature disabled";
            clear();
        }
        private void enable()
        {
            btnUpload.IsEnabled = true;
        }

        /// <summary>
        /// fName and folderMode/fileMode are left unchanged here.
        /// </summary>
        private void clear()
        {
            this.cbUploadType.SelectedIndex = -1;
            this.tbLocalPath.Text = "";
            this.cbRemotePath.Text = "";
        }


        private void btnUpload_Click(object sender, RoutedEventArgs e)
        {
            // Remote paths shorter than 10 characters are ignored silently, which covers the empty
            // path left by clear. For example, "/tmp/a.jar" has 10 characters and passes, but
            // "/tmp/a.j" does not.
            if (cbRemotePath.Text.Length < 10)
            {
                return;
            }

            if (MessageBox.Show("Are you sure you want to upload?" + 
                                "\n\nFilename: " + fName + 
                                "\n\nTo Target: " + cbRemotePath.Text + "?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                int loopCount = 0;

                try
                {
                    // The file is read in 1,048,576-byte chunks. A 2,621,440-byte file makes three
                    // calls: an overwrite of 1,048,576 bytes, then appends of 1,048,576 and
                    // 524,288 bytes.
                    using (FileStream fs = File.OpenRead(tbLocalPath.Text))
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        int count;
                        byte[] buffer = new byte[1048576]; // 1MB chunks
                        while ((count = br.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            // Copying into an array sized to count means a short final read sends
                            // only the fresh bytes, not leftovers from the previous chunk still in
                            // the buffer.
                            byte[] toSend = new byte[count];
                            Array.Copy(buffer, toSend, count);
                            GlobalVariables.CURSOR_BUSY();

                            // The first chunk overwrites, so earlier content at the target is
                            // replaced. Every later chunk appends to it.
                            if(loopCount == 0)
                                BRALEVAN.MaestroService.MaestroServerRPC.client.WRITE_DATA_UNCOMPRESSED_OVERWRITE(BRALEVAN.MaestroService.MaestroServerRPC.TOKEN, 
                                                                                                                    BRALEVAN.MaestroService.MaestroServerRPC.MUSER, 
                                                                                                                    cbRemotePath.Text, 
                                                                                                                    toSend);
                            else
                                BRALEVAN.MaestroService.MaestroServerRPC.client.WRITE_DATA_UNCOMPRESSED_APPEND(BRALEVAN.MaestroService.MaestroServerRPC.TOKEN, 
                                                                                                                 BRALEVAN.MaestroService.MaestroServerRPC.MUSER, 
                                                                                                                 cbRemotePath.Text, 
                                                                                                                 toSend);
                            loopCount++;
                        }

                        GlobalVariables.CURSOR_ACTIVE();
                    }

                    GlobalVariables.CURSOR_ACTIVE();
                    // Close is sent once after all chunks. For an empty local file the loop never
                    // runs, so only close is sent. If any read or write throws, close is skipped
                    // and the message goes to tbOutput.
                    BRALEVAN.MaestroService.MaestroServerRPC.client.WRITE_DATA_UNCOMPRESSED_CLOSE(BRALEVAN.MaestroService.MaestroServerRPC.TOKEN, 
                                                                                                    BRALEVAN.MaestroService.MaestroServerRPC.MUSER, 
                                                                                                    cbRemotePath.Text);
                }
                catch (SystemException ex)
                {
                    GlobalVariables.CURSOR_ACTIVE();
                    tbOutput.Text = ex.Message;
                }

                GlobalVariables.CURSOR_ACTIVE();
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnRunCommand_Click(object sender, RoutedEventArgs e)
        {
            tbOutput.Text = "";

            try
            {
                GlobalVariables.CURSOR_BUSY();
                // The raw text of tbCommand is run by the server shell, and its compressed output
                // is unpacked into tbOutput. Clearing tbOutput first means a failure shows only
                // the exception message.
                tbOutput.Text = GlobalVariables.zipUnCompress(BRALEVAN.MaestroService.MaestroServerRPC.client
                                                    .runLocalShellGetCompressedResult(BRALEVAN.MaestroService.MaestroServerRPC.TOKEN,
                                                                                      BRALEVAN.MaestroService.MaestroServerRPC.MUSER,
                                                                                      tbCommand.Text));
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException ex)
            {
                GlobalVariables.CURSOR_ACTIVE();
                tbOutput.Text = ex.Message;
            }

        }
    }
}
