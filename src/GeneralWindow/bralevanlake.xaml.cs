namespace BRALEVAN.GeneralWindow;

/// <summary>
///     Interaction logic for BraleVanLake.xaml
/// </summary>
public partial class BraleVanLake
{
    public BraleVanLake()
    {
        // Builds the window from its XAML; the layout holds one empty grid.
        InitializeComponent();
    }
}
