/*
 * WPF user control code-behind whose constructor only loads the control's XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    public partial class JobMenuController : UserControl
    {
        public JobMenuController()
        {
            InitializeComponent();
        }
    }
}
