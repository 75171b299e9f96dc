/*
 * Loads a .eltmx migration file, lists its jobs, job metadata, connections and control tests, and
 * hands the raw file text to the Maestro server to check or run the migration. Browsing stores the
 * text in fileContent and parses the same file only to fill the lists with MigrationObject entries
 * tagged by kind. The check and import buttons send fileContent unchanged, so they act on the file
 * last browsed, or on an empty string if none was. Server reports are shown in a MaestroDialog;
 * migrationReport is a line list that log, line and empty append to and initReport resets.
 */
using BRALEVAN.MaestroService;
using System;

using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using BRALEVAN.Support;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for MigrationImport.xaml
    /// </summary>
    public partial class MigrationImport : Window
    {
        /// <summary>
        /// Starts empty, so checking or importing before browsing sends an empty string to the
        /// server.
        /// </summary>
        private string fileContent = "";
        private List<string> migrationReport;

        public MigrationImport()
        {
            InitializeComponent();
            initReport();
        }

        private void initReport()
        {
            // Creates the list on first use and clears it afterwards, so later calls reuse the
            // same instance.
            if (migrationReport == null)
            {
                migrationReport = new List<string>();
            }
            else
            {
                migrationReport.Clear();
            }
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Get File Path
                String fileName = GlobalVariables.getFileOpenPath("BraleVan Migration File (.eltmx)|*.eltmx");
                if (fileName == null)
                {
                    MessageBox.Show("Missing or invalid file path", "Error");
                    return;
                }

                if (!File.Exists(fileName))
                {
                    MessageBox.Show("File does not exist..", "Error");
                    return;
                }

                // Read Migration File
                fileContent = File.ReadAllText(fileName);

                // Read jobs, connections, control tests and job metadata
                XmlDocument doc = new XmlDocument();
                // The file is read twice: fileContent keeps the exact text for the server, doc
                // only fills the lists. fileContent is replaced before parsing, so a file that
                // fails to parse still becomes the one check and import send.
                doc.Load(fileName);

                // If the root element is not named "migration", root_node is null and the next
                // call throws into the catch below.
                XmlNode root_node = doc.SelectSingleNode("migration");

                XmlNodeList listJobs = root_node.SelectNodes("job");
                XmlNodeList listSshs = root_node.SelectNodes("ssh");
                XmlNodeList listJdbcs = root_node.SelectNodes("jdbc");
                XmlNodeList listGeneralNodes = root_node.SelectNodes("generalConnection");
                XmlNodeList listControlTestNodes = root_node.SelectNodes("controlTest");
                XmlNodeList listJobMeta = root_node.SelectNodes("jobMetaNode");

                // Clearing happens after the root is found, so a bad root leaves the previous
                // lists; a bad child element later can leave them partly filled.
                listWorkflows.Items.Clear();
                listSshConnections.Items.Clear();
                listJdbcConnections.Items.Clear();
                listGeneralConnections.Items.Clear();
                listControlTests.Items.Clear();
                listJobMetadata.Items.Clear();

                if (listJobs != null)
                {
                    foreach (XmlNode n in listJobs)
                    {
                        // Both child text nodes must exist; a missing one makes .Value throw,
                        // which the catch reports as a load error.
                        MigrationObject mo = new MigrationObject("JOB", n.SelectSingleNode("./jobName/text()").Value.ToString(), n.SelectSingleNode("./jobContentEncoded/text()").Value.ToString());

                        listWorkflows.Items.Add(mo);
                    }
                }

                if (listSshs != null)
                {

                    foreach (XmlNode n in listSshs)
                    {
                        MigrationObject mo = new MigrationObject("SSH", n.SelectSingleNode("./sshName/text()").Value.ToString(), n.SelectSingleNode("./sshContentEncoded/text()").Value.ToString());
                        listSshConnections.Items.Add(mo);
                    }
                }

                if (listJobMeta != null)
                {

                    foreach (XmlNode n in listJobMeta)
                    {
                        MigrationObject mo = new MigrationObject("JOBMETA", n.SelectSingleNode("./jobName/text()").Value.ToString(), n.SelectSingleNode("./jobContentEncoded/text()").Value.ToString());
                        listJobMetadata.Items.Add(mo);
                    }
                }

                if (listJdbcs != null)
                {

                    foreach (XmlNode n in listJdbcs)
                    {
                        MigrationObject mo = new MigrationObject("JDBC", n.SelectSingleNode("./jdbcName/text()").Value.ToString(), n.SelectSingleNode("./jdbcContentEncoded/text()").Value.ToString());
                        listJdbcConnections.Items.Add(mo);
                    }
                }

                if (listGeneralNodes != null)
                {

                    foreach (XmlNode n in listGeneralNodes)
                    {
                        MigrationObject mo = new MigrationObject("GENERAL", n.SelectSingleNode("./generalConnectionName/text()").Value.ToString(), n.SelectSingleNode("./generalConnectionContentEncoded/text()").Value.ToString());
                        listGeneralConnections.Items.Add(mo);
                    }
                }

                if (listControlTestNodes != null)
                {

                    foreach (XmlNode n in listControlTestNodes)
                    {
                        MigrationObject mo = new MigrationObject("CONTROLTEST", n.SelectSingleNode("./controlTestName/text()").Value.ToString(), n.SelectSingleNode("./controlTestDataEncoded/text()").Value.ToString());
                        listControlTests.Items.Add(mo);
                    }
                }
            }

            catch
            {
                // Every parsing failure ends up in this one generic message without detail.
                MaestroMessageBox.Show("Error", "Error occurred while loading file", null, this);
                return;
            }
        }

        private void btnImport_Click(object sender, RoutedEventArgs ex)
        {
            string report = "";
            // Create and execute migration
            try
            {
                // The server receives the whole file text.
                report = MaestroServerRPC.client.runMigration(
                    MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, fileContent);
            }
            catch (SystemException e)
            {
                // Only SystemException is caught; after one, report stays empty and the generic
                // error below is shown as well.
                MaestroMessageBox.Show("Error", e, this);
            }

            if (report.Length > 0)
            {
                try
                {
                    // Called only after a non-empty report; its failure is ignored so the report
                    // is still shown.
                    MaestroServerRPC.client.CONTROL_SYNC_CONNECTION(
                        MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER);
                }
                catch { }

                MaestroDialog dialog = new MaestroDialog(report);
                dialog.Owner = this;
                dialog.ShowDialog();
                dialog.Close();
            }
            else
            {
                MessageBox.Show("Error occured while retrieving check state", "Error");
                return;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void runCheck_Click(object sender, RoutedEventArgs e)
        {
            // Clears the report lines before each check so earlier runs do not carry over.
            initReport();
            runCheckProcess();
        }

        private void log(string data)
        {
            migrationReport.Add(data);
        }

        private void line()
        {
            // Appends a fixed separator line to migrationReport.
            migrationReport.Add("-------------------------------------------------------------------------------------");
        }

        private void empty(int count)
        {
            // Adds count lines of "-"; zero or a negative count adds nothing.
            for (int i = 0; i < count; i++)
            {
                migrationReport.Add("-");
            }
        }

        private void runCheckProcess()
        {
            string report = "";

            try
            {
                // Same flow as import, but calls runMigrationCheck with the same fileContent.
                report = MaestroServerRPC.client.runMigrationCheck(
                    MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, fileContent);
            }
            catch (SystemException e)
            {
                MaestroMessageBox.Show("Error", e, this);
            }

            // An empty report, whether returned or left by a caught error, shows the error message
            // instead of the dialog.
            if (report.Length > 0)
            {
                MaestroDialog dialog = new MaestroDialog(report);
                dialog.Owner = this;
                dialog.ShowDialog();
                dialog.Close();
            }
            else
            {
                MessageBox.Show("Error occured while retrieving check state", "Error");
                return;
            }
        }
    }
}
