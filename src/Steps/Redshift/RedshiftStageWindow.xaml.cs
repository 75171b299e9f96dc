/*
 * Dialog behind RedshiftStage.showInterface. It fills a connection combo from the server, shows
 * the step's prefix and authentication choice, and hosts a ColumnContainer for the column list.
 * Columns start from the step's saved outputColumns, or from its inputColumns when none are saved.
 * Save and Cancel set okPressed and hide the window, so the caller can read the controls after
 * ShowDialog returns.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.UserControls;
using System;
using System.Windows;

namespace BRALEVAN.Steps.Redshift
{
    /// <summary>
    /// Interaction logic for RedshiftStageWindow.xaml
    /// </summary>
    public partial class RedshiftStageWindow : Window
    {
        RedshiftStage step;
        public ColumnContainer container;
        public Boolean okPressed;

        public RedshiftStageWindow(RedshiftStage step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;

            container = new ColumnContainer();
            gridContainer.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            try
            {
                // Lists the server's "AWS S3" connections. Any failure is swallowed and leaves the
                // combo empty, in which case Save reports "Missing connection".
                foreach (String s in MaestroServerRPC.client.getGeneralConnections(MaestroServerRPC.TOKEN,
                                                                    MaestroServerRPC.MUSER,
                                                                    "AWS S3"))
                {
                    cbConnection.Items.Add(s);
                }
            }
            catch
            {
            }

            // If the stored connection is not in the list, the first listed connection is selected
            // instead, so an unknown name is silently replaced on Save.
            GlobalVariables.selectComboValue(cbConnection, step.connection);
            if (cbConnection.SelectedIndex < 0 && cbConnection.Items.Count > 0)
            {
                cbConnection.SelectedIndex = 0;
            }

            tbPrefix.Text = step.prefix;
            
            container.btnRefresh.Click += btnRefresh_Click;
            container.showOptions(step);
            container.setColumns(step.outputColumns);
           
            // No saved output columns yet: start from the input columns, as the Refresh button
            // would.
            if (container.lbColumns.Count == 0)
            {
                btnRefresh_Click(null, null);
            }
            container.showOptions(step);

         
            // rbIAM and rbKEY are kept opposite, so exactly one reflects step.isIAM.
            if (step.isIAM)
            {
                rbIAM.IsChecked = true;
                rbKEY.IsChecked = false;
            }
            else
            {
                rbIAM.IsChecked = false;
                rbKEY.IsChecked = true;
            }
        }

        /// <summary>
        /// Reloads the columns from step.inputColumns and overwrites each column's data type text
        /// with getSparktCastedDataType for the step's job type, discarding any edits.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            container.setColumns(step.inputColumns);
            for (int i = 0; i < container.lbColumns.Count; i++)
            {
                SmartColumn column = container.lbColumns[i];
                column.cbDataType.Text = column.getSparktCastedDataType(step.getJobType());
            }
            container.showOptions(step);
        }

        /// <summary>
        /// Checks run in order (columns, connection, prefix), and only the first failure is shown.
        /// Hide rather than Close ends ShowDialog while keeping the controls readable to the
        /// caller.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (container.lbColumns.Count == 0)
            {
                MessageBox.Show("Missing column(s)", "Error");
                return;
            }

            if (cbConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Missing connection", "Error");
                return;
            }

            if (tbPrefix.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing prefix path", "Error");
                return;
            }

            okPressed = true;
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }
    }
}
