/*
 * Adds one cron calendar entry, made of a cron string, a group and a description, to the
 * cron_schedule_meta table through an RPC query. Existing rows come from the caller's DataGrid,
 * with columns 0 = cron, 1 = group and 2 = description. That grid feeds both the group drop-down
 * and the duplicate check. The apply handler validates and normalizes the fields and builds the
 * five-part cron string. It then inserts the row only if no existing row has the same cron, and
 * hides the window on success so the caller can read okPressed.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for CronCalendarEdit.xaml
    /// </summary>
    public partial class CronCalendarEdit : Window
    {
        /// <summary>
        /// The caller's calendar grid; it is only read, never changed, here.
        /// </summary>
        private DataGrid dgCalendar;
        public bool okPressed = false;
        public CronCalendarEdit(DataGrid dg_calendar)
        {
            InitializeComponent();
            dgCalendar = dg_calendar;
            // The handlers are attached before the counter is first set, so the counter shows the
            // starting text length right away.
            descText.TextChanged += DescText_TextChanged;
            charText.Text = descText.Text.Length.ToString();
            createCheck.Checked += CreateCheck_Checked;
            createCheck.Unchecked += CreateCheck_Unchecked;
            loadGroupTypes();
        }
        private void CreateCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            if (createCheck.IsChecked == false)
            {
                groupTypeCombo.IsEditable = false;
            }
        }
        /// <summary>
        /// Switches the combo to free text with a placeholder; applyBtn_Click rejects the
        /// placeholder if it is left unchanged.
        /// </summary>
        private void CreateCheck_Checked(object sender, RoutedEventArgs e)
        {
            if (createCheck.IsChecked == true)
            {
                groupTypeCombo.IsEditable = true;
                groupTypeCombo.Text = "<ENTER_GROUP_NAME>";
            }
        }
        /// <summary>
        /// Builds a distinct list of group names from column 1, keeping the order of first
        /// appearance.
        /// </summary>
        private void loadGroupTypes()
        {
            groupTypeCombo.Items.Clear();
            foreach (DataRowView rv in dgCalendar.Items)
            {
                if (!GlobalVariables.valueExists(rv[1].ToString(), groupTypeCombo))
                {
                    groupTypeCombo.Items.Add(rv[1].ToString());
                }
            }
        }
        private void DescText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Apostrophes are stripped and the text is capped at 64 characters; resetting Text
            // would otherwise put the caret at the start, so it is moved back to the end.
            descText.Text = descText.Text.Replace("'", "");
            charText.Text = descText.Text.Length.ToString();
            if (descText.Text.Length > 64)
            {
                descText.Text = descText.Text.Substring(0, 64);
                descText.CaretIndex = descText.Text.Length;
            }
        }
        /// <summary>
        /// Only the cron string in column 0 is compared, so group_name has no effect; a hit also
        /// shows a message naming the existing row.
        /// </summary>
        private bool calendarExists(string cron_data, string group_name)
        {
            foreach (DataRowView rv in dgCalendar.Items)
            {
                if (GlobalVariables.match(rv[0].ToString(), cron_data))
                {
                    MessageBox.Show("Calendar schedule already exists for cron entry: " + cron_data + ", in group: " + rv[1].ToString() + ", with description:\n" + rv[2].ToString());
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Makes a value fit inside a quoted SQL literal, so "it's" becomes "it''s"; null becomes
        /// an empty string.
        /// </summary>
        private static string sqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        private void applyBtn_Click(object sender, RoutedEventArgs e)
        {
            // A new group name must not already be listed and must not be the placeholder; this
            // check runs on the raw, untrimmed text.
            if (createCheck.IsChecked == true)
            {
                if (GlobalVariables.valueExists(groupTypeCombo.Text, groupTypeCombo) || GlobalVariables.match("<ENTER_GROUP_NAME>", groupTypeCombo.Text))
                {
                    MessageBox.Show("Invalid group type or it already exists", "Error");
                    return;
                }
            }
            if (createCheck.IsChecked == false && groupTypeCombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a group type", "Error");
                return;
            }
            if (descText.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing description", "Error"); return;
            }
            if (minPartText.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing minute part", "Error"); return;
            }
            if (hrPartText.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing hour part", "Error"); return;
            }
            if (dayOfMonthText.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing day of month part", "Error"); return;
            }
            if (monthText.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing month part", "Error"); return;
            }
            if (dayOfWeekText.Text.Trim().Length == 0)
            {
                MessageBox.Show("Missing day of week part part", "Error"); return;
            }
            descText.Text = descText.Text.Trim();
            minPartText.Text = minPartText.Text.Trim();
            hrPartText.Text = hrPartText.Text.Trim();
            dayOfMonthText.Text = dayOfMonthText.Text.Trim();
            monthText.Text = monthText.Text.Trim();
            dayOfWeekText.Text = dayOfWeekText.Text.Trim();
            // New group names are normalized before use; for example " my group " becomes
            // "MY_GROUP".
            if (createCheck.IsChecked == true)
            {
                groupTypeCombo.Text = groupTypeCombo.Text.Trim().ToUpper().Replace(" ", "_");
            }
            descText.Text = descText.Text.ToUpper().Trim();
            // Joins the five trimmed fields with single spaces, giving for example "0 6 * * 1-5".
            string cron = minPartText.Text + " " + hrPartText.Text + " " + dayOfMonthText.Text + " " + monthText.Text + " " + dayOfWeekText.Text;
            string grp_name = "USR_GRP";
            if (createCheck.IsChecked == true)
            {
                grp_name = groupTypeCombo.Text;
            }
            else
            {
                grp_name = groupTypeCombo.SelectedValue.ToString().Trim();
            }
            // The insert is skipped when a matching cron already exists; the window stays open and
            // okPressed keeps its value.
            if (!calendarExists(cron, grp_name))
            {
                string sqlS1 = "insert into cron_schedule_meta values('" + sqlValue(cron) + "','" + sqlValue(grp_name) + "','" + sqlValue(descText.Text) + "')";

                try
                {
                    // Success means at least one row was affected; a zero count leaves the window
                    // open with okPressed set to false.
                    if (MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, sqlS1) > 0)
                    {
                        MessageBox.Show("Calendar Added...\n\n" +
                            "Group Type  : " + grp_name + "\n" +
                            "Description : " + descText.Text + "\n" +
                            "Cron Value  : " + cron + "\n\n" +
                            "This calendar will be visible when creating/modifying a workflow schedule..", "Success");
                        okPressed = true;
                        Hide();
                    }
                    else
                    {
                        okPressed = false;
                    }
                }
                catch (System.SystemException ex)
                {
                    MaestroMessageBox.Show("Error", "Error adding calendar", ex.Message, ex.StackTrace, this);
                    okPressed = false;
                }
            }
        }
        private void exitBtn_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }
    }
}
