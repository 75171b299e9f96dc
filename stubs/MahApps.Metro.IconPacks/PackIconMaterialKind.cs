// Stand-in for MahApps.Metro.IconPacks.PackIconMaterialKind: the Material Design icon names that the
// client's XAML and GlobalVariables.stepIconKinds name. Each name is a glyph of Material.Icons.
namespace MahApps.Metro.IconPacks
{
    public enum PackIconMaterialKind
    {
        None,
        Alert,
        CheckAll,
        Cog,
        ContentSave,
        Eye,
        Magnify,
        Play,
        Refresh,
        Stop,
        Water,
    }
}
