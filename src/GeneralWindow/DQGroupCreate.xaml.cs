/*
 * Provides a dialog that creates or edits a DQ group, which pairs a source and a target
 * connection, each with its own catalog, schema and SQL template. Both constructors put a default
 * count-by-group template in the two SQL boxes and call initData to load connection names into
 * both combo boxes. The editing constructor then overwrites the fields with the passed values and
 * locks the connection choices. btnSave_Click validates the fields and calls createDQGroup or
 * modifyDQGroup, depending on isEdit. The browse buttons fill catalog and schema from a
 * SchemaBrowser dialog, and the caller reads okPressed after the window hides itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BRALEVAN.MaestroService;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for DQGroupCreate.xaml
    /// </summary>
    public partial class DQGroupCreate : Window
    {
        /// <summary>
        /// Set true only after a server create or modify call returns without an exception; cancel
        /// or a failed call leaves it false.
        /// </summary>
        public bool okPressed = false;
        /// <summary>
        /// Decides which server call btnSave_Click makes; only the editing constructor sets it.
        /// </summary>
        public bool isEdit = false;

        /// <summary>
        /// Constructor for a new group: both connection combos stay selectable.
        /// </summary>
        public DQGroupCreate()
        {
            InitializeComponent();
            // The $-placeholders ($expression, $schema, $table, $filter_condition) are left as
            // plain text; nothing in this window replaces them before saving.
            tbSourceSQL.Text = "select" + "\r\n" +
                               "	$expression as group_key," + "\r\n" +
                               "	count(1) as metrics_value" + "\r\n" +
                               "from $schema.$table" + "\r\n" +
                               "where $filter_condition" + "\r\n" +
                               "group by $expression" + "\r\n" +
                               "order by $expression";

            tbTargetSQL.Text = "select" + "\r\n" +
                               "	$expression as group_key," + "\r\n" +
                               "	count(1) as metrics_value" + "\r\n" +
                               "from $schema.$table" + "\r\n" +
                               "where $filter_condition" + "\r\n" +
                               "group by $expression" + "\r\n" +
                               "order by $expression";


            if (tbGroupID.Text.Trim().Length == 0) cbSourceConnection.IsEnabled = true;


            // If loading fails, a message is shown but the window still opens with empty
            // connection combos.
            initData();
        }

        /// <summary>
        /// Constructor for an existing group: the default templates set below are always replaced
        /// by src_sql_template and tgt_sql_template at the end.
        /// </summary>
        public DQGroupCreate(string group_id, string dq_group_name, string src_connection, string src_catalog, string src_schema, string src_sql_template,
                                              string tgt_connection, string tgt_catalog, string tgt_schema, string tgt_sql_template)
        {
            InitializeComponent();

            tbSourceSQL.Text = "--unverified" + "\r\n" +
                               "select" + "\r\n" +
                               "	$expression as group_key," + "\r\n" +
                               "	count(1) as metrics_value" + "\r\n" +
                               "from $schema.$table" + "\r\n" +
                               "where $filter_condition" + "\r\n" +
                               "group by $expression" + "\r\n" +
                               "order by $expression";

            tbTargetSQL.Text = "--unverified" + "\r\n" +
                               "select" + "\r\n" +
                               "	$expression as group_key," + "\r\n" +
                               "	count(1) as metrics_value" + "\r\n" +
                               "from $schema.$table" + "\r\n" +
                               "where $filter_condition" + "\r\n" +
                               "group by $expression" + "\r\n" +
                               "order by $expression";


            if (tbGroupID.Text.Trim().Length == 0) cbSourceConnection.IsEnabled = true;

            tbGroupID.Text = group_id;
            // Makes btnSave_Click call modifyDQGroup with this ID instead of creating a new group.
            isEdit = true;

            // Both connections are locked, so the user cannot switch a saved group to other
            // connections while editing.
            cbSourceConnection.IsEnabled = false;
            cbTargetConnection.IsEnabled = false;

            // Must run before the selectComboValue calls below, because the combos hold no items
            // until initData adds the connection names.
            initData();

            tbGroupName.Text = dq_group_name;

            //source
            GlobalVariables.selectComboValue(cbSourceConnection, src_connection);
            tbSourceDatabase.Text = src_catalog;
            tbSourceSchema.Text = src_schema;
            tbSourceSQL.Text = src_sql_template;

            GlobalVariables.selectComboValue(cbTargetConnection, tgt_connection);
            tbTargetDatabase.Text = tgt_catalog;
            tbTargetSchema.Text = tgt_schema;
            tbTargetSQL.Text = tgt_sql_template;
        }

        private void initData()
        {
            try
            {
                // Reads connection names from public.t_jdbc, sorted case-insensitively through
                // upper(); the same list fills both combos in the same order.
                List<string> dataInfo = GlobalVariables.getQueryTupleList("ABC", "sqlmaestro", "select connection_name from public.t_jdbc order by upper(connection_name)").ToList();
                foreach (string data in dataInfo)
                {
                    cbSourceConnection.Items.Add(data);
                    cbTargetConnection.Items.Add(data);
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load connection list", ex.Message, ex.StackTrace, this);
            }
        }

        /// <summary>
        /// Every check runs before any server call: a non-blank name, both connections selected,
        /// non-empty catalog and schema on each side, and each SQL template at least 10 characters
        /// long. Any failure shows one generic message and returns.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (tbGroupName.Text.Trim().Length == 0 ||
                cbSourceConnection.SelectedIndex < 0 ||
                tbSourceDatabase.Text.Length < 1 ||
                tbSourceSchema.Text.Length < 1 ||
                tbSourceSQL.Text.Length < 10 ||
                cbTargetConnection.SelectedIndex < 0 ||
                tbTargetDatabase.Text.Length < 1 ||
                tbTargetSchema.Text.Length < 1 ||
                tbTargetSQL.Text.Length < 10)
            {
                MessageBox.Show("Missing information");
                return;
            }

            if (isEdit == false)
            {
                try
                {
                    setName();

                    // The name and SQL templates are trimmed before sending, catalog and schema
                    // are sent as typed, and connections are sent as the selected combo text.
                    MaestroServerRPC.client.createDQGroup(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                                                                                                        tbGroupName.Text.Trim(),
                                                                                                        GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceDatabase.Text, tbSourceSchema.Text, tbSourceSQL.Text.Trim(),
                                                                                                        GlobalVariables.getSelectedComboValue(cbTargetConnection), tbTargetDatabase.Text, tbTargetSchema.Text, tbTargetSQL.Text.Trim());
                    okPressed = true;
                    // Hidden rather than closed, so the opener can still read okPressed and the
                    // fields.
                    this.Hide();
                }
                catch (SystemException ex)
                {
                    // On failure the dialog stays open with the entered values, so the user can
                    // correct them and save again.
                    MaestroMessageBox.Show("Error", ex, this);
                    okPressed = false;
                }
            }
            else
            {
                try
                {
                    // Same argument order as createDQGroup, with the group ID added before the
                    // name.
                    MaestroServerRPC.client.modifyDQGroup(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                                                                                                                     tbGroupID.Text.Trim(),
                                                                                                                     tbGroupName.Text.Trim(),
                                                                                                                     GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceDatabase.Text, tbSourceSchema.Text, tbSourceSQL.Text.Trim(),
                                                                                                                     GlobalVariables.getSelectedComboValue(cbTargetConnection), tbTargetDatabase.Text, tbTargetSchema.Text, tbTargetSQL.Text.Trim());
                    okPressed = true;
                    this.Hide();
                }
                catch (SystemException ex)
                {
                    MaestroMessageBox.Show("Error", ex, this);
                    okPressed = false;
                }
            }

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        /// <summary>
        /// A selected source connection is required, because its name is passed to SchemaBrowser.
        /// </summary>
        private void btnBrowseSource_Click(object sender, RoutedEventArgs e)
        {
            if (cbSourceConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Missing source connection");
                return;
            }

            try
            {
                // Opens a modal schema browser for that connection. Catalog and schema are copied
                // back only when it reports okPressed, and any exception while browsing is
                // ignored, so the fields keep their values.
                SchemaBrowser window = new SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(cbSourceConnection), 3);
                window.Owner = this;
                window.ShowDialog();
                if (window.okPressed)
                {
                    tbSourceDatabase.Text = window.catalogObject.catalogValue;
                    tbSourceSchema.Text = window.catalogObject.schemaValue;
                }
                window.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirrors btnBrowseSource_Click, but for the target fields.
        /// </summary>
        private void btnBrowseTarget_Click(object sender, RoutedEventArgs e)
        {
            if (cbTargetConnection.SelectedIndex < 0)
            {
                MessageBox.Show("Missing target connection");
                return;
            }

            try
            {
                SchemaBrowser window = new SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(cbTargetConnection), 3);
                window.Owner = this;
                window.ShowDialog();
                if (window.okPressed)
                {
                    tbTargetDatabase.Text = window.catalogObject.catalogValue;
                    tbTargetSchema.Text = window.catalogObject.schemaValue;
                }
                window.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a name of the form "connection.catalog.schema vs connection.catalog.schema
        /// Count", but only when the name box is blank. Example: source pg1, db, s and target pg2,
        /// db2, t2 give "pg1.db.s vs pg2.db2.t2 Count".
        /// </summary>
        private void setName()
        {
            string fixedName = "<Source> vs <Target> Count";

            if (tbGroupName.Text.Trim().Length == 0)
            {
                tbGroupName.Text = fixedName.Replace("<Source>", GlobalVariables.getSelectedComboValue(cbSourceConnection) +
                                                                                                "." + tbSourceDatabase.Text + "." + tbSourceSchema.Text).Replace("<Target>", GlobalVariables.getSelectedComboValue(cbTargetConnection) +
                                                                                                "." + tbTargetDatabase.Text + "." + tbTargetSchema.Text);
            }
        }
    }
}
