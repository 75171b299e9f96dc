/*
 * A WPF row showing one cron line and the workflow name pulled out of it. It is highlighted yellow
 * while not deployed. updateScheduleInformation fills the label from a DataGrid row whose first
 * column starts the cron line.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Lógica de interacción para ScheduledItem.xaml
    /// </summary>
    public partial class ScheduledItem : UserControl
    {
        /// <summary>
        /// deployed and the background are set together here, so the colour matches the flag;
        /// writing the public field directly skips the colour change.
        /// </summary>
        public void setDeployed(bool state) { deployed = state; if (deployed) { Background = System.Windows.Media.Brushes.Transparent; } else { Background = System.Windows.Media.Brushes.Yellow; } }
        public bool deployed = true;

        public ScheduledItem(string cron_data)
        {
            InitializeComponent();
            tbCronData.Text = cron_data;
            parseCronData(cron_data);
        }

        public void parseCronData(string cron_data)
        {
            tbCronData.Text = cron_data;
            try
            {
                // The text after the marker is taken up to its first space, and slashes are
                // removed. For example, "$MAESTRO_DEPLOYED_FILES_DIR/wf_load arg" gives "wf_load".
                // A line without the marker makes index [1] throw.
                string wf = tbCronData.Text.Replace("$MAESTRO_DEPLOYED_FILES_DIR", "|").Split('|')[1].Split(' ')[0].Replace("/", "");
                tbWorkflow.Text = wf.Trim();
            }
            catch { tbWorkflow.Text = "ERROR Parsing"; }
        }

        public bool updateScheduleInformation(DataGrid dg)
        {
            foreach (System.Data.DataRowView row in dg.Items)
            {
                // The first row whose column 0 plus " . ~/.env_integrator" prefixes the cron line
                // wins, and its column 2 is shown.
                if (tbCronData.Text.StartsWith(row[0].ToString() + " . ~/.env_integrator"))
                {
                    labelInfo.Content = row[2].ToString();
                    return true;
                }
            }
            labelInfo.Content = "Error detecting valid schedule";
            return false;
        }
    }
}
