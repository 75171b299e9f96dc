using BRALEVAN.MaestroService;
using Microsoft.Web.WebView2.Core;
using System;
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    public partial class LineageViewer : Window
    {
        // Marquez Web UI is served on port 3000.
        private const int MarquezWebPort = 3000;

        private readonly long _batchRunNumber;

        public LineageViewer() : this(0)
        {
        }

        public LineageViewer(long batchRunNumber)
        {
            _batchRunNumber = batchRunNumber;
            InitializeComponent();
            Loaded += LineageViewer_Loaded;
        }

        private async void LineageViewer_Loaded(object sender, RoutedEventArgs e)
        {
            // This handler is async void, so any exception that escapes would go to the dispatcher
            // rather than to a caller; failures are reported here instead.
            try
            {
                // EnsureCoreWebView2Async initializes the WebView2 environment so we can
                // navigate to (and then reload) the Marquez lineage graph page.
                await webView.EnsureCoreWebView2Async();

                string marquezUrl = ResolveMarquezUrl();
                txtUrl.Text = marquezUrl;
                webView.CoreWebView2.Navigate(marquezUrl);
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Lineage Viewer", ex);
            }
        }

        /// <summary>
        /// Resolves the Marquez Web UI URL for the batch being viewed, asking the
        /// Maestro server first and falling back to the configured host on port 3000.
        /// </summary>
        private string ResolveMarquezUrl()
        {
            try
            {
                // Server returns the Web UI URL for this batch run.
                return MaestroServerRPC.client.getLineageGraphUrl(
                    MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, _batchRunNumber);
            }
            catch
            {
                string host = MaestroServerRPC.MHOST;
                if (string.IsNullOrWhiteSpace(host))
                {
                    host = "localhost";
                }
                return "http://" + host + ":" + MarquezWebPort + "/";
            }
        }

        /// <summary>
        /// CoreWebView2 stays null until initialization finishes, so an early click does nothing.
        /// </summary>
        private void btnReload_Click(object sender, RoutedEventArgs e)
        {
            // Re-loads the lineage graph page.
            if (webView?.CoreWebView2 != null)
            {
                webView.CoreWebView2.Reload();
            }
        }

        private void btnOpenExternal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The URL is resolved again rather than read from txtUrl, so the server is queried
                // a second time. UseShellExecute must be true for a URL to open in the default
                // browser.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = ResolveMarquezUrl(),
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Lineage Viewer", ex);
            }
        }
    }
}
