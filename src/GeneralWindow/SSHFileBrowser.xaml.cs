/*
 * Lets the user browse a remote directory tree and pick a file or folder, returning the choice
 * through okPressed and GlobalVariables.setProperty. Each constructor builds a single root node
 * from rootPath and loads its first level at once by simulating a double-click. Further levels
 * load lazily when a node is double-clicked. The two mode flags decide what OK accepts: a file, a
 * folder, either, or nothing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    public partial class SSHFileBrowser : Window
    {
        /// <summary>
        /// Passed as the last SftpFile argument for every root node; set only by the constructors
        /// that take no connection string.
        /// </summary>
        bool isMaestro = false;
        /// <summary>
        /// Read by the caller after the window hides to tell OK from Cancel.
        /// </summary>
        public bool okPressed = false;

        bool fileMode = false;
        bool folderMode = false;
        /// <summary>
        /// Starting path of the tree; refreshRoot uses it both as the node's name and as its full
        /// path.
        /// </summary>
        public string rootPath = "/";

        public SSHFileBrowser(string connection)
        {
            InitializeComponent();
            Mouse.OverrideCursor = Cursors.AppStarting;
            tbConnection.Text = connection;
            refreshRoot();
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        public SSHFileBrowser()
        {
            InitializeComponent();
            Mouse.OverrideCursor = Cursors.AppStarting;
            isMaestro = true;
            refreshRoot();
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        public SSHFileBrowser(string connection, bool folder_mode, bool file_mode)
        {
            InitializeComponent();
            Mouse.OverrideCursor = Cursors.AppStarting;
            tbConnection.Text = connection;
            // refreshRoot runs before the mode flags are assigned, so the first listing happens
            // while both flags are still false.
            refreshRoot();
            folderMode = folder_mode;
            fileMode = file_mode;
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        public SSHFileBrowser(bool folder_mode, bool file_mode)
        {
            InitializeComponent();
            Mouse.OverrideCursor = Cursors.AppStarting;
            isMaestro = true;
            refreshRoot();
            folderMode = folder_mode;
            fileMode = file_mode;
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        private bool check()
        {
            if(tbConnection.Text.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the tree with one root node, then selects it and calls the double-click handler
        /// directly so the first level is listed without user action; any exception from that
        /// listing is swallowed, leaving a bare root.
        /// </summary>
        private void refreshRoot()
        {
            treeRoot.Items.Clear();
            Mouse.OverrideCursor = Cursors.AppStarting;
            TreeViewItem treeNode = new TreeViewItem();
            treeNode.Header = new UserControls.SftpFile(rootPath, rootPath, true, isMaestro);
            treeRoot.Items.Add(treeNode);
            Mouse.OverrideCursor = Cursors.Arrow;

            try
            {
                treeNode.IsSelected = true;
                treeRoot_MouseDoubleClick(new object(), new MouseButtonEventArgs(Mouse.PrimaryDevice, 100, MouseButton.Left));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists a node's children only when it has none yet. A populated node is never re-listed,
        /// but a folder that came back empty is listed again on every double-click.
        /// </summary>
        private void treeRoot_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.AppStarting;
            TreeViewItem treeNode = (TreeViewItem)treeRoot.SelectedItem;
            if (treeNode != null && treeNode.Items.Count == 0)
            {
                // The connection text is handed to listFiles on every expansion, so editing
                // tbConnection changes the source of later listings.
                List<UserControls.SftpFile> files = ((UserControls.SftpFile)treeNode.Header).listFiles(tbConnection.Text, false);
                treeNode.Items.Clear();
                foreach (UserControls.SftpFile f in files)
                {
                    TreeViewItem newTreeNode = new TreeViewItem();
                    newTreeNode.Header = f;
                    treeNode.Items.Add(newTreeNode);
                    // Every child is marked expanded when added, so subfolders open as soon as
                    // they are populated.
                    newTreeNode.IsExpanded = true;
                }
                treeNode.IsExpanded = true;
            }
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // With both modes on, any selection (or none) is accepted and nothing is written to
            // GlobalVariables.
            if (fileMode && folderMode)
            {
                okPressed = true;
                this.Hide();
            }
            else if(fileMode)
            {
                if (treeRoot.SelectedItem != null)
                {
                    SftpFile item = (SftpFile)((TreeViewItem)treeRoot.SelectedItem).Header;
                    if (item.isFolder == true)
                    {
                        MessageBox.Show("Please select file");
                    }
                    else
                    {
                        okPressed = true;
                        // The chosen path is stored under the connection text as key.
                        GlobalVariables.setProperty(tbConnection.Text, item.fullPath);
                        this.Hide();
                    }
                }
                else
                {
                    MessageBox.Show("Please select file");
                }
            }
            else if(folderMode)
            {
                if (treeRoot.SelectedItem != null)
                {
                    SftpFile item = (SftpFile)((TreeViewItem)treeRoot.SelectedItem).Header;
                    if (item.isFolder != true)
                    {
                        MessageBox.Show("Please select directory");
                    }
                    else
                    {
                        okPressed = true;
                        GlobalVariables.setProperty(tbConnection.Text, item.fullPath);
                        this.Hide();
                    }
                }
                else
                {
                    MessageBox.Show("Please select directory");
                }
            }
            else
            {
                // With neither mode on, OK acts as a cancel, but closes the window instead of
                // hiding it.
                okPressed = false;
                this.Close();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
