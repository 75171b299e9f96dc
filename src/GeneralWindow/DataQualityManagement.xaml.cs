/*
 * Drives a window for managing data-quality groups and their metric definitions, which are read
 * from the metrics.dq_group_schema and metrics.dq_definition tables through
 * GlobalVariables.getAbcTableMatrix. The selected row of dgGroups supplies the connection,
 * catalog, schema and SQL template that most handlers read by column position. New or edited
 * DQ_Definition items are staged in listPendingMetrics. The menu actions fill those items in a set
 * order: generate, load source tables, load columns, add an expression, then check. Saving writes
 * every pending item, clears the list and reloads the metrics grid for the selected group.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for DataQualityManagement.xaml
    /// </summary>
    public partial class DataQualityManagement : Window
    {
        public DataQualityManagement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the group editor modally and reloads the group grid only when the dialog reports
        /// OK; a cancelled dialog leaves the grid as it was.
        /// </summary>
        private void mCreateGroup_Click(object sender, RoutedEventArgs e)
        {
            DQGroupCreate window = new DQGroupCreate();
            window.Owner = this;
            window.ShowDialog();
            if (window.okPressed)
            {
                mRefreshGroup_Click(sender, e);
            }
            window.Close();
        }

        /// <summary>
        /// Copies columns 0 to 9 of the selected group row into the edit constructor. Those
        /// positions follow the SELECT order in mRefreshGroup_Click, so reordering that query
        /// changes what each variable holds here.
        /// </summary>
        private void mModifyGroup_Click(object sender, RoutedEventArgs e)
        {
            if (dgGroups.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a group");
                return;
            }

            DataRowView rowView = (DataRowView)dgGroups.SelectedItem;
            String group_id = rowView[0].ToString();
            String name = rowView[1].ToString();
            String source_connection = rowView[2].ToString();
            String source_catalog = rowView[3].ToString();
            String source_schema = rowView[4].ToString();
            String source_sql = rowView[5].ToString();
            String target_connection = rowView[6].ToString();
            String target_catalog = rowView[7].ToString();
            String target_schema = rowView[8].ToString();
            String target_sql = rowView[9].ToString();

            DQGroupCreate window = new DQGroupCreate(group_id, name, source_connection, source_catalog, source_schema,
                source_sql, target_connection, target_catalog, target_schema, target_sql);
            window.Owner = this;
            window.ShowDialog();
            if (window.okPressed)
            {
                mRefreshGroup_Click(sender, e);
            }
            window.Close();
        }

        /// <summary>
        /// Builds one "Count" definition for each table picked in GenerateMetrics, which is given
        /// only the group's target connection, catalog and schema.
        /// </summary>
        private void mCreateMetrics_Click(object sender, RoutedEventArgs e)
        {            
            if (dgGroups.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a group");
                return;
            }

            DataRowView rowView = (DataRowView)dgGroups.SelectedItem;
            String group_id = rowView[0].ToString();
            String name = rowView[1].ToString();
            String source_connection = rowView[2].ToString();
            String source_catalog = rowView[3].ToString();
            String source_schema = rowView[4].ToString();
            String source_sql = rowView[5].ToString();
            String target_connection = rowView[6].ToString();
            String target_catalog = rowView[7].ToString();
            String target_schema = rowView[8].ToString();
            String target_sql = rowView[9].ToString();

            GenerateMetrics window = new GenerateMetrics(target_connection,target_catalog, target_schema);
            window.Owner = this;
            window.ShowDialog();
            if (window.okPressed)
            {
                // The pending list is cleared before the new items are added, so generating
                // metrics discards anything already staged.
                listPendingMetrics.Items.Clear();
                foreach (String item in window.listSelectedTables.Items) {
                    // The arguments follow the order used in mModifyMetrics_Click, so the group's
                    // source SQL becomes the source query, the picked table becomes the target
                    // table and the target SQL becomes the target query. Id 0 marks the item as
                    // not yet read from the database, and every other field starts empty.
                    DQ_Definition definition = new DQ_Definition(0, group_id, "Count", "", "", "", "", source_sql,
                        "", item, "", "", target_sql, "");
                    listPendingMetrics.Items.Add(definition);
                    definition.check();
                }
            }
            window.Close();
        }

        /// <summary>
        /// Stages the selected stored metric for editing. Columns 0 to 13 follow the SELECT order
        /// in mRefreshMetrics_Click, and column 0 must parse as a long or long.Parse throws.
        /// </summary>
        private void mModifyMetrics_Click(object sender, RoutedEventArgs e)
        {
            if (dgMetrics.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a group");
                return;
            }

            DataRowView rowView = (DataRowView)dgMetrics.SelectedItem;
            String dq_id = rowView[0].ToString();
            String dq_group_id = rowView[1].ToString();
            String metric_type = rowView[2].ToString();
            String metric_name = rowView[3].ToString();
            String source_table = rowView[4].ToString();
            String source_column = rowView[5].ToString();
            String source_expression = rowView[6].ToString();
            String source_query = rowView[7].ToString();
            String source_condition = rowView[8].ToString();
            String target_table = rowView[9].ToString();
            String target_column = rowView[10].ToString();
            String target_expression = rowView[11].ToString();
            String target_query = rowView[12].ToString();
            String target_condition = rowView[13].ToString();

            DQ_Definition definition = new DQ_Definition(
                long.Parse(dq_id), dq_group_id, metric_type, metric_name, 
                source_table, source_column, source_expression, source_query, source_condition, 
                target_table, target_column, target_expression, target_query, target_condition
                );
            // If a pending item already has the same name, the definition is dropped with no
            // message, so one metric name is staged at most once.
            if (!dqExists(metric_name))
            {
                listPendingMetrics.Items.Add(definition);
                definition.check();
                MessageBox.Show("Added " + metric_name + " to pending list", "Information");
            }
        }

        /// <summary>
        /// Walks the pending items and returns true at the first one whose metric-name box matches
        /// dq_name under GlobalVariables.match. An empty list returns false.
        /// </summary>
        private Boolean dqExists(String dq_name)
        {
            foreach (DQ_Definition item in listPendingMetrics.Items)
            {
                if (GlobalVariables.match(item.tbMetricsName.Text, dq_name))
                {
                    return true;
                }
            }
            return false;
        }

        private void mRefreshGroup_Click(object sender, RoutedEventArgs e)
        {
            // The order of these columns sets the rowView indexes used by every handler that reads
            // the selected group. "Last Modified" is column 10 and no handler here reads it.
            String sql = @"SELECT 
dq_group_id ""GroupID"", 
dq_group_name ""Name"", 
src_connection ""Source Connection"", 
src_catalog ""Source Database"", 
src_schema ""Source Schema"", 
src_sql_template ""Source SQL"", 
tgt_connection ""Target Connection"", 
tgt_catalog ""Target Database"", 
tgt_schema ""Target Schema"", 
tgt_sql_template ""Target SQL"", 
update_ts ""Last Modified""
FROM metrics.dq_group_schema
order by lower(dq_group_name)";
            // Any failure is swallowed, and the grid then keeps its previous contents.
            try
            {
                TableMatrix matrix = GlobalVariables.getAbcTableMatrix(sql, true);
                dgGroups.ItemsSource = matrix.getDataTable().DefaultView;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reloads the metrics grid for the selected group, filtered by the search box. It also
        /// runs from search, group selection and save, so each of those shows the "select a group"
        /// message when no group is selected.
        /// </summary>
        private void mRefreshMetrics_Click(object sender, RoutedEventArgs e)
        {
            if (dgGroups.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a group");
                return;
            }

            DataRowView rowView = (DataRowView)dgGroups.SelectedItem;
            String group_id = rowView[0].ToString();

            String sql = @"SELECT 
dq_id as ""DQ ID""
, dq_group_id ""Group ID""
, dq_type ""Type""
, dq_name ""Name""
, src_table ""Source Table""
, src_column ""Source Column""
, src_expression ""Source Expression""
, src_query ""Source SQL""
, src_filter_condition ""Source Filter""
, tgt_table ""Target Table""
, tgt_column ""Target Column""
, tgt_expression ""Target Expression""
, tgt_query ""Target SQL""
, tgt_filter_condition ""Target Filter""
, update_ts ""Last Modified""
FROM metrics.dq_definition
where dq_group_id = $group_id
and lower(dq_name) like lower('%$dq_name%')
order by dq_name";
            try
            {
                // The group id goes in as it stands. The search text is trimmed and single quotes
                // are doubled so it stays inside the quoted LIKE literal; for example, O'Brien
                // becomes O''Brien. An empty search leaves '%%', which matches every name in the
                // group.
                TableMatrix matrix = GlobalVariables.getAbcTableMatrix(sql
                    .Replace("$group_id", group_id)
                    .Replace("$dq_name", tbSearchMetrics.Text.Trim().Replace("'", "''")),
                    true);
                dgMetrics.ItemsSource = matrix.getDataTable().DefaultView;
            }
            catch (SystemException exception)
            {
                MaestroMessageBox.Show("Error", "Failed to refresh DQ metrics", exception.Message, exception.StackTrace, this);
            }
        }

        private void btnSearchMetrics_Click(object sender, RoutedEventArgs e)
        {
            mRefreshMetrics_Click(sender, e);
        }

        private void listGroups_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            mRefreshMetrics_Click(sender, e);
        }

        /// <summary>
        /// Loads the group grid once the window opens, so the other handlers have rows to select
        /// from.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            mRefreshGroup_Click(sender, e);
        }

        /// <summary>
        /// Asks the server for the column names of the pending target tables, then of the non-empty
        /// source tables. Each returned column is offered to every pending definition, not only to
        /// the one whose table it came from. This depends on source tables having been set first,
        /// which mLoadSourceTables_Click does.
        /// </summary>
        private void mLoadColumns_Click(object sender, RoutedEventArgs e)
        {
            if (dgGroups.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a group");
                return;
            }

            if (listPendingMetrics.Items.Count == 0) {
                MessageBox.Show("Pending list is empty");
                return;
            }

            DataRowView rowView = (DataRowView)dgGroups.SelectedItem;
            String group_id = rowView[0].ToString();
            String name = rowView[1].ToString();
            String source_connection = rowView[2].ToString();
            String source_catalog = rowView[3].ToString();
            String source_schema = rowView[4].ToString();
            String source_sql = rowView[5].ToString();
            String target_connection = rowView[6].ToString();
            String target_catalog = rowView[7].ToString();
            String target_schema = rowView[8].ToString();
            String target_sql = rowView[9].ToString();

            try
            {
                String[] t_list = new String[listPendingMetrics.Items.Count];
                for (int i = 0; i < listPendingMetrics.Items.Count; i++)
                {
                    t_list[i] = ((DQ_Definition)listPendingMetrics.Items.GetItemAt(i)).tbTargetTable.Text.ToString();
                }
                // The columns come back as one flat array with no table attached, which is why the
                // loop below hands every name to every definition.
                String[] target_columns = MaestroService.MaestroServerRPC.client.dGetColumnsMetrics(
                    MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER,
                    target_connection, target_catalog, target_schema, t_list) ;

                foreach (String c in target_columns) {
                    foreach (DQ_Definition definition in listPendingMetrics.Items) {
                        definition.addTargetColumn(c);
                    }                
                }

                // The array is sized by getSourceTableCount, which counts with the same empty-text
                // test as the loop below. The two must stay in step: counting fewer would overflow
                // the array, and counting more would leave null slots sent to the server.
                String[] s_list = new String[getSourceTableCount()];
                int index = 0;
                foreach (DQ_Definition definition in listPendingMetrics.Items)
                {
                    if (!GlobalVariables.isNullOrEmpty(definition.cbSourceTable.Text))
                    {
                        s_list[index++] = definition.cbSourceTable.Text.ToString();
                    }
                }
                String[] source_columns = MaestroService.MaestroServerRPC.client.dGetColumnsMetrics(
                    MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER,
                    source_connection, source_catalog, source_schema, s_list);

                foreach (String c in source_columns) {
                    foreach (DQ_Definition definition in listPendingMetrics.Items) {
                        definition.addSourceColumn(c);
                    }                
                }
            }
            catch (SystemException exception) {
                // A failure in either server call is reported, and the check below still runs on
                // whatever was loaded before the error.
                MaestroMessageBox.Show("Error", exception, this);
            }
            mCheckPendingItems_Click(sender, e);
        }

        /// <summary>
        /// Counts the pending definitions whose source-table box is not empty according to
        /// GlobalVariables.isNullOrEmpty; an empty list gives 0.
        /// </summary>
        private int getSourceTableCount()
        {
            int count = 0;
            foreach (DQ_Definition definition in listPendingMetrics.Items) {
                if (!GlobalVariables.isNullOrEmpty(definition.cbSourceTable.Text)) {
                    count++;
                }            
            }
            return count;
        }

        /// <summary>
        /// Fetches the table names in the group's source schema and adds every one to every pending
        /// definition's source-table list. It preselects the name that equals the definition's
        /// target table, ignoring case, and then lets each definition run its own exact-match scan.
        /// </summary>
        private void mLoadSourceTables_Click(object sender, RoutedEventArgs e)
        {
            if (dgGroups.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a group");
                return;
            }

            if (listPendingMetrics.Items.Count == 0)
            {
                MessageBox.Show("Pending list is empty");
                return;
            }


            DataRowView rowView = (DataRowView)dgGroups.SelectedItem;
            String group_id = rowView[0].ToString();
            String name = rowView[1].ToString();
            String source_connection = rowView[2].ToString();
            String source_catalog = rowView[3].ToString();
            String source_schema = rowView[4].ToString();

            try {
                GlobalVariables.CURSOR_BUSY();
                String[] source_tables = MaestroService.MaestroServerRPC.client.getOnstageTableNames(
                    MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER,
                    source_connection, source_catalog, source_schema
                    );
                // The loops are nested with tables outside and definitions inside, so every
                // definition gets the full table list. For example, 30 tables and 5 pending items
                // make 150 addSourceTable calls.
                foreach (String cb in source_tables)
                {
                    foreach (DQ_Definition definition in listPendingMetrics.Items)                    {
                        // A definition whose target table is "ORDERS" gets its source box set to
                        // "orders" when that name is returned, because isExactMatch compares in
                        // lower case. Whether or not it matches, the name is still added as a
                        // choice.
                        if (isExactMatch(definition.tbTargetTable.Text, cb))
                        {
                            definition.cbSourceTable.Text = cb;
                            definition.addSourceTable(cb);
                        }
                        else
                        {
                            definition.addSourceTable(cb);
                        }
                    }
                }
                foreach (DQ_Definition definition in listPendingMetrics.Items) {
                    definition.scanExactMatch();
                }
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException exception)
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", exception, this);
            }
            GlobalVariables.CURSOR_ACTIVE();
            mCheckPendingItems_Click(sender, e);

        }

        /// <summary>
        /// Case-insensitive equality: both strings are lower-cased and compared, so "Orders" and
        /// "ORDERS" give true. A null argument throws at ToLower.
        /// </summary>
        private Boolean isExactMatch(String str1, String str2) {
            if (str1.ToLower().CompareTo(str2.ToLower())==0) 
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when either string, lower-cased, contains the other. For example, "cust" and
        /// "Customer" give true, while "cust" and "order" give false. An empty string is contained
        /// in any string, so it matches anything.
        /// </summary>
        private Boolean isLazyMatch(String str1, String str2) {
            if (str1.ToLower().Contains(str2.ToLower())) {
                return true;
            }
            if (str2.ToLower().Contains(str1.ToLower())) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs check on every pending definition and shows the tally. An empty list shows Total 0,
        /// Passed 0, Failed 0. The load, expression and modify handlers all end here or call check,
        /// so results stay current after each change.
        /// </summary>
        private void mCheckPendingItems_Click(object sender, RoutedEventArgs e)
        {
            int total = 0;
            int passed = 0;
            int failed = 0;

            foreach (DQ_Definition definition in listPendingMetrics.Items) {
                total++;
                if (definition.check()) {
                    passed++;
                }
                else {
                    failed++;
                }
            }
            MessageBox.Show("Total Metrics: " + total.ToString() + "\n" + "Passed: " + passed.ToString() + "\n" + "Failed: " + failed.ToString(),
                "Check Result");
        }

        /// <summary>
        /// Copies one expression and filter pair from the selector into every pending definition,
        /// overwriting whatever each had. setDateColumn runs on each item before its fields are
        /// set.
        /// </summary>
        private void mAddExpression_Click(object sender, RoutedEventArgs e)
        {
            MetricsExpressionSelector window = new MetricsExpressionSelector();
            window.Owner = this;
            window.ShowDialog();
            if (window.okPressed) {
                foreach (DQ_Definition definition in listPendingMetrics.Items) {
                    definition.setDateColumn();
                    definition.tbSourceExpression.Text = window.tbSourceExpression.Text;
                    definition.tbTargetExpression.Text = window.tbTargetExpression.Text;

                    definition.tbSourceCondition.Text = window.tbSourceExpressionFilter.Text;
                    definition.tbTargetCondition.Text = window.tbTargetExpressionFilter.Text;

                    definition.check();
                }
            }
            window.Close();
            // The check summary appears even when the selector was cancelled and nothing changed.
            mCheckPendingItems_Click(sender, e);
        }

        /// <summary>
        /// Removes only the selected pending item; with no selection the index stays negative and
        /// nothing happens.
        /// </summary>
        private void mRemoveMetrics_Click(object sender, RoutedEventArgs e)
        {
            int index = -1;
            index = listPendingMetrics.SelectedIndex;
            if (index >= 0)
            {
                listPendingMetrics.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Each definition saves itself and is given the pending list. The list is cleared only
        /// after the loop finishes, so an exception from one save leaves every item staged. The
        /// grid refresh afterwards again needs a selected group.
        /// </summary>
        private void mSaveMetrics_Click(object sender, RoutedEventArgs e)
        {
            foreach (DQ_Definition definition in listPendingMetrics.Items) {
                definition.saveToDatabase(listPendingMetrics);
            }
            listPendingMetrics.Items.Clear();
            mRefreshMetrics_Click(sender, e);
        }
    }
}
