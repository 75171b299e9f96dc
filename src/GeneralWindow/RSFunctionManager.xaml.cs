/*
 * Maintains a list of database function descriptions loaded from mppFunctions.txt in the user's
 * profile folder. The constructor fills the platform, function-type and return-type choices, then
 * turns each line of the file into a FunctionData entry in listFunctions and reports how many were
 * loaded. Choosing a platform replaces the return-type choices with that platform's supported
 * types. Delete removes the selected entry from the in-memory list, and the closing prompt lets
 * the user cancel the close if the file has not been saved.
 */
using BRALEVAN.UserControls;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for RSFunctionManager.xaml
    /// </summary>
    public partial class RSFunctionManager : Window
    {
        public RSFunctionManager()
        {
            InitializeComponent();
            // The file path is built from the user profile folder and appears in the missing-file
            // and load messages.
            tbFile.Text = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + @"\mppFunctions.txt";
            cbPlatformType.Items.Add("NETEZZA");
            cbPlatformType.Items.Add("REDSHIFT");
            cbPlatformType.Items.Add("GREENPLUM");
            cbPlatformType.Items.Add("DASHDB");
            cbPlatformType.Items.Add("AZURE");
            cbPlatformType.Items.Add("HADOOP_PIG");
            cbPlatformType.Items.Add("HADOOP_SPARK");
            cbPlatformType.Items.Add("CLICKHOUSE");
            cbPlatformType.Items.Add("FIREBOLT");

            cbFunctionType.Items.Add("SCALAR");
            cbFunctionType.Items.Add("AGGREGATE");
            cbFunctionType.Items.Add("WINDOW");

            // These generic return types apply until a platform is chosen;
            // cbPlatformType_SelectionChanged then clears and replaces them.
            cbOutputType.Items.Add("INTEGER");
            cbOutputType.Items.Add("FLOAT");
            cbOutputType.Items.Add("DATE");
            cbOutputType.Items.Add("TIME");
            cbOutputType.Items.Add("TIMESTAMP");
            cbOutputType.Items.Add("INTERVAL");
            cbOutputType.Items.Add("CHAR");
            cbOutputType.Items.Add("NCHAR");
            cbOutputType.Items.Add("VARCHAR");
            cbOutputType.Items.Add("NVARCHAR");
            cbOutputType.Items.Add("STRING");
            cbOutputType.Items.Add("CHARARRAY");
            cbOutputType.Items.Add("OTHER");
            cbOutputType.Items.Add("NULL");

            if (File.Exists(tbFile.Text))
            {
                // The split is on '\n' alone, so a trailing '\r' stays on each piece, and a file
                // of 3 lines ending in '\n' gives 4 pieces, each of which is passed to
                // FunctionData.
                string[] allLines = File.ReadAllText(tbFile.Text).Split('\n');
                foreach (string line in allLines)
                {
                    FunctionData fd = new FunctionData(line);
                    listFunctions.Items.Add(fd);
                }
            }
            else
            {
                // A missing file is not treated as an error: the list starts empty and the window
                // still opens.
                MessageBox.Show("File " + tbFile.Text + " does not exist, file will be created when saving data to file..");
            }

            listFunctions.MouseDoubleClick += ListFunctions_MouseDoubleClick;

            // The count covers every piece added above, or zero when the file was missing.
            MessageBox.Show("Loaded: " + listFunctions.Items.Count + " Functions on cache");

        }

        private void ListFunctions_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Without a selection, nothing happens; otherwise only the list entry is removed, and
            // the file is untouched.
            if (listFunctions.SelectedIndex >= 0)
            {
                listFunctions.Items.RemoveAt(listFunctions.SelectedIndex);
                MessageBox.Show("Deleted 1 Entry");
            }
        }

        /// <summary>
        /// Returns the first entry whose fName matches the trimmed text in tbFunctionName according
        /// to GlobalVariables.match, or null if there is none.
        /// </summary>
        private FunctionData getFunction(string functionName)
        {
            foreach (FunctionData item in listFunctions.Items)
            {
                if (GlobalVariables.match(item.fName, tbFunctionName.Text.Trim()))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks the form in on-screen order and stops at the first gap: it shows a prompt,
        /// focuses that control and returns false. It returns true only when all three combo boxes
        /// have a selection and all five text boxes hold non-blank text, and the URL box expects
        /// NONE when there is no link.
        /// </summary>
        private bool check()
        {
            if (cbPlatformType.SelectedIndex < 0)
            {
                MessageBox.Show("Platform ?");
                cbPlatformType.Focus();
                return false;
            }

            if (cbFunctionType.SelectedIndex < 0)
            {
                MessageBox.Show("Function Type ?");
                cbFunctionType.Focus();
                return false;
            }

            if (tbFunctionName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Function Name ?");
                tbFunctionName.Focus();
                return false;
            }

            if (tbSignature.Text.Trim().Length == 0)
            {
                MessageBox.Show("Function Signature ?");
                tbSignature.Focus();
                return false;
            }

            if (cbOutputType.SelectedIndex < 0)
            {
                MessageBox.Show("Function Return Type ?");
                cbOutputType.Focus();
                return false;
            }

            if (tbDescription.Text.Trim().Length == 0)
            {
                MessageBox.Show("Function Description ?");
                tbDescription.Focus();
                return false;
            }

            if (tbAdditionalDescription.Text.Trim().Length == 0)
            {
                MessageBox.Show("Additional Description ?");
                tbAdditionalDescription.Focus();
                return false;
            }

            if (tbUrl.Text.Trim().Length == 0)
            {
                MessageBox.Show("URL ?\n If no url please insert 'NONE' on url field");
                tbUrl.Focus();
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Blanks the five text inputs, but leaves the combo-box selections unchanged.
        /// </summary>
        private void clear()
        {
            tbFunctionName.Text = "";
            tbSignature.Text = "";
            tbDescription.Text = "";
            tbAdditionalDescription.Text = "";
            tbUrl.Text = "";
        }

        private void btnSaveFile_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Answering No cancels the close. Yes lets it proceed, and anything not written to the
            // file is lost.
            if (MessageBox.Show("Did you save FILE ?? By Actually Clicking SAVE FILE.\nNot talking about cache here.\nIf you click YES any unsaved data will be lost!!!!!!!!!!", "Big Fat Warning Here", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                e.Cancel = true;
            }
            else
                e.Cancel = false;
        }

        private void cbPlatformType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The list is cleared first so the platform's types replace the old ones instead
                // of being added to them. If the selection is cleared, SelectedValue is null and
                // ToString throws; the catch swallows that and any other failure, leaving the list
                // empty in the null case.
                cbOutputType.Items.Clear();
                GlobalVariables.loadSupportedDataTypes(cbPlatformType.SelectedValue.ToString(), cbOutputType);
            }
            catch { }
        }
    }
}
