using System.Windows.Controls;
using System.Windows.Media;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// One row of a target step's column map: a source column and the target column it loads
    /// into. The target starts as the only item of the drop-down; the windows add the other
    /// target names later.
    /// </summary>
    public partial class ColumnMap : UserControl
    {
        public ColumnMap(string source_column, string target_column)
        {
            InitializeComponent();
            tbSourceColumn.Text = source_column;
            cbTargetColumn.Items.Add(target_column);
            cbTargetColumn.SelectedIndex = 0;
            clearFlag();
        }

        /// <summary>
        /// Base colour, used to clear the flag of an earlier check.
        /// </summary>
        public void clearFlag()
        {
            this.Background = Brushes.Transparent;
        }

        /// <summary>
        /// Turns this row and every other row that loads the same target red. Unmapped rows (an
        /// empty or "&lt;empty&gt;" target) are never flagged, since ColumnMapper keeps them too.
        /// </summary>
        public void flagDuplicateTargets(ListBox list)
        {
            if (GlobalVariables.isNullOrEmpty(cbTargetColumn.Text))
            {
                return;
            }

            foreach (object item in list.Items)
            {
                ColumnMap other = item as ColumnMap;
                if (other != null && other != this && GlobalVariables.match(other.cbTargetColumn.Text, cbTargetColumn.Text))
                {
                    this.Background = Brushes.Red;
                    other.Background = Brushes.Red;
                }
            }
        }
    }
}
