/*
 * Code-behind for the dialog that edits a SynapseProfileLoader step: connection, catalog, schema,
 * table prefix, a thread count, a storage connection and a list of load profiles. The constructor
 * fills the controls from the step. Window_Loaded then looks for upstream SparkGroupLoader steps
 * whose feature type contains "schema2s3"; when it finds any, it takes their profiles from
 * public.pipe_schema2s3, adds them to the load list, and locks search and the storage connection.
 * Without such a source, the user searches that table and adds selected profiles by hand. OK runs
 * check() before hiding, and Cancel only hides, so the caller reads okPressed and the controls
 * after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using BRALEVAN.MetaData;


namespace BRALEVAN.Steps.S32Schema
{
    /// <summary>
    /// Interaction logic for SynapseProfileLoaderWindow.xaml
    /// </summary>
    public partial class SynapseProfileLoaderWindow : Window
    {
        
        SynapseProfileLoader step;
        public Boolean okPressed;

        /// <summary>
        /// The last query built; it is rewritten by each search and by each upstream record read in
        /// Window_Loaded.
        /// </summary>
        String query = "select profile_name from public.pipe_schema2s3 order by 1 limit 500";
        
        public SynapseProfileLoaderWindow(SynapseProfileLoader step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = step_in;

            foreach (String str in step.connectionList)
            {
                cbConnection.Items.Add(str);
            }

            GlobalVariables.selectComboValue(cbConnection, step.connection);

            if (cbConnection.SelectedIndex < 0)
            {
                if (cbConnection.Items.Count > 0)
                {
                    cbConnection.SelectedIndex = 0;
                }
            }

            
            // tbPrefix is filled before the profiles are added, because addProfileTarget reads it
            // to derive default table names.
            tbCatalog.Text = step.database;
            tbSchema.Text = step.schema;
            tbPrefix.Text = step.prefix;

            listLoadProfiles.Items.Clear();
            foreach (FireProfile fireprof in step.profiles)
            {
                addProfileTarget(fireprof.clone());
            }

            // compute threads
            List<String> threadList = new List<String>();
            threadList.Add("1");
            threadList.Add("2");
            threadList.Add("4");
            threadList.Add("6");
            threadList.Add("8");
            threadList.Add("10");
            threadList.Add("12");
            threadList.Add("14");
            threadList.Add("16");
            threadList.Add("20");
            threadList.Add("24");
            threadList.Add("30");
            threadList.Add("32");
            threadList.Add("64");

            foreach (String val in threadList)
            {
                cbThreads.Items.Add(val);
            }

            // A saved thread count that is not among the offered values falls back to "4".
            GlobalVariables.selectComboValue(cbThreads, step.loaderThreads);
            if (cbThreads.SelectedIndex < 0)
            {
                GlobalVariables.selectComboValue(cbThreads, "4");
            }
            
            cbCliConnection.Items.Clear();

            try
            {
                List<String> cliconns = GlobalVariables.getQueryValueTupleList(
                    "select connection_name from public.t_connection_general where connection_type_name in ('AWS S3','AZURE BLOB') order by 1").ToList();
                foreach (String tup in cliconns)
                {
                    cbCliConnection.Items.Add(tup);
                }
            }
            catch(SystemException exc)
            {
                BRALEVAN.GeneralWindow.MaestroMessageBox.Show("Error", "Failed to load cloud connection list", exc.Message, exc.StackTrace, this);
            }

            // A lone storage connection is preselected; the saved connection is then selected if
            // it is in the list.
            if (cbCliConnection.Items.Count == 1)
            {
                cbCliConnection.SelectedIndex = 0;
            }

            GlobalVariables.selectComboValue(cbCliConnection, step.cliConnection);
        }
        
        private void addProfileAvailable(String str)
        {
            if (!GlobalVariables.listContains(listAvailableProfiles, str))
            {
                listAvailableProfiles.Items.Add(str);
            }
        }

        /// <summary>
        /// Adds a profile only if none with a matching name is already listed. When the table name
        /// is empty, it defaults to the current prefix plus the last dot-separated part of the
        /// profile name; for example, prefix "stg_" and profile "sales.orders" give "stg_orders".
        /// Profiles already in the list keep their table names if the prefix changes later.
        /// </summary>
        private void addProfileTarget(FireProfile profile)
        {
            if (!listContains(profile.tbProfileName.Text))
            {
                listLoadProfiles.Items.Add(profile);

                profile.initializeColumnsList();

                String[] tokens = profile.tbProfileName.Text.Split('.');
                String table = tbPrefix.Text.Trim() + tokens[tokens.Length - 1];
                table = table.Trim();

                if (GlobalVariables.isNullOrEmpty(profile.tbTableName))
                {
                    profile.tbTableName.Text = table;
                }
            }
        }

        private Boolean listContains(String profileName)
        {
            foreach (object obj in listLoadProfiles.Items)
            {
                FireProfile profile = (FireProfile)obj;
                if (GlobalVariables.match(profile.tbProfileName.Text, profileName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Doubles single quotes for use inside a SQL string literal, so O'Brien becomes O''Brien;
        /// null becomes an empty string.
        /// </summary>
        private static String escapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
                        
        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            if (cbConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Please select connection first", "Error");
                return;
            }

            BRALEVAN.GeneralWindow.SchemaBrowser s = new BRALEVAN.GeneralWindow.SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(cbConnection), 3);
            s.Owner = this;
            s.ShowDialog();
            if (s.okPressed)
            {
                tbCatalog.Text = s.catalogObject.catalogValue;
                tbSchema.Text = s.catalogObject.schemaValue;
            }
            s.Close();
        }

        /// <summary>
        /// The IsEnabled guard stops searching once Window_Loaded has filled the list from an
        /// upstream step.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            if(!btnSearch.IsEnabled)
            {
                return;
            }

            query = "select profile_name from public.pipe_schema2s3 order by 1 limit 500";
            if(tbSearch.Text.Trim().Length > 0)
            {
                // The search text is trimmed, lowercased and wrapped in % wildcards, so "Ord"
                // matches any profile name containing "ord"; results are capped at 500 like the
                // default query.
                query = "select profile_name from public.pipe_schema2s3 where profile_name like ('%" + escapeSql(tbSearch.Text.Trim().ToLower()) + "%') order by 1 limit 500";
            }
            try
            {
                listAvailableProfiles.Items.Clear();
                List<String> listStr = GlobalVariables.getQueryValueTupleList(query).ToList();
                foreach (String str in listStr)
                {
                    listAvailableProfiles.Items.Add(str);
                }
                GlobalVariables.CURSOR_BUSY();
            }
            catch (SystemException)
            {
                GlobalVariables.CURSOR_ACTIVE();
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        private void mAddSelected_Click(object sender, RoutedEventArgs e)
        {
            // Selected names become new FireProfile objects, and addProfileTarget skips any that
            // are already listed.
            foreach (String str in listAvailableProfiles.SelectedItems)
            {
                addProfileTarget(new FireProfile(str, new AgentArg()));
            }
        }

        private void mClearAll_Click(object sender, RoutedEventArgs e)
        {
            listLoadProfiles.Items.Clear();
        }

        /// <summary>
        /// Checks stop at the first failure and show its message.
        /// </summary>
        private Boolean check()
        {
            if (cbConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Connection is missing");
                return false;
            }

            if (tbCatalog.Text.Trim().Length == 0)
            {
                MessageBox.Show("Catalog is missing");
                return false;
            }

            if (tbSchema.Text.Trim().Length == 0)
            {
                MessageBox.Show("Schema is missing");
                return false;
            }

            if (listLoadProfiles.Items.Count == 0)
            {
                MessageBox.Show("Load profile(s) missing");
                return false;
            }

            // A single profile whose own check fails is enough to block OK.
            Boolean allError = true;
            foreach (object obj in listLoadProfiles.Items)
            {
                FireProfile profile = (FireProfile)obj;
                if (!profile.check())
                {
                    allError = false;
                }
            }
            if (allError == false)
            {
                MessageBox.Show("Please check profile configurations");
                return false;
            }
            
            if (cbCliConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Please select storage connection");
                return false;
            }

            return true;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                Hide();
            }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        /// <summary>
        /// Only the item at SelectedIndex is removed. With no selection the index is -1, RemoveAt
        /// throws, and the empty catch leaves the list unchanged.
        /// </summary>
        private void mClearSelected_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var ind = listLoadProfiles.SelectedIndex;
                listLoadProfiles.Items.RemoveAt(ind);
                listLoadProfiles.SelectedIndex = -1;
            }
            catch { }
        }

        private void listLoadProfiles_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                mClearSelected_Click(null, null);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                listAvailableProfiles.Items.Clear();
                GlobalVariables.CURSOR_BUSY();
                Steps.Spark.SparkGroupLoader spark = null;
                foreach (BRALEVAN.UserControls.StepArrow stepArrow in step.getSourceArrows())
                {
                    // Only upstream steps that are SparkGroupLoader instances with a "schema2s3"
                    // feature type supply profiles.
                    if (stepArrow.sourceItem.getFeatureType().ToLower().Contains("schema2s3") && stepArrow.sourceItem is Steps.Spark.SparkGroupLoader)
                    {
                        tbSearch.IsEnabled = false;
                        btnSearch.IsEnabled = false;

                        spark = (Steps.Spark.SparkGroupLoader)stepArrow.sourceItem;

                        tbSearch.Text = "Profiles from: " + spark.itemName.Text;
                        foreach (BRALEVAN.UserControls.OnstageRecord rec in spark.onstageRecordList)
                        {
                            // One query runs per onstage record, matching the source connection
                            // and data object path with values escaped as SQL literals; each query
                            // is logged to the job window before it runs.
                            this.query = @"select profile_name from public.pipe_schema2s3 where source_connection='" 
                                + escapeSql(spark.sourceConnection) + "' and data_object_path='"
                                + escapeSql(rec.getDataObjectPath()) + "' order by updated_ts";
                            step.getJobWindow().info(this.query);
                            List<String> listStr = GlobalVariables.getQueryValueTupleList(this.query).ToList();
                            foreach (String str in listStr)
                            {
                                listAvailableProfiles.Items.Add(str);
                            }
                        }
                    }
                }

                // If several upstream loaders match, the last one sets the search caption and the
                // locked storage connection.
                if (spark != null)
                {
                    GlobalVariables.selectComboValue(cbCliConnection, spark.cliConnection);
                    cbCliConnection.IsEnabled = false;
                }

                // Every profile found upstream is added to the load list; names already present
                // are skipped by addProfileTarget.
                if (listAvailableProfiles.Items.Count > 0)
                {
                    foreach (String str in listAvailableProfiles.Items)
                    {
                        addProfileTarget(new FireProfile(str, new AgentArg()));
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalVariables.CURSOR_ACTIVE();
                BRALEVAN.GeneralWindow.MaestroMessageBox.Show("Error", exc, this);
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        
    }//end class
}//end namespace
