/*
 * Window that loads data-quality metrics from metrics.data_quality_metrics into a grid whenever
 * the refresh button is clicked, either raw or pivoted per run and object when a name filter is
 * typed.
 */
using BRALEVAN.MetaData;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for MetricsReport.xaml
    /// </summary>
    public partial class MetricsReport : Window
    {
        public MetricsReport()
        {
            InitializeComponent();
        }

        private void BtnRefreshAutoMetrics_Click(object sender, RoutedEventArgs e)
        {
            // Without a filter the raw table is shown, highest ordinal first, capped at 300 rows.
            String vQuery = "select * from metrics.data_quality_metrics order by ordinal desc limit 300";

            if (tbAutoMetricsName.Text.Trim().Length > 0)
            {
                // Doubling single quotes keeps the typed text inside the SQL string literal, e.g.
                // a'b becomes a''b.
                String vFilter = tbAutoMetricsName.Text.Trim().Replace("'", "''");
                // Pivots to one row per run_number and metrics_object, summing each metrics_type
                // into its own column, so a type with no rows in that group gives null. Matching
                // is a case-insensitive substring, newest run first, at most 100 rows.
                vQuery = "select run_number,metrics_object,sum(case when metrics_type = 'Source_Count' then metrics_value end) as Source_Count,sum(case when metrics_type = 'Target_Count' then metrics_value end) as Target_Count,sum(case when metrics_type = 'Rows_Downloaded' then metrics_value end) as Rows_Downloaded,sum(case when metrics_type = 'Size_Bytes' then metrics_value end) as Size_Bytes,sum(case when metrics_type = 'Rows_Inserted' then metrics_value end) as Rows_Inserted from metrics.data_quality_metrics where lower(metrics_object) like lower('%" + vFilter + "%') group by 1,2 order by 1 desc,2,3,4,5 limit 100";
            }

            try
            {
                TableMatrix vOut = GlobalVariables.getAbcTableMatrix(vQuery, true);
                dgAutoMetrics.ItemsSource = vOut.getDataTableUpperNice().DefaultView;
            }
            catch (SystemException se)
            {
                // Only exceptions derived from SystemException reach this dialog; any others
                // propagate out of the click handler.
                MaestroMessageBox.Show("Error", "Failed to refresh auto metrics", se.Message, se.StackTrace, this);
            }
        }
    }
}
