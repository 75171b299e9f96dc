using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Modal error dialog with an emphasis on surfacing the stack trace (collapsed by default, expandable in place).
    /// </summary>
    public partial class MaestroMessageBox : Window
    {
        /// <summary>
        /// Must match Height and MinHeight in the XAML so that collapsing returns the window to its
        /// opening size.
        /// </summary>
        private const double HEIGHT_COLLAPSED = 330;
        /// <summary>
        /// This is the collapsed height plus the 250 px stack-trace box: 330 + 250 = 580.
        /// </summary>
        private const double HEIGHT_EXPANDED = 580;
        private bool _stackExpanded = false;

        /// <summary>
        /// ex must not be null. A recognised WCF exception puts a category in front of the title,
        /// e.g. EndpointNotFoundException with title "Load" gives "Server Unreachable — Load". The
        /// inner exception's message becomes the Reason.
        /// </summary>
        public static void Show(string title, Exception ex, Window owner = null)
        {
            string categoryPrefix = GetWcfPrefix(ex);
            string headline = categoryPrefix != null ? (categoryPrefix + " — " + title) : title;
            string explanation = ex.InnerException != null ? ex.InnerException.Message : null;
            string trace = ex.StackTrace;
            // The inner trace is appended only when it exists, so a lone exception shows just its
            // own trace.
            if (ex.InnerException != null && ex.InnerException.StackTrace != null)
            {
                trace = ex.StackTrace + "\n\n-- Inner Exception --\n" + ex.InnerException.StackTrace;
            }
            Show(headline, ex.Message, explanation, trace, owner);
        }

        // Operators don't read .NET exception class names; translate the common WCF fault hierarchy
        // into a short prefix shown at the top of the dialog (e.g. "Server Unreachable" for
        // EndpointNotFoundException). The original Message is still shown verbatim below.
        private static string GetWcfPrefix(Exception ex)
        {
            // Order matters: EndpointNotFoundException and FaultException both derive from
            // CommunicationException. The specific checks must run first, or every one of them
            // would read "Connection Error".
            if (ex is System.ServiceModel.EndpointNotFoundException) return "Server Unreachable";
            if (ex is System.ServiceModel.FaultException) return "Server Error";
            if (ex is System.ServiceModel.CommunicationException) return "Connection Error";
            if (ex is System.TimeoutException) return "Timeout";
            return null;
        }

        public static void Show(string title, string message, string reason = null, Window owner = null)
        {
            Show(title, message, reason, null, owner);
        }

        public static void Show(string title, string message, string reason, string stackTrace, Window owner = null)
        {
            // Clear any global wait-cursor override so the modal dialog is usable.
            try { Mouse.OverrideCursor = null; } catch { }

            var dialog = new MaestroMessageBox(title, message, reason, stackTrace);
            dialog.Title = title ?? "Error";

            // With no owner given, fall back to the main window. The dialog itself is excluded
            // because a window cannot own itself.
            Window effectiveOwner = owner ?? Application.Current?.MainWindow;
            if (effectiveOwner != null && effectiveOwner != dialog)
            {
                // If setting Owner throws, the dialog still opens, just without an owner.
                try { dialog.Owner = effectiveOwner; } catch { }
            }
            dialog.ShowDialog();
        }

        private MaestroMessageBox()
        {
            InitializeComponent();
        }

        private MaestroMessageBox(string title, string message, string reason, string stackTrace) : this()
        {
            // Nulls become empty strings so the blank checks below and Copy treat missing and
            // empty alike.
            labelTitle.Content = title ?? "Error";
            tbMessage.Text = message ?? "";
            tbReason.Text = reason ?? "";
            tbStackTrace.Text = stackTrace ?? "";

            // Hide the Reason block when there's nothing to draw it: no inner exception, and the caller
            // didn't supply one explicitly. Showing an empty Reason header just wastes vertical space.
            if (string.IsNullOrWhiteSpace(tbReason.Text))
            {
                labelReason.Visibility = Visibility.Collapsed;
                tbReason.Visibility = Visibility.Collapsed;
            }

            // Likewise, if there's no stack trace to expand into, hide the toggle entirely.
            if (string.IsNullOrWhiteSpace(tbStackTrace.Text))
            {
                btnToggleStack.Visibility = Visibility.Collapsed;
            }
        }

        private void btnToggleStack_Click(object sender, RoutedEventArgs e)
        {
            _stackExpanded = !_stackExpanded;
            if (_stackExpanded)
            {
                tbStackTrace.Visibility = Visibility.Visible;
                btnToggleStack.Content = "▼  Stack Trace";
                // Raising MinHeight with Height stops the user from dragging the window small
                // enough to hide the trace box.
                MinHeight = HEIGHT_EXPANDED;
                Height = HEIGHT_EXPANDED;
            }
            else
            {
                tbStackTrace.Visibility = Visibility.Collapsed;
                btnToggleStack.Content = "►  Stack Trace";
                // MinHeight is lowered before Height. Otherwise the old 580 minimum would clamp
                // the 330 height and the window would not shrink.
                MinHeight = HEIGHT_COLLAPSED;
                Height = HEIGHT_COLLAPSED;
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            var sb = new StringBuilder();
            // The bracketed title line is always written. Each other section is written only when
            // non-blank, with a blank line before Reason and Stack Trace.
            sb.AppendLine("[" + labelTitle.Content?.ToString() + "]");
            if (!string.IsNullOrWhiteSpace(tbMessage.Text))
            {
                sb.AppendLine("Message:");
                sb.AppendLine(tbMessage.Text);
            }
            if (!string.IsNullOrWhiteSpace(tbReason.Text))
            {
                sb.AppendLine();
                sb.AppendLine("Reason:");
                sb.AppendLine(tbReason.Text);
            }
            if (!string.IsNullOrWhiteSpace(tbStackTrace.Text))
            {
                sb.AppendLine();
                sb.AppendLine("Stack Trace:");
                sb.AppendLine(tbStackTrace.Text);
            }
            try
            {
                Clipboard.SetText(sb.ToString());
            }
            catch
            {
                // Clipboard can be locked by other processes; don't crash the error dialog over it.
            }
        }
    }
}
