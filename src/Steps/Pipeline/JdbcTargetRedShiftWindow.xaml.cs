/*
 * Editor dialog for the JDBC target step. The constructor fills the connection combo from a t_jdbc
 * query, then loads the step's saved values, columns, column links and load options into the
 * controls. The refresh buttons rebuild the column list from the upstream JDBC source step and
 * rebuild the source-to-target column map, flagging duplicate targets. OK runs check() and hides
 * the window instead of closing it, so the step can still read the controls after ShowDialog
 * returns and close the window itself. getLoadOptionsArg packs the command texts and the two flags
 * under the same keys the constructor reads.
 */
namespace BRALEVAN.Steps.Pipeline
{
    using BRALEVAN.GeneralWindow;
    using BRALEVAN.UserControls;
    using BRALEVAN.MetaData;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    public partial class JdbcTargetRedShiftWindow
    {
        /// <summary>
        /// The window reads this step to fill its controls but never assigns its fields; the step
        /// copies values back itself.
        /// </summary>
        private JdbcTargetRedShift step;
        /// <summary>
        /// Hosts the column list that check() validates and the step reads after OK.
        /// </summary>
        public ColumnContainer container=new ColumnContainer();
        /// <summary>
        /// Set true only after check() passes; Cancel or closing the window leaves it false.
        /// </summary>
        public bool okPressed=false; 
        public JdbcTargetRedShiftWindow(JdbcTargetRedShift stepInput )
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step =stepInput;
            GlobalVariables.setNumberRule(tbThreads);
            try
            {
                // Only connections whose driver name contains "redshift" are listed, sorted by
                // name; if the query fails the error is shown and the dialog still opens with an
                // empty list.
                foreach(string connName in GlobalVariables.getQueryValueTupleList("select connection_name from t_jdbc where jdbc_driver_name like '%redshift%' order by 1"))
                    cbConnection.Items.Add(connName);
            }
            catch(SystemException tt)
            {
                MaestroMessageBox.Show("Error","Failed to load Redshift connection list",tt.Message,tt.StackTrace,this);
            }  
            GlobalVariables.selectComboValue(cbConnection,step.connection);
            // With exactly one connection it is preselected; the next call then applies the saved
            // connection again after that default.
            if(cbConnection.Items.Count==1)cbConnection.SelectedIndex=0;
            GlobalVariables.selectComboValue(cbConnection,step.connection);
            tbCatalog.Text=step.catalog;
            tbSchema.Text=step.schema;
            tbTable.Text=step.table;
            tbThreads.Text=step.threads;
            checkTruncate.IsChecked=GlobalVariables.isTrue(step.truncate);
            gridColumns.Children.Add(container);
            container.Margin=new Thickness(0,0,0,0);
            container.btnRefresh.Visibility=Visibility.Visible;
            container.btnRefresh.Click+=btnRefresh_Click;
            foreach(ColumnMeta cm in step.transitColumns)
            {
                container.add(cm.getSmartColumn());
            }

            container.showOptions(step);

            // Keys match those written by getLoadOptionsArg, so flags saved from this window come
            // back as saved.
            checkExistingTable.IsChecked=step.loadOptionsArg.getBool("target.exists");
            checkKeepTransient.IsChecked=step.loadOptionsArg.getBool("keep.temp");
            listColumnMap.Items.Clear();
            // Each saved link becomes a row in the column map list.
            foreach(ColumnLinker clinker in step.columnMapper.links)
            {
                ColumnMap cmap=clinker.getColumnMap();
                listColumnMap.Items.Add(cmap);
            }
            // A saved cmd.copy value is shown when present; otherwise this template is used.
            string savedCopy=step.loadOptionsArg.getString("cmd.copy");
            // An empty or missing cmd.copy falls back to the template on the next line.
            if(!string.IsNullOrEmpty(savedCopy))tbCopyCommand.Text=savedCopy;
            else tbCopyCommand.Text="copy $TARGET\r\nfrom 's3://$bucket.name/integrator/$GUID'\r\niam_role '$iam.role'\r\ndelimiter '|'\r\ngzip";
            tbUploadCommand.Text=step.loadOptionsArg.getString("cmd.upload");
            tbDeleteCommand.Text=step.loadOptionsArg.getString("cmd.delete");
        }
        private void btnRefresh_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Takes the source item of the first incoming arrow; with no arrows the index
                // throws and the catch below shows the error.
                StepItem sourceStep =step.getSourceArrows()[0].sourceItem;
                if(!(sourceStep is JdbcSource))
                {
                    MessageBox.Show("Requires source step to be jdbc source");
                    return;
                }
                JdbcSource jdbcSource=(JdbcSource)sourceStep;
                string expression=jdbcSource.getSelectQuery(5);
                // The old columns are cleared first, so the list holds only what the source step
                // returns now.
                container.lbColumns.Clear();
                foreach(SmartColumn sm in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(),jdbcSource.sourceConnection, jdbcSource.sourceCatalog, jdbcSource.sourceSchema, jdbcSource.sourceTable, expression))
                {
                    SmartColumn smc=sm.clone();
                    // Column types are set for this step's job type before the columns are listed.
                    smc.setOnstageDataType(step.getJobType());
                    container.lbColumns.Add(smc);
                }
                container.showOptions(step);
            }
            catch(SystemException tt)
            {
                MaestroMessageBox.Show("Error",tt,this);
            }
        }
        private bool check()
        {
            // Rules are checked in this order, and the first failure shows its message and stops,
            // so only one problem is shown per OK press.
            if(cbConnection.SelectedIndex<0)
            {
                MessageBox.Show("Missing connection");
                return false;
            }
            if(tbCatalog.Text.Trim().Length==0)
            {
                MessageBox.Show("Missing catalog");
                return false;
            }
            if(tbSchema.Text.Trim().Length==0)
            {
                MessageBox.Show("Missing schema");
                return false;
            }
            if(tbTable.Text.Trim().Length==0)
            {
                MessageBox.Show("Missing table");
                return false;
            }
            if(tbThreads.Text.Trim().Length==0)
            {
                MessageBox.Show("Missing loader thread count");
                return false;
            }
            if(container.lbColumns.Count==0)
            {
                MessageBox.Show("Missing column(s)");
                return false;
            }
            // Each column must pass its own check; the message names the first one that fails.
            foreach(SmartColumn col in container.lbColumns)
                if(!col.check())
                {
                    MessageBox.Show("Invalid column: "+col.tbColumnName.Text);
                    return false;
                }
            return true;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mode 1 picks an existing table; when the existing-table box is unchecked, mode 3
                // is used and the table box is cleared so the user types a new name.
                int browseMode=1;
                if(checkExistingTable.IsChecked==false)browseMode=3;
                // With no connection selected, SelectedValue is null and ToString throws; the
                // catch exits without opening the browser.
                SchemaBrowser sbrowser=new SchemaBrowser(step.getJobType(), cbConnection.SelectedValue.ToString(),browseMode);
                sbrowser.Owner=this;
                sbrowser.ShowDialog();
                if(sbrowser.okPressed)
                {
                    tbCatalog.Text=sbrowser.catalogObject.catalogValue;
                    tbSchema.Text=sbrowser.catalogObject.schemaValue;
                    if(browseMode==1)tbTable.Text=sbrowser.catalogObject.tableValue;
                    else tbTable.Text="";
                }
                sbrowser.Close();
            }
            catch
            {
            }
        }
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if(check())
            {
                okPressed=true;
                // Hide rather than Close keeps the controls readable by the step's showInterface.
                Hide();
            }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed=false;
            Close();
        }
        /// <summary>
        /// Flags are stored as "True" or "False"; an indeterminate box counts as false.
        /// </summary>
        public AgentArg getLoadOptionsArg()
        {
            AgentArg options=new AgentArg();
            options.addArg("cmd.upload",tbUploadCommand.Text.Trim());
            options.addArg("cmd.delete",tbDeleteCommand.Text.Trim());
            options.addArg("cmd.copy",tbCopyCommand.Text.Trim());
            options.addArg("target.exists",checkExistingTable.IsChecked.GetValueOrDefault().ToString());
            options.addArg("keep.temp",checkKeepTransient.IsChecked.GetValueOrDefault().ToString());
            return options;
        }
        /// <summary>
        /// Builds one row per column with the "&lt;empty&gt;" target, fills every row's target
        /// combo with candidate names, preselects the candidate named like the source, then marks
        /// duplicate targets.
        /// </summary>
        private void btnRefreshColumnMap_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                listColumnMap.Items.Clear();
                foreach(SmartColumn ss in container.lbColumns)
                {
                    ColumnMap cm=new ColumnMap(ss.tbColumnName.Text,"<empty>");
                    listColumnMap.Items.Add(cm);
                }
                if(checkExistingTable.IsChecked==true)
                {
                    // Zero-row query on the existing table gives target names; schema and table
                    // are quoted with doubled inner quotes, so schema my"s becomes "my""s", and
                    // "where 1=0" returns no rows.
                    foreach(SmartColumn targetColumn in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(),cbConnection.SelectedValue.ToString(), tbCatalog.Text, tbSchema.Text, tbTable.Text, "select * from \""+tbSchema.Text.Replace("\"","\"\"")+"\".\""+tbTable.Text.Replace("\"","\"\"")+"\" where 1=0"))
                    {
                        foreach(ColumnMap CM in listColumnMap.Items)
                        {
                            CM.cbTargetColumn.Items.Add(targetColumn.tbColumnName.Text);
                        }
                    }
                    foreach(ColumnMap CM in listColumnMap.Items)
                    {
                        GlobalVariables.selectComboValue(CM.cbTargetColumn,CM.tbSourceColumn.Text);
                    }
                }
                else
                {
                    // Without an existing table the candidates are the window's own columns, so
                    // each row starts mapped to itself.
                    foreach(SmartColumn column in container.lbColumns)
                    {
                        foreach(ColumnMap CM in listColumnMap.Items)
                        {
                            CM.cbTargetColumn.Items.Add(column.tbColumnName.Text);
                        }
                    }
                    foreach(ColumnMap CM in listColumnMap.Items)
                    {
                        GlobalVariables.selectComboValue(CM.cbTargetColumn,CM.tbSourceColumn.Text);
                    }
                }
                // Called with null sender and args, which the handler ignores.
                btnCheckMap_Click(null,null);
            }
            catch(SystemException tt)
            {
                MaestroMessageBox.Show("Error","Failed to refresh column map",tt.Message,tt.StackTrace,this);
            }
        }
        private void btnCheckMap_Click(object sender, RoutedEventArgs e)
        {
            // Every flag is cleared first so marks from an earlier run do not stay; then each row
            // compares its target against the whole list.
            foreach(ColumnMap CM in listColumnMap.Items)
            {
                CM.clearFlag();
            }
            foreach(ColumnMap CM in listColumnMap.Items)
            {
                CM.flagDuplicateTargets(listColumnMap);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
