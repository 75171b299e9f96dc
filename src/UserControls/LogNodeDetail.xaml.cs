/*
 * Shows one log message for a step, adding the error stack, row count and byte count when each is
 * present, with the time in a label. The message text turns red when the error flag reads as true.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for LogNodeDetail.xaml
    /// </summary>
    public partial class LogNodeDetail : UserControl
    {
        public LogNodeDetail(string is_error,string log_message,string log_message_stack,string rows,string bytes,string time)
        {
            InitializeComponent();
            if (!GlobalVariables.isNullOrEmpty(log_message))
            {
                this.tbMessage.Text = log_message;
            }
            if (!GlobalVariables.isNullOrEmpty(log_message_stack))
            {
                // When the message is empty but a stack exists, the text begins with two blank
                // lines before "Error Stack:".
                this.tbMessage.Text = this.tbMessage.Text + "\n\nError Stack:\n";
                this.tbMessage.Text = this.tbMessage.Text + log_message_stack;
            }
            if (!GlobalVariables.isNullOrEmpty(rows))
            {
                // Rows are set off by a blank line and bytes follow on the next line, for example
                // "done\n\nRows: 10\nBytes: 512".
                this.tbMessage.Text = this.tbMessage.Text + "\n\nRows: " + rows;
            }
            if (!GlobalVariables.isNullOrEmpty(bytes))
            {
                this.tbMessage.Text = this.tbMessage.Text + "\nBytes: " + bytes;

            }
            this.labelTime.Content = time;
            // The error flag arrives as a string and is interpreted by GlobalVariables.isTrue.
            if (GlobalVariables.isTrue(is_error))
            {
                this.tbMessage.Foreground = Brushes.Red;
            }


        }
    }
}
