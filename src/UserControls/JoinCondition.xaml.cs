/*
 * A WPF control for editing one join of a query: the join type, the source alias to join with, and
 * the condition text. The constructor fills the join type list with five fixed options, copies the
 * alias names from a shared source combo box and selects the values passed in. That combo box is
 * kept by reference, so updateSources can later reload the join-with list from it and check can
 * confirm the chosen alias is still there. Choosing CROSS JOIN stores and clears the condition;
 * choosing another type restores it into an empty box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.XPath;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using Microsoft.Win32;
using System.Text.Json;
using BRALEVAN.MetaData;
using System.ServiceModel;
using System.Windows.Media.Animation;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for JoinCondition.xaml
    /// </summary>
    public partial class JoinCondition : UserControl
    {
        /// <summary>
        /// Condition text stored when CROSS JOIN was chosen, so it can be put back when the user
        /// picks another join type; empty until the first switch to CROSS JOIN.
        /// </summary>
        string previousCondition = "";
        /// <summary>
        /// Shared list of source aliases owned by the caller; both updateSources and check read its
        /// current items rather than a snapshot.
        /// </summary>
        ComboBox sourceAliases;
        public JoinCondition(string joinType,string joinCondition, string joinWith,ComboBox cb_sources)
        {
            InitializeComponent();
            sourceAliases = cb_sources;
            cbJoinType.Items.Add("INNER JOIN");
            cbJoinType.Items.Add("LEFT OUTER JOIN");
            cbJoinType.Items.Add("RIGHT OUTER JOIN");
            cbJoinType.Items.Add("FULL OUTER JOIN");
            cbJoinType.Items.Add("CROSS JOIN");
            if (sourceAliases != null)
            {
                // Each item is cast to string, so a non-string item in the source combo box throws
                // InvalidCastException here.
                foreach (String columnMeta in sourceAliases.Items) 
                { 
                    cbJoinWith.Items.Add(columnMeta);
                }
            }
            GlobalVariables.selectComboValue(cbJoinType, joinType);
            tbCondition.Text = joinCondition;
            GlobalVariables.selectComboValue(cbJoinWith, joinWith);
            // Subscribed only after the initial values are selected, so setting up a CROSS JOIN
            // row does not trigger the store-and-clear logic or wipe the condition passed in.
            this.cbJoinType.SelectionChanged += CbJoinType_SelectionChanged;

        }

        public MetaData.JoinConditionData clone()
        {
            // SelectedValue is null when a combo box has no selection, so this throws unless both
            // boxes have one; check tests both selections.
            return new MetaData.JoinConditionData(this.cbJoinType.SelectedValue.ToString(),this.cbJoinWith.SelectedValue.ToString(),this.tbCondition.Text);

        }

        private void CbJoinType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.cbJoinType.SelectedIndex >= 0)
            {
                // Example: the condition "a.id = b.id" is stored and cleared when switching to
                // CROSS JOIN; switching to LEFT OUTER JOIN then finds the box empty and puts "a.id
                // = b.id" back.
                if (GlobalVariables.match(this.cbJoinType.SelectedValue.ToString(), "CROSS JOIN"))
                {
                    this.previousCondition = this.tbCondition.Text;
                    this.tbCondition.Text = "";

                }
                else
                {
                    // Restores only into an empty box, so text typed while CROSS JOIN was selected
                    // is not overwritten.
                    if (this.tbCondition.Text.Length==0)
                    {
                        this.tbCondition.Text = this.previousCondition;
                    }
                }
            }
        }

        public void updateSources()
        {
            // The current selection is read before Items.Clear, which drops it, and is then
            // re-selected by value after the list is rebuilt.
            string selectedJoinWithValue = "";
            if (this.cbJoinWith.SelectedIndex >= 0)
            {
                selectedJoinWithValue = this.cbJoinWith.SelectedValue.ToString();
            }
            cbJoinWith.Items.Clear();
            if (sourceAliases != null)
            {
                foreach (string item in sourceAliases.Items)
                {
                    cbJoinWith.Items.Add(item);
                }
            }
            GlobalVariables.selectComboValue(cbJoinWith, selectedJoinWithValue);
            
        }

        public bool check()
        {
            try
            {
                bool test = false;
                // SelectedIndex is tested first so that SelectedValue is read only when a type is
                // selected.
                bool isCrossJoin = this.cbJoinType.SelectedIndex >= 0 && GlobalVariables.match("CROSS JOIN", this.cbJoinType.SelectedValue.ToString());
                // A condition of zero or one character is rejected for every type except CROSS
                // JOIN, which needs no condition.
                if (this.tbCondition.Text.Length <= 1 && !isCrossJoin)
                {
                    MessageBox.Show("Missing Join Condition", "Error");
                    this.Background = Brushes.Red;
                    return test;
                }
                if (this.cbJoinType.SelectedIndex < 0)
                {
                    MessageBox.Show("Join Type Not Selected", "Error");
                    this.Background = Brushes.Red;
                    return test;
                }
                if (this.cbJoinWith.SelectedIndex < 0)
                {
                    MessageBox.Show("Join With Not Selected", "Error");
                    this.Background = Brushes.Red;
                    return test;
                }
                if (!GlobalVariables.match("CROSS JOIN", this.cbJoinType.SelectedValue.ToString()) && this.tbCondition.Text.Length == 0)
                {
                    MessageBox.Show("Join Condition Missing", "Error");
                    this.Background = Brushes.Red;
                    return false;
                }
                // The chosen alias must still exist in the shared source list, for example after
                // that source has been removed from the input.
                if (!GlobalVariables.valueExists(this.cbJoinWith.SelectedValue.ToString(), this.sourceAliases))
                {
                    this.Background = Brushes.Red;
                    MessageBox.Show("Data Source " + this.cbJoinWith.SelectedValue.ToString() + " Does Not Exist On Input Or Join Condition", "Error");
                    return false;
                }

                // Clears the red background left by an earlier failed check.
                this.Background = Brushes.Transparent;
                return true;

            }
            catch
            {
                // Any exception counts as a failure, but without a message box or a red
                // background.
                return false;
            }
        }
    }
}
