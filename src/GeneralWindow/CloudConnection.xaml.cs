/*
 * Lets a user create a cloud connection, edit its parameters, or rename it. The parameterless
 * constructor starts in create mode and rebuilds the parameter list from the type's template
 * whenever the type changes. The three-argument constructor locks the type, merges the stored
 * parameters with that template, and fills the list once. Saving validates through check and
 * checkParameter and serializes the rows through AgentArg. It then inserts, updates the parameters
 * in place, or hands a changed name to renameConnection. Renaming scans deployed workflows with
 * rewriteJobXml, refuses while any is locked by another session, asks for confirmation, and writes
 * workflows first and the connection and permission rows last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using Icon = MahApps.Metro.IconPacks.PackIconMaterial;

namespace BRALEVAN.GeneralWindow
{
    public partial class CloudConnection : Window
    {
        /// <summary>
        /// True only when the parameterless constructor built the window. It makes btnSave_Click
        /// insert instead of update, and it makes a type change overwrite the name box with a
        /// placeholder.
        /// </summary>
        private bool isCreate = false;
        /// <summary>
        /// Holds the upper-cased, trimmed name as loaded for editing and stays empty in create
        /// mode. btnSave_Click compares the edited name with it to choose between an in-place
        /// update and a rename, and both statements find the row by it.
        /// </summary>
        private string originalName = "";
        /// <summary>
        /// Edit mode. The type combo is disabled because neither save path changes the type, while
        /// the name stays editable so a rename is possible.
        /// </summary>
        public CloudConnection(String connection_name,string connection_type,string parameters)
        {
            InitializeComponent();
            
            isCreate = false;
            cbConnectionType.IsEnabled = false;
            tbConnection.IsEnabled = true;
            // This constructor attaches no SelectionChanged handler of its own, unlike the
            // create-mode constructor.
            loadConnectionTypes(cbConnectionType);
            originalName = connection_name.ToUpper().Trim();
            tbConnection.Text = originalName;
            GlobalVariables.selectComboValue(cbConnectionType, connection_type);
            // The stored parameters come first. The loop below appends only template lines whose
            // name (the text before the first comma) is not already present, so missing template
            // parameters are added while stored values win.
            AgentArg loadagent = new AgentArg(parameters);
            // Any exception from the template lookup or the merge is swallowed, which leaves just
            // the stored parameters in the list.
            try
            {
                foreach (String loadarg in GlobalVariables.getAgentArgCloud(connection_type).argListLine)
                {
                    String[] args = loadarg.Split(',');
                    if (!loadagent.argExists(args[0]))
                    {
                        loadagent.argListLine.Add(loadarg);
                    }
                }
            }
            catch { }
            // Each line becomes a GeneralParam row. A row whose name matches "default" is kept out
            // of the list, and because btnSave_Click rebuilds the parameters only from the list,
            // that parameter is not written back on save.
            foreach (String line in loadagent.argListLine)
            {
                GeneralParam param = new GeneralParam(line);
                if (!GlobalVariables.match(param.tbName.Text, "default"))
                {
                    listParameters.Items.Add(param);
                }
            }
        }
        /// <summary>
        /// Create mode. The parameter list stays empty until a type is picked, and the handler then
        /// also fills the name box.
        /// </summary>
        public CloudConnection()
        {
            InitializeComponent();
            isCreate = true;
            cbConnectionType.SelectionChanged += new SelectionChangedEventHandler(cbConnectionType_SelectionChanged);
            loadConnectionTypes(cbConnectionType);
        }
        /// <summary>
        /// Replaces the whole parameter list with the newly selected type's template, so values
        /// typed for the previous type are lost. In create mode it also resets the name to the
        /// selected value followed by "_&lt;name here&gt;".
        /// </summary>
        private void cbConnectionType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and in that case the list is left as
            // it is.
            if (cbConnectionType.SelectedIndex >= 0)
            {
                AgentArg arg = GlobalVariables.getAgentArgCloud(cbConnectionType.SelectedValue.ToString());
                listParameters.Items.Clear();
                foreach (String param in arg.argListLine)
                {
                    GeneralParam g_param = new GeneralParam(param);
                    if (!GlobalVariables.match(g_param.tbName.Text, "default"))
                    {
                        listParameters.Items.Add(g_param);
                    }
                }
            }
            if (isCreate)
            {
                tbConnection.Text = GlobalVariables.getSelectedComboValue(cbConnectionType) + "_<name here>";
            }
        }
        /// <summary>
        /// Static, so it needs no window instance. It appends the nine type names without clearing
        /// the combo first.
        /// </summary>
        public static void loadConnectionTypes(ComboBox comboBox)
        {
            comboBox.Items.Add("Aws S3");
            comboBox.Items.Add("Azure Blob");
            comboBox.Items.Add("HDFS");
            comboBox.Items.Add("LocalFS");
            comboBox.Items.Add("MongoDB");
            comboBox.Items.Add("SSH");
            comboBox.Items.Add("Salesforce");
            comboBox.Items.Add("SMTP");
            comboBox.Items.Add("SFTP2");
        }

        /// <summary>
        /// This is the gate for btnSave_Click. An empty parameter list fails without any message,
        /// so Save then does nothing visible. Otherwise checking stops at the first row that
        /// checkParameter rejects. For an invalid region the user sees two boxes: the region
        /// message, then the missing-value one.
        /// </summary>
        private bool check()
        {
            // Length <= 1 rejects an empty or one-character name. The length is taken before
            // trimming, so a name of two spaces passes here.
            if (cbConnectionType.SelectedIndex < 0 || tbConnection.Text.Length <= 1)
            {
                MessageBox.Show("Connection Name or Type is missing", "Error");
                return false;
            }
            if (listParameters.Items.Count == 0)
            {
                return false;
            }
            foreach (GeneralParam param in listParameters.Items)
            {
                if (!checkParameter(param))
                {
                    MessageBox.Show("Value missing or empty for: " + param.tbName.Text, "Error");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// An aws.region parameter must match one of a fixed set of region codes, as compared by
        /// GlobalVariables.match. Any other parameter only needs a value that
        /// GlobalVariables.isNullOrEmpty does not reject.
        /// </summary>
        private bool checkParameter(GeneralParam gp)
        {
            if (GlobalVariables.match(gp.tbName.Text, "aws.region"))
            {
                if (GlobalVariables.match(gp.getValue(), "us-gov-west-1")
                    || GlobalVariables.match(gp.getValue(), "us-gov-east-1")
                    || GlobalVariables.match(gp.getValue(), "us-east-1")
                    || GlobalVariables.match(gp.getValue(), "us-east-2")
                    || GlobalVariables.match(gp.getValue(), "us-west-1")
                    || GlobalVariables.match(gp.getValue(), "us-west-2")
                    || GlobalVariables.match(gp.getValue(), "eu-west-1")
                    || GlobalVariables.match(gp.getValue(), "eu-west-2")
                    || GlobalVariables.match(gp.getValue(), "eu-west-3")
                    || GlobalVariables.match(gp.getValue(), "eu-central-1")
                    || GlobalVariables.match(gp.getValue(), "eu-north-1")
                    || GlobalVariables.match(gp.getValue(), "ap-east-1")
                    || GlobalVariables.match(gp.getValue(), "ap-south-1")
                    || GlobalVariables.match(gp.getValue(), "ap-southeast-1")
                    || GlobalVariables.match(gp.getValue(), "ap-southeast-2")
                    || GlobalVariables.match(gp.getValue(), "ap-northeast-1")
                    || GlobalVariables.match(gp.getValue(), "ap-northeast-2")
                    || GlobalVariables.match(gp.getValue(), "sa-east-1")
                    || GlobalVariables.match(gp.getValue(), "cn-north-1")
                    || GlobalVariables.match(gp.getValue(), "cn-northwest-1")
                    || GlobalVariables.match(gp.getValue(), "ca-central-1")
                    || GlobalVariables.match(gp.getValue(), "me-south-1"))
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("Invalid Region, Please use one of the following regions:\n\nN.Virginia\nN.California\nOregon\nIreland\nFrankfurt\nTokyo\nSeoul\nSingapore\nSydney\nSao Paulo", "Error");
                    return false;
                }
            }
            else
            {
                // A failure here shows nothing itself; check shows the missing-value message
                // naming the parameter.
                if (GlobalVariables.isNullOrEmpty(gp.getValue()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validation runs first. The parameters are then re-serialized from the list rows with
        /// names and values trimmed, so the stored string reflects exactly what is on screen.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!check()) return;
            try
            {
                AgentArg loadagent = new AgentArg();
                foreach (GeneralParam param in listParameters.Items)
                {
                    loadagent.addArg(param.tbName.Text.Trim(), param.getValue().Trim());
                }

                String sql;
                // Upper-cased like originalName, so a change only in letter case or in surrounding
                // spaces counts as the same name and takes the update path rather than a rename.
                String newName = tbConnection.Text.Trim().ToUpper();

                if (isCreate)
                {
                    // The type and name pass through SQL upper() and every literal goes through
                    // sq, which doubles embedded quotes; for example, A'B is written as 'A''B'.
                    sql = "insert into t_connection_general(connection_type_name,connection_name,connection_parameters) values(upper('"
                        + sq(cbConnectionType.SelectedValue.ToString().Trim()) + "'),upper('"
                        + sq(tbConnection.Text.Trim()) + "'),'"
                        + sq(loadagent.getArgData()) + "')";
                }
                else if (newName == originalName)
                {
                    // With the same name, only the parameters change. The row is found by
                    // comparing upper-cased, trimmed names on both sides.
                    sql = "update t_connection_general set connection_parameters = '" + sq(loadagent.getArgData())
                        + "' where upper(trim(connection_name)) = upper(trim('" + sq(originalName) + "'))";
                }
                else
                {
                    // The name is the key of the connection; renaming also rewrites the workflows that reference it.
                    if (renameConnection(originalName, newName, loadagent)) Hide();
                    // The rename path returns here either way. renameConnection shows its own
                    // messages, and the window hides only when it returns true.
                    return;
                }

                // Success requires executeAbcQuery to report exactly one affected row. Zero rows
                // (no match) or more than one shows Save ERROR and leaves the window open.
                if (MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, sql) == 1)
                {
                    MessageBox.Show("Saved\n" + tbConnection.Text, "Info");
                    Hide();
                }
                else
                {
                    MessageBox.Show("Save ERROR\n" + tbConnection.Text, "ERROR");
                }
            }
            catch (System.SystemException ex)
            {
                // Only SystemException-derived errors land here, and the window stays open so the
                // user can try again.
                MaestroMessageBox.Show("Error", "Failed to save cloud connection", ex.Message, ex.StackTrace, this);
            }
        }

        // ------------------------------------------------------------------
        //  RENAME
        //
        // The connection row is keyed on the NAME, and the name is also embedded in the body
        // of deployed workflows, so a rename rewrites every workflow that references it.
        // ------------------------------------------------------------------
        /// <summary>SQL string literal, doubling any embedded quote.</summary>
        private static string sq(String s) { return (s == null ? "" : s).Replace("'", "''"); }

        /// <summary>
        /// Rewrites the stored workflow XML for a rename. Returns the new XML, or null when the
        /// connection is not referenced -- null means "do not save this one".
        ///
        /// Two kinds of reference, both covered and reported:
        ///  - STRUCTURAL: {@code <stepDetail agentArg="...">} holds the bindings as
        ///    {@code s3Connection,<base64-of-name>} lines, and the step also carries
        ///    {@code <s3Connection>} / {@code <cliConnection>} elements. Only s3Connection and
        ///    cliConnection are matched.
        ///  - TEXTUAL: {@code $cloud.NAME.*} anywhere, matched case-insensitively.
        /// </summary>
        public static string rewriteJobXml(String xml, String oldName, String newName, List<String> hits)
        {
            // Null or input shorter than five characters counts as having no reference, so the
            // caller skips it.
            if (xml == null || xml.Length < 5) return null;

            // Both names are trimmed and upper-cased, so oldName matches stored references in any
            // case.
            String from = oldName.Trim().ToUpper();
            String to = newName.Trim().ToUpper();
            // Set by any structural or textual rewrite. If it stays false the method returns null.
            bool changed = false;

            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            // Keep the whitespace so the agentArg lines survive a reload unchanged.
            xdoc.PreserveWhitespace = true;
            // LoadXml throws on malformed XML; renameConnection catches that and lists the
            // workflow as unreadable.
            xdoc.LoadXml(xml);

            // Every step element at any depth is visited. A step without a stepDetail child has
            // nothing structural to rewrite.
            foreach (System.Xml.XmlNode step in xdoc.SelectNodes("//step"))
            {
                String stepName = "";
                // The step name is used only in hit messages; if it is missing the messages carry
                // an empty name.
                try { stepName = step["stepName"] == null ? "" : step["stepName"].InnerText; } catch { }

                System.Xml.XmlNode sd = step["stepDetail"];
                if (sd == null) continue;

                // --- structural: agentArg's "type,<base64-of-name>" lines --------------------
                System.Xml.XmlNode args = sd["agentArg"];
                if (args != null && !String.IsNullOrEmpty(args.InnerText))
                {
                    // Lines are split on newline only; Trim removes a trailing carriage return
                    // from the encoded value before decoding. A rewritten line holds just the type
                    // and the newly encoded name.
                    String[] lines = args.InnerText.Split('\n');
                    bool argChanged = false;
                    for (int i = 0; i < lines.Length; i++)
                    {
                        String[] kv = lines[i].Split(',');
                        // A line without a comma is not a binding and is skipped.
                        if (kv.Length < 2) continue;
                        String type = kv[0].Trim();
                        if (!type.Equals("s3Connection", StringComparison.OrdinalIgnoreCase)
                         && !type.Equals("cliConnection", StringComparison.OrdinalIgnoreCase)) continue;

                        String decoded;
                        // A value that does not decode is skipped instead of failing the whole
                        // workflow.
                        try { decoded = BRALEVAN.Support.Crypt.B64_Decode(kv[1].Trim()); }
                        catch { continue; }
                        // For example, with oldName "old", a line s3Connection,<encoded OLD>
                        // decodes to OLD, equals from, and is replaced by s3Connection,<encoded
                        // NEW>.
                        if (decoded.Trim().ToUpper() != from) continue;

                        lines[i] = type + "," + BRALEVAN.Support.Crypt.B64_Encode(to);
                        argChanged = true;
                        hits.Add("step " + stepName + ": " + type + " (argument)");
                    }
                    // InnerText is written back only when a line changed, so agentArg text without
                    // a match keeps its exact form.
                    if (argChanged) { args.InnerText = String.Join("\n", lines); changed = true; }
                }

                // --- structural: the convenience elements ------------------------------------
                foreach (String tag in new String[] { "s3Connection", "cliConnection" })
                {
                    // The indexer returns only the first child element with that tag name.
                    System.Xml.XmlNode elem = sd[tag];
                    if (elem != null && elem.InnerText.Trim().ToUpper() == from)
                    {
                        elem.InnerText = to;
                        changed = true;
                        hits.Add("step " + stepName + ": <" + tag + ">");
                    }
                }
            }

            // Without a structural change the original string is kept, so the textual pass works
            // on unchanged input rather than on XmlDocument's re-serialized output.
            String result = changed ? xdoc.OuterXml : xml;

            // --- textual: $cloud.NAME.* ---------------------------------------------------
            String token = "$cloud." + from + ".";
            // The textual pass scans the whole document text and matches case-insensitively. The
            // trailing dot keeps $cloud.OLDX. from matching when from is OLD.
            int at = result.IndexOf(token, StringComparison.OrdinalIgnoreCase);
            if (at >= 0)
            {
                int n = 0;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                int last = 0;
                // For example, with from OLD and to NEW, the text "a $cloud.old.k b $CLOUD.OLD.x"
                // becomes "a $cloud.NEW.k b $cloud.NEW.x" with n = 2, because the replacement
                // always writes a lower-case $cloud prefix.
                while (at >= 0)
                {
                    sb.Append(result, last, at - last);
                    sb.Append("$cloud." + to + ".");
                    last = at + token.Length;
                    n++;
                    at = result.IndexOf(token, last, StringComparison.OrdinalIgnoreCase);
                }
                sb.Append(result, last, result.Length - last);
                result = sb.ToString();
                changed = true;
                hits.Add("$cloud." + from + ".* variable, " + n + " occurrence(s)");
            }

            // Null tells renameConnection that this workflow needs no save.
            return changed ? result : null;
        }

        /// <summary>
        /// Returns true only after the affected workflows, the connection row and the permission
        /// rows have been written. Every refusal, cancel or failure returns false, so btnSave_Click
        /// keeps the window open. The steps run in order: check the name, check uniqueness, scan,
        /// check locks, confirm, write.
        /// </summary>
        private bool renameConnection(String oldName, String newName, AgentArg arg)
        {
            // The type name is also the object_type used to find the permission rows counted and
            // moved below.
            String type = cbConnectionType.SelectedValue.ToString().Trim();

            // Checked before any query, so a refused name costs no server call.
            if (newName.IndexOfAny(new char[] { '"', '\'', '\\', ',', '\n', '\r', ' ' }) >= 0)
            {
                MessageBox.Show("A connection name cannot contain spaces, quotes, commas or backslashes.", "Rename refused");
                return false;
            }

            // The name is the key of this table; refuse a name that is already taken.
            String taken = GlobalVariables.getQueryValueTupleAbc(
                "select count(*) from t_connection_general where upper(trim(connection_name)) = upper('" + sq(newName) + "')").Trim();
            // Any result other than "0", including an empty one from a failed query, refuses the
            // rename.
            if (taken != "0")
            {
                MessageBox.Show("A cloud connection named " + newName + " already exists.\n" +
                                "The name is the key of this table; pick a different one.", "Rename refused");
                return false;
            }

            // The busy cursor covers the scan, and finally restores it even when listing the jobs
            // throws.
            GlobalVariables.CURSOR_BUSY();
            List<JobReference> affected = new List<JobReference>();
            List<String> unreadable = new List<String>();
            Dictionary<String, bool> wasLockedByUs = new Dictionary<String, bool>();

            // ---- scan, and decide whether anything is still held ------------------------
            // Workflows locked by another session are not rewritten; a lock taken here is
            // released again afterwards.
            try
            {
                // Each workflow listed in t_job_meta is fetched and rewritten in memory only.
                // Nothing is saved until the user confirms.
                foreach (Object o in GlobalVariables.getQueryValueTupleList("select job_name from public.t_job_meta order by 1"))
                {
                    if (o == null || String.IsNullOrWhiteSpace(o.ToString())) continue;
                    String job = o.ToString().Trim();
                    String raw;
                    // A workflow that cannot be fetched is reported in the confirmation as
                    // unreadable, and the scan carries on.
                    try { raw = MaestroService.MaestroServerRPC.client.getDeployedJobFileContent(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, job); }
                    catch { unreadable.Add(job); continue; }

                    JobReference j = new JobReference();
                    j.jobName = job;
                    // rewriteJobXml fills hits, which then appear in the confirmation and in the
                    // saved history note.
                    try { j.rewrittenXml = CloudConnection.rewriteJobXml(raw, oldName, newName, j.hits); }
                    catch (Exception e) { unreadable.Add(job + " (" + e.Message + ")"); continue; }
                    if (j.rewrittenXml != null) affected.Add(j);
                }
            }
            finally { GlobalVariables.CURSOR_ACTIVE(); }

            // Locks are checked only on affected workflows. An empty lock_id means unlocked; one
            // equal to this session's LOCK_ID is recorded in wasLockedByUs so the write step does
            // not release it.
            List<String> held = new List<String>();
            foreach (JobReference j in affected)
            {
                String lockedBy = GlobalVariables.getQueryValueTupleAbc(
                    "select coalesce(lock_id,'') from public.t_job_meta where job_name = '" + sq(j.jobName) + "'").Trim();
                bool ours = (lockedBy == MaestroService.MaestroServerRPC.LOCK_ID);
                wasLockedByUs[j.jobName] = ours;
                if (lockedBy.Length > 0 && !ours) held.Add(j.jobName + "  (locked by " + lockedBy + ")");
            }

            // A single lock held by another session refuses the whole rename before anything is
            // written.
            if (held.Count > 0)
            {
                MessageBox.Show("These workflows reference " + oldName + " and are open (locked) by another session.\n" +
                                "Ask them to close the workflow, then rename again:\n\n" + String.Join("\n", held),
                    "Rename refused", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // ---- say what will change ---------------------------------------------------
            String grants = GlobalVariables.getQueryValueTupleAbc(
                "select count(*) from t_component_role_permission where upper(object_name) = upper('" + sq(oldName) + "') " +
                "and upper(object_type) = upper('" + sq(type) + "')").Trim();

            // The grants count is read only to report it. The update later returns its own row
            // count.
            System.Text.StringBuilder msg = new System.Text.StringBuilder();
            msg.Append("Rename cloud connection\n\n    " + oldName + "  ->  " + newName + "\n\n");

            if (affected.Count == 0)
            {
                msg.Append("No deployed workflow references " + oldName + ".\n");
            }
            else
            {
                msg.Append(affected.Count + " deployed workflow(s) reference it BY NAME and will be rewritten and re-saved:\n");
                int shown = 0;
                foreach (JobReference j in affected)
                {
                    // At most 25 workflows are listed. For example, with 30 affected, the 26th
                    // pass sees shown at 25, prints "... and 5 more" and stops.
                    if (shown++ >= 25) { msg.Append("    ... and " + (affected.Count - 25) + " more\n"); break; }
                    msg.Append("    " + j.jobName + "  --  " + String.Join("; ", j.hits) + "\n");
                }
            }
            msg.Append("\n" + grants + " user-permission row(s) keyed on the name will move with it.\n");

            if (unreadable.Count > 0)
                msg.Append("\nWARNING: " + unreadable.Count + " workflow(s) could not be read and were NOT scanned:\n    "
                           + String.Join("\n    ", unreadable) + "\n");

            // A pinned name only adds a warning, and the rename still goes ahead if confirmed.
            // Contains compares exactly, and oldName is already upper-cased by btnSave_Click.
            if (PINNED_NAMES.Contains(oldName))
                msg.Append("\nWARNING: " + oldName + " is a name the server's integrator config may pin " +
                           "($OBJECT_STORAGE / Spark driver in system.cfg). Steps that do not name a connection explicitly fall back to that config value. " +
                           "Update the server config too, or the fallback breaks.\n");

            msg.Append("\nWorkflows are rewritten first, the connection row is renamed last. " +
                       "If anything stops part-way, the connection keeps its old name and you can simply rename again.\n");
            msg.Append("\nProceed?");

            // Any answer but Yes cancels with nothing written.
            if (MessageBox.Show(msg.ToString(), "Confirm rename", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return false;

            // ---- do it -----------------------------------------------------------------
            List<String> done = new List<String>();
            // Workflows are saved one at a time, and the first failure throws to the catch below.
            // The connection row then keeps its old name, so a repeated rename rescans only the
            // workflows that still reference it.
            GlobalVariables.CURSOR_BUSY();
            try
            {
                foreach (JobReference j in affected)
                {
                    String safe = sq(j.jobName);
                    // The existing metadata is read back so the save passes it through as it was;
                    // only the XML and the history note are new.
                    String jobType = GlobalVariables.getQueryValueTupleAbc("select coalesce(job_type,'') from public.t_job_meta where job_name='" + safe + "'");
                    String desc    = GlobalVariables.getQueryValueTupleAbc("select coalesce(job_description,'') from public.t_job_meta where job_name='" + safe + "'");
                    String plat    = GlobalVariables.getQueryValueTupleAbc("select coalesce(job_platform,'') from public.t_job_meta where job_name='" + safe + "'");
                    String tags    = GlobalVariables.getQueryValueTupleAbc("select coalesce(job_tags,'') from public.t_job_meta where job_name='" + safe + "'");
                    String changes = GlobalVariables.getQueryValueTupleAbc("select coalesce(service_notes,'') from public.t_job_meta where job_name='" + safe + "'");
                    String url     = GlobalVariables.getQueryValueTupleAbc("select coalesce(service_url,'') from public.t_job_meta where job_name='" + safe + "'");

                    String history = "Cloud connection renamed " + oldName + " -> " + newName + " (" + String.Join("; ", j.hits) + ")";
                    if (history.Length > 500) history = history.Substring(0, 500);

                    // Saved under this session's LOCK_ID. Anything other than true aborts the loop
                    // through the catch.
                    bool ok = MaestroService.MaestroServerRPC.client.setDeployedJobFileContent(
                        MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER,
                        j.jobName, j.rewrittenXml, jobType, desc, plat, MaestroService.MaestroServerRPC.LOCK_ID, tags, history, changes, url);
                    if (ok != true) throw new System.SystemException("The server refused to save workflow " + j.jobName);

                    // Release the lock unless the workflow was already locked by this session.
                    if (!wasLockedByUs[j.jobName])
                    {
                        // Workflows that this session had not locked are unlocked again here. An
                        // unlock failure is ignored because the save has already succeeded.
                        try { MaestroService.MaestroServerRPC.client.unlockJob(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, j.jobName, MaestroService.MaestroServerRPC.LOCK_ID); }
                        catch { }
                    }
                    // done drives the progress report in the catch if a later step fails.
                    done.Add(j.jobName);
                }

                // Renaming the row last keeps the old name valid until every workflow has been
                // rewritten. The parameters are saved in the same statement.
                String sql = "update t_connection_general set connection_name = upper('" + sq(newName) + "'), " +
                             "connection_parameters = '" + sq(arg.getArgData()) + "' where upper(trim(connection_name)) = upper(trim('" + sq(oldName) + "'))";
                long rows = MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, sql);
                // Exactly one row must change. Zero means no row carried the old name any more.
                if (rows != 1)
                    throw new System.SystemException("Renaming the connection row changed " + rows + " rows (expected 1). " +
                        "The workflows above were already rewritten to " + newName + "; rename again to finish.");

                // Permission rows move by old name and type, and moving none is not an error.
                String grs = "update t_component_role_permission set object_name = upper('" + sq(newName) + "') " +
                             "where upper(object_name) = upper('" + sq(oldName) + "') and upper(object_type) = upper('" + sq(type) + "')";
                long moved = MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, grs);
                GlobalVariables.CURSOR_ACTIVE();

                MessageBox.Show("Renamed " + oldName + " -> " + newName + "\n\n" + done.Count + " workflow(s) rewritten\n" + moved + " permission row(s) moved" +
                    (PINNED_NAMES.Contains(oldName) ? "\n\nRemember the server's system.cfg if it pins " + oldName + "." : ""), "Renamed");
                return true;
            }
            catch (System.Exception ex)
            {
                // The report splits affected workflows into done and not done. done.Count equals
                // affected.Count only when the failure came after the workflow loop, where the row
                // update may or may not have gone through, hence "possibly"; otherwise the row is
                // "still" under the old name.
                GlobalVariables.CURSOR_ACTIVE();
                System.Text.StringBuilder detail = new System.Text.StringBuilder();
                detail.Append("The rename stopped part-way.\n\n" + ex.Message + "\n\n");
                detail.Append("Workflows already rewritten to " + newName + " (" + done.Count + "):\n    " + (done.Count == 0 ? "(none)" : String.Join("\n    ", done)) + "\n\n");
                List<String> still = affected.Where(r => !done.Contains(r.jobName)).Select(r => r.jobName).ToList();
                detail.Append("Not yet rewritten (" + still.Count + "):\n    " + (still.Count == 0 ? "(none)" : String.Join("\n    ", still)) + "\n\n");
                detail.Append("The connection row is " + (done.Count == affected.Count ? "possibly" : "still") + " under its old name. " +
                              "Fix the cause and rename again -- the scan will pick up only what is left.");
                MaestroMessageBox.Show("Rename incomplete", "Failed to rename cloud connection",
                    detail.ToString(), ex.StackTrace, this);
                return false;
            }
        }

        /// <summary>Connection names that the server integrator reads from system.cfg; renaming one is legal but needs the server edited too.</summary>
        private static readonly String[] PINNED_NAMES = new String[] { "S3_CONNECTION", "BLOB_CONNECTION", "ELTM_SPARK_DRIVER" };

        /// <summary>
        /// One workflow found in the scan: its name, the hit descriptions from rewriteJobXml, and
        /// the XML to save after confirmation.
        /// </summary>
        public class JobReference
        {
            public String jobName = "";
            public List<String> hits = new List<String>();
            /// <summary>
            /// Stays null when rewriteJobXml found no reference, and only entries with XML enter
            /// the affected list.
            /// </summary>
            public String rewrittenXml;
        }
    }
}
