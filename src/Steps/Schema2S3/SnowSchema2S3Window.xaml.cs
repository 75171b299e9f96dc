/*
 * Provides the dialog that edits a SnowSchema2S3 step's connection, copy command, encoded flag and
 * list of table or view profiles. It starts from clones of the step's profiles, and the OK and
 * Cancel buttons only set okPressed and hide the window, leaving the step to read the controls and
 * close it. Profiles come from the schema browser or from pasted three-part object paths, each
 * named from the prefix template and skipped if its name already exists. mLoadMetadata fills each
 * new profile's key and watermark choices from the table's columns, and OK runs it first.
 */
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;
using System;
using System.Linq;

namespace BRALEVAN.Steps.Schema2S3
{
    public partial class SnowSchema2S3Window : Window
    {
        private SnowSchema2S3 step;
        public bool okPressed = false;

        public SnowSchema2S3Window(SnowSchema2S3 step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = step_in;
            // Clones are added so edits made here do not reach the step's own profiles unless the
            // step copies them back on OK.
            foreach (Schema2S3Profile profile in step.profiles)
            {
                this.listProfiles.Items.Add(profile.clone());
            }
            foreach (string connection in step.connectionList)
            {
                this.cbConnection.Items.Add(connection);
            }
            this.cbConnection.Text = step.connection;
            this.tbCopyCommand.Text = step.copyCommand;
            // With no saved connection, the first listed connection is selected; showInterface
            // guarantees the list is not empty.
            if(this.cbConnection.Text.Length == 0) this.cbConnection.SelectedIndex = 0;
            this.checkEncoded.IsChecked = step.isEncoded;
        }        

        /// <summary>
        /// Fetches up to 500 rows through the server RPC, decompresses them and parses them as
        /// newline- and comma-separated text with a header. It returns the row count, or 0 on any
        /// SystemException.
        /// </summary>
        private int getRowCount(string connection_name, string query)
        {
            try
            {
                TableMatrix jdbcResult = new TableMatrix(GlobalVariables.zipUnCompress(MaestroServerRPC.client.getJdbcResultDataGridCompressed(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection_name, "default", query, 500)), '\n', ',', true);
                return jdbcResult.rowCount;
            }
            catch (SystemException)
            {
            }
            return 0;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loading metadata first gives profiles added since the last load their column
                // lists before the step registers them; failures here do not block OK.
                mLoadMetadata_Click(null, null);
            }
            catch { }
            try
            {
                if (this.listProfiles.Items.Count == 0)
                {
                    MessageBox.Show("Data objects list is empty", "Error");
                    // With an empty list the window stays open, so the user can add objects or
                    // cancel.
                    this.okPressed = false;
                }
                else
                {
                    this.okPressed = true;
                    // Hide rather than Close, so showInterface can still read the controls after
                    // ShowDialog returns.
                    this.Hide();
                }
            }
            catch (SystemException)
            {
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }       

        private void mAddTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {                
                // The object path is built from the three names quoted with dq. The profile name
                // comes from the prefix template, with $DATABASE, $SCHEMA and $TABLE replaced.
                // Watermark and keys start as "none".
                SchemaBrowser SchemaBrowser = new SchemaBrowser("onstage", this.cbConnection.Text, 1);
                SchemaBrowser.Owner = this;
                SchemaBrowser.ShowDialog();
                if (SchemaBrowser.okPressed == true)
                {
                    string tableName = GlobalVariables.dq(SchemaBrowser.catalogObject.catalogValue) + "."+GlobalVariables.dq(SchemaBrowser.catalogObject.schemaValue)+"."+GlobalVariables.dq(SchemaBrowser.catalogObject.tableValue); 
                    string profileName = this.tbProfileNamePrefix.Text.Replace("$DATABASE",GlobalVariables.getProperName(SchemaBrowser.catalogObject.catalogValue,false)).Replace("$SCHEMA",GlobalVariables.getProperName(SchemaBrowser.catalogObject.schemaValue,false)).Replace("$TABLE",GlobalVariables.getProperName(SchemaBrowser.catalogObject.tableValue,false));
                    this.addProfile(new Schema2S3Profile(profileName, tableName, "none", "none"));
                }
                SchemaBrowser.Close();
            }
            catch {}
        }

        /// <summary>
        /// A profile whose name already exists in the list is dropped silently, so adding the same
        /// object twice yields one entry.
        /// </summary>
        private void addProfile(Schema2S3Profile profile)
        {
            try
            {
                if (this.profileExists(profile.tbProfileName.Text) == false)
                {             
                    this.listProfiles.Items.Add(profile);
                }
            }
            catch(Exception){}
        }

        private bool profileExists(string profile_name)
        {
            foreach (Schema2S3Profile profile in this.listProfiles.Items)
            {
                // Only the existing name is lowercased before being compared with profile_name.
                if (GlobalVariables.match(profile.tbProfileName.Text.ToLower(), profile_name)) return true;
            }
            return false;
        }

        /// <summary>
        /// Same as mAddTable_Click except for the integer passed to SchemaBrowser.
        /// </summary>
        private void mAddView_Click(object sender, RoutedEventArgs e)
        {
            try
            {                 
                SchemaBrowser SchemaBrowser = new SchemaBrowser("onstage", this.cbConnection.Text, 2);
                SchemaBrowser.Owner = this;
                SchemaBrowser.ShowDialog();
                if (SchemaBrowser.okPressed == true)
                {
                    string tableName = GlobalVariables.dq(SchemaBrowser.catalogObject.catalogValue) + "."+GlobalVariables.dq(SchemaBrowser.catalogObject.schemaValue)+"."+GlobalVariables.dq(SchemaBrowser.catalogObject.tableValue); 
                    string profileName = this.tbProfileNamePrefix.Text.Replace("$DATABASE",GlobalVariables.getProperName(SchemaBrowser.catalogObject.catalogValue,false)).Replace("$SCHEMA",GlobalVariables.getProperName(SchemaBrowser.catalogObject.schemaValue,false)).Replace("$TABLE",GlobalVariables.getProperName(SchemaBrowser.catalogObject.tableValue,false));
                    this.addProfile(new Schema2S3Profile(profileName, tableName, "none", "none"));
                }
                SchemaBrowser.Close();
            }
            catch {}
        }

