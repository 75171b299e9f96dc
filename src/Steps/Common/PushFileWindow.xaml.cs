/*
 * Modal editor for a PushFile step. The constructor fills the connection combo from two database
 * queries, then shows the step's path, auto-clean flag, connection and flag settings. Save
 * enforces a connection, a path and the one-or-N flag naming rule before setting okPressed and
 * hiding. The browse button lets the user pick the path from the chosen connection.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for PushFileWindow.xaml
    /// </summary>
    public partial class PushFileWindow : Window
    {
        public bool okPressed = false;
        private PushFile step;

        public PushFileWindow(PushFile step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);    

            step = step_in;

            try
            {
                // If this first query fails, a message box shows the error with its stack trace,
                // and the combo then holds only names from the second query.
                List<string> conns = GlobalVariables.getQueryValueTupleList("select connection_name from public.t_connection_general order by 1").ToList();
                foreach(string conn in conns)
                {
                    cbConnection.Items.Add(conn);
                }
            }
            catch (System.SystemException se)
            {
                MaestroMessageBox.Show("Error", "Failed to load connection list", se.Message, se.StackTrace, this);
            }

            // append local pseudo connection as well
            try
            {
                // Names from this second query are appended after the first list; any failure here
                // is silently ignored.
                List<string> hdfsConnections = GlobalVariables.getQueryValueTupleList("select connection_nm from connection2 where connection_type_cd='H' order by 1").ToList();
                foreach (string conn in hdfsConnections)
                {
                    cbConnection.Items.Add(conn);
                }
            }
            catch { }

            this.checkAutoClean.IsChecked = step.is_autoclean;
            this.tbFolderPath.Text = step.destination_path;
            // The saved selection is applied after both lists are loaded, so a saved name from
            // either list can match.
            GlobalVariables.selectComboValue(cbConnection, step.connection_name);

            // flags
            this.cbFlag.IsChecked = step.sendFlag;
            this.cb1Flag.IsChecked = step.send1Flag;
            this.tbFlagFileName.Text = step.flagFileName;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (cbConnection.SelectedIndex < 0) { MessageBox.Show("Please select connection", "Error"); okPressed = false; return; }
            if (this.tbFolderPath.Text.Trim().Length == 0) { MessageBox.Show("Please enter destination path", "Error"); okPressed = false; return; }

            // check 1 or N flags rule
            if (this.cbFlag.IsChecked.GetValueOrDefault())
            {
                // $file is matched case-insensitively, so "$FILE.flag" counts too. For example,
                // one flag named "$file.flag" is rejected here, while N flags named "done.flag"
                // are rejected by the next check.
                if(this.cb1Flag.IsChecked.GetValueOrDefault() && this.tbFlagFileName.Text.ToLower().Contains("$file"))
                {
                    MessageBox.Show("Sending 1 flag requires static file name, please remove $file reference and change it static", "Error"); okPressed = false; return;
                }

                if (this.cb1Flag.IsChecked == false && this.tbFlagFileName.Text.ToLower().Contains("$file") == false)
                {
                    MessageBox.Show("Sending N flag(s) requires $file variable, please rename flag file to include $file", "Error"); okPressed = false; return;
                }
            }

            // With N flags, an empty name has already failed above because it lacks $file. So this
            // check catches an empty or spaces-only name in one-flag mode.
            if(this.cbFlag.IsChecked.GetValueOrDefault() && this.tbFlagFileName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing flag file name", "Error"); okPressed = false; return;
            }

            okPressed = true;
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void btnBrowseConnection_Click(object sender, RoutedEventArgs e)
        {
            // Browsing needs a connection; with none selected, the click does nothing.
            if (this.cbConnection.SelectedIndex >= 0)
            {
                // Passes the job window, the selected connection's name and the strings "File" and
                // "Directory" to the browser.
                GlobalConnection win = new GlobalConnection(this.step.getJobWindow(), this.cbConnection.SelectedValue.ToString(), new string[] { "File", "Directory" });
                win.Owner = this;
                win.ShowDialog();
                if (win.okPressed)
                {
                    MaestroDataObject selObj = win.getSelectedItem();
                    if (selObj != null)
                    {
                        // Only the path is taken from the pick; a null selection leaves the text
                        // as it was.
                        this.tbFolderPath.Text = selObj.PATH;
                    }
                }
                win.Close();
            }
            
        }
    }
}
