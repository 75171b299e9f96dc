/*
 * Dialog that edits a RemoteFileScanner step. It lists every connection in
 * public.t_connection_general except those of type LOCALFS, and it preloads the step's connection,
 * scan key, watermark flag and watermark name. It also lets the user browse the chosen connection
 * to pick a path. Save and Cancel only set okPressed and hide the window. The controls stay
 * filled, so the caller can read them back after ShowDialog returns and then close the window.
 */
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for RemoteFileScannerWindow.xaml
    /// </summary>
    public partial class RemoteFileScannerWindow : System.Windows.Window
    {
        /// <summary>
        /// Supplies the initial control values and the job window for the browser; the window never
        /// writes back to it.
        /// </summary>
        private RemoteFileScanner step;
        public bool okPressed = false;
        public RemoteFileScannerWindow(RemoteFileScanner step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;
            // A failed query is reported but not rethrown. The dialog still opens with an empty
            // connection list, and Save then stops at the missing-connection check.
            try
            {
                List<string> connections = GlobalVariables.getQueryValueTupleList("select connection_name from public.t_connection_general where connection_type_name!='LOCALFS' order by 1").ToList();
                foreach (string s in connections)
                    cbConnection.Items.Add(s);
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load connection list", ex.Message, ex.StackTrace, this);
            }
            GlobalVariables.selectComboValue(cbConnection, step.connection_name);
            tbScanKey.Text = step.scan_key;
            checkUseWatermark.IsChecked = step.use_watermark;
            // The stored watermark name is shown upper-cased and trimmed, so the caller reads back
            // that normalised form unless the user retypes it.
            tbWatermarkName.Text = step.watermark_name.ToUpper().Trim();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (cbConnection.SelectedIndex < 0)
            {
                _ = MessageBox.Show("Missing connection name");
                return;
            }
            if (tbScanKey.Text.Length == 0)
            {
                _ = MessageBox.Show("Missing prefix to scan");
                return;
            }
            // The watermark name is required whether or not checkUseWatermark is ticked.
            if (tbWatermarkName.Text.Length == 0)
            {
                _ = MessageBox.Show("Must contain watermark name even if you don't use it");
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

        private void btnTest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no connection chosen, the click does nothing.
                if (cbConnection.SelectedIndex >= 0)
                {
                    // Opens the browser on the selected connection, starting at the current scan
                    // key, with File and Directory as the item kinds. A confirmed, non-null
                    // selection replaces the scan key with that item's PATH.
                    GlobalConnection connectionWindow = new GlobalConnection(step.getJobWindow(), cbConnection.SelectedValue.ToString(), tbScanKey.Text, new string[] { "File", "Directory" });
                    connectionWindow.Owner = this;
                    connectionWindow.ShowDialog();
                    if (connectionWindow.okPressed)
                    {
                        MaestroDataObject i = connectionWindow.getSelectedItem();
                        if (i != null)
                        {
                            tbScanKey.Text = i.PATH;
                        }
                    }
                    connectionWindow.Close();
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

    }

}
