/*
 * Edits a FileWatch step in a modal dialog. The constructor fills the timeout and interval combos
 * first, then loads the step's connection, directory, file pattern, combo selections and flags
 * into the controls. The browse buttons fill the connection box from an SSH connection picker and
 * the directory and file fields from an SSH file browser, which needs a connection name first. OK
 * runs check(), which stops at the first missing value, then sets okPressed and hides the window
 * so FileWatch.showInterface can read the controls and close it.
 */
using BRALEVAN.GeneralWindow;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for FileWatchWindow.xaml
    /// </summary>
    public partial class FileWatchWindow : System.Windows.Window
    {
        private FileWatch step;
        /// <summary>
        /// True only after OK passes check(); Cancel sets it false.
        /// </summary>
        public bool okPressed;
        public FileWatchWindow(FileWatch stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step=stepItem;
            // Must run before selectComboValue below, so the saved minute values exist among the
            // items and can be selected.
            loadComboValues();
            this.tbConnection.Text = this.step.sshConnectionName;
            this.tbSourceDir.Text = this.step.directory;
            this.tbFileName.Text = this.step.fileName;
            GlobalVariables.selectComboValue(this.cbTimeout, this.step.maxWaitMinutes);
            GlobalVariables.selectComboValue(this.cbInterval, this.step.checkIntervalMinutes);
            this.checkTimeoutSuccess.IsChecked = this.step.successOnTimeout;
            this.checkDeleteFile.IsChecked = this.step.deleteFileAfterFound;
        }

        private bool checkLogin()
        {
            // Two characters or fewer counts as missing, so a one- or two-character connection
            // name is also rejected.
            if(this.tbConnection.Text.Length <= 2)
            {
                System.Windows.MessageBox.Show("Connection missing", "Error");
                return false;
            }
            return true;
        }
        private bool check()
        {
            // Checks run in this order and the first failure shows its message and stops, so only
            // one error is shown at a time.
            if (!checkLogin())
                return false;
            if (this.tbSourceDir.Text.Length < 1)
            {
                System.Windows.MessageBox.Show("Source directory missing", "Error");
                return false;
            }
            if (this.tbFileName.Text.Length < 1)
            {
                System.Windows.MessageBox.Show("Source file or pattern missing", "Error");
                return false;
            }
            // A combo with no selection has index -1.
            if (this.cbInterval.SelectedIndex<0)
            {
                System.Windows.MessageBox.Show("File check interval missing", "Error");
                return false;
            }
            if (this.cbTimeout.SelectedIndex<0)
            {
                System.Windows.MessageBox.Show("Timeout value missing", "Error");
                return false;
            }
            return true;
        }

       private bool checkValue()
        {
            if (this.cbInterval.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("File check interval missing", "Error");
                return false;
            }
            if (this.cbTimeout.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("Timeout value missing", "Error");
                return false;
            }
            if(int.Parse(this.cbInterval.SelectedValue.ToString()) >= int.Parse(this.cbTimeout.SelectedValue.ToString()))
            {
                System.Windows.MessageBox.Show("Timeout value should be larger than check interval", "Error");
                return false;
            }
            return true;
        }

        private void btnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            if (checkLogin())
            {
                // The browser is opened on the typed connection name, which is why checkLogin must
                // pass first.
                GeneralWindow.SSHFileBrowser browserWindow = new GeneralWindow.SSHFileBrowser(this.tbConnection.Text, true, true);
                browserWindow.Owner = this;
                browserWindow.ShowDialog();
                if (browserWindow.okPressed)
                {
                    // The selection may be null when OK is pressed with nothing selected, and then
                    // the fields are left unchanged.
                    TreeViewItem t = (TreeViewItem)browserWindow.treeRoot.SelectedItem;
                    if (t != null)
                    {
                        UserControls.SftpFile s1 = (UserControls.SftpFile)t.Header;
                        // A folder becomes the directory with the pattern *.* for any file, while
                        // a file splits into its parent directory and its own name.
                        if (s1.isFolder)
                        {
                            tbSourceDir.Text = s1.fullPath;
                            this.tbFileName.Text = "*.*";
                        }
                        else
                        {
                            tbSourceDir.Text = s1.parentPath;
                            this.tbFileName.Text = s1.tbName.Text;
                        }
                    }
                }
                // Closed in both the OK and Cancel cases, after its selection has been read.
                browserWindow.Close();
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                this.okPressed = true;
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }

        /// <summary>
        /// Timeout choices run from 30 to 7200 minutes and interval choices from 1 to 240. Items
        /// are strings so they compare directly with the step's string fields.
        /// </summary>
        private void loadComboValues()
        {
            this.cbTimeout.Items.Add("30");
            this.cbTimeout.Items.Add("60");
            this.cbTimeout.Items.Add("90");
            this.cbTimeout.Items.Add("120");
            this.cbTimeout.Items.Add("240");
            this.cbTimeout.Items.Add("480");
            this.cbTimeout.Items.Add("720");
            this.cbTimeout.Items.Add("1080");
            this.cbTimeout.Items.Add("1440");
            this.cbTimeout.Items.Add("2880");
            this.cbTimeout.Items.Add("4320");
            this.cbTimeout.Items.Add("5760");
            this.cbTimeout.Items.Add("7200");
            this.cbInterval.Items.Add("1");
            this.cbInterval.Items.Add("2");
            this.cbInterval.Items.Add("5");
            this.cbInterval.Items.Add("10");
            this.cbInterval.Items.Add("15");
            this.cbInterval.Items.Add("30");
            this.cbInterval.Items.Add("45");
            this.cbInterval.Items.Add("60");
            this.cbInterval.Items.Add("90");
            this.cbInterval.Items.Add("120");
            this.cbInterval.Items.Add("240");
        }

        private void btnBrowseSSHConnections_Click(object sender, RoutedEventArgs e)
        {
            GeneralWindow.SelectSSHConnection selectSSHConnection_window = new GeneralWindow.SelectSSHConnection();
            selectSSHConnection_window.Owner = this;
            // Any exception from the picker is swallowed, leaving the connection text as it was.
            try
            {
                selectSSHConnection_window.ShowDialog();
                if (selectSSHConnection_window.okPressed)
                    this.tbConnection.Text = selectSSHConnection_window.getSelectedValue();
            }
            catch { }
            // Runs whether or not the picker succeeded, so the dialog is always released.
            selectSSHConnection_window.Close();
        }

    }
}
