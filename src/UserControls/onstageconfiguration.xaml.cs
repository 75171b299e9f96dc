/*
 * WPF user control with no code behaviour; its content comes from XAML.
 */
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    public partial class OnstageConfiguration : UserControl
    {
        public OnstageConfiguration()
        {
            // Loads the XAML-declared content.
            InitializeComponent();
        }
    }
}
