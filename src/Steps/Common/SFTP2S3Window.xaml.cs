/*
 * Edits the settings of one SFTP2S3 step: an SSH source directory and file pattern, an S3
 * connection and key, part size, compression, threads and two flags. The constructor fills the
 * option lists with fixed values and copies the step's current values into the controls. Browse
 * buttons open modal pickers whose result is written into the matching text box. OK runs check(),
 * which stops at the first missing field with a message. When all fields pass, OK sets okPressed
 * and hides the window, so its controls can still be read after it returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.Steps.Common
{
    public partial class SFTP2S3Window : Window
    {
        SFTP2S3 step = null;
        public bool okPressed = false;

        public SFTP2S3Window(SFTP2S3 stepItem)
        {

            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);


            step = stepItem;
            // Part sizes double from 8 to 4096, ten values in all; check() rejects OK while none
            // is selected.
            cb_s3_part_size_mb.Items.Add("8");
            cb_s3_part_size_mb.Items.Add("16");
            cb_s3_part_size_mb.Items.Add("32");
            cb_s3_part_size_mb.Items.Add("64");
            cb_s3_part_size_mb.Items.Add("128");
            cb_s3_part_size_mb.Items.Add("256");
            cb_s3_part_size_mb.Items.Add("512");
            cb_s3_part_size_mb.Items.Add("1024");
            cb_s3_part_size_mb.Items.Add("2048");
            cb_s3_part_size_mb.Items.Add("4096");


            cbCompressionLevel.Items.Add("1");
            cbCompressionLevel.Items.Add("2");
            cbCompressionLevel.Items.Add("3");
            cbCompressionLevel.Items.Add("4");
            cbCompressionLevel.Items.Add("5");
            cbCompressionLevel.Items.Add("6");
            cbCompressionLevel.Items.Add("7");
            cbCompressionLevel.Items.Add("8");
            cbCompressionLevel.Items.Add("9");


            cbThreads.Items.Add("1");
            cbThreads.Items.Add("2");
            cbThreads.Items.Add("4");
            cbThreads.Items.Add("6");
            cbThreads.Items.Add("8");
            GlobalVariables.selectComboValue(cbThreads, step.threads);
            GlobalVariables.selectComboValue(cbCompressionLevel, step.compressionLevel);

            tbConnectionName.Text = step.sshConnectionName;
            tbSourceDir.Text = step.sourceDir;
            tbFileName.Text = step.sourceFile;

            tb_s3_connection.Text = step.s3_connection;
            tb_s3_key.Text = step.s3_key;
            GlobalVariables.selectComboValue(cb_s3_part_size_mb, step.s3_part_size_mb);
            check_s3_encrypt.IsChecked = step.s3_encrypt;

            checkWatermark.IsChecked = step.isWatermark;
            checkAutoClean.IsChecked = step.isAutoClean;
            check_compress.IsChecked = step.is_bzip2;

            check_compress.Click += check_compress_Click;
            // Click is raised only by user clicks, so this first call is what sets the compression
            // level's enabled state from the loaded step.
            setCompress();
        }
        private void check_compress_Click(object sender, RoutedEventArgs e)
        {
            setCompress();
        }

        private void setCompress()
        {
            // IsChecked is a nullable bool, so a null (indeterminate) state counts as unchecked
            // and disables the level.
            if (check_compress.IsChecked == true)
            {
                cbCompressionLevel.IsEnabled = true;
            }
            else
            {
                cbCompressionLevel.IsEnabled = false;
            }
        }

        private bool checkLogin()
        {
            // Names of up to two characters count as missing: "ab" fails, while "abc" passes.
            if (tbConnectionName.Text.Length <= 2)
            {
                MessageBox.Show("Connection missing", "Error");
                return false;
            }
            return true;
        }
        private bool check()
        {
            if (checkLogin() == false)
            {
                return false;
            }
            // A value of one character is rejected, so "/" alone fails as a directory and "*"
            // alone fails as a pattern, while "*.*" passes.
            if (tbSourceDir.Text.Length <= 1)
            {
                MessageBox.Show("Source directory missing", "Error");
                return false;
            }
            if (tbFileName.Text.Length <= 1)
            {
                MessageBox.Show("Source file or pattern missing", "Error");
                return false;
            }

            // The S3 fields are trimmed first, so a value made only of spaces counts as missing;
            // the key also needs at least two characters after trimming.
            if (tb_s3_connection.Text.Trim().Length <= 0)
            {
                MessageBox.Show("S3 Connection missing", "Error");
                return false;
            }
            if (tb_s3_key.Text.Trim().Length <= 1)
            {
                MessageBox.Show("S3 Key missing", "Error");
                return false;
            }

            if (cb_s3_part_size_mb.SelectedIndex < 0)
            {
                MessageBox.Show("File partition size missing", "Error");
                return false;
            }

            return true;


        }
        private void btnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            if (checkLogin() == false)
            {
                return;
            }
            // The source browser needs a connection name, which is why checkLogin runs first.
            GeneralWindow.SSHFileBrowser fileBrowser = new GeneralWindow.SSHFileBrowser(tbConnectionName.Text, true,true);
            fileBrowser.Owner = this;
            fileBrowser.ShowDialog();
            if (fileBrowser.okPressed == true)
            {
                var item = (TreeViewItem)fileBrowser.treeRoot.SelectedItem;
                if (item != null)
                {
                    UserControls.SftpFile sf = (UserControls.SftpFile)item.Header;
                    // Picking a folder takes all of its files through the "*.*" pattern; picking a
                    // file splits it into its parent directory and its own name.
                    if (sf.isFolder == true)
                    {
                        tbSourceDir.Text = sf.fullPath;
                        tbFileName.Text = "*.*";
                    }
                    else
                    {
                        tbSourceDir.Text = sf.parentPath;
                        tbFileName.Text = sf.tbName.Text;
                    }
                }


            }
            // Close runs whether or not the user confirmed, so the browser is closed after every
            // use.
            fileBrowser.Close();

        }



        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (check() == false)
            {
                return;
            }
            okPressed = true;
            Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        private void btnBrowseSSH_Click(object sender, RoutedEventArgs e)
        {
            GeneralWindow.SelectSSHConnection cw = new GeneralWindow.SelectSSHConnection();
            cw.Owner = this;
            try
            {
                cw.ShowDialog();
                if (cw.okPressed == true)
                {
                    tbConnectionName.Text = cw.getSelectedValue();
                }
            }
            catch
            { }
            cw.Close();
        }

        private void btnBrowseS3_Click(object sender, RoutedEventArgs e)
        {
            // The "S3" argument is passed to the general connection picker, which this S3 browse
            // button uses.
            GeneralWindow.SelectGeneralConnection cw = new GeneralWindow.SelectGeneralConnection("S3");
            cw.Owner = this;
            try
            {
                cw.ShowDialog();
                if (cw.okPressed == true)
                {
                    tb_s3_connection.Text = cw.getSelectedValue();
                }
            }
            catch
            { }
            cw.Close();
        }

    }
}
