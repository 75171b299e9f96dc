/*
 * Represents one step of a transformation pipeline whose steps are PipelineAction items in a
 * shared ListBox, in pipeline order. Each step offers as inputs the base columns plus the output
 * columns of the steps before it. Its transformation names come from the ml_feature_transformation
 * table. Picking an input and a transformation checks the input type against the transformation's
 * input type and builds the output column label. It then asks every later step to rebuild its
 * inputs, so changes flow down the chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BRALEVAN.MetaData;
using static BRALEVAN.GlobalVariables;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for PipelineAction.xaml
    /// </summary>
    public partial class PipelineAction : UserControl
    {
        private ListBox listActions;
        private List<ColumnMeta> baseColumns;

        public string i_action_type = "";
        public string i_action_input = "";
        public string i_action_output = "";

        public PipelineAction(ListBox list_actions, List<ColumnMeta> base_columns)
        {
            InitializeComponent();
            // loadTypes uses only the combo box and the database, so it can run before listActions
            // and baseColumns are set.
            loadTypes();
            listActions = list_actions;
            baseColumns = base_columns;
            foreach (ColumnMeta meta in baseColumns)
            {
                cbInputColumn.Items.Add(meta.columnName + " [" + meta.dataType + "]");
            }
            // If the control has not yet been added to listActions, getIndex returns -1, so only
            // base columns are offered.
            refreshInput();
        }
        /// <summary>
        /// Leaves listActions and baseColumns null; methods that use them need the two-argument
        /// constructor.
        /// </summary>
        public PipelineAction()
        {
            InitializeComponent();
        }

        public void loadTypes()
        {
            cbActionName.Items.Clear();
            try
            {
                // Lists only transformations whose trans_parameters contain both the given
                // input.count and output.count entries.
                foreach (string i in GlobalVariables.getQueryValueTupleList("select trans_name from public.ml_feature_transformation where trans_parameters like '%input.count,MQ==%' and trans_parameters like '%output.count,MQ==%'"))
                {
                    cbActionName.Items.Add(i);
                }
            }
            catch (SystemException se)
            {
                MaestroMessageBox.Show(
                "Error", "Failed to load transformation list",
            se.Message,
            se.StackTrace,
            Window.GetWindow(this));
            }
        }

        private void cbSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (GlobalVariables.isNullOrEmpty(GlobalVariables.getSelectedComboValue(cbInputColumn)))
                    return;
                if (GlobalVariables.isNullOrEmpty(GlobalVariables.getSelectedComboValue(cbActionName)))
                    return;
                // Items have the form "name [type]", so "age [Int32]" yields "[Int32]".
                string input_type = GlobalVariables.getSelectedComboValue(cbInputColumn).Split(' ')[1];

                string desired_type = "[" + getInputType() + "]";

                // A transformation whose input type is Object accepts any column type.
                if (!GlobalVariables.match(desired_type, "[Object]")
                    && !GlobalVariables.match(input_type, desired_type))
                {
                    MessageBox.Show("Invalid transformation pipeline data type chain found" + "\n" +
                        "\n" + "Expected Input Type" + desired_type + "\n" +
                        "Selected Type " + input_type, "Error");
                    tbOutputColumn.Text = "";
                    return;
                }
                // For input "Age [Int32]" and action "Log" this gives "age_log", then the next
                // line appends the output type, e.g. "age_log [Double]".
                tbOutputColumn.Text = GlobalVariables.getSelectedComboValue(cbInputColumn).ToLower().Split(' ')[0].Trim() +
                              "_" + GlobalVariables.getSelectedComboValue(cbActionName).ToLower();
                tbOutputColumn.Text = tbOutputColumn.Text.Trim() + " [" + getOutputType() + "]";
                // Later steps may list this step's output as an input, so they rebuild their
                // choices.
                for (int i = getIndex() + 1; i < listActions.Items.Count; i++)
                {
                    ((PipelineAction)listActions.Items.GetItemAt(i)).refreshInput();
                }
            }
            catch (SystemException se)
            {
                MaestroMessageBox.Show(
           "Error", "Failed to resolve pipeline action types",
       se.Message,
       se.StackTrace,
       Window.GetWindow(this));
            }
        }

        public string getOutputType()
        {
            // Parses the selected transformation's trans_parameters with AgentArg; quotes in the
            // name are doubled and a missing selection becomes an empty name.
            AgentArg trans_arg = new AgentArg(GlobalVariables.getQueryValueTupleAbc(
                "select trans_parameters from public.ml_feature_transformation where trans_name='" + (GlobalVariables.getSelectedComboValue(cbActionName) ?? "").Replace("'", "''") + "'"));
            return trans_arg.getString("output.type");
        }
        public string getInputType()
        {
            AgentArg trans_arg = new AgentArg(GlobalVariables.getQueryValueTupleAbc(
                "select trans_parameters from public.ml_feature_transformation where trans_name='" + (GlobalVariables.getSelectedComboValue(cbActionName) ?? "").Replace("'", "''") + "'"));
            return trans_arg.getString("input.type");
        }
        /// <summary>
        /// Matches by reference, and casts each item, so every ListBox item must be a
        /// PipelineAction.
        /// </summary>
        private int getIndex()
        {
            int count = 0;
            foreach (var item in listActions.Items)
            {
                if ((PipelineAction)item == this)
                    return count;
                count++;
            }
            return -1;
        }
        public void refreshInput()
        {
            // Saved before the list is rebuilt so the same choice can be selected again
            // afterwards.
            string initial_value = GlobalVariables.getSelectedComboValue(cbInputColumn);
            cbInputColumn.Items.Clear();
            foreach (ColumnMeta meta in baseColumns)
            {
                cbInputColumn.Items.Add(meta.columnName + " [" + meta.dataType + "]");
            }
            // Only earlier steps contribute outputs, so a step never sees its own or later
            // outputs.
            for (int i = 0; i < getIndex(); i++)
            {
                PipelineAction action = (PipelineAction)listActions.Items.GetItemAt(i);
                // Skips labels already present, such as two steps with the same output label.
                if (!GlobalVariables.valueExists(action.tbOutputColumn.Text, cbInputColumn))
                {
                    cbInputColumn.Items.Add(action.tbOutputColumn.Text);
                }
            }
            GlobalVariables.selectComboValue(cbInputColumn, initial_value);
        }
    }
}
