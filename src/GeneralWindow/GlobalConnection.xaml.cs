/*
 * Lets the user browse the object tree of a named general connection and pick an object whose type
 * is in an allowed list. On load a SelectGeneralConnection dialog chooses the driver connection
 * used to run metadata commands, and cancelling it closes this window. The connection's type is
 * then read from t_connection_general, and refreshRoot lists the objects under tbRootPath.
 * Selecting a tree node shows its details and loads its children once. OK validates the selection
 * with check and hides the window, after which the caller reads okPressed and getSelectedObject.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for GlobalConnection.xaml
    /// </summary>
    public partial class GlobalConnection : Window
    {
        private JobEditor job;
        public bool okPressed = false;
        /// <summary>
        /// Lists the TYPE values the user may confirm; null accepts any selection.
        /// </summary>
        private string[] selectionMode;
        private string CONNECTION = "";
        private string DRIVER = "";

        private string connectionType = "";

        /// <summary>
        /// When false, selecting a node neither refreshes details nor loads children.
        /// </summary>
        public bool isExpand = true;

        public GlobalConnection(JobEditor job_editor, string connection_name, string[] selection_mode)
        {
            InitializeComponent();
            CONNECTION = connection_name;
            job = job_editor;
            this.Title = "Connection [" + CONNECTION + "]";
            selectionMode = selection_mode;
        }

        /// <summary>
        /// Same as the other constructor but seeds the root path the first listing uses.
        /// </summary>
        public GlobalConnection(JobEditor job_editor, string connection_name, string path, string[] selection_mode)
        {
            InitializeComponent();
            CONNECTION = connection_name;
            job = job_editor;
            this.Title = "Connection [" + CONNECTION + "]";
            tbRootPath.Text = path;
            selectionMode = selection_mode;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SelectGeneralConnection dbc = new SelectGeneralConnection("HDFS");
            dbc.Owner = this;
            dbc.Title = "Select a metadata driver connection";
            dbc.ShowDialog();
            if(dbc.okPressed)
            {
                DRIVER = dbc.listConnections.SelectedValue.ToString();
            }
            else
            {
                // Cancelling the driver choice closes both dialogs, so no listing is attempted
                // without a driver.
                dbc.Close();
                this.Close();
                return;
            }
            try
            {
                // Single quotes are doubled to keep the name inside the literal (a'b becomes
                // 'a''b'), a null name becomes empty, and upper on both sides makes the match
                // case-insensitive.
                String ret = GlobalVariables.getQueryValueTupleAbc("select connection_type_name from t_connection_general where upper(connection_name)=upper('" + (CONNECTION ?? "").Replace("'", "''") + "')");
                connectionType = ret;
            }
            catch(SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load connection type", ex.Message, ex.StackTrace, this);
                this.Close();
                return;
            }
            refreshRoot();
        }

        private void refreshRoot()
        {
            try
            {
                // Both controls are cleared first so nodes and details from the previous path do
                // not remain.
                treeMain.Items.Clear();
                listDetail.Items.Clear();
        
                AgentArg ag = new AgentArg();
                ag.addArg("meta_type", "org.maestro.meta.service.commands.GetMaestroDataObjects");
                ag.addArg("connection", CONNECTION);
                ag.addArg("path", tbRootPath.Text);
                // Each returned string is parsed into a MaestroDataObject, and strings that do not
                // form a valid object are skipped.
                List<string> lstr1 = GlobalVariables.runMetaCommand(job, ag, DRIVER).data;
               
                foreach (String s in lstr1) {
                    MaestroDataObject mdo = new MaestroDataObject(s);
                    if (mdo.isValidObject())
                    {
                        TreeViewItem tvi = new TreeViewItem();
                        tvi.Header = mdo;
                        treeMain.Items.Add(tvi);
                    }
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private void selectionChanged(TreeViewItem parent, MaestroDataObject mdo)
        {
            if (!isExpand) return;
            try
            {
                // Leaf status depends on the connection type read at load time, so leaves never
                // trigger a metadata call.
                if (mdo.isLeaf(connectionType)) return;
                AgentArg ag = new AgentArg();
                ag.addArg("meta_type", "org.maestro.meta.service.commands.GetMaestroDataObjects");
                ag.addArg("connection", CONNECTION);
                ag.addArg("path", mdo.PATH);
                List<string> lstr2 = GlobalVariables.runMetaCommand(job, ag, DRIVER).data;
              
                foreach (String s in lstr2)
                {
                    MaestroDataObject mdoo = new MaestroDataObject(s);
                    if (mdoo.isValidObject())
                    {
                        TreeViewItem tvi = new TreeViewItem();
                        tvi.Header = mdoo;
                        parent.Items.Add(tvi);
                        // The parent is expanded only when at least one valid child was added.
                        parent.IsExpanded = true;
                    }
                }
            }
            catch {
                // Any failure while listing children is recorded by setting isLeafObject on the
                // node.
                mdo.isLeafObject = true;
            }
        }

        private void TreeMain_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (!isExpand) return;
            TreeViewItem tvi = (TreeViewItem)treeMain.SelectedItem;
            if(tvi != null)
            {
                MaestroDataObject mdo = (MaestroDataObject)tvi.Header;
                mdo.refreshDetail(listDetail);
                if (mdo.isLeaf(connectionType)) return;
                // Existing children mean this node was already loaded, which prevents adding
                // duplicates; a node that returned no children is queried again each time it is
                // selected.
                if (tvi.Items.Count > 0) return;
                if (!mdo.isLeaf(connectionType))
                {
                    selectionChanged(tvi, mdo);
                }
            }
        }

        public MaestroDataObject getSelectedObject()
        {
            try
            {
                // With nothing selected the cast or dereference throws and the method returns null
                // instead.
                return (MaestroDataObject)((TreeViewItem)treeMain.SelectedItem).Header;
            }
            catch { }
            return null;
        }

        private Boolean check()
        {
            if (selectionMode == null) return true;
            TreeViewItem tvi = (TreeViewItem)treeMain.SelectedItem;
            if (tvi != null)
            {
                MaestroDataObject mdo = (MaestroDataObject)tvi.Header;
                if (GlobalVariables.listContains(selectionMode, mdo.TYPE)) return true;
            }
            String msg = "Please select one of the objects of type:\n";
            // Each allowed type is listed on its own line in the message.
            foreach (String s in selectionMode) msg += "\n" + s;
            MessageBox.Show(msg, "Error");
            return false;
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            // The window stays open until a valid selection is made or Cancel is pressed.
            if(check())
            {
                okPressed = true;
                this.Hide();
            }
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        public MaestroDataObject getSelectedItem()
        {
            try {
                // Behaves like getSelectedObject, returning null when nothing is selected.
                return (MaestroDataObject)((TreeViewItem)treeMain.SelectedItem).Header;
            }
            catch { }
            return null;
        }

        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Normalises the root path to start with a slash: empty becomes "/" and "data" becomes
            // "/data".
            if (tbRootPath.Text.Length == 0) tbRootPath.Text = "/";
            if(tbRootPath.Text[0] != '/') tbRootPath.Text = "/" + tbRootPath.Text;
            refreshRoot();
        }

        private void listDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(listDetail.Items.Count > 0)
            {
                // Resets the root path to "/" and starts a copy drag carrying the selected detail
                // item.
                tbRootPath.Text = "/";
                DragDrop.DoDragDrop(listDetail, listDetail.SelectedItem, DragDropEffects.Copy);
            }
        }

        private void tbRootPath_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Strips the label prefixes and collapses doubled slashes, so "PATH = /a//b" becomes
            // "/a/b".
            tbRootPath.Text = tbRootPath.Text.Replace("PARENT_PATH = ", "").Replace("NAME = ", "").Replace("PATH = ", "").Replace("//", "/");
        }
    }
}
