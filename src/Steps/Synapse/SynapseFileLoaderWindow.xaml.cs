using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System;
using System.Windows;

namespace BRALEVAN.Steps.Synapse
{
    /// <summary>
    /// Interaction logic for SynapseFileLoaderWindow.xaml. All settings go back to the step through getAgentArgUI.
    /// </summary>
    public partial class SynapseFileLoaderWindow : Window
    {
        private SynapseFileLoader step;
        public bool okPressed = false;
        public ColumnContainer container;

        public SynapseFileLoaderWindow(SynapseFileLoader step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;

            container = new ColumnContainer();
            gridColumns.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            try
            {
                foreach (string connection in GlobalVariables.getQueryValueTupleList("select connection_name from public.t_connection_general where connection_type_name='AZURE BLOB' order by 1"))
                {
                    cbConnection.Items.Add(connection);
                }
            }
            catch
            {
            }

            foreach (string partitions in new string[] { "auto", "1", "2", "4", "8", "16", "32", "64" })
            {
                cbPartitions.Items.Add(partitions);
            }
            foreach (string format in new string[] { "Parquet", "ORC", "Avro", "CSV", "JSON" })
            {
                cbFileFormat.Items.Add(format);
            }
            foreach (string compression in new string[] { "snappy", "gzip", "lz4", "zstd", "none" })
            {
                cbCompression.Items.Add(compression);
            }

            GlobalVariables.selectComboValue(cbConnection, step.arg.getString("connection_id"));
            cbPartitions.Text = step.arg.getString("partitions");
            cbFileFormat.SelectedIndex = 0;
            GlobalVariables.selectComboValue(cbFileFormat, step.arg.getString("fileFormat"));
            cbCompression.SelectedIndex = 0;
            GlobalVariables.selectComboValue(cbCompression, step.arg.getString("compression"));
            tbObjectPath.Text = step.arg.getString("objectPath");

            // Neither flag set means the target is new.
            rbTemp.IsChecked = step.arg.getBool("isTemp");
            rbExisting.IsChecked = !step.arg.getBool("isTemp") && step.arg.getBool("isExisting");
            rbCreate.IsChecked = !step.arg.getBool("isTemp") && !step.arg.getBool("isExisting");
            rbAppend.IsChecked = step.arg.getBool("isAppend");
            rbUpsert.IsChecked = step.arg.getBool("isUpsert");
            rbTruncate.IsChecked = rbAppend.IsChecked != true && rbUpsert.IsChecked != true;

            foreach (ColumnMeta column in step.outputColumns)
            {
                container.add(column.getSmartColumn());
            }
            // A new step starts with the columns of its input flow.
            if (container.lbColumns.Count == 0 && step.getSourceArrows().Count > 0)
            {
                loadInputColumns();
            }
            container.showOptions(step);
            container.btnRefresh.Click += btnRefresh_Click;

            rbTarget_Click(null, null);
        }

        /// <summary>
        /// An Onstage source hands over its transit columns, as its arrow carries none; any other
        /// input gives the columns of its arrow.
        /// </summary>
        private void loadInputColumns()
        {
            container.clear();
            Onstage onstageStep = getOnstageStep();
            foreach (ColumnMeta column in onstageStep != null ? onstageStep.transitColumns : step.getArrowInput1())
            {
                container.add(column.getSmartColumn());
            }
        }

        private Onstage getOnstageStep()
        {
            // Returns the first Onstage source found, or null when none is linked.
            foreach (StepArrow arw in step.getSourceArrows())
            {
                if (arw.sourceItem is Onstage)
                {
                    return (Onstage)arw.sourceItem;
                }
            }
            return null;
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Without an input there is nothing to reload, so the columns are kept.
            if (step.getSourceArrows().Count > 0)
            {
                loadInputColumns();
            }
            container.showOptions(step);
        }

        private void btnLoadKnownStructure_Click(object sender, RoutedEventArgs e)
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
                // A failed column load has already been reported by the browser, which returns null.
            }

            container.showOptions(step);
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            if (cbConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Please select connection", "Error");
                return;
            }
            try
            {
                GlobalConnection window = new GlobalConnection(step.getJobWindow(), GlobalVariables.getSelectedComboValue(cbConnection), new string[] { "Directory" });
                window.Owner = this;
                window.ShowDialog();
                if (window.okPressed && window.getSelectedItem() != null)
                {
                    tbObjectPath.Text = window.getSelectedItem().PATH;
                }
                window.Close();
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        /// <summary>
        /// Temporary data needs no location.
        /// </summary>
        private void rbTarget_Click(object sender, RoutedEventArgs e)
        {
            bool isTemp = rbTemp.IsChecked == true;
            cbConnection.IsEnabled = !isTemp;
            tbObjectPath.IsEnabled = !isTemp;
            btnBrowse.IsEnabled = !isTemp;
        }

        /// <summary>
        /// Starts from the step's saved arguments, so entries this window does not show are kept.
        /// </summary>
        public AgentArg getAgentArgUI()
        {
            AgentArg arg = new AgentArg(step.arg.getArgData());
            arg.addArg("connection_id", GlobalVariables.getSelectedComboValue(cbConnection));
            arg.addArg("objectPath", tbObjectPath.Text.Trim());
            arg.addArg("partitions", cbPartitions.Text.Trim());
            arg.addArg("fileFormat", cbFileFormat);
            arg.addArg("compression", cbCompression);
            arg.addArg("isTemp", rbTemp);
            arg.addArg("isExisting", rbExisting);
            arg.addArg("isTruncate", rbTruncate);
            arg.addArg("isAppend", rbAppend);
            arg.addArg("isUpsert", rbUpsert);
            return arg;
        }

        private bool check()
        {
            if (rbTemp.IsChecked != true)
            {
                if (cbConnection.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select connection", "Error");
                    return false;
                }
                if (tbObjectPath.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Missing path", "Error");
                    return false;
                }
            }
            if (cbPartitions.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing partitions", "Error");
                return false;
            }
            if (container.lbColumns.Count == 0)
            {
                MessageBox.Show("Missing column(s)", "Error");
                return false;
            }
            foreach (SmartColumn column in container.lbColumns)
            {
                if (!column.check())
                {
                    MessageBox.Show("Invalid column: " + column.tbColumnName.Text, "Error");
                    return false;
                }
            }
            return true;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }
    }
}
