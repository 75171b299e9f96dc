/*
 * Edits one named profile's load settings: table type, target table name, and comma-separated
 * partition and index column lists. The constructor fills the controls from an AgentArg.
 * getAgentArg reads them back under the same four keys, and clone builds a new instance from that
 * pair. initializeColumnsList must be called separately to fill the two column pickers, and
 * picking a column there appends it to the matching text box. check validates the fields before
 * saving.
 */
using BRALEVAN.MetaData;
using BRALEVAN.MaestroService;
using System.Windows;
using System.Windows.Media;
using Microsoft.Win32;
using System;

namespace BRALEVAN.Steps.S32Schema;

public partial class FireProfile
{
        public FireProfile(string profile_name, AgentArg arg)
        {
            InitializeComponent();
            tbProfileName.Text = profile_name;
            cbTableType.Items.Add("FACT");
            cbTableType.Items.Add("DIMENSION");
            // FACT is selected first, as the starting choice before the stored "table.type" value
            // is applied.
            cbTableType.SelectedIndex = 0;
            GlobalVariables.selectComboValue(cbTableType, arg.getArgValue("table.type"));
            tbTableName.Text = arg.getArgValue("table.name");
            tbPartition.Text = arg.getArgValue("partition");
            tbIndex.Text = arg.getArgValue("index");
            cbPartitions.SelectionChanged += cbPartitions_SelectionChanged;
            cbIndexes.SelectionChanged += cbIndexes_SelectionChanged;
        }

        public void initializeColumnsList()
        {
            // Single quotes in the profile name are doubled so the name stays one SQL string
            // literal. The stored attribute CSV is sent to the server, whose returned names fill
            // both pickers.
            string sql = "select original_attributes from public.pipe_schema2s3 where profile_name='"+tbProfileName.Text.Replace("'", "''")+"'";
            cbPartitions.Items.Clear();
            cbIndexes.Items.Clear();
            try
            {
                string originalCSV = GlobalVariables.getQueryValueTupleAbc(sql);
                foreach (string str_attribute in MaestroServerRPC.client.getProperAttributeNameLowerCSV(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, originalCSV))
                {
                    cbPartitions.Items.Add(str_attribute);
                    cbIndexes.Items.Add(str_attribute);
                }
            }
            catch (SystemException e)
            {
                // A failure only shows an error box and leaves the pickers empty or partly filled.
                GeneralWindow.MaestroMessageBox.Show("Error", "Failed to load profile column list", e.Message, e.StackTrace, Window.GetWindow(this));
            }
        }

        /// <summary>
        /// Appends the picked column to the index list. For example, "id" followed by picking "ts"
        /// gives "id,ts"; a column can be appended twice.
        /// </summary>
        private void cbIndexes_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (GlobalVariables.isNullOrEmpty(GlobalVariables.getSelectedComboValue(cbIndexes)))
            {
                return;
            }
            if (GlobalVariables.isNullOrEmpty(tbIndex))
            {
                tbIndex.Text = "";
            }
            if (tbIndex.Text.Length == 0)
            {
                tbIndex.Text = GlobalVariables.getSelectedComboValue(cbIndexes);
            }
            else
            {
                tbIndex.Text = tbIndex.Text + "," + GlobalVariables.getSelectedComboValue(cbIndexes);
            }
            // Clearing the selection lets the same column be picked again. It also re-raises this
            // event with no selection, which the empty check above turns into an early return.
            cbIndexes.SelectedIndex = -1;
        }

        /// <summary>
        /// Same append-and-reset logic as the index handler, applied to the partition list.
        /// </summary>
        private void cbPartitions_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (GlobalVariables.isNullOrEmpty(GlobalVariables.getSelectedComboValue(cbPartitions)))
            {
                return;
            }
            if (GlobalVariables.isNullOrEmpty(tbPartition))
            {
                tbPartition.Text = "";
            }
            if (tbPartition.Text.Length == 0)
            {
                tbPartition.Text = GlobalVariables.getSelectedComboValue(cbPartitions);
            }
            else
            {
                tbPartition.Text = tbPartition.Text + "," + GlobalVariables.getSelectedComboValue(cbPartitions);
            }
            cbPartitions.SelectedIndex = -1;
        }

        /// <summary>
        /// Values are trimmed, so surrounding spaces are never stored.
        /// </summary>
        public AgentArg getAgentArg()
        {
            AgentArg arg = new AgentArg();
            arg.addArg("table.type", GlobalVariables.getSelectedComboValue(cbTableType));
            arg.addArg("table.name", tbTableName.Text.Trim());
            arg.addArg("partition", tbPartition.Text.Trim());
            arg.addArg("index", tbIndex.Text.Trim());
            return arg;
        }

        /// <summary>
        /// The copy's column pickers stay empty until initializeColumnsList is called on it.
        /// </summary>
        public FireProfile clone()
        {
            return new FireProfile(tbProfileName.Text, getAgentArg());
        }

        /// <summary>
        /// Checks every field instead of stopping at the first, so all problems are marked at once,
        /// and clears marks on valid fields. An index is required only for FACT.
        /// </summary>
        public bool check()
        {
            bool err = false;
            if (GlobalVariables.isNullOrEmpty(tbTableName.Text))
            {
                err = true;
                tbTableName.ToolTip = "missing table name";
                tbTableName.Background = Brushes.Yellow;
            }
            else
            {
                tbTableName.Background = Brushes.White;
                tbTableName.ToolTip = "";
            }
            if (cbTableType.SelectedIndex < 0)
            {
                err = true;
                cbTableType.ToolTip = "missing table type";
            }
            else
            {
                cbTableType.ToolTip = "";
            }
            if (GlobalVariables.match(GlobalVariables.getSelectedComboValue(cbTableType), "FACT"))
            {
                if (GlobalVariables.isNullOrEmpty(tbIndex.Text))
                {
                    err=true;
                    tbIndex.ToolTip = "missing primary index";
                    tbIndex.Background = Brushes.Yellow;
                }
                else
                {
                    tbIndex.Background = Brushes.White;
                    tbIndex.ToolTip = "";
                }
            }
            // Validating a DIMENSION table overwrites the partition text with "none".
            if (GlobalVariables.match(GlobalVariables.getSelectedComboValue(cbTableType),"DIMENSION") )
            {
                tbPartition.Text = "none";
            }
            return !err;
        }
}
