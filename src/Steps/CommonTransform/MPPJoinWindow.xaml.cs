/*
 * Provides the dialog for editing a join step, filling a first-source combo, a list of join
 * conditions and a list of output columns from the step. Source aliases are "$" plus the step ID
 * of each incoming arrow. cbFirstJoinSource is passed to every JoinCondition, and refreshing the
 * sources calls updateSources on each condition. OK runs check(), which validates the conditions,
 * requires each alias to be used exactly once across the first source and the conditions, and
 * requires unique output aliases. The window only hides, so okPressed and its controls can still
 * be read after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Common;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Interaction logic for MPPJoinWindow.xaml
    /// </summary>
    public partial class MPPJoinWindow : Window
    {
        /// <summary>
        /// Join step that seeds the controls and supplies source arrows and column metadata for
        /// every lookup in this window.
        /// </summary>
        public MPPJoin step;
        /// <summary>
        /// Set to true only after btnOk_Click passes check(); Cancel sets it to false.
        /// </summary>
        public bool okPressed = false;
        public MPPJoinWindow(MPPJoin stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            step = stepItem;
            // The saved sources are loaded first so the stored firstJoinSource can be selected;
            // the refresh at the end rebuilds the combo from the current arrows and restores that
            // selection by value.
            foreach (string source in step.joinSource)
            {
                cbFirstJoinSource.Items.Add(source);
            }



            GlobalVariables.selectComboValue(cbFirstJoinSource, step.firstJoinSource);
            foreach (JoinConditionData data in step.joinCondition)
            {
                // Each condition gets the shared first-source combo for its join-with choices.
                lbCondition.Items.Add(new JoinCondition(data.joinType, data.joinExpression, data.joinWith, cbFirstJoinSource));
            }

            foreach (JoinOutputColumn outputColumn in step.joinOutputColumn)
            {
                lbOutputColumns.Items.Add(outputColumn.clone());
            }
            // The handler is attached after the lists are filled, and the refresh call with a
            // dummy sender rebuilds lbSources and cbFirstJoinSource from the live arrows.
            lbSources.SelectionChanged += LbSources_SelectionChanged;
            btnRefreshSource_Click(new object(), new RoutedEventArgs());
        }

        /// <summary>
        /// Lists the selected source's columns with its alias as prefix, e.g. source "$7. (Orders)"
        /// with column amount gives "$7.amount". The metadata lookup uses the full display text of
        /// the selected item.
        /// </summary>
        private void LbSources_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            lbSourceColumns.Items.Clear();
            if (lbSources.SelectedIndex >= 0)
            {
                int sourceAlias = this.getSelectedSourceID();
                lbSourceColumns.Items.Clear();
                foreach (ColumnMeta column in step.getMetaDataFromArrowID(lbSources.SelectedValue.ToString()))
                {
                    DataColumn datacolumn = new DataColumn("$" + sourceAlias.ToString() + "." + column.columnName, column.dataType);
                    lbSourceColumns.Items.Add(datacolumn);
                }
            }
        }

        /// <summary>
        /// Takes the text before the first '.' and strips '$', e.g. "$7. (Orders)" gives "$7" and
        /// then 7. Returns 0 when nothing is selected; int.Parse throws if that text is not
        /// numeric.
        /// </summary>
        private int getSelectedSourceID()
        {
            if (this.lbSources.SelectedIndex >= 0)
            {
                string stepIDstr = lbSources.SelectedValue.ToString();
                return int.Parse(stepIDstr.Split('.')[0].Replace("$", ""));
            }
            return 0;
        }

        /// <summary>
        /// The current first-source alias is saved before the combo is cleared, then reselected by
        /// value once the arrows have been re-read.
        /// </summary>
        private void btnRefreshSource_Click(object sender, RoutedEventArgs e)
        {
            string firstJoinAlias = "";
            if (cbFirstJoinSource.SelectedIndex >= 0)
            {
                firstJoinAlias = cbFirstJoinSource.SelectedValue.ToString();
            }
            lbSourceColumns.Items.Clear();
            lbSources.Items.Clear();
            cbFirstJoinSource.Items.Clear();
            foreach (StepArrow arrow in step.getSourceArrows())
            {
                lbSources.Items.Add("$" + arrow.stepID.ToString() + ". (" + arrow.sourceItem.getStepName() + ")");
                cbFirstJoinSource.Items.Add("$" + arrow.stepID.ToString());
            }

            // Conditions use the shared combo, so they are told to refresh their own source lists
            // after it is rebuilt.
            foreach (JoinCondition item in lbCondition.Items)
            {
                item.updateSources();
            }

            GlobalVariables.selectComboValue(cbFirstJoinSource, firstJoinAlias);
        }

        /// <summary>
        /// Adds each selected source column whose name does not already match an output column,
        /// with "UNKNOWN" as the third argument. The count message appears only when something was
        /// added.
        /// </summary>
        private void btnAddOutput_Click(object sender, RoutedEventArgs e)
        {
            int count = 0;
            foreach (DataColumn dc in lbSourceColumns.SelectedItems)
            {
                if (doesDataColumnExistOnTarget(dc) == false)
                {
                    lbOutputColumns.Items.Add(new JoinOutputColumn(dc.tbColumnName.Text, dc.dataType, "UNKNOWN"));
                    count++;
                }
            }

            if (count>0)
            {
            MessageBox.Show("Total Number Of Columns Added: " + count, "Info");

            }
        }

        /// <summary>
        /// Compares the source column name with each output column name through
        /// GlobalVariables.match.
        /// </summary>
        private bool doesDataColumnExistOnTarget(DataColumn dc)
        {
            foreach (JoinOutputColumn outputColumn in this.lbOutputColumns.Items)
            {
                if (GlobalVariables.match(dc.tbColumnName.Text, outputColumn.tbColumnName.Text))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces all conditions with one "inner join" template per source except the first, e.g.
        /// 3 sources give 2 conditions. Nothing is cleared when no first source is selected.
        /// </summary>
        private void btnResetCondition_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to clear condition entries and generate a template?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                if (this.cbFirstJoinSource.SelectedIndex >= 0)
                {
                    this.lbCondition.Items.Clear();
                    for (int i = 0; i < this.cbFirstJoinSource.Items.Count - 1; i++) //exlude one less join 
                    {
                        JoinCondition joinCondition = new JoinCondition("inner join", "", "", this.cbFirstJoinSource);
                        this.lbCondition.Items.Add(joinCondition);
                    }
                }
                else
                {
                    MessageBox.Show("Please select first join source", "Error");
                }
            }
        }

        /// <summary>
        /// With no conditions, one is added (subject to the cap in btnAddCondition_Click). A lone
        /// condition is selected automatically. The builder is opened only for a selected
        /// condition.
        /// </summary>
        private void btnBuildCondition_Click(object sender, RoutedEventArgs e)
        {
            if (this.lbCondition.Items.Count == 0)
            {
                btnAddCondition_Click(sender, e);
            }

            if (this.lbCondition.Items.Count == 1)
            {
                this.lbCondition.SelectedIndex = 0;
            }

            if (this.lbCondition.SelectedIndex < 0)
            {
                MessageBox.Show("Please select one of the conditions", "Error");
                return;
            }

            if (checkPreCondition())
            {
                List<string> columns = new List<string>();

                foreach (string col in getColumns(cbFirstJoinSource.SelectedValue.ToString()))
                {
                    columns.Add(col);
                }

                // The offered columns are those of the first source plus the join-with source of
                // every condition up to and including the selected one, so condition 2 of 3 sees
                // the first source, condition 1's source and condition 2's source.
                for (int i = 0; i <= this.lbCondition.SelectedIndex; i++)
                {
                    JoinCondition jc = (JoinCondition)this.lbCondition.Items.GetItemAt(i);
                    foreach (string col in getColumns(jc.cbJoinWith.SelectedValue.ToString()))
                    {
                        columns.Add(col);
                    }
                }

                JoinCondition targetCondition = (JoinCondition)this.lbCondition.SelectedItem;
                GenericExpressionBuilder genericExpressionBuilder = new GenericExpressionBuilder(step,targetCondition.tbCondition.Text);
                genericExpressionBuilder.initColumns(columns);
                genericExpressionBuilder.Owner = this;
                genericExpressionBuilder.ShowDialog();
                // The condition text is replaced only when the builder was confirmed.
                if (genericExpressionBuilder.okPressed)
                {
                    targetCondition.tbCondition.Text = genericExpressionBuilder.tbExpression.Text;
                }
                genericExpressionBuilder.Close();
            }
        }

        /// <summary>
        /// Prefixes each column with its alias, e.g. alias "$3" and column id give "$3.id".
        /// </summary>
        private List<string> getColumns(string alias)
        {
            List<string> columns = new List<string>();
            foreach (ColumnMeta column in this.step.getMetaDataFromArrowID(alias))
            {
                columns.Add(alias + "." + column.columnName);
            }
            return columns;
        }

        /// <summary>
        /// Selects the first source when none is chosen, then requires every alias in the combo to
        /// appear exactly once across the first source and the join-with combos. The first failing
        /// alias shows one message and stops the check.
        /// </summary>
        private bool checkPreCondition()
        {
            if (cbFirstJoinSource.SelectedIndex == -1)
            {
                cbFirstJoinSource.SelectedIndex = 0;
            }

            // Reports an error if there is still no selection after the default was applied.
            if (cbFirstJoinSource.SelectedIndex < 0)
            {
                MessageBox.Show("First Join Source Alias Is Not Selected", "Error");
                return false;
            }

            foreach (string source in this.cbFirstJoinSource.Items)
            {
                int useCount = getUseCount(source);
                if (useCount==0)
                {
                    MessageBox.Show("Join Alias " + source + " Is Not Used On Join Condition(s)", "Error");
                    return false;
                }
                else if (useCount >= 2)
                {
                    MessageBox.Show("Join Alias " + source + " Is Used On Multiple Join Condition(s)", "Error");
                    return false;
                }
                else if (useCount !=1)
                {
                    MessageBox.Show("Join Alias " + source + " Should Exist Once (Either on first source or on conditions)", "Error");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Counts the first source and each condition whose join-with selection matches the alias;
        /// conditions without a selection are skipped. Example: sources $1, $2 and $3, first $1,
        /// both conditions $2, gives $2 a count of 2 and $3 a count of 0.
        /// </summary>
        private int getUseCount(string alias)
        {
            int count = 0;
            if (this.cbFirstJoinSource.SelectedIndex >= 0)
            {
                if (GlobalVariables.match(this.cbFirstJoinSource.SelectedValue.ToString(), alias))
                {
                    count++;
                }
            }

            foreach (JoinCondition jc in this.lbCondition.Items)
            {
                if (jc.cbJoinWith.SelectedIndex >= 0)
                {
                    if (GlobalVariables.match(jc.cbJoinWith.SelectedValue.ToString(), alias)) 
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        private void btnClearOutput_Click(object sender, RoutedEventArgs e)
        {
            this.lbOutputColumns.Items.Clear();
        }

        private void btnDeleteOutput_Click(object sender, RoutedEventArgs e)
        {
            if (lbOutputColumns.SelectedIndex >= 0)
            {
                lbOutputColumns.Items.RemoveAt(lbOutputColumns.SelectedIndex);
            }
        }

        /// <summary>
        /// Colours every output column whose alias repeats red, so both copies of a duplicate are
        /// marked, and resets the others to transparent. One message is shown for the whole list.
        /// </summary>
        private bool checkOutputColumns()
        {
            bool flag = true;
            foreach (JoinOutputColumn column in this.lbOutputColumns.Items)
            {
                if (getOutputAliasCount(column.tbAlias.Text)>1)
                {
                    flag = false;
                    column.Background = Brushes.Red;
                }
                else
                {
                    column.Background = Brushes.Transparent;
                }
            }
            if (flag==false)
            {
                MessageBox.Show("Found Duplicate Aliases On Output Columns List", "Error");
            }
            return flag;
        }

        /// <summary>
        /// The column being tested is counted too, so a result above 1 means a duplicate.
        /// </summary>
        private int getOutputAliasCount(string alias)
        {         
            int count = 0;
            foreach (JoinOutputColumn column in this.lbOutputColumns.Items)
            {
                if (GlobalVariables.match(column.tbAlias.Text, alias))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Stops at the first failure, in this order: each condition's own check, alias usage, at
        /// least one output column, then unique aliases. checkPreCondition may select a first
        /// source as a side effect.
        /// </summary>
        private bool check()
        {
            foreach (JoinCondition jc in this.lbCondition.Items)
            {
                if (jc.check() == false)
                {
                    return false;
                }
            }

            if (checkPreCondition()==false)
            {
                return false;
            }


            if (this.lbOutputColumns.Items.Count < 1)
            {
                MessageBox.Show("No Output Column(s)", "Error");
                return false;
            }

            if (checkOutputColumns() == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hides instead of closing so the dialog's state can still be read after it returns.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                this.okPressed = true;
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }

        /// <summary>
        /// Calls setAliasPost on each column whose alias repeats. Counts are recomputed as the loop
        /// goes, so if setAliasPost changes the alias text, an earlier rename can leave a later
        /// copy no longer counted as a duplicate. The colours are then refreshed.
        /// </summary>
        private void btnFixAlias_Click(object sender, RoutedEventArgs e)
        {
            foreach (JoinOutputColumn column in this.lbOutputColumns.Items)
            {
                if (getOutputAliasCount(column.tbAlias.Text) > 1)
                {
                    column.setAliasPost();
                }
            }
            checkOutputColumns();
            MessageBox.Show("Renamed Aliases Include UnderScore + StepID As Column PostFix For Repeating Columns", "Info");
        }

        /// <summary>
        /// Removes the selected condition only after the user confirms.
        /// </summary>
        private void btnDeleteCondition_Click(object sender, RoutedEventArgs e)
        {
            if (this.lbCondition.SelectedIndex >= 0)
            {
                if (MessageBox.Show("Are you sure you want to remove selected condition?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    this.lbCondition.Items.RemoveAt(this.lbCondition.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Allows at most one condition fewer than the number of sources, e.g. 4 sources allow 3
        /// conditions.
        /// </summary>
        private void btnAddCondition_Click(object sender, RoutedEventArgs e)
        {
            if (this.lbCondition.Items.Count < (this.cbFirstJoinSource.Items.Count -1))
            {
                JoinCondition joinCondition = new JoinCondition("inner join", "", "", this.cbFirstJoinSource);
                this.lbCondition.Items.Add(joinCondition);
            }
            else
            {
                MessageBox.Show("Max Number Of Join Conditions Are Already In Place", "Error");
            }
        }

        /// <summary>
        /// Double-clicking a condition opens the expression builder for the selected condition.
        /// </summary>
        private void lbCondition_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.btnBuildCondition_Click(sender, new RoutedEventArgs());
        }
    }
}
