namespace BRALEVAN.GeneralWindow;

/// <summary>
///     Interaction logic for DriverMetadataManager.xaml
/// </summary>
public partial class DriverMetadataManager
{
    public DriverMetadataManager()
    {
        // Loads the window's XAML layout, which holds only an empty grid.
        InitializeComponent();
    }

    private void loadDriverNames()
    {

    }
}
