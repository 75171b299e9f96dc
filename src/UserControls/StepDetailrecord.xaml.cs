/*
 * Fills a log-entry display from strings passed at construction, coloring both message boxes red
 * and tagging the header when the entry is an error.
 */
using MahApps.Metro.IconPacks;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for StepDetailRecord.xaml
    /// </summary>
    public partial class StepDetailRecord : UserControl, System.Windows.Markup.IComponentConnector
    {
        public StepDetailRecord(String is_error, String log_message, String log_message_stack, String rows, String bytes, String time)
        {
            // Must run first, since the named elements set below exist only after the XAML is
            // loaded.
            InitializeComponent();
            if (GlobalVariables.isTrue(is_error))
            {
                tbMessage.Foreground = Brushes.Red;
                tbErrorStack.Foreground = Brushes.Red;
                // For example, time "10:02" gives the header "10:02 (Error)".
                messageItem.Header = time + " (Error)";
            }
            else
            {
                messageItem.Header = time;
            }
            tbMessage.Text = log_message;
            tbErrorStack.Text = log_message_stack;
            tbRows.Text = rows;
            tbBytes.Text = bytes;
        }
    }
}
