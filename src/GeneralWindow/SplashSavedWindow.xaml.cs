/*
 * A window shown as a splash, whose constructor only loads its XAML layout.
 */
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Splash window
    /// 
    /// </summary>
    public partial class SplashSavedWindow : Window
    {
        public SplashSavedWindow()
        {
            InitializeComponent();
        }
    }
}
