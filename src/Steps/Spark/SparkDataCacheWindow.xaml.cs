/*
 * Dialog offering a fixed list of Spark storage levels and preselecting the step's saved one; Save
 * or Cancel sets okPressed and hides the window so SparkDataCache can read cbStorageLevel and then
 * close it.
 */
using System.Windows;

namespace BRALEVAN.Steps.Spark
{
    public partial class SparkDataCacheWindow : Window
    {
        public bool okPressed = false;

        public SparkDataCacheWindow(SparkDataCache step)
        {
            InitializeComponent();

            GlobalVariables.ApplyStepWindowIcon(this);

            cbStorageLevel.Items.Add("DISK_ONLY");
            cbStorageLevel.Items.Add("DISK_ONLY_2");
            cbStorageLevel.Items.Add("MEMORY_AND_DISK");
            cbStorageLevel.Items.Add("MEMORY_AND_DISK_2");
            cbStorageLevel.Items.Add("MEMORY_AND_DISK_SER");
            cbStorageLevel.Items.Add("MEMORY_AND_DISK_SER_2");
            cbStorageLevel.Items.Add("MEMORY_ONLY");
            cbStorageLevel.Items.Add("MEMORY_ONLY_2");
            cbStorageLevel.Items.Add("MEMORY_ONLY_SER");
            cbStorageLevel.Items.Add("MEMORY_ONLY_SER_2");
            // Index 0 is selected first so DISK_ONLY is shown before selectComboValue tries the
            // saved level.
            cbStorageLevel.SelectedIndex = 0;
            GlobalVariables.selectComboValue(cbStorageLevel, step.storageLevel);
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // Save does no validation; the step reads the level from cbStorageLevel.
            okPressed = true;
            this.Hide();
        }
    }
}
