/*
 * Shows one process's console log in a window with adjustable wrapping and font size, and redraws
 * it through refreshFile. A DispatcherTimer is created in the constructor, started when the window
 * loads and stopped when it closes. Each tick stops the timer, calls refreshFile, then restarts it
 * unless stopTimer is set. The Refresh button calls refreshFile directly with a busy cursor.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for BatchLogViewer.xaml
    /// </summary>
    public partial class BatchLogViewer : Window
    {
        System.Windows.Threading.DispatcherTimer dispatcherTimer;
        /// <summary>
        /// When true, the tick handler leaves the timer stopped after its refresh, which ends the
        /// periodic refresh.
        /// </summary>
        bool stopTimer = false;

        public BatchLogViewer(string processName, string file_name)
        {
            InitializeComponent();

            // The choices are strings that CbFontSize_SelectionChanged parses back with
            // Int32.Parse, so every entry must stay a whole number.
            cbFontSize.Items.Add("8");
            cbFontSize.Items.Add("10");
            cbFontSize.Items.Add("12");
            cbFontSize.Items.Add("16");
            cbFontSize.Items.Add("18");
            cbFontSize.Items.Add("20");
            cbFontSize.Items.Add("22");
            cbFontSize.Items.Add("24");

            tbFileName.Text = file_name;

            dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            // The interval is set here, but nothing ticks until Window_Loaded starts the timer.
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);

            tbProcessName.Text = processName;
            // The text box starts unwrapped and the No Wrap radio button is checked to match it.
            tbResult.TextWrapping = TextWrapping.NoWrap;
            rbNoWrap.IsChecked = true;

            cbFontSize.SelectionChanged += CbFontSize_SelectionChanged;
            rbWrap.Click += RbWrap_Click;
            rbNoWrap.Click += RbNoWrap_Click;

            Title = "Console Log (" + processName + ")";
        }

        private void RbNoWrap_Click(object sender, RoutedEventArgs e)
        {
            tbResult.TextWrapping = TextWrapping.NoWrap;
        }

        private void RbWrap_Click(object sender, RoutedEventArgs e)
        {
            tbResult.TextWrapping = TextWrapping.Wrap;
        }

        private void CbFontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, and SelectedValue would then be
            // null.
            if (cbFontSize.SelectedIndex >= 0)
            {
                tbResult.FontSize = Int32.Parse(cbFontSize.SelectedValue.ToString());
            }
        }

        void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Stopping before the refresh and restarting after it makes each one-second wait start
            // only once refreshFile returns, so ticks cannot pile up behind a slow refresh.
            dispatcherTimer.Stop();
            refreshFile();
            if (!stopTimer)
            {
                dispatcherTimer.Start();
            }
        }

        void refreshFile()
        {
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // The finally block restores the normal cursor even if refreshFile throws.
            GlobalVariables.CURSOR_BUSY();
            try
            {
                refreshFile();
            }
            finally
            {
                GlobalVariables.CURSOR_ACTIVE();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Start();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            dispatcherTimer.Stop();
        }
    }
}
