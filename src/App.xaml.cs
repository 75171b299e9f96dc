using System.Windows;
using BRALEVAN.Support;

namespace BRALEVAN
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // The step buttons take their brushes from the theme, so one is set before any window.
            ThemeManager.Apply(AppTheme.System);
            base.OnStartup(e);
        }
    }
}
