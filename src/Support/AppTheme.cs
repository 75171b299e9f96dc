namespace BRALEVAN.Support
{
    /// <summary>
    /// Application theme preference. <see cref="System"/> follows the
    /// Windows setting.
    /// </summary>
    public enum AppTheme
    {
        Light,
        Dark,
        /// <summary>Subtle blue tint, light base — non-dark but not white.</summary>
        Blue,
        /// <summary>Darker blue tint — a midpoint between Dark and Blue.</summary>
        DarkBlue,
        /// <summary>
        /// Follows the Windows setting rather than fixing a colour scheme of its own.
        /// </summary>
        System
    }
}
