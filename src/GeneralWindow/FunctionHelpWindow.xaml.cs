/*
 * Shows a read-only help window with the fields of a FunctionData object and, when a URL is
 * present, a label that opens that URL through the shell when clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for FunctionHelpWindow.xaml
    /// </summary>
    public partial class FunctionHelpWindow : Window
    {
        public FunctionHelpWindow(BRALEVAN.UserControls.FunctionData fData)
        {
            InitializeComponent();
            tbFunctionName.Text = fData.fName;
            tbFunctionTemplate.Text = fData.fTemplate;
            tbFunctionSignature.Text = fData.fSignature;
            tbFunctionOutput.Text = fData.fOutput;
            tbDescription.Text = fData.fDescription1;
            tbDetail.Text = fData.fDescription2;
            url = fData.fUrl;

            // Hidden, not Collapsed, so the label keeps its space in the layout when there is no
            // URL.
            if (GlobalVariables.isNullOrEmpty(url) == false)
            {
                labelURL.ToolTip = fData.fUrl;
                labelURL.Content = fData.fUrl;
                labelURL.Visibility = Visibility.Visible;
            }
            else labelURL.Visibility = Visibility.Hidden;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copied from the constructor's FunctionData so the click handler can open it; starts out
        /// empty.
        /// </summary>
        string url = "";
        private void labelURL_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // UseShellExecute lets the operating system open the URL with its default handler;
                // any failure is ignored.
                if (GlobalVariables.isNullOrEmpty(url) == false) System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch
            {
            }
        }
    }
}
