using System.Windows.Controls;
using BRALEVAN.UserControls;
using MahApps.Metro.IconPacks;


namespace BRALEVAN.Reports
{
    /// <summary>
    /// Interaction logic for GraphAnalytics.xaml
    /// a blank panel
    /// </summary>
    public partial class GraphAnalytics : UserControl
    {
       

        /// <summary>
        /// An empty panel; its XAML holds only a blank Grid.
        /// </summary>
        public GraphAnalytics()
        {

            InitializeComponent();
        }


    }
}
