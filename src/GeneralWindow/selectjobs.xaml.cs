/*
 * Window shell whose only code loads its XAML-defined components.
 */
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    public partial class SelectJobs : Window
    {
        public SelectJobs()
        {
            InitializeComponent();
        }
    }
}
