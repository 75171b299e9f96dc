/*
 * A WPF row for one column in an SCD setup, holding the column name and whether it is a match,
 * change or ignore column. The data type is kept only in a field, not shown in the row.
 */
using BRALEVAN.MetaData;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Lógica de interacción para ScdColumn.xaml
    /// </summary>
    public partial class ScdColumn : UserControl
    {
        public string dataType = "";

        public ScdColumn(string column_name, string data_type, bool is_match, bool is_change, bool is_ignore)
        {
            InitializeComponent();

            tbColumnName.Text = column_name;
            dataType = data_type;
            rbMatch.IsChecked = is_match;
            rbChange.IsChecked = is_change;
            rbIgnore.IsChecked = is_ignore;
        }

        public ScdColumn clone()
        {
            // GetValueOrDefault turns an unset (null) radio state into false, so the copy gets
            // plain booleans.
            return new ScdColumn(tbColumnName.Text, dataType, rbMatch.IsChecked.GetValueOrDefault(), rbChange.IsChecked.GetValueOrDefault(), rbIgnore.IsChecked.GetValueOrDefault()); 
        }

        public ColumnMeta getColumnMeta()
        {
            // Only name and type are passed on; the match, change and ignore flags are not part of
            // ColumnMeta.
            return new ColumnMeta(tbColumnName.Text, dataType);
        }
    }
}
