using System;
using System.Windows;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Redshift
{
    /// <summary>
    /// Interaction logic for CopyIntoRSWindow.xaml
    /// </summary>
    public partial class CopyIntoRSWindow : Window
    {
        /// <summary>
        /// Step being edited; the window reads from it but never writes to it, leaving the
        /// copy-back to showInterface.
        /// </summary>
        private CopyIntoRS step = null;
        public Boolean okPressed = false;
        public ColumnContainer container;

        public CopyIntoRSWindow(CopyIntoRS stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepItem;

            container = new ColumnContainer();
            gridContainer.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            // If fetching storage connections fails, the combo stays empty and the check on Save
            // blocks it until one can be selected.
            try
            {
                foreach (String s in MaestroServerRPC.client.getGeneralConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "AWS S3"))
                {
                    cbConnection.Items.Add(s);
                }
            }
            catch
            {
            }

            // Selects the saved connection when it is in the list; a lone connection is picked
            // even when nothing was saved.
            GlobalVariables.selectComboValue(cbConnection, step.connection);

            if (cbConnection.Items.Count == 1)
            {
                cbConnection.SelectedIndex = 0;
            }

            tbObjectPath.Text = step.objectPath;
            tbFormat.Text = step.format;
            tbFormatOptions.Text = step.formatOptions;
            tbProfileName.Text = step.profileName;

            rbIAM.IsChecked = step.isIAM;
            rbKEY.IsChecked = !step.isIAM;

            foreach (ColumnMeta col in step.outputColumns)
            {
                container.add(col.getSmartColumn());
            }

            foreach (SmartColumn smartColumn in container.lbColumns)
            {
                smartColumn.showOptions(step);
            }
        }

        private void btnLoadKnownStructure_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                SchemaBrowser win = new SchemaBrowser(step.getJobType(), step.getPlatformID(), 1);
                win.Owner = this;
                win.ShowDialog();

                if (win.okPressed)
                {
                    // Replaces the current columns only when the browser returns OK.
                    container.lbColumns.Clear();

                    foreach (SmartColumn col in win.getMppColumnNamesTable())
                    {
                        container.lbColumns.Add(col.clone());
                    }
                }

                win.Close();

                GlobalVariables.CURSOR_ACTIVE();
            }
            catch
            {
            }

            foreach (SmartColumn smartColumn in container.lbColumns)
            {
                smartColumn.showOptions(step);
            }
        }

        private void btnOK_Click(Object sender, RoutedEventArgs e)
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

            if (tbObjectPath.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing object path", "Error");
                return;
            }

            okPressed = true;
            // Hide rather than Close keeps the controls readable by the caller after ShowDialog
            // returns.
            Hide();
        }

        private void btnCancel_Click(Object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }
    }
}
