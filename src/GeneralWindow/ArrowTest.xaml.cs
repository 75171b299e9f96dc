using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for ArrowTest.xaml
    /// </summary>
    public partial class ArrowTest : Window
    {
        public ArrowTest()
        {
            // Named elements such as backgroundCanvas and tbSrcInfo are null until this runs.
            InitializeComponent();
        }
    }
}
