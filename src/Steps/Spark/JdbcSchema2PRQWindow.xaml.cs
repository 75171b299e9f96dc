/*
 * Dialog for building the profile list of a JdbcSchema2PRQ step. It starts from clones of the
 * step's profiles, so edits reach the step only when the step copies them back after OK. Objects
 * are added by browsing tables or views through SchemaBrowser or by pasting database.schema.object
 * lines. Each becomes a profile named from profileNameTemplate and is kept only if its name is not
 * already listed. On OK, every profile without loaded key candidates has its column list queried,
 * then the window hides so the step can read listProfiles and cbConnection.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;
using System;

namespace BRALEVAN.Steps.Spark
{
    /// <summary>
    /// Interaction logic for JdbcSchema2PRQWindow.xaml
    /// </summary>
    public partial class JdbcSchema2PRQWindow : System.Windows.Window
    {
        JdbcSchema2PRQ step;
        public bool okPressed;
        /// <summary>
        /// Each $ placeholder is replaced by the getProperName form of the connection, catalog,
        /// schema or object, giving names shaped like connection.JDBC2FS.database.schema.table.
        /// </summary>
        private string profileNameTemplate = "$CONNECTION.JDBC2FS.$DATABASE.$SCHEMA.$TABLE";
        public JdbcSchema2PRQWindow(JdbcSchema2PRQ step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = step_in;
            foreach (Schema2S3Profile ii in step.profiles)
            {
                listProfiles.Items.Add(ii.clone());
            }
            foreach (String str in step.connectionList)
            {
                cbConnection.Items.Add(str);
            }
            // With no saved connection, the first listed connection is selected.
            cbConnection.Text = step.connection;
            if (cbConnection.Text.Length == 0)
            {
                cbConnection.SelectedIndex = 0;
            }
        }


        private void btnOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The metadata load runs before the empty-list check; its own errors are reported
                // in a message box and do not block OK.
                mLoadMetadata_Click(null, null);
            }
            catch
            {
            }
            try
            {
                if (listProfiles.Items.Count == 0)
                {
                    System.Windows.MessageBox.Show("Data objects list is empty", "Error");
                    okPressed = false;
                    return;
                }
                okPressed = true;
                // Hide keeps the controls readable; JdbcSchema2PRQ.showInterface closes the window
                // afterwards.
                this.Hide();
            }
            catch (System.SystemException)
            {
            }
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        /// <summary>
        /// Browses in mode 1 for tables; mAddView_Click does the same in mode 2 for views. A
        /// cancelled browse adds nothing.
        /// </summary>
        private void mAddTable_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (cbConnection.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("Please select connection");
                return;
            }
            try
            {
                SchemaBrowser cChild = new SchemaBrowser("onstage", cbConnection.Text, 1);
                cChild.Owner = this;
                cChild.ShowDialog();
                if (cChild.okPressed)
                {
                    // Each part is passed through GlobalVariables.dq before being joined with
                    // dots, while the profile name below uses getProperName of the same parts.
                    string objectPath = GlobalVariables.dq(cChild.catalogObject.catalogValue) + "." + GlobalVariables.dq(cChild.catalogObject.schemaValue) + "." + GlobalVariables.dq(cChild.catalogObject.tableValue);
                    string profileName = profileNameTemplate.
                        Replace("$CONNECTION", GlobalVariables.getProperName(cbConnection.Text,false)).
                        Replace("$DATABASE", GlobalVariables.getProperName(cChild.catalogObject.catalogValue,false)).
                        Replace("$SCHEMA", GlobalVariables.getProperName(cChild.catalogObject.schemaValue,false)).
                        Replace("$TABLE", GlobalVariables.getProperName(cChild.catalogObject.tableValue, false));
                    // New profiles start with watermark and keys set to none until metadata is
                    // loaded.
                    this.addProfile(new Schema2S3Profile(
                        profileName, objectPath, "none", "none"
                        ));
                }
                cChild.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Drops a profile whose name is already listed, so adding the same object twice keeps a
        /// single entry.
        /// </summary>
        private void addProfile(Schema2S3Profile profile)
        {
            try
            {
                if (this.profileExists(profile.tbProfileName.Text))
                {
                    return;
                }
                listProfiles.Items.Add(profile);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Compares each listed name, lowercased, with profile_name through GlobalVariables.match
        /// and stops at the first hit.
        /// </summary>
        private bool profileExists(string profile_name)
        {
            foreach (Schema2S3Profile ii in listProfiles.Items)
            {
                if (GlobalVariables.match(ii.tbProfileName.Text.ToLower(), profile_name))
                {
                    return true;
                }
            }
            return false;
        }

        private void mAddView_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (cbConnection.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("Please select connection");
                return;
            }
            try
            {
                // Mode 2 is the view variant of the browse in mAddTable_Click.
                SchemaBrowser cChild = new SchemaBrowser("onstage", cbConnection.Text, 2);
                cChild.Owner = this;
                cChild.ShowDialog();
                if (cChild.okPressed)
                {
                    string objectPath = GlobalVariables.dq(cChild.catalogObject.catalogValue) + "." + GlobalVariables.dq(cChild.catalogObject.schemaValue) + "." + GlobalVariables.dq(cChild.catalogObject.tableValue);
                    string profileName = profileNameTemplate.
                        Replace("$CONNECTION", GlobalVariables.getProperName(cbConnection.Text, false)).
                        Replace("$DATABASE", GlobalVariables.getProperName(cChild.catalogObject.catalogValue, false)).
                        Replace("$SCHEMA", GlobalVariables.getProperName(cChild.catalogObject.schemaValue, false)).
                        Replace("$TABLE", GlobalVariables.getProperName(cChild.catalogObject.tableValue, false));
                    this.addProfile(new Schema2S3Profile(
                        profileName, objectPath, "none", "none"
                        ));
                }
                cChild.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes one object per line and needs exactly three dot-separated parts, each non-empty
        /// after removing spaces, backticks, double quotes and carriage returns. For example,
        /// ADVENTUREWORKS.PERSON.PHONE is added, while SCHEMA1.TABLE1 or A.B.C.D is skipped.
        /// </summary>
        private void mImportObjects_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (cbConnection.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("Please select connection");
                return;
            }
            try
            {
                MaestroDialog w = new MaestroDialog("Import objects list");
                w.labelInformation.Content = "Enter object(s) path in format of $DATABASE.$SCHEMA.$TABLE/$VIEW";
                w.tbOutput.IsReadOnly = false;
                w.Owner = this;
                w.tbOutput.Text = "DATABASE1.SCHEMA1.TABLE1\nADVENTUREWORKS.PERSON.PHONE" ;
                w.ShowDialog();
                if (w.okPressed)
                {
                    foreach (string str in w.tbOutput.Text.Split('\n'))
                    {
                        string[] parts = str.Split('.');
                        if (parts.Length == 3)
                        {
                            string catalog = parts[0].Replace(" ", "").Replace("`", "").Replace("\"", "").Replace("\r", "").Trim();
                            string schema = parts[1].Replace(" ", "").Replace("`", "").Replace("\"", "").Replace("\r", "").Trim();
                            string table = parts[2].Replace(" ", "").Replace("`", "").Replace("\"", "").Replace("\r", "").Trim();
                            if (catalog.Length > 0 && schema.Length > 0 && table.Length > 0)
                            {
                                string profileName = profileNameTemplate.
                                        Replace("$CONNECTION", GlobalVariables.getProperName(cbConnection.Text, false)).
                                        Replace("$DATABASE", GlobalVariables.getProperName(GlobalVariables.getProperName(catalog, false),false)).
                                        Replace("$SCHEMA", GlobalVariables.getProperName(GlobalVariables.getProperName(schema, false),false)).
                                        Replace("$TABLE", GlobalVariables.getProperName(GlobalVariables.getProperName(table, false),false)); 
                                
                                // The object path keeps the line as typed, only trimmed and
                                // without carriage returns, so any quoting stays in the path
                                // though not in the name.
                                this.addProfile(new Schema2S3Profile(
                                    profileName, 
                                    str.Trim().Replace("\r",""), "none", "none"
                                    ));
                            }
                        }

                    }
                }
            }
            catch
            {
            }
        }

        private void mClearSelected_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void mClearAll_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listProfiles.Items.Clear();
        }

        /// <summary>
        /// Fills the key and watermark candidates of each profile by running a template query with
        /// where 1=0, which returns the columns without any rows.
        /// </summary>
        private void mLoadMetadata_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (cbConnection.Text.Length == 0)
            {
                System.Windows.MessageBox.Show("Connection is missing", "Error");
                return;
            }
            try
            {
                foreach (Schema2S3Profile profile in listProfiles.Items)
                {
                    // A profile that already has key candidates is skipped, so repeated OKs only
                    // query newly added profiles.
                    if (profile.cbKeys.Items.Count > 0)
                    {
                        continue;
                    }
                    profile.originalColumns = "";
                    // The object path must split into at least three dot parts. Fewer throws an
                    // index error, which the catch reports, and the remaining profiles are left
                    // unloaded.
                    string[] parts = profile.tbObjectPath.Text.Split('.');
                    profile.cbKeys.Items.Clear();
                    profile.cbWatermark.Items.Clear();
                    foreach (SmartColumn ii in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(),
                        cbConnection.Text,
                        parts[0],
                        parts[1],
                        parts[2],
                        "select * from " + profile.tbObjectPath.Text + " where 1=0"))
                    {
                        SmartColumn mySmart = ii.clone();
                        profile.cbKeys.Items.Add(mySmart.tbColumnName.Text);
                        // Builds originalColumns as a comma list. For columns id (number), name
                        // (text) and updated (timestamp) it becomes id,name,updated; all three
                        // become key candidates, and only id and updated become watermark
                        // candidates.
                        if (profile.originalColumns.Length > 0)
                        {
                            profile.originalColumns += "," + mySmart.tbColumnName.Text;
                        }
                        else
                        {
                            profile.originalColumns = mySmart.tbColumnName.Text;
                        }
                        if (mySmart.isNumber() || mySmart.isDate() || mySmart.isTimestamp())
                        {
                            profile.cbWatermark.Items.Add(mySmart.tbColumnName.Text);
                        }
                    }
                }
            }
            catch (System.SystemException ex1)
            {
                MaestroMessageBox.Show("Error", "Failed to load profile metadata", ex1.Message, ex1.StackTrace, this);
                return;
            }
        }

        private string strip(string str)
        {
            return str.Replace("\"", "").Replace("`", "").Replace("'", "");
        }
    }
}
