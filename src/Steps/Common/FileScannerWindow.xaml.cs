/*
 * Edits a file-scanner step in a modal dialog. The constructor copies the step's saved scan
 * command, watermark settings, connection, SQL text and match type into the controls, and puts a
 * placeholder find command in an empty command box. Save and Cancel only set okPressed and hide
 * the window, so the values stay readable in the controls. Test runs the command through the
 * Maestro RPC client and shows the first lines of its output.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for FileScannerWindow.xaml
    /// </summary>
    public partial class FileScannerWindow : System.Windows.Window
    {
        /// <summary>
        /// Step being edited; its values are read into the controls once, in the constructor.
        /// </summary>
        private FileScanner step;

        /// <summary>
        /// Set true only by a Save that passes validation; Cancel leaves it false.
        /// </summary>
        public bool okPressed;
        /// <summary>
        /// Placeholder shown when the step has no command; btnSave refuses to accept it unchanged.
        /// </summary>
        public string defaultScan = "find /home -name *pattern*.csv.gz 2>>/dev/null";
        public FileScannerWindow(FileScanner step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = step_in;
            this.tbScanCommand.Text = step.scan_command;
            this.checkUseWatermark.IsChecked = step.use_watermark;
            // The saved watermark name is shown upper-cased and with surrounding spaces removed.
            this.tbWatermarkName.Text = step.watermark_name.ToUpper().Trim();
            if (this.tbScanCommand.Text.Length == 0)
                this.tbScanCommand.Text = defaultScan;
            // Fills the combo with connection names from the job window before one is selected
            // from the step.
            step.getJobWindow().populateOnstageConnections(this.cbConnection);
            this.checkIgnoreFeature.IsChecked = this.step.useIgnoreFeature;
            GlobalVariables.selectComboConnectionName(this.cbConnection, step.connection);
            this.tbQuery.Text = step.sql;
            // scanType holds the name of a radio button; an empty or unrecognised value falls
            // through to the last branch.
            if(GlobalVariables.match(step.scanType,"rbMatches"))
                this.rbMatches.IsChecked = true;
            else if(GlobalVariables.match(step.scanType,"rbContains"))
                this.rbContains.IsChecked = true;
            else if (GlobalVariables.match(step.scanType,"rbStartsWith"))
                this.rbStartsWith.IsChecked = true;
            else if (GlobalVariables.match(step.scanType, "rbEndsWith"))
                this.rbEndsWith.IsChecked = true;
            else
            {
                // Defaults to "ends with" and clears the other three choices.
                this.rbEndsWith.IsChecked = true;
                this.rbMatches.IsChecked = false;
                this.rbContains.IsChecked = false;
                this.rbStartsWith.IsChecked = false;
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The placeholder text counts as no command, so the dialog stays open until the user
            // edits it.
            if (GlobalVariables.match(this.tbScanCommand.Text, this.defaultScan))
                System.Windows.MessageBox.Show("Please enter scan command", "Error");
            else if (this.tbScanCommand.Text.Length > 0)
            {
                this.okPressed = true;
                // Hide rather than Close, which ends the modal dialog but keeps the controls
                // alive.
                this.Hide();
            }
            else
                System.Windows.MessageBox.Show("Please enter scan command", "Error");
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }

        private void btnTest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Piping into head limits the output to its first lines (ten by default) so the
                // message box stays small.
                var scanTestCommand = tbScanCommand.Text + " | head";
                // The RPC returns compressed output, which zipUnCompress expands before it is
                // shown.
                System.Windows.MessageBox.Show(GlobalVariables.zipUnCompress(
                    MaestroServerRPC.client.runLocalShellGetCompressedResult(
                        MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, scanTestCommand)), "Result");
            }catch(System.SystemException es)
            {
                // Only SystemException and its subclasses are caught and shown; other exceptions
                // propagate.
                GeneralWindow.MaestroMessageBox.Show("Error", es, this);
            }
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
