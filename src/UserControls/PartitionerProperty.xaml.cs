/*
 * Collects the settings for splitting work into partitions: the partition count, a partition
 * column or expression, min and max variables, and the queries that fill them. The loaders refill
 * the combos and keep the earlier selection by value. check reports the first missing setting in a
 * message box, and the generate button writes template queries.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Data.Common;
using System.Net.WebSockets;
using System.Windows.Forms;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for PartitionerProperty.xaml
    /// </summary>
    public partial class PartitionerProperty : System.Windows.Controls.UserControl
    {
        public PartitionerProperty()
        {
            InitializeComponent();
            cbTotalPartitions.Items.Add("2");
            cbTotalPartitions.Items.Add("4");
            cbTotalPartitions.Items.Add("6");
            cbTotalPartitions.Items.Add("8");
            cbTotalPartitions.Items.Add("12");
            cbTotalPartitions.Items.Add("16");
            cbTotalPartitions.Items.Add("20");
            cbTotalPartitions.Items.Add("24");
            cbTotalPartitions.Items.Add("28");
            cbTotalPartitions.Items.Add("32");
            // Four is preselected as the default count; a failure while selecting is swallowed so
            // construction still finishes.
            try
            {
                GlobalVariables.selectComboValue(cbTotalPartitions, "4");
            }
            catch
            { }
        }

        public void loadExpressionData(List<String> expressions)
        {
            String savedSelected = null;
            if (cbPartitionColumn.SelectedIndex >= 0)
            {
                savedSelected = GlobalVariables.getSelectedComboValue(cbPartitionColumn);
            }
            // The items are cleared and rebuilt, and the earlier selection is restored only if a
            // value was selected before the reload.
            cbPartitionColumn.Items.Clear();
            foreach (String expression in expressions)
            {
                cbPartitionColumn.Items.Add(expression);
            }
            if (savedSelected != null)
            {
                GlobalVariables.selectComboValue(cbPartitionColumn, savedSelected);
            }
        }

        public void loadVariableData(List<string> variablesList)
        {
            string savedSelectedMin = null;
            string savedSelectedMax = null;
            if (cbMinVariable.SelectedIndex >= 0)
            {
                savedSelectedMin = GlobalVariables.getSelectedComboValue(cbMinVariable);
            }
            if (cbMaxVariable.SelectedIndex >= 0)
            {
                savedSelectedMax = GlobalVariables.getSelectedComboValue(cbMaxVariable);
            }
            // These combos are not cleared first, so the new names are appended to any items
            // already present.
            foreach (String variable in variablesList)
            {
                cbMinVariable.Items.Add(variable);
                cbMaxVariable.Items.Add(variable);
            }

            if (savedSelectedMin != null)
            {
                GlobalVariables.selectComboValue(cbMinVariable, savedSelectedMin);
            }

            if (savedSelectedMax != null)
            {
                GlobalVariables.selectComboValue(cbMaxVariable, savedSelectedMax);
            }
        }

        /// <summary>
        /// Checks run in a fixed order, and only the first failure is shown before false is
        /// returned.
        /// </summary>
        public bool check()
        {
            if (cbTotalPartitions.SelectedIndex<0)
            {
                System.Windows.MessageBox.Show("Missing number of partitions");
                return false;
            }
            if (cbPartitionColumn.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("Missing partition column or expression");
                return false;
            }
            if (cbMinVariable.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("Missing min value variable");
                return false;
            }
            if (cbMaxVariable.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("Missing max value variable");
                return false;
            }
            if (tbMinVariableQuery.Text.Trim().Length == 0)
            {
                System.Windows.MessageBox.Show("Missing min value partitioning query");
                return false;
            }
            if (tbMaxVariableQuery.Text.Trim().Length == 0)
            {
                System.Windows.MessageBox.Show("Missing max value partitioning query");
                return false;
            }
            return true;
        }

        private void btnGenerate_Click(object sender, RoutedEventArgs e)
        {
            // A partition column must be chosen first, although its value is not put into the
            // generated text.
            if (cbPartitionColumn.SelectedIndex < 0)
            {
                System.Windows.MessageBox.Show("Please select partition column first");
                return;
            }

            // Both query boxes are overwritten with fixed templates, and their $ placeholders are
            // written as they stand. COALESCE turns a null watermark into 0 for the min value.
            this.tbMinVariableQuery.Text =  @"SELECT CAST(COALESCE($JOB_HIGH_WATERMARK_VALUE,0) AS BIGINT)";

            this.tbMaxVariableQuery.Text = @"SELECT MAX($COLUMN) FROM $SCHEMA.$TABLE";

        }
    }
}
