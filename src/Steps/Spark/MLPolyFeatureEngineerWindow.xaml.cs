/*
 * Dialog for choosing a feature transformation and the columns it reads. Types and names come from
 * public.ml_feature_transformation; picking a name loads its parameter string, whose input.type,
 * input.count, output.type and output.count values limit which available columns may be added and
 * how many. Each time input columns are added, resetOutput regenerates the output column names
 * from the transformation name and the step's id. OK requires both lists to be non-empty before
 * setting okPressed and hiding the window for MLPolyFeatureEngineer to read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BRALEVAN.GeneralWindow;
using System.Windows.Controls;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.Spark
{
    public partial class MLPolyFeatureEngineerWindow : Window
    {
        MLPolyFeatureEngineer step;
        public bool okPressed = false;
        /// <summary>
        /// Defaults until a transformation name is picked: object accepts any column type, and
        /// counts of 1 allow one input and produce one output column.
        /// </summary>
        string inputType = "object";
        string outputType = "object";
        int inputCount = 1;
        int outputCount = 1;

        public MLPolyFeatureEngineerWindow(MLPolyFeatureEngineer step_in)
        {
            InitializeComponent();

            GlobalVariables.ApplyStepWindowIcon(this);

            step = step_in;
            // Types must be loaded and the saved one selected before refreshInputName, which does
            // nothing without a selected type.
            refreshInputType();
            GlobalVariables.selectComboValue(tbTransType, step.transType);
            refreshInputName();
            GlobalVariables.selectComboValue(tbTransName, step.transName);

            // Saved lists are filled after both combos are set, so any clearing by
            // tbTransType_SelectionChanged during selection runs before they load. An empty saved
            // string still adds one empty item, since Split returns a one-element array and no
            // filter is applied.
            string[] values = step.transInput.Split(',');
            foreach (string str in values)
            {
                listInputColumns.Items.Add(str);
            }

            values = step.transOutput.Split(',');
            foreach (string str in values)
            {
                listOutputColumns.Items.Add(str);
            }

            foreach (ColumnMeta cMeta in step.inputColumns)
            {
                // Available items take the form "name [type]", which the type check in
                // mAddInutColumn_Click and the name parsing in resetOutput and the step depend on.
                listAvailableColumns.Items.Add(cMeta.columnName + " [" + cMeta.dataType + "]");
            }
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted SQL literal, e.g. it's becomes
        /// it''s; null becomes an empty string.
        /// </summary>
        private static string sqlLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private void refreshInputType()
        {
            try
            {
                tbTransType.Items.Clear();
                List<String> list = GlobalVariables.getQueryValueTupleList("select distinct trans_type from public.ml_feature_transformation where trans_parameters not like '%input.count,MQ==%' or trans_parameters not like '%output.count,MQ==%' order by 1").ToList();
                foreach (String str in list)
                {
                    tbTransType.Items.Add(str);
                }

                // A single result is selected automatically so the name list can load without a
                // user choice.
                if (tbTransType.Items.Count == 1)
                {
                    tbTransType.SelectedIndex = 0;
                }
            }
            catch { }
        }

        private void refreshInputName()
        {
            if (tbTransType.SelectedIndex < 0)
            {
                return;
            }

            try
            {
                tbTransName.Items.Clear();
                List<String> list = GlobalVariables.getQueryValueTupleList("select trans_name from public.ml_feature_transformation where trans_type='" + sqlLiteral(GlobalVariables.getSelectedComboValue(tbTransType)) + "'").ToList();
                foreach (String str in list)
                {
                    tbTransName.Items.Add(str);
                }

                if (tbTransName.Items.Count == 1)
                {
                    tbTransName.SelectedIndex = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Changing the type reloads the names and drops the chosen columns, which were picked
        /// under the previous transformation's limits.
        /// </summary>
        private void tbTransType_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (tbTransType.SelectedIndex < 0)
            {
                return;
            }

            try
            {
                refreshInputName();
                listInputColumns.Items.Clear();
                listOutputColumns.Items.Clear();
            }
            catch { }
        }

        private bool check()
        {
            if (listInputColumns.Items.Count == 0 || listOutputColumns.Items.Count == 0)
            {
                MessageBox.Show("Invalid or missing input/output columns", "Error");
                return false;
            }

            return true;
        }

        private void tbTransName_SelectionChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // AgentArg parses the parameter string; if a lookup or int.Parse fails,
                // assignments made before the failure stay and the rest keep their previous
                // values.
                AgentArg arg = new AgentArg(GlobalVariables.getQueryValueTupleAbc("select trans_parameters from public.ml_feature_transformation where trans_name='" + sqlLiteral(GlobalVariables.getSelectedComboValue(tbTransName)) + "'"));
                inputType = arg.getArgValue("input.type");
                outputType = arg.getArgValue("output.type");
                inputCount = int.Parse(arg.getArgValue("input.count"));
                outputCount = int.Parse(arg.getArgValue("output.count"));
            }
            catch { }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void mAddInutColumn_Click(object sender, RoutedEventArgs e)
        {
            if (tbTransType.SelectedIndex < 0)
            {
                return;
            }

            if (tbTransName.SelectedIndex < 0)
            {
                return;
            }

            try
            {
                // A column matches when inputType is object or its "name [type]" text contains
                // inputType, e.g. "price [double]" matches double. Columns beyond inputCount or
                // already listed are skipped without notice.
                foreach (string colName in listAvailableColumns.SelectedItems)
                {
                    if (inputType.ToLower().Contains("object") || colName.ToLower().Contains(inputType.ToLower()))
                    {
                        if (listInputColumns.Items.Count >= inputCount || GlobalVariables.valueExists(colName, listInputColumns))
                        {
                            continue;
                        }

                        listInputColumns.Items.Add(colName);
                    }
                    else if (MessageBox.Show("Invalid data type for: " + colName + "\n\nExpecting: " + inputType + "\n\nOverride?", "Confirmation", MessageBoxButton.YesNo) == MessageBoxResult.Yes && listInputColumns.Items.Count < inputCount && !GlobalVariables.valueExists(colName, listInputColumns))
                    {
                        // An override adds a mismatched column only while room remains under
                        // inputCount and it is not already listed.
                        listInputColumns.Items.Add(colName);
                    }
                }
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }

            // Runs even after an error, so the outputs follow the current input list.
            resetOutput();
        }

        private void resetOutput()
        {
            listOutputColumns.Items.Clear();
            // Any count other than 1, including 0, gives one output per input. Example: name
            // Tokenizer, step id 7, type array gives "tokenized_7 [array]"; in the per-input case,
            // Scaler and input "price [double]" give "price_scaled7 [...]" with no underscore
            // before the id.
            if (outputCount == 1)
            {
                listOutputColumns.Items.Add(getColName(tbTransName.Text) + "_" + step.stepID.ToString() + " [" + outputType + "]");
            }
            else
            {
                foreach (string str in listInputColumns.Items)
                {
                    string colName = str.Split(' ')[0].Trim();
                    listOutputColumns.Items.Add(colName.ToLower() + "_" + getColName(tbTransName.Text) + step.stepID.ToString() + " [" + outputType + "]");
                }
            }
        }

        private string getColName(string str)
        {
            // Every "er" in the text is replaced, not only the last, and the result is lowercased:
            // Tokenizer becomes tokenized.
            if (str.EndsWith("er"))
            {
                return str.Replace("er", "ed").ToLower();
            }

            return str.ToLower();
        }

        private void mClearInputColumn_Click(object sender, RoutedEventArgs e)
        {
            // Outputs are cleared too because they are derived from the inputs.
            listInputColumns.Items.Clear();
            listOutputColumns.Items.Clear();
        }
    }
}
