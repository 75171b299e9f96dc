using BRALEVAN.UserControls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BRALEVAN.MetaData
{
    /// <summary>
    /// The line from an input column to an output column on the mapping canvas. Like StepArrow
    /// and HNodeArrow it adds itself and its Path to the canvas, so the window finds the links by
    /// walking canvas.Children.
    /// </summary>
    public class ColumnLinkerPath : UIElement
    {
        public Path path = null;
        public Canvas canvas = null;
        public DataColumn sourceColumn = null;
        public DataColumn targetColumn = null;

        private ContextMenu pathMenu;
        private MenuItem deleteItem;

        public ColumnLinkerPath(DataColumn src, DataColumn tgt, Canvas in_canvas)
        {
            this.sourceColumn = src;
            this.targetColumn = tgt;
            this.canvas = in_canvas;

            this.path = new Path();
            this.path.Stroke = Brushes.Gray;
            this.path.StrokeThickness = 1.5;
            this.canvas.Children.Add(path);
            this.canvas.Children.Add(this);
            // Above the columns, so the line stays visible and can be right-clicked.
            Panel.SetZIndex(this.path, 6);

            pathMenu = new ContextMenu();
            deleteItem = new MenuItem();
            deleteItem.Header = "Delete";
            pathMenu.Items.Add(deleteItem);
            deleteItem.Click += deleteItem_Click;

            path.PreviewMouseRightButtonDown += path_PreviewMouseRightButtonDown;
            path.MouseEnter += path_MouseEnter;
            path.MouseLeave += path_MouseLeave;

            this.reDraw();
        }

        private void path_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            pathMenu.IsOpen = true;
        }

        private void deleteItem_Click(object sender, RoutedEventArgs e)
        {
            this.dispose();
        }

        private void path_MouseEnter(object sender, MouseEventArgs e)
        {
            path.StrokeThickness = 3;
        }

        private void path_MouseLeave(object sender, MouseEventArgs e)
        {
            path.StrokeThickness = 1.5;
        }

        /// <summary>
        /// Removes both the link and its line; the columns stay on the canvas.
        /// </summary>
        public void dispose()
        {
            this.canvas.Children.Remove(this);
            this.canvas.Children.Remove(this.path);
        }

        /// <summary>
        /// A straight line between the two column anchors given by DataColumn.getPoint.
        /// </summary>
        public void reDraw()
        {
            LineGeometry line = new LineGeometry();
            line.StartPoint = sourceColumn.getPoint();
            line.EndPoint = targetColumn.getPoint();
            path.Data = line;
        }

        public ColumnLinker getColumnLinker()
        {
            return new ColumnLinker(sourceColumn.tbColumnName.Text, targetColumn.tbColumnName.Text);
        }
    }
}
