/*
 * Draws a directed link between two HNode centres as a line with a triangular head. It redraws as
 * either end is dragged and offers a Delete entry on right-click. The arrow object itself joins
 * canvas.Children next to its Path, so HNode can find links by scanning the canvas, and dispose
 * removes both.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Extends UIElement without drawing anything itself; the Path holds all the visible geometry.
    /// </summary>
    public class HNodeArrow : UIElement
    {
        public Path path = null;
        public Canvas canvas = null;

        private ContextMenu arrowMenu;
        private MenuItem deleteItem;

        /// <summary>
        /// Both ends must be non-null before the constructor runs initGeneral, which reads their
        /// midpoints and subscribes to their mouse moves.
        /// </summary>
        public HNode sourceItem = null, targetItem = null;
        public Brush lineColor;
        public HNodeArrow(Canvas in_canvas, HNode src, HNode tgt)
        {
            this.canvas = in_canvas;
            this.sourceItem = src;
            this.targetItem = tgt;
            this.initGeneral();
        }
        private void initGeneral()
        {
            this.path = new Path();
            this.lineColor = Brushes.Black;
            this.canvas.Children.Add(path);
            this.canvas.Children.Add(this);
            Panel.SetZIndex(this.path, 6);
            this.reDraw();
            // Every mouse move over either node reaches somethingMoved, which redraws only while
            // one of them is being dragged.
            this.sourceItem.PreviewMouseMove += somethingMoved;
            this.targetItem.PreviewMouseMove += somethingMoved;

            arrowMenu = new ContextMenu();
            deleteItem = new MenuItem();
            deleteItem.Header = "Delete";
            arrowMenu.Items.Add(deleteItem);

            path.PreviewMouseRightButtonDown += path_PreviewMouseRightButtonDown;
            deleteItem.Click += deleteItem_Click;

            path.StrokeThickness = 1.5;
            path.MouseEnter += path_PreviewMouseEnter;
            path.MouseLeave += path_PreviewMouseLeave;
            path.MouseLeftButtonDown += path_MouseLeftButtonDown;

        }
        private void showStepIdItem_Click(object sender, RoutedEventArgs e)
        {
            
        }
        private void editItem_Click(object sender, RoutedEventArgs e)
        {
        }
        private void path_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {           
        }
        private void path_PreviewMouseEnter(object sender, MouseEventArgs e)
        {
            // Thickens the line on hover (and back to 1.5 on leave); reDraw rebuilds the geometry
            // while the new thickness stays in place.
            path.StrokeThickness = 3;
            this.reDraw();
        }

        private void path_PreviewMouseLeave(object sender, MouseEventArgs e)
        {
            path.StrokeThickness = 1.5;
            this.reDraw();
        }

        private void path_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {            
            arrowMenu.IsOpen = true;
        }

        private void deleteItem_Click(object sender, RoutedEventArgs e)
        {
            this.dispose();
        }

        public void dispose()
        {
            this.canvas.Children.Remove(this);
            this.canvas.Children.Remove(this.path);
        }

        public void somethingMoved(object sender, MouseEventArgs e)
        {
            // isDragging is the flag inherited from CanvasItem; HNode clears it when its menu or
            // edit dialog opens.
            if (this.sourceItem.isDragging || this.targetItem.isDragging)
            {
                this.reDraw();
            }
        }
        public void reDraw()
        {
            this.DrawLinkArrow(new Point(this.sourceItem.getMidPoint().X, this.sourceItem.getMidPoint().Y), new Point(targetItem.getMidPoint().X, targetItem.getMidPoint().Y), this.path);
        }

        public void DrawLinkArrow(Point p1, Point p2, Path path)
        {
            GeometryGroup geometry_group = new GeometryGroup();
            // Direction of the link in degrees: 0 for a target straight right of the source, and
            // 90 for one straight below, since canvas Y grows downward.
            double theta = Math.Atan2((p2.Y - p1.Y), (p2.X - p1.X)) * 180 / Math.PI;
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            // The head sits about 74% of the way along the line (1/1.35): from (0,0) to (135,0) it
            // lands at (100,0).
            Point arrowStart = new Point(p1.X + (p2.X - p1.X) / 1.35, p1.Y + (p2.Y - p1.Y) / 1.35);
            pathFigure.StartPoint = arrowStart;
            Point lpoint, rpoint;
            // The triangle is built with its tip at arrowStart and its 12-wide base 15 units
            // below, so before rotation it points toward negative Y.
            lpoint = new Point(arrowStart.X + 6, arrowStart.Y + 15);
            rpoint = new Point(arrowStart.X - 6, arrowStart.Y + 15);
            LineSegment seg = new LineSegment();
            seg.Point = lpoint;
            pathFigure.Segments.Add(seg);

            LineSegment seg1 = new LineSegment();
            seg1.Point = rpoint;
            pathFigure.Segments.Add(seg1);

            LineSegment seg2 = new LineSegment();
            seg2.Point = arrowStart;
            pathFigure.Segments.Add(seg2);
            pathGeometry.Figures.Add(pathFigure);
            RotateTransform transform = new RotateTransform();
            // Turning the upward triangle by theta + 90 about its tip aims it along the link: for
            // theta 0, the 90-degree turn points it right, toward p2.
            transform.Angle = theta + 90;
            transform.CenterX = arrowStart.X;
            transform.CenterY = arrowStart.Y;
            pathGeometry.Transform = transform;
            geometry_group.Children.Add(pathGeometry);


            LineGeometry connectorGeometry = new LineGeometry();
            connectorGeometry.StartPoint = p1;
            connectorGeometry.EndPoint = p2;
            geometry_group.Children.Add(connectorGeometry);

            path.Data = geometry_group;
            // syncDot below repaints both stroke and fill gray, so lineColor does not show in the
            // result.
            path.Stroke = path.Fill = lineColor;
            this.syncDot();
        }
        public void syncDot()
        {
            try
            {
                path.Stroke = path.Fill = Brushes.Gray;
            }
            catch { }
        }
    }
}
