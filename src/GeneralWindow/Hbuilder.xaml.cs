/*
 * Lets the user view and edit a hierarchy of control tests as nodes and arrows on a canvas. The
 * constructor loads test metadata and the hierarchy table, adds a node for each test named in a
 * row, and then adds an arrow from each child to its parent. Left-dragging from a node's button
 * draws a temporary line; releasing it over another node adds an arrow if the rules in
 * addNodeArrow allow it. Right-clicking opens a menu that adds a placeholder node. Saving rewrites
 * the hierarchy table from the arrows on the canvas and stores each node's position and colour.
 */
using Microsoft.Web.WebView2.Wpf;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BRALEVAN.GeneralWindow
{
    public partial class Hbuilder : Window
    {
        public ContextMenu canvasMenu;
        public MenuItem addTestItem;
        /// <summary>
        /// Metadata loaded in the constructor and searched by getNewControlTest; it is null until
        /// that load succeeds.
        /// </summary>
        private List<ControlTestMeta> controlTests;
        /// <summary>
        /// Temporary line shown while dragging; it stays on the canvas for the window's life and is
        /// hidden by disableArrow rather than removed.
        /// </summary>
        private Line arrowLine;
        private Point canvasLClickPoint;
        /// <summary>
        /// Drag state: set on left-button down over a node button, cleared by a miss, by leaving
        /// the view or by releasing the button.
        /// </summary>
        private bool isArrowDrawing;
        private CanvasItem drawSourceItem;
        private Point mPoint;
        /// <summary>
        /// Last right-click position, recorded before the menu opens; addTestItem_Click places new
        /// nodes here.
        /// </summary>
        private Point canvasRClickPoint;
        /// <summary>
        /// Linear search of the cached metadata using the match helper; returns null when the list
        /// is not loaded or nothing matches, which addNode treats as nothing to add.
        /// </summary>
        private ControlTestMeta getNewControlTest(string test_id)
        {
            if (controlTests == null)
            {
                return null;
            }

            foreach (ControlTestMeta meta in controlTests)
            {
                if (GlobalVariables.match(meta.control_test_id, test_id))
                {
                    return meta;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first HNode on the canvas whose isTest accepts the id, or null; addNode uses
        /// it to avoid duplicate nodes.
        /// </summary>
        private HNode getCanvasNode(string test_id)
        {
            foreach (UIElement item in canvas.Children)
            {
                if (item is HNode)
                {
                    HNode node = (HNode)item;
                    if (node.isTest(test_id))
                    {
                        return node;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Direction does not matter: an arrow from A to B is returned both for (A, B) and for (B,
        /// A).
        /// </summary>
        private HNodeArrow getCanvasNodeArrow(string source_id, string target_id)
        {
            foreach (UIElement item in canvas.Children)
            {
                if (item is HNodeArrow)
                {
                    HNodeArrow arrow = (HNodeArrow)item;
                    if ((GlobalVariables.match(arrow.sourceItem.controlTestId, source_id) && GlobalVariables.match(arrow.targetItem.controlTestId, target_id))
                        || (GlobalVariables.match(arrow.sourceItem.controlTestId, target_id) && GlobalVariables.match(arrow.targetItem.controlTestId, source_id)))
                    {

                        return arrow;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Creates a node only for known metadata whose id is not on the canvas yet, so a test
        /// named in several hierarchy rows gets one node; the constructor ignores the return value
        /// and later finds the node through getNode, which searches canvas.Children.
        /// </summary>
        private HNode addNode(ControlTestMeta meta)
        {
            if (meta != null && getCanvasNode(meta.control_test_id) == null)
            {
                return new HNode(canvas, meta.control_test_id, meta.control_test_nm, meta.control_test_type_cd, meta.nodecolor, meta.xloc, meta.yloc);
            }
            return null;
        }

        /// <summary>
        /// Checks both directions, so once A links to B, a link from B to A is refused as well.
        /// </summary>
        private bool arrowExists(HNode source, HNode target)
        {
            foreach (UIElement item in canvas.Children)
            {
                if (item is HNodeArrow)
                {
                    HNodeArrow nodearrow = (HNodeArrow)item;
                    if (nodearrow.sourceItem.isTest(source.controlTestId) && nodearrow.targetItem.isTest(target.controlTestId))
                    {
                        return true;
                    }
                    if (nodearrow.sourceItem.isTest(target.controlTestId) && nodearrow.targetItem.isTest(source.controlTestId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The arrow points from source to target; the constructor and btnSave_Click treat source
        /// as the child test and target as its parent.
        /// </summary>
        private void addNodeArrow(HNode source, HNode target)
        {
            if (source == null || target == null)
            {
                MessageBox.Show("Cannot connect uninitialized nodes", "Error");
                return;
            }
            // "-1" is the id given to placeholder nodes by addTestItem_Click, so such nodes cannot
            // be linked while they still carry it.
            if (GlobalVariables.match(source.controlTestId, "-1") || GlobalVariables.match(target.controlTestId, "-1"))
            {
                MessageBox.Show("Cannot connect uninitialized nodes", "Error");
                return;
            }
            if (arrowExists(source, target))
            {
                MessageBox.Show("Link already exists", "Error");
                return;
            }

            // Only three pairings are accepted: P to P, P to S, and a leaf to P; for example, a P
            // source with a "C" target fails all three tests and reaches the error branch.
            if (source.isType("P") && target.isType("P"))
            {
                HNodeArrow arrow = new HNodeArrow(canvas, source, target);
            }
            else if (source.isType("P") && target.isType("S"))
            {
                HNodeArrow arrow = new HNodeArrow(canvas, source, target);
            }
            else if (source.isLeaf() && target.isType("P"))
            {
                HNodeArrow arrow = new HNodeArrow(canvas, source, target);
            }
            else
            {
                MessageBox.Show("Incompatible hierarchy..", "Error");
            }
        }
        /// <summary>
        /// Public lookup of a canvas node by test id; returns null when no node matches.
        /// </summary>
        public HNode getNode(String control_test_id)
        {
            foreach (UIElement item in canvas.Children)
            {
                if (item is HNode)
                {
                    HNode node = (HNode)item;
                    if (node.isTest(control_test_id))
                    {
                        return node;
                    }
                }
            }
            return null;
        }
        public Hbuilder()
        {
            InitializeComponent();

            // Two passes over the same rows: every node is created first, so the second pass can
            // find both ends of each link with getNode.
            try
            {
                controlTests = GlobalVariables.getControlTestMeta();
                String hierarchy_query = "SELECT control_test_id, parent_control_test_id FROM control_test_hierarchy order by control_test_id";
                TableMatrix hierarchies = GlobalVariables.getAbcTableMatrix(hierarchy_query, true);
                // Rows are read from index 1, skipping row 0; column 0 holds the child test id and
                // column 1 its parent.
                for (int i = 1; i < hierarchies.rowCount; i++)
                {
                    String control_test_id = hierarchies.getTuple(0, i);
                    String parent_test_id = hierarchies.getTuple(1, i);
                    ControlTestMeta control_test_meta = getNewControlTest(control_test_id);
                    ControlTestMeta parent_test_meta = getNewControlTest(parent_test_id);
                    addNode(control_test_meta);
                    addNode(parent_test_meta);
                }
                for (int i = 1; i < hierarchies.rowCount; i++)
                {
                    String control_test_id = hierarchies.getTuple(0, i);
                    String parent_test_id = hierarchies.getTuple(1, i);
                    HNode node_control_test = getNode(control_test_id);
                    HNode node_parent_test = getNode(parent_test_id);
                    // Stored links go through the same checks as drawn ones, so a pair that breaks
                    // the rules or names a missing node shows a message box instead of an arrow.
                    addNodeArrow(node_control_test, node_parent_test);
                }
            }
            catch (Exception excp)
            {
                // An error stops loading at the failing row, but the window still opens because
                // the drawing line and menu are set up after the catch.
                MaestroMessageBox.Show("Error", excp, this);
            }
            arrowLine = new Line();
            arrowLine.Stroke = Brushes.Black;
            arrowLine.HorizontalAlignment = HorizontalAlignment.Left;
            arrowLine.VerticalAlignment = VerticalAlignment.Center;
            arrowLine.StrokeThickness = 2;
            // Added after the nodes, so it comes last in canvas.Children; the scans over Children
            // pass over it because it is neither a node nor an arrow.
            canvas.Children.Add(arrowLine);
            canvasMenu = new ContextMenu();
            addTestItem = new MenuItem();
            addTestItem.Header = "Add Control Test";
            canvasMenu.Items.Add(addTestItem);
            addTestItem.Click += new RoutedEventHandler(addTestItem_Click);
            canvas.PreviewMouseUp += new MouseButtonEventHandler(canvas_PreviewMouseUp);
        }

        private void canvas_PreviewMouseUp(Object sender, MouseButtonEventArgs e)
        {
        }
        private void addTestItem_Click(Object sender, RoutedEventArgs e)
        {
            Point r = canvasRClickPoint;
            // Placeholder node with id "-1", type "C" and colour "3" at the last right-click
            // point; its editor is opened at once.
            HNode newNode = new HNode(canvas, "-1", "UNKNOWN", "C", "3", canvasRClickPoint.X.ToString(), canvasRClickPoint.Y.ToString());
            newNode.editItem_Click(new Object(), new RoutedEventArgs());
        }
        /// <summary>
        /// Starts a drag only when the press hits a node's button area; the line's start point is
        /// pinned to the press position.
        /// </summary>
        private void canvas_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            canvasLClickPoint = Mouse.GetPosition(canvas);
            drawSourceItem = getItemWithNodePosition(canvasLClickPoint);
            if (drawSourceItem != null)
            {
                isArrowDrawing = true;
            }
            else
            {
                isArrowDrawing = false;
            }
            if (!isArrowDrawing)
            {
                this.disableArrow();
            }
            else
            {
                arrowLine.X1 = canvasLClickPoint.X;
                arrowLine.Y1 = canvasLClickPoint.Y;
            }
        }
        private CanvasItem getItemWithNodePosition(Point p)
        {

            foreach (UIElement item in canvas.Children)
            {
                if (item is CanvasItem)
                {
                    CanvasItem canvasItem = (CanvasItem)item;
                    if (canvasItem.isNodeButtonPoint(p))
                    {
                        return canvasItem;
                    }
                }
            }
            return null;
        }
        private void canvas_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            mPoint = Mouse.GetPosition(canvas);
            // Compares canvas coordinates with the scroll viewer's size; moving outside it or
            // moving with the left button up cancels the drag and hides the line.
            if (mPoint.X < 0 || mPoint.X > this.scrollViewer.ActualWidth || mPoint.Y < 0 || mPoint.Y > this.scrollViewer.ActualHeight)
            {
                isArrowDrawing = false;
            }
            if (e.LeftButton == MouseButtonState.Released)
            {
                isArrowDrawing = false;
            }
            if (!isArrowDrawing)
            {
                this.disableArrow();
            }
            else
            {
                arrowLine.X2 = mPoint.X;
                arrowLine.Y2 = mPoint.Y;
            }
        }

        /// <summary>
        /// Collapses the line to zero length at the origin so it is invisible yet can be reused by
        /// the next drag.
        /// </summary>
        private void disableArrow()
        {
            arrowLine.X1 = 0;
            arrowLine.X2 = 0;
            arrowLine.Y1 = 0;
            arrowLine.Y2 = 0;
        }

        private void canvas_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            canvasRClickPoint = Mouse.GetPosition(canvas);
            canvasMenu.IsOpen = true;
        }

        /// <summary>
        /// Finishes a drag: the target is found with isNodeOrButtonPoint, unlike the button-only
        /// test that starts it, and dropping back on the source adds nothing. Both items are cast
        /// to HNode before addNodeArrow applies its rules.
        /// </summary>
        private void canvas_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (isArrowDrawing && drawSourceItem != null)
            {
                CanvasItem drawTargetItem = getItemWithAnyPosition(Mouse.GetPosition(canvas));
                if (drawTargetItem != null && drawTargetItem != drawSourceItem)
                {
                    HNode source = (HNode)drawSourceItem;
                    HNode target = (HNode)drawTargetItem;
                    addNodeArrow(source, target);
                }
            }
            else
            {
                isArrowDrawing = false;
            }
            if (!isArrowDrawing)
            {
                this.disableArrow();
            }
        }
        private CanvasItem getItemWithAnyPosition(Point p)
        {

            foreach (UIElement item in canvas.Children)
            {
                if (item is CanvasItem)
                {
                    CanvasItem canvasItem = (CanvasItem)item;
                    if (canvasItem.isNodeOrButtonPoint(p))
                    {
                        return canvasItem;
                    }
                }
            }
            return null;
        }

        private bool check()
        {
            return true;
        }

        /// <summary>
        /// Accepts an optional minus sign, digits and an optional fraction: "12", "-1" and "3.50"
        /// pass, while "1e3", ".5", "12 " and null fail.
        /// </summary>
        private static bool isSqlNumber(string value)
        {
            return value != null && Regex.IsMatch(value, @"^-?\d+(\.\d+)?$");
        }

        /// <summary>
        /// Builds the whole batch before running any of it: a truncate of the hierarchy table, one
        /// position and colour update per node, and one insert per arrow with source as child and
        /// target as parent. A value failing isSqlNumber returns before executeAbcQuery is called,
        /// so the table is not truncated.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                List<string> queries = new List<string>();
                queries.Add("truncate table control_test_hierarchy");
                foreach (UIElement item in canvas.Children)
                {
                    if (item is HNode)
                    {
                        HNode node = (HNode)item;
                        if (!isSqlNumber(node.nodeColor) || !isSqlNumber(node.controlTestId))
                        {
                            MessageBox.Show("Error Saving.\n\nInvalid node values", "Error");
                            return;
                        }
                        queries.Add("update control_test set xloc=" + node.getX().ToString() + ", yloc=" + node.getY().ToString() + ", nodecolor=" + node.nodeColor + " where control_test_id=" + node.controlTestId);
                    }
                    if (item is HNodeArrow)
                    {
                        HNodeArrow arrow = (HNodeArrow)item;
                        if (!isSqlNumber(arrow.sourceItem.controlTestId) || !isSqlNumber(arrow.targetItem.controlTestId))
                        {
                            MessageBox.Show("Error Saving.\n\nInvalid link values", "Error");
                            return;
                        }
                        queries.Add("insert into control_test_hierarchy(control_test_id, parent_control_test_id) values (" + arrow.sourceItem.controlTestId + ", " + arrow.targetItem.controlTestId + ")");
                    }
                }
                // All statements go over in one call; on failure the shown text comes from
                // GlobalVariables.query_message.
                if (GlobalVariables.executeAbcQuery(queries))
                {
                    MessageBox.Show("Saved", "Info");
                }
                else
                {
                    MessageBox.Show("Error Saving.\n\n" + GlobalVariables.query_message, "Error");
                }
            }
        }

        private void btnSnip_Click(object sender, RoutedEventArgs e)
        {
            // Hands the canvas and slider1 to the shared bitmap export helper.
            GlobalVariables.exportAsBitMap(canvas, slider1);
        }

        private void btnControlTest_Click(object sender, RoutedEventArgs e)
        {
            // Shows the manager modally with this window as owner; the following lines run only
            // after it is dismissed.
            ControlTestManager testManager = new ControlTestManager();
            testManager.Owner = this;
            testManager.ShowDialog();
            testManager.Close();
        }
    }
}