        private void mImportObjects_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MaestroDialog msg = new MaestroDialog("Import objects list");                
                msg.labelInformation.Content = "Enter object(s) path in format of $DATABASE.$SCHEMA.$TABLE/$VIEW";
                msg.tbOutput.IsReadOnly = false;
                msg.Owner=this;
                msg.tbOutput.Text = "DATABASE1.SCHEMA1.TABLE1\nADVENTUREWORKS.PERSON.PHONE";
                msg.ShowDialog();
                if (msg.okPressed == true)
                {
                    // Each line must split on '.' into exactly three parts, e.g.
                    // "ADVENTUREWORKS.PERSON.PHONE"; "A.B" or "A.B.C.D" is skipped. Spaces,
                    // backticks, double quotes and carriage returns are removed from each part,
                    // and the line is dropped if any part is then empty.
                    foreach (string objectPath in msg.tbOutput.Text.Split('\n'))
                    {
                        string[] namepath = objectPath.Split('.');
                        if (namepath.Length == 3)
                        {
                            string database = namepath[0].Replace(" ", "").Replace("`","").Replace("\"","").Replace("\r","").Trim();
                            string schema = namepath[1].Replace(" ", "").Replace("`", "").Replace("\"","").Replace("\r","").Trim();
                            string table = namepath[2].Replace(" ", "").Replace("`", "").Replace("\"","").Replace("\r","").Trim();
                            if (database.Length > 0 && schema.Length > 0 && table.Length > 0)
                            {
                                string profileName = this.tbProfileNamePrefix.Text.Replace("$DATABASE",GlobalVariables.getProperName(GlobalVariables.getProperName(database,false),false)).Replace("$SCHEMA",GlobalVariables.getProperName(GlobalVariables.getProperName(schema,false),false)).Replace("$TABLE",GlobalVariables.getProperName(GlobalVariables.getProperName(table,false),false));
                                // The stored object path is the trimmed line without carriage
                                // returns, not the cleaned parts, so any quotes typed in it are
                                // kept.
                                this.addProfile(new Schema2S3Profile(profileName, objectPath.Trim().Replace("\r",""), "none", "none"));
                            }
                        }
                    }
                }
            }
            catch{}
        }

        private void mClearSelected_Click(object sender, RoutedEventArgs e)
        {
        }

        private void mClearAll_Click(object sender, RoutedEventArgs e)
        {
            this.listProfiles.Items.Clear();
        }

        private void mLoadMetadata_Click(object sender, RoutedEventArgs e)
        {
            // A connection is needed to read column metadata; with none, nothing is loaded and OK
            // continues with the current profiles.
            if (this.cbConnection.Text.Length == 0)
            {
                MessageBox.Show("Connection is missing", "Error");
                return;
            }
            try
            {
                foreach (Schema2S3Profile profile in this.listProfiles.Items)
                {
                    // A profile whose key list is already filled is skipped, so running this again
                    // only loads profiles added since the last run.
                    if (profile.cbKeys.Items.Count == 0)
                    {                        
                        profile.originalColumns = "";
                        string[] parts = profile.tbObjectPath.Text.Split('.');                        
                        profile.cbKeys.Items.Clear();
                        profile.cbWatermark.Items.Clear();
                        // The query with "where 1=0" returns columns but no rows. The path must
                        // split on '.' into at least three parts; otherwise the index throws and
                        // the catch below stops loading the rest.
                        foreach(SmartColumn smartColumn in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(this.step.getJobType(),this.cbConnection.Text,parts[0],parts[1],parts[2], "select * from " + profile.tbObjectPath.Text + " where 1=0"))
                        {
                            SmartColumn smartColumn1 = smartColumn.clone();
                            profile.cbKeys.Items.Add(smartColumn1.tbColumnName.Text);
                            // Builds a comma-separated list of all columns; for example, ID, NAME
                            // and UPDATED_AT give "ID,NAME,UPDATED_AT".
                            if(profile.originalColumns.Length == 0)
                            {
                                profile.originalColumns = smartColumn1.tbColumnName.Text;
                            }
                            else
                            { 
                                profile.originalColumns = profile.originalColumns+","+smartColumn1.tbColumnName.Text;
                            }
                            // Only numeric, date and timestamp columns are offered as watermarks.
                            // In the example above, ID and UPDATED_AT qualify if their types
                            // match.
                            if(smartColumn1.isNumber() || smartColumn1.isDate() || smartColumn1.isTimestamp())
                            {
                                profile.cbWatermark.Items.Add(smartColumn1.tbColumnName.Text);   
                            }
                        }
                    }
                }
            }
            catch (SystemException err)
            {
                MaestroMessageBox.Show("Error", "Failed to load profile metadata", err.Message, err.StackTrace, this);

            }
        }
        /// <summary>
        /// Removes double quotes, backticks and single quotes from the string.
        /// </summary>
        private string strip(string str)
        {
            return str.Replace("\"", "").Replace("`","").Replace("'","");
        }
    }
}
