using BRALEVAN.MetaData;
using System.Windows;


namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Show Data Grid preview for Transform and Load in the Job Steps.
    /// 
    /// Do not delete or reformat code.
    /// </summary>
    public partial class PreviewDataGrid : Window
    {

        

        public PreviewDataGrid(TableMatrix matrix)
        {
            this.InitializeComponent();
            // The grid builds its columns from the DataTable, so whatever the matrix holds is
            // shown read-only.
            dgPreview.ItemsSource = matrix.getDataTable().DefaultView;

        }
    }
}
