/*
 * Holds an editable list of SmartColumn rows. The list can be searched, deleted from,
 * bulk-resized, exported as a DDL sketch and queried for tagged columns. lbColumns is the single
 * backing collection, and lbColumnsDisplay shows either that collection or a filtered view of it.
 * Expression columns are built through a modal GenericExpressionBuilder. That builder is fed
 * either the step's input columns or this container's non-expression columns, depending on whether
 * the caller is a step or an OnstageWindow. Each SmartColumn converts to and from ColumnMeta,
 * which lets callers save and restore the whole list.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.Steps.Redshift;
using BRALEVAN.Steps.Synapse;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.UserControls
{
    public partial class ColumnContainer : UserControl
    {
        /// <summary>
        /// This is the backing store for every getter and bulk action here. The display can point
        /// at a filtered enumerable instead, so changes should go through this collection.
        /// </summary>
        public ObservableCollection<SmartColumn> lbColumns;

        public ColumnContainer()
        {
            InitializeComponent();
            lbColumns = new ObservableCollection<SmartColumn>();
            // Because ObservableCollection is bound here, adds and removes show up at once, until
            // a search swaps ItemsSource for a filtered view.
            lbColumnsDisplay.ItemsSource = lbColumns;

            this.KeyUp += ColumnContainer_KeyUp;
        }

        private void ColumnContainer_KeyUp(object sender, KeyEventArgs e)
        {
        }


        #region ADD_REMOVE_CLEAR

        public void add(SmartColumn sc)
        {
            // Duplicates are judged by SmartColumn.isColumn through columnExists, so an add that
            // matches an existing column is ignored.
            if (!columnExists(sc))
                lbColumns.Add(sc);
        }

        public void remove(SmartColumn sc)
        {
            lbColumns.Remove(sc);
        }

        public void clear()
        {
            lbColumns.Clear();
        }

        #endregion

        #region ACTION_BUTTON_EVENTS

        /// <summary>
        /// Matches the trimmed, lower-cased search text as a substring of each lower-cased column
        /// name. An empty search matches every column.
        /// </summary>
        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            string value = tbSearch.Text.Trim().ToLower();
            var tmp = from SmartColumn SmartColumn in lbColumns select new { SmartColumn, item_name = SmartColumn.tbColumnName.Text.ToLower()};
            IEnumerable<SmartColumn> filtered = tmp.Where(a => a.item_name.Contains(value)).Select(a => a.SmartColumn);
            // The filter is a deferred LINQ query, so it is re-evaluated from lbColumns whenever
            // the list reads it. It does not raise change notifications, though.
            lbColumnsDisplay.ItemsSource = filtered;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // The selection is copied first, because removing items while enumerating
            // SelectedItems would change the collection being walked.
            List<SmartColumn> selected = new List<SmartColumn>();
            foreach (SmartColumn sc in lbColumnsDisplay.SelectedItems)
            {
                selected.Add(sc);
            }

            MessageBoxResult msg = MessageBox.Show("Are you sure you want to delete selected column(s)?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (msg == MessageBoxResult.Yes)
            {
                foreach (SmartColumn sc in selected)
                {
                    remove(sc);
                }
            }

            // Resetting ItemsSource drops any active search filter and shows the full list again,
            // whether or not the user confirmed.
            lbColumnsDisplay.ItemsSource = lbColumns;
        }

        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            foreach (SmartColumn sc in lbColumns)
            {
                sc.check();
            }
        }

        #endregion



        #region OTHER_METHODS

        public void editable(bool isEditable)
        {
            foreach (SmartColumn sc in lbColumns)
            {
                sc.editable(isEditable);
            }
        }

        public void addExpression(Window owner, StepItem step)
        {
            // The default name numbers past the current count. With four columns, the new one is
            // COLUMN_NAME_5. The column is added only if the dialog ends with OK.
            SmartColumn sc = new SmartColumn("COLUMN_NAME_" + (lbColumns.Count + 1), "UNKNOWN");
            GenericExpressionBuilder expBuilder = new GenericExpressionBuilder(step, "");
            sc.showOptions(step);
            // In the step overload, the builder offers the step's first input arrow columns.
            expBuilder.initColumns(step.getArrowInput1());

            expBuilder.Owner = owner;
            expBuilder.ShowDialog();
            if (expBuilder.okPressed)
            {
                sc.setExpression(expBuilder.tbExpression.Text.Trim());
                sc.isExpression = true;
                sc.showOptions(step);
                sc.check();
                lbColumns.Add(sc);
            }
            expBuilder.Close();
        }

        public void addExpression(Window owner, OnstageWindow window)
        {
            SmartColumn sc = new SmartColumn("COLUMN_NAME_" + (lbColumns.Count + 1), "UNKNOWN");
            GenericExpressionBuilder expBuilder = new GenericExpressionBuilder(window, "");
            sc.showOptions(window.step);
            // In the OnstageWindow overload, the builder offers this container's own
            // non-expression columns instead of a step's inputs.
            expBuilder.initColumns(getNonExpressionColumns());

            expBuilder.Owner = owner;
            expBuilder.ShowDialog();
            if (expBuilder.okPressed)
            {
                sc.setExpression(expBuilder.tbExpression.Text.Trim());
                sc.isExpression = true;
                sc.showOptions(window.step);
                sc.check();
                lbColumns.Add(sc);
            }
            expBuilder.Close();
        }

        /// <summary>
        /// The edit route depends on the owner window's type, not on whether step is null. The
        /// onstage branch uses window.step, and the other branch uses the step argument.
        /// </summary>
        public void modifyExpression(Window owner, StepItem step, SmartColumn sc)
        {
            if (owner is OnstageWindow)
            {
                OnstageWindow window = (OnstageWindow)owner;

                GenericExpressionBuilder expBuilder = new GenericExpressionBuilder(window, sc.getExpression());
                sc.showOptions(window.step);
                expBuilder.initColumns(getNonExpressionColumns());
                expBuilder.Owner = owner;
                expBuilder.ShowDialog();
                if (expBuilder.okPressed)
                {
                    sc.setExpression(expBuilder.tbExpression.Text.Trim());
                    sc.isExpression = true;
                    sc.showOptions(window.step);
                    sc.check();
                    // On the onstage path, sc is added only if it is not already in the list.
                    if (!lbColumns.Contains(sc))
                        lbColumns.Add(sc);
                }
                expBuilder.Close();
            }
            else
            {
                // In the step branch, sc is edited in place and never added, so it is expected to
                // be in the list already.
                GenericExpressionBuilder expBuilder = new GenericExpressionBuilder(step, sc.getExpression());
                sc.showOptions(step);
                expBuilder.initColumns(step.getArrowInput1());
                expBuilder.Owner = owner;
                expBuilder.ShowDialog();
                if (expBuilder.okPressed)
                {
                    sc.setExpression(expBuilder.tbExpression.Text.Trim());
                    sc.isExpression = true;
                    sc.showOptions(step);
                    sc.check();
                }
                expBuilder.Close();
            }
        } 

        /// <summary>
        /// Counts the columns whose isExpression flag is true.
        /// </summary>
        public int getExpressionCount()
        {
            int count = 0;
            foreach (SmartColumn sc in lbColumns)
            {
                if (sc.isExpression)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Removes only the first column with isExpression set to true, then returns. Returning
        /// right after Remove also avoids continuing the foreach over a modified collection.
        /// </summary>
        public void deleteNonExpression()
        {
            foreach (SmartColumn sc in lbColumns)
            {
                if (sc.isExpression)
                {
                    lbColumns.Remove(sc);
                    return;
                }
            }

        }

        #endregion

        #region GETTERS

        public bool columnExists(SmartColumn sc)
        {
            foreach (SmartColumn sc1 in lbColumns)
            {
                if (sc1.isColumn(sc))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first column for which isColumn(col_name) is true, or null when none match.
        /// </summary>
        public SmartColumn getSmartColumnByName(string col_name)
        {
            foreach (SmartColumn sc1 in lbColumns)
            {
                if (sc1.isColumn(col_name))
                    return sc1;
            }
            return null;
        }

        /// <summary>
        /// The order of the list follows lbColumns, so saving and then calling setColumns keeps the
        /// column order.
        /// </summary>
        public List<ColumnMeta> getColumns()
        {
            List<ColumnMeta> cols = new List<ColumnMeta>();
            foreach (SmartColumn sc in lbColumns)
            {
                cols.Add(sc.getColumnMeta());
            }
            return cols;
        }

        /// <summary>
        /// Replaces the whole list. Unlike add, it does no duplicate check.
        /// </summary>
        public void setColumns(List<ColumnMeta> columns)
        {
            lbColumns.Clear();
            foreach (ColumnMeta col in columns)
            {
                lbColumns.Add(col.getSmartColumn());
            }
        }

        /// <summary>
        /// Returns the first match from isSimilarColumn, a looser test than the exact-name lookup,
        /// or null.
        /// </summary>
        public SmartColumn getSmartColumnBySimilarName(string col_name)
        {
            foreach (SmartColumn sc in lbColumns)
            {
                if (sc.isSimilarColumn(col_name))
                    return sc;
            }
            return null;
        }

        public void showOptions(object sender)
        {
            // The refresh button is shown for every sender. Each column then adjusts its own
            // options for the same sender.
            btnRefresh.Visibility = Visibility.Visible;
            foreach (SmartColumn sc in lbColumns)
            {
                sc.showOptions(sender);
            }
            // A SynapseFileLoader sender also gets the delete button.
            if (sender is SynapseFileLoader)
            {
                btnDelete.Visibility = Visibility.Visible;
            }
            if (sender is RedshiftStage)
            {
                btnRefresh.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Excludes columns whose ColumnMeta reports isExpression. This keeps expressions from
        /// being offered as inputs to other expressions.
        /// </summary>
        public List<ColumnMeta> getNonExpressionColumns()
        {
            List<ColumnMeta> cols = new List<ColumnMeta>();
            foreach (SmartColumn sc in lbColumns)
            {
                ColumnMeta meta = sc.getColumnMeta();
                if(!meta.isExpression)
                    cols.Add(meta);
            }
            return cols;
        }

        /// <summary>
        /// type must be one of "dist", "sort", "key", "ident", "secure" or "pseudo". Any other
        /// string gives 0. A checkbox counts only when IsChecked is true, so null (indeterminate)
        /// is skipped.
        /// </summary>
        public int getTagCount(string type)
        {
            int count = 0;

            try
            {
                foreach (SmartColumn sc in lbColumns)
                {
                    if (type == "dist") if (sc.checkDist.IsChecked == true) count++;
                    if (type == "sort") if (sc.checkSort.IsChecked == true) count++;
                    if (type == "key") if (sc.checkKey.IsChecked == true) count++;
                    if (type == "ident") if (sc.checkIdent.IsChecked == true) count++;
                    if (type == "secure") if (sc.checkSecure.IsChecked == true) count++;
                    if (type == "pseudo") if (sc.checkPseudo.IsChecked == true) count++;
                }
            }
            catch { }

            // Exceptions inside the loop are swallowed, so the result is the count gathered before
            // the failure.
            return count;
        }

        /// <summary>
        /// Uses the same tag names as getTagCount, but returns the column names in list order.
        /// Unknown tags give an empty list.
        /// </summary>
        public List<string> getColumnsByTag(string type)
        {
            List<string> cols = new List<string>();
            try
            {
                foreach (SmartColumn sc in lbColumns)
                {
                    if (type == "dist") if (sc.checkDist.IsChecked == true) cols.Add(sc.tbColumnName.Text);
                    if (type == "sort") if (sc.checkSort.IsChecked == true) cols.Add(sc.tbColumnName.Text);
                    if (type == "key") if (sc.checkKey.IsChecked == true) cols.Add(sc.tbColumnName.Text);
                    if (type == "ident") if (sc.checkIdent.IsChecked == true) cols.Add(sc.tbColumnName.Text);
                    if (type == "secure") if (sc.checkSecure.IsChecked == true) cols.Add(sc.tbColumnName.Text);
                    if (type == "pseudo") if (sc.checkPseudo.IsChecked == true) cols.Add(sc.tbColumnName.Text);
                }
            }
            catch { }
            return cols;
        }

        public void enableDataMaskTags()
        {
            foreach (SmartColumn sc in lbColumns)
            {
                sc.populateMaskTags();
            }
        }

        #endregion

        private void btnResize_Click(object sender, RoutedEventArgs e)
        {
            // Resize options come from a modal window. Nothing changes unless OK was pressed, and
            // any exception stops the pass with earlier columns already changed.
            ResizeColumnWindow rw = new ResizeColumnWindow();
            rw.ShowDialog();
            if (rw.okPressed)
            {
                try
                {
                    foreach (SmartColumn sc in lbColumns)
                    {
                        // Only types with a parenthesized length in one of these string families
                        // are resized. The prefix check is case-insensitive.
                        if (sc.cbDataType.Text.ToLower().StartsWith("string(") ||
                            sc.cbDataType.Text.ToLower().StartsWith("char(") ||
                            sc.cbDataType.Text.ToLower().StartsWith("nchar(") ||
                            sc.cbDataType.Text.ToLower().StartsWith("nvarchar(") ||
                            sc.cbDataType.Text.ToLower().StartsWith("varchar(") ||
                            sc.cbDataType.Text.ToLower().StartsWith("character(") ||
                            sc.cbDataType.Text.ToLower().StartsWith("character varying(") ||
                            sc.cbDataType.Text.ToLower().StartsWith("text("))
                        {
                            // Takes the text between the first "(" and the next ")". For example,
                            // "varchar(50)" gives "50", while "varchar(max)" fails isNumber and is
                            // left alone.
                            string currentLenString = sc.cbDataType.Text.Split('(')[1].Split(')')[0];
                            if (GlobalVariables.isNumber(currentLenString))
                            {
                                // The length is scaled by the factor and then truncated to an int.
                                // For example, 50 × 1.5 = 75.0 gives 75.
                                double currentLen = double.Parse(currentLenString) * double.Parse(rw.cbFactor.Text);
                                int newLen = (int)currentLen;
                                // Results of 2 or more are rounded up to the next multiple of the
                                // modulo. For example, 75 with modulo 8 becomes (75/8)×8+8 = 80,
                                // and 80 stays 80. Smaller results keep their truncated value, so
                                // 1 × 1.5 gives 1.
                                if (currentLen >= 2)
                                {
                                    if (newLen % int.Parse(rw.cbSizeModulo.Text.Trim()) != 0)
                                    {
                                        newLen = ((newLen / int.Parse(rw.cbSizeModulo.Text.Trim())) * int.Parse(rw.cbSizeModulo.Text.Trim())) + int.Parse(rw.cbSizeModulo.Text.Trim());
                                    }
                                }
                                // The type name before "(" is kept, and its length is replaced.
                                // sc.length is updated so it matches the displayed type.
                                sc.cbDataType.Text = sc.cbDataType.Text.Split('(')[0] + "(" + newLen + ")";
                                sc.length = newLen;
                            }
                        }
                        // The search/replace runs on every column, not only resized ones. An empty
                        // search string skips the replace.
                        if (!string.IsNullOrEmpty(rw.tbSearch.Text))
                            sc.cbDataType.Text = sc.cbDataType.Text.Replace(rw.tbSearch.Text, rw.tbReplace.Text);

                        // Pascal casing runs before upper or lower casing, so when both are
                        // chosen, the casing step wins.
                        if (rw.cbPascalCasing.Text.ToLower().Contains("true"))
                        {
                            sc.tbColumnName.Text = GlobalVariables.getProperNameKeepCase(sc.tbColumnName.Text, false);
                        }

                        if (rw.cbCasing.Text.ToLower().Contains("upper"))
                        {
                            sc.tbColumnName.Text = sc.tbColumnName.Text.ToUpper().Trim();
                        }
                        else if (rw.cbCasing.Text.ToLower().Contains("lower"))
                        {
                            sc.tbColumnName.Text = sc.tbColumnName.Text.ToLower().Trim();
                        }
                    }
                }
                catch { }
            }
            rw.Close();
        }

        public void enableColumnResize()
        {
            btnResize.Visibility = Visibility.Visible;
        }

        private void btnDDL_Click(object sender, RoutedEventArgs e)
        {
            string ddl = "";
            // Walks the displayed items, so an active search filter limits which columns appear in
            // the DDL.
            foreach (SmartColumn sc in lbColumnsDisplay.Items)
            {
                if (ddl.Length == 0)
                {
                    ddl = sc.tbColumnName.Text + "\t\t" + sc.cbDataType.Text;
                }
                else
                {
                    ddl += "\r\n" + ", " + sc.tbColumnName.Text + "\t\t" + sc.cbDataType.Text;
                }
            }

            // The DDL uses fixed placeholder names for the schema and table. Columns are joined
            // one per line with a leading comma and tab-separated types.
            MaestroDialog dialog = new MaestroDialog("create table schema.table(\n" + ddl + "\n);");
            dialog.Show();

        }

    }
}
