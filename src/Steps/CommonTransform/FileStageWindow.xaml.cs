/*
 * Dialog that edits the column list a FileStage step will output. It shows the step's saved output
 * columns. When there are none, it loads the input columns through the refresh handler, which also
 * recasts each data type for the step's job type. Save requires at least one column and only hides
 * the window, so FileStage can read container afterwards.
 */
using System.Windows;
using System.Windows.Controls;

using BRALEVAN.UserControls;
using BRALEVAN.Steps.Common;

namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Interaction logic for FileStageWindow.xaml
    /// </summary>
    public partial class FileStageWindow : Window
    {
        private FileStage step;
        public ColumnContainer container;
        public bool okPressed;

        public FileStageWindow(FileStage step_in)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            step = step_in;

            container = new ColumnContainer();
            gridContainer.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);

            // The refresh button belongs to the container, so its handler is attached here.
            container.btnRefresh.Click += btnRefresh_Click;
            container.showOptions(step);

            container.setColumns(step.outputColumns);
                


            // With no saved output columns, as on first open, the list starts from the input
            // columns.
            if (container.lbColumns.Count == 0)
            {
                btnRefresh_Click(null, null);
            }

            // Repeated because the column rows may have been replaced since the first call.
            container.showOptions(step);
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            container.setColumns(step.inputColumns);

            for (int i = 0; i < container.lbColumns.Count; i++)
            {
                SmartColumn col = container.lbColumns[i];
                // Overwrites each row's data type with the cast type for the job type, which
                // discards any earlier edit to that row.
                col.cbDataType.Text = col.getSparktCastedDataType(step.getJobType());
            }

            container.showOptions(step);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if(container.lbColumns.Count ==0)
            {
                MessageBox.Show("Missing column(s)", "Error");
                return;
            }

            okPressed = true;
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }
    }
}
