using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    public partial class ChangeHistoryWindow : Window
    {
        // t_job_meta_history storage keys -> friendly column captions for the
        // history grid.
        private static readonly Dictionary<string, string> HeaderMap =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "version_key",   "Version" },
                { "job_name",      "Job Name" },
                { "job_type",      "Job Type" },
                { "job_description", "Description" },
                { "job_platform",  "Platform" },
                { "job_schedule",  "Schedule" },
                { "lock_id",       "Lock ID" },
                { "job_tags",      "Tags" },
                { "last_comment",  "Comment" },
                { "service_notes", "Service Notes" },
                { "service_url",   "Service URL" },
                { "created_by",    "Created By" },
                { "created_date",  "Created" },
                { "updated_by",    "Updated By" },
                { "updated_date",  "Updated" },
                { "updated_ts",    "Updated (exact)" },
                { "version_path",  "Version Path" },
            };

        /// <summary>
        /// Used both to query the history rows and to fetch the currently deployed job for
        /// comparison.
        /// </summary>
        private readonly string jobName;

        public ChangeHistoryWindow(string jobName)
        {
            InitializeComponent();
            this.jobName = jobName;
            Title = "Change History - " + jobName;
            lblJob.Content = jobName;

            // The context menu is built in code, and Show Changes is its only item.
            ContextMenu cm = new ContextMenu();
            MenuItem miShow = new MenuItem { Header = "Show Changes" };
            miShow.Click += ShowChanges_Click;
            cm.Items.Add(miShow);
            dgHistory.ContextMenu = cm;
            try
            {
                // Single quotes are doubled because the name is concatenated into a quoted SQL
                // literal.
                string safe = (jobName ?? "").Replace("'", "''");
                DataView dv = GlobalVariables.getAbcTableMatrix(
                        "select * from public.t_job_meta_history h where h.job_name = '" + safe +
                        "' order by h.updated_date desc limit 500", true)
                    .getDataTable().DefaultView;
                dgHistory.ItemsSource = dv;
                // The count is the number of rows returned, which the query's limit caps at 500.
                lblCount.Content = "(" + dv.Count + " version(s), newest first, last 500)";
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load change history", ex.Message, ex.StackTrace, this);
            }
        }

        /// <summary>
        /// Opens JobEditor on the selected version with a comparison against
        /// the current saved job.
        /// </summary>
        void ShowChanges_Click(object sender, RoutedEventArgs e)
        {
            if (!(dgHistory.SelectedItem is DataRowView row)) { MessageBox.Show("Select a version row first.", "Show Changes"); return; }
            // A database null comes back as DBNull, whose ToString is empty, so such rows take the
            // no-snapshot branch below.
            string vpath = row["version_path"] == null ? "" : row["version_path"].ToString().Trim();
            if (vpath.Length == 0) { MessageBox.Show("No stored snapshot for this version — Show Changes is available only for saved edits.", "Show Changes"); return; }
            try
            {
                string histXml = GlobalVariables.getFileContentByPath(vpath);
                if (string.IsNullOrEmpty(histXml)) { MessageBox.Show("Could not read the snapshot file for this version.", "Show Changes"); return; }
                // The current job comes compressed from the server and is decompressed here before
                // parsing.
                string curXml = GlobalVariables.zipUnCompress(MaestroServerRPC.client.getDeployedJobFileContentCompressed(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, jobName));
                if (string.IsNullOrEmpty(curXml)) { MessageBox.Show("The current job could not be loaded (was it deleted?).", "Show Changes"); return; }
                XmlDocument hDoc = new XmlDocument(); hDoc.LoadXml(histXml);
                XmlDocument cDoc = new XmlDocument(); cDoc.LoadXml(curXml);
                // The historical detail node is passed first and the current one second, and both
                // are found under the path job/jobDetail.
                JobDiff diff = new JobDiff(hDoc.SelectSingleNode("job/jobDetail"), cDoc.SelectSingleNode("job/jobDetail"));
                UserControls.JobItem ji = new UserControls.JobItem();
                // The editor is loaded with the historical version, not the current one.
                if (!ji.loadFromXmlString(histXml)) { MessageBox.Show("Could not parse the historical version.", "Show Changes"); return; }
                // Show is non-modal, so several comparisons can be open at once. Each is owned by
                // this window.
                JobEditor je = new JobEditor(ji, diff) { Owner = this };
                je.Show();
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", "Failed to open comparison", ex.Message, ex.StackTrace, this);
            }
        }

        // Legible headers: storage key -> caption via HeaderMap, with a generic
        // snake_case prettifier fallback for any column not in the map.
        private void dgHistory_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            string raw = e.PropertyName ?? "";
            string friendly;
            // The lookup ignores case, so a column named JOB_NAME also gets "Job Name".
            e.Column.Header = HeaderMap.TryGetValue(raw, out friendly) ? friendly : prettify(raw);
        }

        /// <summary>
        /// Turns snake_case into title-cased words: "meta_data_date" becomes "Meta Data Date".
        /// Empty pieces from repeated underscores are dropped, and only the first letter of each
        /// word changes.
        /// </summary>
        private static string prettify(string col)
        {
            if (string.IsNullOrEmpty(col)) return col;
            string[] parts = col.Replace('_', ' ').Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++)
                parts[i] = char.ToUpper(parts[i][0]) + (parts[i].Length > 1 ? parts[i].Substring(1) : "");
            return string.Join(" ", parts);
        }
    }
}
