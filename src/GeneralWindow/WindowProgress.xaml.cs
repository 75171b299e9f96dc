/*
 * Code-behind for a progress window that exposes public counters and a watermark file path for its
 * caller to set and read; its scroll helper and load handler are empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for WindowProgress.xaml
    /// </summary>
    public partial class WindowProgress : Window
    {
        public string wm_file = MainWindow.LOCAL_WORKFLOW_DIR + "_Watermark.txt";
        public long target_watermark = 0;
        public int syncCount = 0;
        public long local_watermark = 0;
        public int job_count = 0;
        public WindowProgress()
        {
            InitializeComponent();
        }

        private void scroll()
        {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
