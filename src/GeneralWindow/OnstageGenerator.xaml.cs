/*
 * Window that only loads its XAML layout in the constructor; the code-behind adds no fields,
 * handlers or logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for OnstageGenerator.xaml
    /// </summary>
    public partial class OnstageGenerator : Window
    {
        public OnstageGenerator()
        {
            InitializeComponent();
        }
    }
}
