/*
 * Runs the text in the query box against the server and shows the result rows in a data grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for PGQuery.xaml
    /// </summary>
    public partial class PGQuery : Window
    {
        public PGQuery()
        {
            InitializeComponent();
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The query text is sent as typed. The returned text goes to TableMatrix with
                // newline and comma as separators, and its DataTable's default view feeds the
                // grid. Failures go to the error dialog with the exception.
                string queryResult = MaestroService.MaestroServerRPC.client.getAbcQueryResult(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, tbQuery.Text);
                MetaData.TableMatrix tab = new MetaData.TableMatrix(queryResult, '\n', ',', true);
                dataGrid.ItemsSource = tab.getDataTable().DefaultView;
            }
            catch (SystemException exp)
            {
                MaestroMessageBox.Show("Error", exp, this);
            }

        }
    }
}
