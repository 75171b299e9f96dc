/*
 * Shows a window that does nothing beyond loading its XAML layout.
 */
using System.Windows;
using BRALEVAN.Support;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    public partial class ProfilerSpark : Window
    {
        public ProfilerSpark()
        {
            InitializeComponent();
        }
    }
}
