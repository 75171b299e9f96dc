/*
 * Builds a migration file from the workflows a user picks. After the selection, the window asks
 * the Maestro server for one level of dependent workflows and for all SSH, JDBC and general
 * connections. It scans each workflow's deployed XML for control test names and adds their
 * ancestors from the hierarchy table. On export, each list becomes a group of elements under one
 * "migration" root, with job XML and database rows passed through Crypt.B64_Encode, and the result
 * is saved to a chosen .eltmx file. The hierarchyPairs field is filled while browsing and read
 * while exporting, so the hierarchy written is the one read at the last browse.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Support;
using System;

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for MigrationExport.xaml
    /// </summary>
    public partial class MigrationExport : Window
    {

        public MigrationExport()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            // Open Select Workflows Window
            SelectWorkflows selectWorkflows = new SelectWorkflows();
            selectWorkflows.Owner = this;
            // ShowDialog blocks until the selection window is dismissed; only then are its
            // okPressed flag and listSelectedJobs read, and the window is closed at the end of
            // this handler either way.
            selectWorkflows.ShowDialog();

            if (selectWorkflows.okPressed)
            {
                // The five lists are cleared only when OK was pressed, so cancelling the selection
                // keeps the previous contents.
                listWorkflows.Items.Clear();
                listSshConnections.Items.Clear();
                listJdbcConnections.Items.Clear();
                listGeneralConnections.Items.Clear();
                listControlTests.Items.Clear();

                // Add all selected workflows

                foreach (string s in selectWorkflows.listSelectedJobs.Items)
                {
                    listWorkflows.Items.Add(s);
                }

                // The count is captured before the loop, so only the originally selected workflows
                // are queried; dependents appended below are not themselves expanded. Example:
                // picking A where A depends on B and B on C adds B but not C.
                int listSize = listWorkflows.Items.Count;
                // Iterate through the workflow list to add any dependent workflow

                for (int i = 0; i < listSize; i++)
                {
                    // A failed lookup for one workflow is skipped so the remaining workflows are
                    // still expanded.
                    try
                    {
                        string jobName = listWorkflows.Items.GetItemAt(i).ToString();

                        string[] dependentWorkflows = MaestroServerRPC.client.getDependentJobs(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, jobName);

                        foreach (string str in dependentWorkflows)
                        {
                            // valueExists keeps a dependent shared by several selected workflows
                            // from being listed twice.
                            if (!GlobalVariables.valueExists(str, listWorkflows))
                            {
                                listWorkflows.Items.Add(str);
                            }
                        }
                    }

                    catch
                    {
                        // Do Nothing
                    }
                }


                // Every connection the server returns is listed, not only those the chosen
                // workflows use; a failed call leaves that list empty without stopping the browse.
                try
                {
                    foreach (string s in MaestroServerRPC.client.getSSHConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER))
                    {
                        listSshConnections.Items.Add(s);
                    }
                }
                catch
                {
                    // Do Nothing
                }

                try
                {
                    foreach (string s in MaestroServerRPC.client.getJdbcConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER))
                    {
                        listJdbcConnections.Items.Add(s);
                    }
                }


                catch
                {
                    // Do Nothing
                }

                try
                {
                    foreach (string s in MaestroServerRPC.client.getGeneralConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "*"))
                    {
                        listGeneralConnections.Items.Add(s);
                    }
                }


                catch
                {
                    // Do Nothing
                }

                // Scan workflows for control test references and populate control tests list
                foreach (string wfName in listWorkflows.Items)
                {
                    // Each workflow's deployed XML is fetched again here; a workflow whose content
                    // cannot be fetched or parsed contributes no tests.
                    try
                    {
                        string jobContent = MaestroServerRPC.client.getDeployedJobFileContent(
                            MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, wfName);

                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(jobContent);

                        // The XPath matches a controlTestName under a controlTestStepMeta element
                        // at any depth of the job document.
                        foreach (XmlNode testNameNode in doc.SelectNodes("//controlTestStepMeta/controlTestName"))
                        {
                            // Names are trimmed and upper-cased and compared the same way by
                            // containsName, so " abc" and "ABC" count as one test; blank names are
                            // dropped.
                            string testName = (testNameNode.InnerText ?? "").Trim().ToUpper();
                            if (testName.Length > 0 && !containsName(listControlTests, testName))
                            {
                                listControlTests.Items.Add(testName);
                            }
                        }
                    }
                    catch
                    {
                        // Do Nothing
                    }
                }

                // Auto-add ancestor tests from the hierarchy
                addControlTestAncestors();
            }

            // Runs whether or not OK was pressed, releasing the selection window after its values
            // have been read.
            selectWorkflows.Close();
        }

        /// <summary>
        /// Returns the first test whose control_test_nm GlobalVariables.match accepts for
        /// test_name; returns null when the list is null, nothing matches, or the scan throws.
        /// </summary>
        private ControlTestMeta getControlTest(List<ControlTestMeta> all_tests, string test_name)
        {
            try
            {
                if (all_tests == null)
                {
                    return null;
                }

                foreach (ControlTestMeta c in all_tests)
                {
                    if (GlobalVariables.match(c.control_test_nm, test_name))
                    {
                        return c;
                    }
                }
            }

            catch
            {
                // Do Nothing
            }

            return null;
        }

        /// <summary>
        /// The window closes only after a successful export; on failure it stays open with its
        /// lists intact so the export can be retried.
        /// </summary>
        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            // Export Workflow and refered Jdbc and Ssh connections
            if (!export())
            {
                MessageBox.Show("Export Failed..", "Error");
                return;
            }

            // Close window;
            this.Close();
        }

        /// <summary>
        /// Writes element groups in a fixed order: job, jobMetaNode, ssh, jdbc, generalConnection,
        /// controlTest, controlTestHierarchy. Returns true only after doc.Save; a failed job fetch
        /// or a missing metadata or connection row throws, is shown to the user, and yields false
        /// with nothing saved, while control test problems are skipped one test at a time.
        /// </summary>
        private bool export()
        {
            // Sanity check
            try
            {
                // Checked before asking for a path so an empty selection never opens the save
                // dialog.
                if (listWorkflows.Items.Count < 1)
                {
                    MessageBox.Show("No workflow(s) to export", "Error");
                    return false;
                }

                // A null path ends the export before any server or database call.
                String savePath = GlobalVariables.getFileSavePath("BraleVan Migration File (.eltmx)|*.eltmx");
                if (savePath == null)
                {
                    MessageBox.Show("Missing or invalid file path", "Error");
                    return false;
                }

                // Create Xml File
                XmlDocument doc = new XmlDocument();

                XmlNode dec = doc.CreateXmlDeclaration("1.0", "UTF-8", "no");
                doc.AppendChild(dec);

                XmlNode migrationNode = doc.CreateElement("migration");

                doc.AppendChild(migrationNode);

                // The busy cursor is restored on the success path and in the catch, so it is reset
                // however the export ends.
                GlobalVariables.CURSOR_BUSY();

                // Iterate and append selected job and their xml to the list
                foreach (string s in listWorkflows.Items)
                {

                    // Get Job Details
                    String fileContent = MaestroServerRPC.client.getDeployedJobFileContent(
                        MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, s);

                    // Ok, create node and append to root document;
                    XmlNode job = doc.CreateElement("job");
                    // Job fetches are not wrapped individually, so one unreadable workflow aborts
                    // the whole export.
                    migrationNode.AppendChild(job);

                    // Create and fill job name
                    XmlNode jobName = doc.CreateElement("jobName");
                    jobName.InnerText = s;
                    job.AppendChild(jobName);

                    // Create and fill job content
                    XmlNode jobContent = doc.CreateElement("jobContentEncoded");
                    // The job XML is encoded so it can be stored as plain text inside this
                    // document instead of as nested markup.
                    jobContent.InnerText = Crypt.B64_Encode(fileContent);
                    job.AppendChild(jobContent);
                }



                foreach (string s in listWorkflows.Items)
                {

                    // Ok, create node and append to root document;
                    XmlNode jobMetaNode = doc.CreateElement("jobMetaNode");
                    migrationNode.AppendChild(jobMetaNode);

                    // Create and fill job name
                    XmlNode jobName = doc.CreateElement("jobName");
                    jobName.InnerText = s;
                    jobMetaNode.AppendChild(jobName);

                    // Create and fill job metadata
                    XmlNode jobContent = doc.CreateElement("jobContentEncoded");
                    String jobMetaData = getJobMetaData(s);
                    // getJobMetaData signals any failure with null; throwing here stops the export
                    // instead of writing a file missing a job's metadata.
                    if (jobMetaData == null)
                    {
                        throw new Exception("Unable to read metadata for job " + s);
                    }
                    jobContent.InnerText = jobMetaData;
                    jobMetaNode.AppendChild(jobContent);
                }


                foreach (string s in listSshConnections.Items)
                {

                    // Ok, create node and append to root document;
                    XmlNode ssh = doc.CreateElement("ssh");
                    migrationNode.AppendChild(ssh);

                    // Create and fill ssh name
                    XmlNode sshName = doc.CreateElement("sshName");
                    sshName.InnerText = s;
                    ssh.AppendChild(sshName);

                    // Create and fill ssh content
                    XmlNode sshContent = doc.CreateElement("sshContentEncoded");
                    String sshData = getSSHData(s);
                    // Same rule as for metadata: a connection whose row cannot be read aborts the
                    // export.
                    if (sshData == null)
                    {
                        throw new Exception("Unable to read ssh connection " + s);
                    }
                    sshContent.InnerText = sshData;
                    ssh.AppendChild(sshContent);
                }

                foreach (string s in listJdbcConnections.Items)
                {

                    // Ok, create node and append to root document;
                    XmlNode jdbc = doc.CreateElement("jdbc");
                    migrationNode.AppendChild(jdbc);

                    // Create and fill jdbc name
                    XmlNode jdbcName = doc.CreateElement("jdbcName");
                    jdbcName.InnerText = s;
                    jdbc.AppendChild(jdbcName);

                    // Create and fill jdbc content
                    XmlNode jdbcContent = doc.CreateElement("jdbcContentEncoded");
                    String jdbcData = getJdbcData(s);
                    // A JDBC connection whose row cannot be read aborts the export.
                    if (jdbcData == null)
                    {
                        throw new Exception("Unable to read jdbc connection " + s);
                    }
                    jdbcContent.InnerText = jdbcData;
                    jdbc.AppendChild(jdbcContent);
                }

                foreach (string s in listGeneralConnections.Items)
                {

                    // Ok, create node and append to root document;
                    XmlNode generalConnection = doc.CreateElement("generalConnection");
                    migrationNode.AppendChild(generalConnection);

                    // Create and fill connection name
                    XmlNode generalConnName = doc.CreateElement("generalConnectionName");
                    generalConnName.InnerText = s;
                    generalConnection.AppendChild(generalConnName);

                    // Create and fill connection content
                    XmlNode generalConnContent = doc.CreateElement("generalConnectionContentEncoded");
                    String generalConnData = getGeneralConnectionData(s);
                    // A general connection whose row cannot be read aborts the export.
                    if (generalConnData == null)
                    {
                        throw new Exception("Unable to read general connection " + s);
                    }
                    generalConnContent.InnerText = generalConnData;
                    generalConnection.AppendChild(generalConnContent);
                }

                // Export Control Tests
                List<ControlTestMeta> allControlTests = null;
                // If the control tests cannot be loaded, allControlTests stays null, every lookup
                // below returns null, and no controlTest elements are written while the export
                // still succeeds.
                try { allControlTests = GlobalVariables.getControlTestMeta(); } catch { }
                int controlTestCount = 0;

                foreach (string testName in listControlTests.Items)
                {
                    try
                    {
                        // Names with no matching entry are left out of the file rather than
                        // failing the export.
                        ControlTestMeta ctMeta = findControlTestByName(allControlTests, testName);
                        if (ctMeta != null)
                        {
                            XmlNode ctNode = doc.CreateElement("controlTest");
                            migrationNode.AppendChild(ctNode);

                            XmlNode ctName = doc.CreateElement("controlTestName");
                            // Written trimmed and upper-cased, the same form used for the
                            // hierarchy names below.
                            ctName.InnerText = testName.Trim().ToUpper();
                            ctNode.AppendChild(ctName);

                            XmlNode ctData = doc.CreateElement("controlTestDataEncoded");
                            ctData.InnerText = getControlTestData(ctMeta);
                            ctNode.AppendChild(ctData);

                            controlTestCount++;
                        }
                    }
                    catch
                    {
                        // skip failed test
                    }
                }

                // Export control test hierarchy for exported tests
                foreach (string[] pair in hierarchyPairs)
                {
                    // An edge is written only when both its parent and child are in the control
                    // test list. Example: with A and B listed and pairs (A,B) and (X,B), only A→B
                    // is written.
                    if (containsName(listControlTests, pair[0]) && containsName(listControlTests, pair[1]))
                    {
                        XmlNode hierNode = doc.CreateElement("controlTestHierarchy");
                        migrationNode.AppendChild(hierNode);

                        XmlNode parent = doc.CreateElement("parentName");
                        parent.InnerText = pair[0];
                        hierNode.AppendChild(parent);

                        XmlNode child = doc.CreateElement("childName");
                        child.InnerText = pair[1];
                        hierNode.AppendChild(child);
                    }
                }

                // Nothing is written to disk until every group has been built, so a thrown
                // exception earlier leaves no partial file.
                doc.Save(savePath);

                GlobalVariables.CURSOR_ACTIVE();

                // The totals come from the list counts.
                MessageBox.Show("Succssfully Exported\n" + listWorkflows.Items.Count.ToString() + " workflow(s)\n"
                    + listJdbcConnections.Items.Count.ToString() + " jdbc connection(s)\n"
                    + listControlTests.Items.Count.ToString() + " control test(s)\n"
                    + listSshConnections.Items.Count.ToString() + " ssh connection(s)\n"
                    + listGeneralConnections.Items.Count.ToString() + " general connection(s)\n"
                    + "To: " + savePath, "Export Success");

                return true;
            }

            catch (Exception e)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", e, this);
            }
            GlobalVariables.CURSOR_ACTIVE();
            return false;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        // --- Control test export helpers ---

        private static bool containsName(ListBox list, string name)
        {
            // Trims and upper-cases both sides, so matching ignores case and surrounding spaces;
            // each call scans the whole list.
            foreach (object o in list.Items)
            {
                if (o.ToString().Trim().ToUpper() == name.Trim().ToUpper()) return true;
            }
            return false;
        }

        // Control test hierarchy: parent→child pairs from DB
        private List<string[]> hierarchyPairs = new List<string[]>();

        private void addControlTestAncestors()
        {
            // Cleared first so a failed query below leaves no edges from an earlier browse.
            hierarchyPairs.Clear();
            try
            {
                // Read parent→child edges from DB
                TableMatrix hierarchyMatrix = GlobalVariables.getAbcTableMatrix(
                    "select upper(trim(p.control_test_nm)) as parent_nm, "
                    + "upper(trim(c.control_test_nm)) as child_nm "
                    + "from control_test_hierarchy h "
                    + "join control_test p on p.control_test_id = h.parent_control_test_id "
                    + "join control_test c on c.control_test_id = h.control_test_id", true);

                List<string> parents = hierarchyMatrix.getColumnData(0);
                List<string> children = hierarchyMatrix.getColumnData(1);
                // Pairs are formed by row index; if the two columns differ in length, the extra
                // rows are ignored.
                for (int i = 0; i < parents.Count && i < children.Count; i++)
                {
                    hierarchyPairs.Add(new string[] { parents[i].Trim().ToUpper(), children[i].Trim().ToUpper() });
                }
            }
            catch
            {
                // If the hierarchy cannot be read, no edges and no ancestors are added, and export
                // writes no hierarchy elements.
                return;
            }

            // Iteratively add ancestors for tests already in the list
            bool added = true;
            // Repeats until a full pass adds nothing, so whole ancestor chains are pulled in
            // whatever the edge order. Example: with C listed and edges (A,B), (B,C), the first
            // pass adds B, the second adds A, the third adds nothing. It ends because each
            // addition is a new name from a finite set.
            while (added)
            {
                added = false;
                foreach (string[] edge in hierarchyPairs)
                {
                    if (containsName(listControlTests, edge[1]) && !containsName(listControlTests, edge[0]))
                    {
                        listControlTests.Items.Add(edge[0]);
                        added = true;
                    }
                }
            }
        }

        private static ControlTestMeta findControlTestByName(List<ControlTestMeta> tests, string name)
        {
            // A null list, such as when loading control tests failed, yields null for every name.
            if (tests == null) return null;
            foreach (ControlTestMeta ct in tests)
            {
                // A null control_test_nm is treated as empty, and the comparison ignores case and
                // surrounding spaces.
                if ((ct.control_test_nm ?? "").Trim().ToUpper() == name.Trim().ToUpper()) return ct;
            }
            return null;
        }

        // --- Existing connection data helpers ---

        private string getSSHData(string connection_name)
        {
            try
            {
                // The name is matched case-insensitively, with single quotes doubled before it is
                // placed in the SQL literal. getTuple(k, 1) for k = 0..5 is encoded and joined
                // with "|". Any failure, including no matching row, returns null, which export
                // turns into an abort.
                TableMatrix temp = GlobalVariables.getAbcTableMatrix("select connection_nm as connection_name, port_num, host_distinguished_nm as host_name, login_nm as user_name, password_encrypted_txt, database_instance_nm as pem_file from connection2 where upper(connection_nm)=upper('" + (connection_name ?? "").Replace("'", "''") + "')", true);

                return Crypt.B64_Encode(temp.getTuple(0, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(1, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(2, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(3, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(4, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(5, 1));
            }

            catch
            {
                // Do Nothing
            }

            return null;
        }

        private string getJdbcData(string connection_name)
        {
            try
            {
                // Uses select *, so the eight fields read (columns 0..7) follow the table's column
                // order.
                TableMatrix temp = GlobalVariables.getAbcTableMatrix("select * from t_jdbc where upper(connection_name)=upper('" + (connection_name ?? "").Replace("'", "''") + "')", true);

                return Crypt.B64_Encode(temp.getTuple(0, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(1, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(2, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(3, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(4, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(5, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(6, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(7, 1));
            }

            catch
            {
                // Do Nothing
            }

            return null;
        }

        private string getGeneralConnectionData(string connection_name)
        {
            try
            {
                // Uses select *, so the three fields read follow the table's column order.
                TableMatrix temp = GlobalVariables.getAbcTableMatrix("select * from t_connection_general where upper(connection_name)=upper('" + (connection_name ?? "").Replace("'", "''") + "')", true);

                return Crypt.B64_Encode(temp.getTuple(0, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(1, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(2, 1));
            }

            catch
            {
                // Do Nothing
            }

            return null;
        }

        private string getJobMetaData(string job_name)
        {
            try
            {
                // Unlike the connection lookups, job_name is compared exactly, so case must match;
                // only the literal is trimmed. The six fields follow the order named in the select
                // list.
                TableMatrix temp = GlobalVariables.getAbcTableMatrix("SELECT job_name, job_type, job_description, job_platform, created_by, updated_by FROM public.t_job_meta where job_name = trim('" + (job_name ?? "").Replace("'", "''") + "')", true);

                return Crypt.B64_Encode(temp.getTuple(0, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(1, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(2, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(3, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(4, 1)) + "|" + Crypt.B64_Encode(temp.getTuple(5, 1));
            }

            catch
            {
                // Do Nothing
            }

            return null;
        }

        private string getControlTestData(ControlTestMeta ctMeta)
        {
            // A null ctMeta or any encoding failure is caught and yields null.
            try
            {
                // Encode all 17 fields as B64, concatenated with "|"
                return Crypt.B64_Encode(ctMeta.control_test_id) + "|"
                     + Crypt.B64_Encode(ctMeta.control_test_nm) + "|"
                     + Crypt.B64_Encode(ctMeta.control_test_desc) + "|"
                     + Crypt.B64_Encode(ctMeta.control_test_category) + "|"
                     + Crypt.B64_Encode(ctMeta.control_test_type_cd) + "|"
                     + Crypt.B64_Encode(ctMeta.control_test_tolerance) + "|"
                     + Crypt.B64_Encode(ctMeta.expected_value_query) + "|"
                     + Crypt.B64_Encode(ctMeta.actual_value_query) + "|"
                     + Crypt.B64_Encode(ctMeta.create_ts) + "|"
                     + Crypt.B64_Encode(ctMeta.last_upd_ts) + "|"
                     + Crypt.B64_Encode(ctMeta.created_by_user) + "|"
                     + Crypt.B64_Encode(ctMeta.upd_by_user) + "|"
                     + Crypt.B64_Encode(ctMeta.xloc) + "|"
                     + Crypt.B64_Encode(ctMeta.yloc) + "|"
                     + Crypt.B64_Encode(ctMeta.nodecolor) + "|"
                     + Crypt.B64_Encode(ctMeta.expected_query_connection) + "|"
                     + Crypt.B64_Encode(ctMeta.actual_query_connection);
            }

            catch
            {
                // Do Nothing
            }

            return null;
        }
    }
}
