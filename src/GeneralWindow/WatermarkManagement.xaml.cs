/*
 * Lets a user find jobs by name, see the low and high watermarks of each job's latest batch run,
 * and edit or clear them. A search fills the grid from the refresh query. Selecting a row copies
 * its watermarks, quoted, into the two text boxes. Set or Reset builds an update from the update
 * template, then searches again so the grid shows the new values. Every handler reads the job id
 * and run number from columns 6 and 7 of the grid row, so they all depend on the refresh query's
 * column order.
 */
using System;
using System.Linq;
using BRALEVAN.MetaData;
using System.Windows;
using System.Windows.Controls;
using System.Data;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for WatermarkManagement.xaml
    /// </summary>
    public partial class WatermarkManagement : Window
    {
        /// <summary>
        /// Numbers each job's runs from the newest batch run downwards and keeps number 1, giving
        /// one row per job; the name filter is a case-insensitive substring match, capped at 1000
        /// rows.
        /// </summary>
        private string refreshSQLTemplate = @"select * from 
(
select
	j.job_nm as job_name,
	job_status_cd,
    job_lowwater_mark,	
    job_highwater_mark,
	to_char(jr.create_ts,'YYYY-MM-DD HH24:MI:SS') as watermark_date,
	row_number() over (partition by j.job_id order by batch_run_num desc) as is_latest_run,
    j.job_id,
    jr.batch_run_num
FROM public.batch_cycle_run_job jr
join public.job j on jr.job_id = j.job_id
where upper(j.job_nm) like upper('%$NAME%')
)K
where is_latest_run = 1
order by job_name
limit 1000";

        /// <summary>
        /// Updates the given run plus every run at or above the job's newest non-COMPLETE run; when
        /// all runs are COMPLETE the subquery gives null, so only $RUN matches. Example: runs 5
        /// COMPLETE, 6 FAILED and 7 COMPLETE with $RUN 7 updates runs 6 and 7.
        /// </summary>
        private string updateTemplate = @"update public.batch_cycle_run_job
set
	job_lowwater_mark = $LOW,
	job_highwater_mark = $HIGH
where job_id = $ID
and (
	batch_run_num >= (
		select max(batch_run_num)
		from public.batch_cycle_run_job
		where job_status_cd != 'COMPLETE'
		and job_id = $ID
		)
	or batch_run_num = $RUN
	)";

        public WatermarkManagement()
        {
            InitializeComponent();             
            // Issues an update only if a row is already selected.
            btnSetWatermark_Click(null, null);  
        }
        public WatermarkManagement(string searchSeed)
        {
            InitializeComponent();
            // A null seed becomes empty, so the filter matches every job name.
            tbSearch.Text = searchSeed == null ? "" : searchSeed;
            btnSearch_Click(null, null);
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so a failed query leaves an empty grid rather than stale rows.
                dgResult.ItemsSource = null;
                // Quotes in the search text are doubled so they stay inside the LIKE string
                // literal.
                TableMatrix rs = GlobalVariables.getAbcTableMatrix(refreshSQLTemplate.Replace("$NAME", this.tbSearch.Text.Replace("'", "''")), true);
                dgResult.ItemsSource = rs.getDataTableUpper().DefaultView;
            }
            catch (SystemException ex)
            {
                 MaestroMessageBox.Show("Error", ex, this);
            }

        }

        private void btnSetWatermark_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.dgResult.SelectedIndex >= 0)
                {
                    DataRowView drv = (DataRowView)this.dgResult.SelectedItem;
                    string id = drv[6].ToString().Trim();
                    string run = drv[7].ToString().Trim();
                    GlobalVariables.executAbcQuery(this.updateTemplate.Replace("$LOW", toSqlLiteral(this.tbLowValue.Text)).Replace("$HIGH", toSqlLiteral(this.tbHighValue.Text)).Replace("$ID", id).Replace("$RUN", run));
                    btnSearch_Click(sender, e);
                }
            }
            catch (SystemException ex)
            {
                 MaestroMessageBox.Show("Error", ex, this);
            }

        }

        // Turns the watermark text box value into a SQL string literal, or null when empty / "null".
        private static string toSqlLiteral(string text)
        {
            string value = (text ?? "").Trim();
            if (value.Length == 0 || string.Equals(value, "null", StringComparison.OrdinalIgnoreCase))
            {
                return "null";
            }
            // Strips the quotes the selection handler adds, so 'abc' comes back as 'abc' rather
            // than '''abc'''; inner quotes are then doubled, so O'Neil becomes 'O''Neil'.
            if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
            {
                value = value.Substring(1, value.Length - 2);
            }
            return "'" + value.Replace("'", "''") + "'";
        }

        // Reset the watermarks of all workflows in the current results (clear low + high so their tables reload),
        // then re-search so the grid refreshes. Same update used by Set, but with null values.
        private void btnResetBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DataView dv = dgResult.ItemsSource as DataView;
                if (dv == null || dv.Count == 0)
                {
                    MessageBox.Show("Search for the workflows first -- there are no results to reset.", "Reset Batch Watermarks");
                    return;
                }
                if (MessageBox.Show("This resets (sets to null) the low + high watermarks for ALL " + dv.Count + " workflow(s) in the current results, so their tables reload on the next run.\n\nContinue?",
                    "Reset Batch Watermarks", MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes)
                {
                    return;
                }

                int reset = 0;
                // Each row gets its own update; an exception stops the loop, leaving earlier rows
                // already changed and skipping the refresh and summary.
                foreach (DataRowView drv in dv)
                {
                    string id = drv[6].ToString().Trim();
                    string run = drv[7].ToString().Trim();
                    GlobalVariables.executAbcQuery(this.updateTemplate.Replace("$LOW", "null").Replace("$HIGH", "null").Replace("$ID", id).Replace("$RUN", run));
                    reset++;
                }
                btnSearch_Click(sender, e); // refresh the grid
                MessageBox.Show("Reset watermarks for " + reset + " workflow(s).", "Reset Batch Watermarks");
            }
            catch (SystemException ex)
            {
                 MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private void dgResult_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any error here is swallowed, leaving the text boxes as they were.
            try
            {
                if (this.dgResult.SelectedIndex >= 0)
                {
                DataRowView drv = (DataRowView)this.dgResult.SelectedItem;

                // Watermarks are shown quoted, or as null when empty, in the same form
                // toSqlLiteral accepts back.
                this.tbLowValue.Text = drv[2].ToString();

                this.tbHighValue.Text = drv[3].ToString();

                if (GlobalVariables.isNullOrEmpty(this.tbHighValue.Text))
                {
                    this.tbHighValue.Text = "null";
                }
                else
                {
                    this.tbHighValue.Text = "'" + this.tbHighValue.Text + "'";
                }

                if (GlobalVariables.isNullOrEmpty(this.tbLowValue.Text))
                {
                    this.tbLowValue.Text = "null";
                }
                else
                {
                    this.tbLowValue.Text = "'" + this.tbLowValue.Text + "'";
                }

                this.grpWatermark.Header = "Set Watermark Value For (" + drv[0].ToString() + ")";
                }
            }
            catch 
            {
            }

        }
    }
}
