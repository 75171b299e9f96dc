/*
 * Lets the user view and change the email alert condition for jobs. btnSearchWorkflow_Click lists
 * the jobs whose lowercase name contains the search text, left-joined to their row in
 * public.t_job_alert_setting; it runs on load and after each save. btnOK_Click applies the chosen
 * condition to every selected row, inserting a setting for INACTIVE rows and updating the rest,
 * then repeats the search.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for EmailAlertManagement.xaml
    /// </summary>
    public partial class EmailAlertManagement : Window
    {
        public EmailAlertManagement()
        {
            InitializeComponent();
            cbCondition.Items.Add("WF_SUCCESS");
            cbCondition.Items.Add("WF_FAILED");
            cbCondition.Items.Add("WF_ALL_STATE");
            // Index 2 selects WF_ALL_STATE as the default; "<empty>" is added afterwards and is
            // not selected.
            cbCondition.SelectedIndex = 2;
            cbCondition.Items.Add("<empty>");
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a SQL string literal, and turns null
        /// into an empty string; for example it's becomes it''s.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            int cnt = dgResult.SelectedItems.Count;
            if (cnt == 0) return;

            if (MessageBox.Show("Modify alert settings for selected " + cnt + " items?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                try
                {
                    string sql = "";
                    // Columns are read by position (0 job name, 1 connection name, 3 setting
                    // state), which matches the select order in btnSearchWorkflow_Click.
                    foreach (System.Data.DataRowView row in dgResult.SelectedItems)
                    {
                        // INACTIVE means the left join found no setting row, so one is inserted;
                        // ACTIVE rows already have one and are updated by job name.
                        if (row[3].ToString().Equals("INACTIVE"))
                            sql = "insert into public.t_job_alert_setting(job_name,connection_name,alert_condition) values('" + sqlText(row[0].ToString()) + "','" + sqlText(row[1].ToString()) + "','" + sqlText(GlobalVariables.getSelectedComboValue(cbCondition)) + "')";
                        else
                            sql = "update public.t_job_alert_setting set alert_condition='" + sqlText(GlobalVariables.getSelectedComboValue(cbCondition)) + "' where job_name='" + sqlText(row[0].ToString()) + "'";

                        // Each statement runs on its own; if one throws, the loop stops and the
                        // statements already run stay executed.
                        GlobalVariables.executeJdbcQuery("ABC", "sqlmaestro", sql);
                    }
                    // Reloads the grid so each row shows its new state and condition.
                    btnSearchWorkflow_Click(null, null);
                    MessageBox.Show("Done");
                }
                catch (SystemException ex)
                {
                    MaestroMessageBox.Show("Error", "Failed to update alert settings", ex.Message, ex.StackTrace, this);
                }

            }

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void btnSearchWorkflow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string sql =
@"select
j.job_nm as _job_name,
'SMTP' as _connection_name,
coalesce(s.alert_condition,'<empty>') as _alert_condition,
case when s.job_name is not null then 'ACTIVE' else 'INACTIVE' end as _setting_state
from public.job j
left join public.t_job_alert_setting s on j.job_nm = s.job_name
where lower(j.job_nm) like '%$SEARCH%' order by 1";

                dgResult.ItemsSource = null;
                // The search text is lowercased, trimmed and quote-escaped before it replaces
                // $SEARCH inside the like pattern. An empty box gives '%%', which matches every
                // non-null job name.
                TableMatrix source = GlobalVariables.getAbcTableMatrix(sql.Replace("$SEARCH", sqlText(tbSearch.Text.ToLower().Trim())), true);
                dgResult.ItemsSource = source.getDataTableUpper().DefaultView;
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            btnSearchWorkflow_Click(null, null);
        }
    }
}
