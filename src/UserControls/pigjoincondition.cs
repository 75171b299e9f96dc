/*
 * A WPF row editor for one join step: the join type, the source alias to join with, and the
 * condition text. The "join with" list is copied from a source-alias ComboBox owned elsewhere. It
 * is rebuilt from that ComboBox whenever updateSources is called. check validates the row and
 * colours it red on failure, and clone reads the current selections into a JoinConditionData.
 */
using BRALEVAN.MetaData;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Lógica de interacción para PigJoinCondition.xaml
    /// </summary>
    public partial class PigJoinCondition : UserControl
    {
        /// <summary>
        /// Holds the condition text cleared when the join type switched to CROSS JOIN, so it can be
        /// put back when another type is chosen.
        /// </summary>
        string previousCondition = "";

        /// <summary>
        /// A shared reference, not a copy, so updateSources sees aliases added to the owner's
        /// ComboBox after construction; may be null, which leaves the list empty.
        /// </summary>
        ComboBox sourceAliases;

        public PigJoinCondition(string joinType, string joinCondition, string joinWith, ComboBox cb_sources)
        {
            InitializeComponent();
            
            sourceAliases = cb_sources;

            cbJoinType.Items.Add("INNER");
            cbJoinType.Items.Add("LEFT");
            cbJoinType.Items.Add("RIGHT");
            cbJoinType.Items.Add("FULL");

            if (sourceAliases != null)
            {
                foreach (string i in sourceAliases.Items)
                {
                    cbJoinWith.Items.Add(i);
                }
            }

            GlobalVariables.selectComboValue(cbJoinType, joinType);
            tbCondition.Text = joinCondition;
            GlobalVariables.selectComboValue(cbJoinWith, joinWith);
            
            // Subscribed only after the initial selection is applied, so loading saved values does
            // not run the CROSS JOIN stash-and-restore logic.
            cbJoinType.SelectionChanged += CbJoinType_SelectionChanged;
        }

        public JoinConditionData clone()
        {
            // Both combos must have a selection; SelectedValue.ToString() throws on an empty
            // selection.
            return new JoinConditionData(cbJoinType.SelectedValue.ToString(), cbJoinWith.SelectedValue.ToString(), tbCondition.Text);
        }

        private void CbJoinType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbJoinType.SelectedIndex >=0 )
            {
                // Switching to CROSS JOIN moves the condition into previousCondition and empties
                // the box; switching to any other type restores it only if the box is still empty,
                // so text typed meanwhile is kept.
                if (GlobalVariables.match(cbJoinType.SelectedValue.ToString(), "CROSS JOIN") )
                {
                    previousCondition = tbCondition.Text;
                    tbCondition.Text = "";
                }
                else
                {
                    if (tbCondition.Text.Length == 0)
                    {
                        tbCondition.Text = previousCondition;
                    }
                }
            }
        }

        public void updateSources()
        {
            string previousSelected = "";
            // The current choice is remembered before Clear, because clearing the items drops the
            // selection.
            if (cbJoinWith.SelectedIndex >= 0)
            {
                previousSelected = cbJoinWith.SelectedValue.ToString();
            }

            cbJoinWith.Items.Clear();

            if (sourceAliases != null)
            {
                foreach (string i in sourceAliases.Items)
                {
                    cbJoinWith.Items.Add(i);
                }
            }

            // Reselects the old alias by value, so a choice survives a reorder of the source list.
            GlobalVariables.selectComboValue(cbJoinWith, previousSelected);
        }

        public bool check()
        {
            try
            {
                // Any condition of zero or one character fails here, before the join type is even
                // looked at.
                if (tbCondition.Text.Length <= 1)
                {
                    MessageBox.Show("Missing Join Condition", "Error");
                    Background = Brushes.Red;
                    return false;
                }
                if (cbJoinType.SelectedIndex < 0)
                {
                    MessageBox.Show("Join Type Not Selected", "Error");
                    Background = Brushes.Red;
                    return false;
                }
                if (cbJoinWith.SelectedIndex < 0)
                {
                    MessageBox.Show("Join With Not Selected", "Error");
                    Background = Brushes.Red;
                    return false;
                }
                if (!GlobalVariables.match("CROSS JOIN", cbJoinType.SelectedValue.ToString()))
                {
                    if (tbCondition.Text.Length == 0)
                    {
                        MessageBox.Show("Join Condition Missing", "Error");
                        Background = Brushes.Red;
                        return false;
                    }
                }

                // Rejects an alias that is selected here but no longer present in the shared
                // source ComboBox, for example after updateSources was not called.
                if (!GlobalVariables.valueExists(cbJoinWith.SelectedValue.ToString(), sourceAliases))
                {
                    Background = Brushes.Red;
                    MessageBox.Show("Data Source " + cbJoinWith.SelectedValue.ToString() + " Does Not Exist On Input Or Join Condition", "Error");
                    return false;
                }

                Background = Brushes.Transparent;
                return true;
            }
            catch { return false;  }
        }
    }
}
