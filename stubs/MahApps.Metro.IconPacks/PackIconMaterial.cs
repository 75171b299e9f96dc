// Stand-in for MahApps.Metro.IconPacks.PackIconMaterial (the icon pack is not served by NuGet here).
// A control with a Kind that draws the Material Design glyph of that name, taking the path data
// from the served package Material.Icons, filled with the Foreground brush and scaled to fit.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Material.Icons;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/iconpacks", "MahApps.Metro.IconPacks")]

namespace MahApps.Metro.IconPacks
{
    public class PackIconMaterial : Control
    {
        public static readonly DependencyProperty KindProperty = DependencyProperty.Register(
            "Kind", typeof(PackIconMaterialKind), typeof(PackIconMaterial),
            new FrameworkPropertyMetadata(default(PackIconMaterialKind), FrameworkPropertyMetadataOptions.AffectsRender));

        public PackIconMaterialKind Kind
        {
            get { return (PackIconMaterialKind)GetValue(KindProperty); }
            set { SetValue(KindProperty, value); }
        }

        public PackIconMaterial()
        {
            Width = 16;
            Height = 16;
            Foreground = Brushes.Black;
        }

        // The glyph's path, or null when Material.Icons has no glyph of that name.
        public Geometry getGeometry()
        {
            MaterialIconKind kind;
            if (!Enum.TryParse(Kind.ToString(), out kind))
            {
                return null;
            }
            return Geometry.Parse(MaterialIconDataProvider.GetData(kind));
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            Geometry geometry = getGeometry();
            if (geometry == null || ActualWidth <= 0 || ActualHeight <= 0)
            {
                return;
            }
            // Material glyphs are drawn on a 24 x 24 grid.
            double scale = Math.Min(ActualWidth, ActualHeight) / 24.0;
            drawingContext.PushTransform(new ScaleTransform(scale, scale));
            drawingContext.DrawGeometry(Foreground, null, geometry);
            drawingContext.Pop();
        }
    }
}
