/*
 * Lets the user choose a deployed job, reads PUSHFILE steps from its saved XML, and lists the
 * table and S3 object path each one wrote, so tables can be picked for ingestion. loadPipelines
 * fetches the job XML and passes it to parseExportPipelines, which fills allItems; applyFilter
 * then shows a filtered copy in the list. On Generate, the form is checked and its values are
 * copied into the public fields, okPressed is set, and the window hides for the caller to read
 * them. Changing the chosen job clears the parsed list, so the job must be loaded again.
 */
using BRALEVAN.MaestroService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Serialization;
using Path = System.IO.Path;

namespace BRALEVAN.GeneralWindow
{
    public partial class GenerateIngestionWindow : Window
    {
        public GenerateIngestionWindow()
        {
            InitializeComponent();
            // populate the export job picker and S3 connection list from the server.
            try
            {
                // A server failure here is swallowed and leaves this combo empty; the same holds
                // for the connection list below.
                foreach (string job in MaestroServerRPC.client.getDeployedJobFileNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER))
                    cbSourceJob.Items.Add(job);
            }
            catch { }
            try
            {
                foreach (string con in MaestroServerRPC.client.getGeneralConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "AWS S3"))
                    cbS3Connection.Items.Add(con);
            }
            catch { }
            // The first connection is preselected so the S3 check in btnGenerate_Click passes
            // without an explicit choice.
            if (cbS3Connection.Items.Count > 0) cbS3Connection.SelectedIndex = 0;
        }

        /// <summary>
        /// These fields are set only by btnGenerate_Click and keep their defaults after Cancel.
        /// </summary>
        public bool okPressed = false;
        public string SourceJob = "";
        public string S3Connection = "";
        public string Database = "";
        public string Schema = "";
        public bool IsIAM = true;
        public bool IsCreate = true;
        public bool UseFirstColumnAsKey = false;
        public List<IngestItem> SelectedItems = new List<IngestItem>();
        /// <summary>
        /// Holds the full parsed list; the list box only ever gets filtered copies, whose entries
        /// are the same IngestItem objects.
        /// </summary>
        readonly List<IngestItem> allItems = new List<IngestItem>();

        /// <summary>One importable table/file parsed from the export job's JDBCTARGETPARQUET→PUSHFILE pipelines.</summary>
        public class IngestItem
        {
            public string Table;       // target table name
            public string ObjectPath;  // S3 object path written by the PUSHFILE step
            public int PushStepId;     // the PUSHFILE step that wrote the path
            public bool WatermarkEnabled;
            /// <summary>
            /// Pads the table name to 40 characters so paths line up for shorter names; a null
            /// Table prints as empty.
            /// </summary>
            public override string ToString() => (Table ?? "").PadRight(40) + "  ->  " + ObjectPath;
        }

        private void cbSourceJob_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            allItems.Clear();
            // Clearing here stops the tables of an earlier job from being generated under a newly
            // chosen job name.
            listTables.ItemsSource = null;
        }

        private void btnLoadJob_Click(object sender, RoutedEventArgs e)
        {
            loadPipelines();
        }

        private void loadPipelines()
        {
            string job = (cbSourceJob.Text ?? "").Trim();
            if (job.Length == 0)
            {
                MessageBox.Show("Select a source export job.", "Generate Ingestion");
                return;
            }
            GlobalVariables.CURSOR_BUSY();
            try
            {
                string xml = MaestroServerRPC.client.getDeployedJobFileContent(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, job);
                allItems.Clear();
                foreach (IngestItem item in parseExportPipelines(xml))
                    allItems.Add(item);
                // The filter runs before the empty check, so a stale list is replaced even when
                // nothing is found.
                applyFilter();
                if (allItems.Count == 0)
                {
                    MessageBox.Show("No JDBCTARGETPARQUET→PUSHFILE pipelines found in '" + job + "'.\nPick the egress job that wrote the parquet to S3.", "Generate Ingestion");
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to read export job", ex.Message, ex.StackTrace, this);
            }
            // Reached after success and after a caught SystemException, so the busy cursor is
            // restored in both cases.
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>Pull the JDBCTARGETPARQUET→PUSHFILE pipelines out of a saved job's XML —
        /// each yields the exported table and the S3 object path it wrote.</summary>
        static List<IngestItem> parseExportPipelines(string xml)
        {
            var jobs = new List<IngestItem>();
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            // Each map is keyed by stepID; a step whose ID is missing or not numeric gets -1 and
            // is skipped, and a repeated ID overwrites the earlier step.
            var stepType = new Dictionary<int, string>();
            var stepName = new Dictionary<int, string>();
            var sourceTable = new Dictionary<int, string>();      // from stepDetail/sourceTable
            var destPath = new Dictionary<int, string>();          // from stepDetail/destination_path
            var incoming = new Dictionary<int, List<int>>();       // targetStep -> [sourceSteps]
            var wm = new Dictionary<int, bool>();
            foreach (XmlNode s in doc.SelectNodes("//jobDetail/step"))
            {
                int id = intOf(child(s, "stepID"), -1);
                if (id < 0) continue;
                stepType[id] = (child(s, "stepType") ?? "").Trim().ToUpper();
                stepName[id] = (child(s, "stepName") ?? "").Trim();
                // True only when the text is TRUE in any case after trimming; a missing tag gives
                // false.
                wm[id] = ("TRUE".Equals((child(s, "isWatermarkEnabled") ?? "").Trim().ToUpper()));
                var detail = s.SelectSingleNode("./stepDetail");
                if (detail != null)
                {
                    var st = child(detail, "sourceTable");
                    // Blank source tables are not recorded, so the upstream walk does not stop on
                    // them; an empty destination_path is kept and filtered out later.
                    if (st != null && st.Trim().Length > 0) sourceTable[id] = st.Trim();
                    var dp = child(detail, "destination_path");
                    if (dp != null) destPath[id] = dp.Trim();
                }
            }
            // Arrows build a reverse adjacency map from each target to its sources, in document
            // order; an arrow with either end invalid is dropped.
            foreach (XmlNode a in doc.SelectNodes("//jobDetail/stepArrow"))
            {
                int src = intOf(child(a, "sourceStep"), -1);
                int tgt = intOf(child(a, "targetStep"), -1);
                if (src < 0 || tgt < 0) continue;
                if (!incoming.ContainsKey(tgt)) incoming[tgt] = new List<int>();
                incoming[tgt].Add(src);
            }
            foreach (var kv in stepType)
            {
                if (kv.Value != "PUSHFILE") continue;
                int pushId = kv.Key;
                string path = destPath.ContainsKey(pushId) ? destPath[pushId] : "";
                string table = "";
                // walk two steps upstream to the step that carries the exported table
                foreach (int up in incoming.ContainsKey(pushId) ? incoming[pushId] : new List<int>())
                {
                    foreach (int up2 in incoming.ContainsKey(up) ? incoming[up] : new List<int>())
                    {
                        if (sourceTable.ContainsKey(up2)) { table = sourceTable[up2]; break; }
                    }
                    if (table.Length > 0) break;
                }
                // fallback: derive the exported table from the PUSHFILE step name (PUSH.<TABLE>)
                if (table.Length == 0)
                {
                    string nm = stepName.ContainsKey(pushId) ? stepName[pushId] : "";
                    // Substring(5) drops the five characters of the prefix, so a step named
                    // PUSH.ORDERS gives ORDERS; names without the prefix are used whole.
                    table = nm.StartsWith("PUSH.", StringComparison.OrdinalIgnoreCase) ? nm.Substring(5) : nm;
                }
                // Pipelines with no table or no path yield no item, so every listed item has
                // non-empty Table and ObjectPath.
                if (table.Length == 0 || path.Length == 0) continue;
                jobs.Add(new IngestItem { Table = table, ObjectPath = path, PushStepId = pushId, WatermarkEnabled = wm.ContainsKey(pushId) && wm[pushId] });
            }
            // Sorting by table name, ignoring case, makes the list order independent of the order
            // of steps in the XML.
            return jobs.OrderBy(i => i.Table, StringComparer.OrdinalIgnoreCase).ToList();
        }

        static string child(XmlNode n, string tag)
        {
            // Looks only at a direct child, and returns null when it is absent so callers can tell
            // a missing tag from an empty one.
            var c = n.SelectSingleNode("./" + tag);
            return c != null ? c.InnerText : null;
        }
        static int intOf(string s, int dflt)
        {
            int v;
            // Null or unparsable text gives the default: " 12 " becomes 12, and "x" gives dflt.
            return (s != null && int.TryParse(s.Trim(), out v)) ? v : dflt;
        }

        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            applyFilter();
        }

        private void applyFilter()
        {
            string q = (tbSearch.Text ?? "").Trim().ToLower();
            // Each call builds a new list so the list box sees a fresh source; Table is never null
            // here because items without a table are dropped.
            listTables.ItemsSource = q.Length == 0
                ? allItems.ToList()
                : allItems.Where(i => i.Table.ToLower().Contains(q)).ToList();
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Selects only the rows the current search filter shows.
            listTables.SelectAll();
        }

        private void btnGenerate_Click(object sender, RoutedEventArgs e)
        {
            // The checks run in order and the first failure returns early, leaving every public
            // field and okPressed unchanged.
            if ((cbSourceJob.Text ?? "").Trim().Length == 0)
            {
                MessageBox.Show("Select a source export job.", "Generate Ingestion");
                return;
            }
            if (listTables.SelectedItems.Count == 0)
            {
                MessageBox.Show("Select at least one table.", "Generate Ingestion");
                return;
            }
            if (cbS3Connection.SelectedIndex < 0)
            {
                MessageBox.Show("Select an S3 connection.", "Generate Ingestion");
                return;
            }
            if (tbSchema.Text.Trim().Length == 0)
            {
                MessageBox.Show("Target schema is required.", "Generate Ingestion");
                return;
            }
            SourceJob = cbSourceJob.Text.Trim();
            S3Connection = GlobalVariables.getSelectedComboValue(cbS3Connection);
            Database = tbDatabase.Text.Trim();
            // An empty database box is replaced by this literal placeholder text.
            if (Database.Length == 0) Database = "$SYSTEM_DEFAULT_DATABASE";
            Schema = tbSchema.Text.Trim();
            // A null check state counts as unchecked.
            IsIAM = rbIAM.IsChecked ?? false;
            IsCreate = checkCreate.IsChecked ?? false;
            UseFirstColumnAsKey = checkFirstColKey.IsChecked ?? false;
            // The cast holds because the list box is only ever bound to lists of IngestItem.
            SelectedItems = listTables.SelectedItems.Cast<IngestItem>().ToList();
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
