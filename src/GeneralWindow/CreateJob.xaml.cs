/*
 * Creates a new job in a dialog. The chosen job type decides which platform connections are
 * offered, and the user fills in a name, information and a list of dollar-prefixed job variables.
 * Apply validates the form, rejects names that already match a deployed job file on the server,
 * then builds a JobItem with create. On success it saves the type as the default for next time,
 * hides the dialog and opens the job in the main editor. Only a null job item gets the form
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Properties;
using BRALEVAN.Support;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    public partial class CreateJob : Window
    {
        public bool createMode = true;
        /// <summary>
        /// Stays null until create succeeds and is reset to null on failure, so Apply can be
        /// retried.
        /// </summary>
        JobItem jobItem;
        public bool okPressed;

        public CreateJob(JobItem job_item)
        {
            InitializeComponent();

            GlobalVariables.enforceProperName(tbJobName);

            cbJobType.Items.Add("SNOWFLAKE");
            cbJobType.Items.Add("REDSHIFT");
            cbJobType.Items.Add("SPARKSQL");
            cbJobType.Items.Add("CLICKHOUSE");


            jobItem = job_item;

            if (jobItem == null)
            {
                tbTime.Text = DateTime.Now.ToString();
                tbUserName.Text = Login.MUSER;

                // The handler is attached only after this, so this selection raises no event;
                // platformChanged is called explicitly below instead.
                GlobalVariables.selectComboValue(cbJobType, Settings.Default.LAST_JOB_TYPE);

                tbJobName.Focus();
                //--Just defaults..
                lbJobVariable.Items.Add(new JobVariableItem("$STRLEN", "128"));
                lbJobVariable.Items.Add(new JobVariableItem("$CHARLEN", "16"));
                lbJobVariable.Items.Add(new JobVariableItem("$PRECISION", "16"));
                lbJobVariable.Items.Add(new JobVariableItem("$SCALE", "4"));
                // Names come from the current item count, so after the four fixed variables these
                // become $VAR_4 through $VAR_8.
                lbJobVariable.Items.Add(new JobVariableItem("$VAR_" + (lbJobVariable.Items.Count).ToString(), "NULL"));
                lbJobVariable.Items.Add(new JobVariableItem("$VAR_" + (lbJobVariable.Items.Count).ToString(), "NULL"));
                lbJobVariable.Items.Add(new JobVariableItem("$VAR_" + (lbJobVariable.Items.Count).ToString(), "NULL"));
                lbJobVariable.Items.Add(new JobVariableItem("$VAR_" + (lbJobVariable.Items.Count).ToString(), "NULL"));
                lbJobVariable.Items.Add(new JobVariableItem("$VAR_" + (lbJobVariable.Items.Count).ToString(), "NULL"));
            }
            else MessageBox.Show("Edit not implemented yet");

            cbJobType.SelectionChanged += CbJobType_SelectionChanged;

            platformChanged();

            if (cbJobType.Items.Count == 1)
                cbJobType.SelectedIndex = 0;
        }


        private void platformChanged()
        {
            // With no type selected the connection list is left as it is.
            if (cbJobType.SelectedIndex >= 0)
            {
                // Cleared so connections from the previous type don't remain.
                cbPlatformConnection.Items.Clear();

                if (cbJobType.SelectedValue.ToString().ToUpper().Contains("SPARKSQL"))
                {
                    try
                    {
                        // SPARKSQL offers HDFS connections from the general connection table,
                        // leaving out names containing METADATA; each name serves as both id and
                        // label.
                        String[] conn = MaestroServerRPC.client.getQueryTupleList(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "ABC", "sqlmaestro",
                                                                                "select connection_name from public.t_connection_general where upper(connection_type_name) = 'HDFS' and upper(connection_name) not like '%METADATA%' order by 1");
                        foreach (String c in conn)
                        {
                            UserControls.OnstageControl oc = new OnstageControl(c, c);
                            cbPlatformConnection.Items.Add(oc);
                        }
                    }
                    catch { MaestroMessageBox.Show("Error", "Cannot fetch maestro servers for spark", null, this); } 
                }
               else if  (cbJobType.SelectedValue.ToString().ToUpper().Contains("PIPELINE"))
                {
                    UserControls.OnstageControl oc = new OnstageControl("PIPELINE", "PIPELINE");
                    cbPlatformConnection.Items.Add(oc);   
                }
                else
                {
                    try
                    {
                        // Other types ask GlobalVariables for connections by type name.
                        List<UserControls.OnstageControl> pcs = GlobalVariables.getPlatformConnections(cbJobType.SelectedValue.ToString());

                        foreach (UserControls.OnstageControl s in pcs)
                            cbPlatformConnection.Items.Add(s);
                    }
                    catch (SystemException se)
                    {
                        MaestroMessageBox.Show("Error", "Cannot fetch platform connections", se.Message, se.StackTrace, this);
                    }
                }

                // A single connection is selected automatically.
                if (cbPlatformConnection.Items.Count == 1)
                    cbPlatformConnection.SelectedIndex = 0;
            }
        }

        private void CbJobType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            platformChanged();
        }

        /// <summary>
        /// Requires name, user and time of at least two characters, non-empty information, a type
        /// and a connection, and variable names that start with '$': "VAR_1" fails, "$" alone
        /// passes. The connection and variable failures show their own message before Apply adds
        /// its generic one.
        /// </summary>
        private bool check()
        {
            if (tbJobName.Text.Length < 2)
                return false;

            if (tbUserName.Text.Length < 2)
                return false;

            if (tbTime.Text.Length < 2)
                return false;

            if (cbJobType.SelectedIndex < 0)
                return false;

            if (tbInformation.Text.Length == 0)
                return false;

            if (cbPlatformConnection.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("Please select platform connection..");
                return false;
            }

            foreach (UserControls.JobVariableItem jvi in lbJobVariable.Items)
            {
                if (jvi.tbVariableName.Text.Length == 0 || jvi.tbVariableName.Text.ToCharArray()[0] != '$')
                {
                    System.Windows.MessageBox.Show("Variable name must have $ (dollar) prefix" + "\n"+ jvi.tbVariableName.Text);
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Server errors are caught and reported as no match, so creation goes on.
        /// </summary>
        private bool jobExists(string job_name)
        {
            try
            {
                foreach (String jn in MaestroServerRPC.client.getDeployedJobFileNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER))
                    if (GlobalVariables.match(job_name, jn))
                    {
                        System.Windows.MessageBox.Show("Workflow: " + job_name + " already exists on server..", "Error");
                        return true;
                    }
                        

                return false;
            }
            catch { return false; }
        }


        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            if (!check())
            {
                MessageBox.Show("Missing information", "Error");
                return;
            }

            if (jobExists(tbJobName.Text))
                return;

            if (jobItem == null)
            {
                jobItem = new JobItem();

                List<JobVariable> jvl = new List<JobVariable>();

                foreach (UserControls.JobVariableItem jvi in lbJobVariable.Items)
                    jvl.Add(new JobVariable(jvi.tbVariableName.Text.Trim(), jvi.tbVariableValue.Text));

                // Sends the id of the selected combo connection, not its display text.
                string connName = GlobalVariables.getSelectedComboConnectionId(cbPlatformConnection);

                bool createOk = jobItem.create(tbJobName.Text, tbUserName.Text, tbTime.Text, cbJobType.SelectedValue.ToString(), tbInformation.Text, jvl, connName, this, "", "Job created", "", "");
                if (createOk)
                {
                    okPressed = true;
                    // The constructor preselects this type next time.
                    Settings.Default.LAST_JOB_TYPE = cbJobType.SelectedValue.ToString();
                    Settings.Default.Save();
                    this.Hide();
                    MainWindow.edit(jobItem);
                }
                else
                    jobItem = null;
            }
            else System.Windows.MessageBox.Show("Edit not implemented yet");
            
        }

        private void btnAddVar_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same count-based naming; with nine items the new one is $VAR_9.
            lbJobVariable.Items.Add(new UserControls.JobVariableItem("$VAR_" + (lbJobVariable.Items.Count).ToString(), "NULL"));
        }
    }
}
