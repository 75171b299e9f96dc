/*
 * Makes a draggable node for a control-test hierarchy drawn on a Canvas, carrying a test id, a
 * one-letter test type and a numeric colour code. Its context menu and double-click open
 * ControlTestManager to assign a test, with isValid and placeHolderExists guarding the choice.
 * Nodes still holding the unassigned id "-1" are removed, or flagged by check. The node scans
 * canvas.Children to find sibling nodes and the HNodeArrow links that refer to it, and deletes
 * those links along with itself. Type "S" marks the root, which cannot be edited or deleted.
 */
using BRALEVAN.GeneralWindow;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BRALEVAN.UserControls
{
    public class HNode : CanvasItem
    {
        private ContextMenu nodeMenu;
        private MenuItem editItem, deleteItem, colorMenu;
        private MenuItem LightBlue, Blue, Gray, Brown, LightGreen, Green, Pink, HotPink, Red, LightGoldenrodYellow;

        /// <summary>
        /// "-1" marks a node with no assigned test; editItem_Click disposes such nodes and check
        /// paints them as errors.
        /// </summary>
        public string controlTestId = "-1";
        public string controlTestType = "C";
        /// <summary>
        /// Colour code kept as a string, normally "1" to "10"; getColorCode maps it to a brush.
        /// </summary>
        public string nodeColor = "1";

        /// <summary>
        /// xloc and yloc must parse as doubles, otherwise double.Parse throws before the node is
        /// positioned.
        /// </summary>
        public HNode(Canvas canvas, string control_test_id, string control_test_nm, string control_test_type, string node_color, string xloc, string yloc) : base(canvas)
        {
            #region context menu
            nodeMenu = new ContextMenu();
            editItem = new MenuItem();
            editItem.Header = "Edit";
            deleteItem = new MenuItem();
            deleteItem.Header = "Delete";
            nodeMenu.Items.Add(editItem);
            nodeMenu.Items.Add(deleteItem);
            #endregion
            stepBtn.PreviewMouseRightButtonDown += stepBtn_PreviewMouseRightButtonDown;            
            itemName.IsReadOnly = true;
            itemName.Focusable = false;
            this.controlTestId = control_test_id;
            this.itemName.Text = control_test_nm;
            this.controlTestType = control_test_type;
            // The type letter doubles as the image name looked up by GlobalVariables.getStepImage.
            setImage(controlTestType);
            setBackground(node_color);
            editItem.Click += editItem_Click;
            deleteItem.Click += deleteItem_Click;
            #region color context menu
            colorMenu = new MenuItem();
            LightBlue = new MenuItem();
            Blue = new MenuItem();
            Gray = new MenuItem();
            Brown = new MenuItem();
            LightGreen = new MenuItem();
            Green = new MenuItem();
            Pink = new MenuItem();
            HotPink = new MenuItem();
            Red = new MenuItem();
            LightGoldenrodYellow = new MenuItem();
            colorMenu.Header = "Node Background Color";
            LightBlue.Header = "LightBlue";
            Blue.Header = "Blue";
            Gray.Header = "Gray";
            Brown.Header = "Brown";
            LightGreen.Header = "LightGreen";
            Green.Header = "Green";
            Pink.Header = "Pink";
            HotPink.Header = "HotPink";
            Red.Header = "Red";
            LightGoldenrodYellow.Header = "GoldYellow";
            colorMenu.Items.Add(LightBlue);
            colorMenu.Items.Add(Blue);
            colorMenu.Items.Add(Gray);
            colorMenu.Items.Add(Brown);
            colorMenu.Items.Add(LightGreen);
            colorMenu.Items.Add(Green);
            colorMenu.Items.Add(Pink);
            colorMenu.Items.Add(HotPink);
            colorMenu.Items.Add(Red);
            colorMenu.Items.Add(LightGoldenrodYellow);
            nodeMenu.Items.Add(colorMenu);

            // Each entry previews its own colour, and its click handler stores the matching code
            // from 1 to 10 that getColorCode understands.
            LightBlue.Background = Brushes.LightBlue; LightBlue.Click += LightBlue_Click;
            Blue.Background = Brushes.Blue; Blue.Click += Blue_Click;
            Gray.Background = Brushes.Gray; Gray.Click += Gray_Click;
            Brown.Background = Brushes.Brown; Brown.Click += Brown_Click;
            LightGreen.Background = Brushes.LightGreen; LightGreen.Click += LightGreen_Click;
            Green.Background = Brushes.Green; Green.Click += Green_Click;
            Pink.Background = Brushes.Pink; Pink.Click += Pink_Click;
            HotPink.Background = Brushes.HotPink; HotPink.Click += HotPink_Click;
            Red.Background = Brushes.Red; Red.Click += Red_Click;
            LightGoldenrodYellow.Background = Brushes.LightGoldenrodYellow; LightGoldenrodYellow.Click += LightGoldenrodYellow_Click;

            #endregion

            setMargin(double.Parse(xloc), double.Parse(yloc));
            stepBtn.ToolTip = controlTestId;
            // A double-click runs the same edit flow as the Edit menu entry.
            stepBtn.MouseDoubleClick += editItem_Click;
        }

        #region color context menu
        private void LightBlue_Click(object sender, RoutedEventArgs e) { setBackground(1); }
        private void Blue_Click(object sender, RoutedEventArgs e) { setBackground(2); }
        private void Gray_Click(object sender, RoutedEventArgs e) { setBackground(3); }
        private void Brown_Click(object sender, RoutedEventArgs e) { setBackground(4); }
        private void LightGreen_Click(object sender, RoutedEventArgs e) { setBackground(5); }
        private void Green_Click(object sender, RoutedEventArgs e) { setBackground(6); }
        private void Pink_Click(object sender, RoutedEventArgs e) { setBackground(7); }
        private void HotPink_Click(object sender, RoutedEventArgs e) { setBackground(8); }
        private void Red_Click(object sender, RoutedEventArgs e) { setBackground(9); }
        private void LightGoldenrodYellow_Click(object sender, RoutedEventArgs e) { setBackground(10); }
        #endregion

        private void deleteItem_Click(object sender, RoutedEventArgs e)
        {
            // The root node of type "S" is refused here, so it stays on the canvas.
            if (GlobalVariables.match(this.controlTestType, "S"))
            {
                MessageBox.Show("Cannot delete root placeholder..", "Error");
                return;
            }
            // The bound is re-read on each pass as removed arrows shrink canvas.Children.
            // deleteArrow is called repeatedly because a single call may stop before it reaches
            // every attached arrow.
            for(int i = 0; i < this.canvas.Children.Count; i++)
            {
                this.deleteArrow(this.controlTestId);
            }
            this.dispose();
        }

        /// <summary>
        /// The window hosting this node, used as the owner of the modal edit dialog.
        /// </summary>
        protected Window getOwner()
        {
            return Window.GetWindow(this);
        }
        private void deleteArrow(string test_id)
        {
            // Arrows are matched by reference to this node as source or target. Disposing one
            // changes canvas.Children during the foreach, and any exception this raises is
            // swallowed here, leaving the remaining arrows for the next call.
            try
            {
                foreach (UIElement ele in canvas.Children)
                {
                    if (ele is HNodeArrow)
                    {
                        HNodeArrow tmp = (HNodeArrow)ele;
                        if (tmp.sourceItem == this || tmp.targetItem == this)
                        {
                            tmp.dispose();
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Returns false, after showing a message, when the chosen type is the root type "S" or
        /// this node already has the root's id "0". Any type other than "P" is also rejected while
        /// some arrow targets a node with this node's id. So only "P" nodes may receive links: an
        /// id with an incoming arrow may become "P" but not "C".
        /// </summary>
        private bool isValid(string test_type)
        {
            if(GlobalVariables.match(test_type, "S") || GlobalVariables.match(this.controlTestId, "0"))
            {
                MessageBox.Show("Control Test Type S is already available...", "Error");
                return false;
            }
            if (!GlobalVariables.match(test_type, "P"))
            {
                foreach (UIElement ele in canvas.Children)
                {
                    if (ele is HNodeArrow)
                    {
                        HNodeArrow tmp = (HNodeArrow)ele;
                        if (GlobalVariables.match(tmp.targetItem.controlTestId, this.controlTestId))
                        {
                            MessageBox.Show("Cannot rollup to non-parent test type..\n\nNot a parent control test..", "Error");
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// For a new node (id "-1"), a rejected choice or a duplicate placeholder disposes the
        /// node; for an assigned node, the same cases keep its current test. If the dialog is
        /// cancelled, the id stays "-1" and the node is disposed near the end, so a freshly added
        /// node survives only with a valid assignment.
        /// </summary>
        public void editItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Clears the inherited drag flag, which HNodeArrow.somethingMoved reads, before the
            // modal dialog takes over the mouse.
            isDragging = false;
            if (GlobalVariables.match(this.controlTestType, "S"))
            {
                MessageBox.Show("Changes to root is not allowed", "Error");
            }
            else
            {
                ControlTestManager testMngr = new ControlTestManager(controlTestId);
                testMngr.Owner = this.getOwner();
                testMngr.ShowDialog();
                // On cancel nothing is assigned here; the "-1" check below then removes a node
                // that is still unassigned.
                if (testMngr.okPressed)
                {
                    ControlTestRow val = testMngr.SelectedRow;
                    if (GlobalVariables.match(this.controlTestId, "-1"))
                    {
                        if (!isValid(val.tbTestType.Text))
                        {
                            this.dispose();
                        }
                        else
                        {
                            if (placeHolderExists(val.test_id))
                            {
                                MessageBox.Show("Place holder already exists", "Error");
                                this.dispose();
                            }
                            else
                            {
                                this.controlTestId = val.test_id;
                                this.itemName.Text = val.tbTestName.Text;
                                this.controlTestType = val.tbTestType.Text;
                                this.setImage(val.tbTestType.Text);
                                stepBtn.ToolTip = controlTestId;
                            }
                        }
                    }
                    else
                    {
                        if (isValid(val.tbTestType.Text))
                        {
                            if (placeHolderExists(val.test_id))
                            {
                                MessageBox.Show("Place holder already exists", "Error");
                            }
                            else
                            {
                                this.controlTestId = val.test_id;
                                this.itemName.Text = val.tbTestName.Text;
                                this.controlTestType = val.tbTestType.Text;
                                this.setImage(val.tbTestType.Text);
                                stepBtn.ToolTip = controlTestId;
                            }
                        }
                    }
                }
                // Catches a new node whose dialog was cancelled or whose choice was refused
                // without disposing it.
                if (GlobalVariables.match(this.controlTestId, "-1"))
                {
                    this.dispose();
                }
                testMngr.Close();
            }

            // Re-checks every node still on the canvas, so any left with id "-1" turns red with an
            // "Error" label.
            foreach(UIElement ele in canvas.Children)
            {
                if(ele is HNode)
                {
                    HNode tmp = (HNode)ele;
                    tmp.check();
                }
            }
        }
        /// <summary>
        /// Right-click opens the node menu and clears the drag flag, so linked arrows stop
        /// redrawing on mouse moves.
        /// </summary>
        private void stepBtn_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            isDragging = false;
            this.nodeMenu.IsOpen = true;
        }

        public bool isTest(string test_id)
        {
            return GlobalVariables.match(controlTestId, test_id);
        }
        /// <summary>
        /// Centre of the button: a node at x 100 with a 60-wide button gives 130. HNodeArrow draws
        /// its links between these centres.
        /// </summary>
        public Point getMidPoint()
        {            
            return new Point(this.getX() + this.stepBtn.Width / 2, this.getY() + stepBtn.Height / 2);
        }
        public void setImage(string image_name)
        {
            stepImage.Source = GlobalVariables.getStepImage(image_name).ImageSource;
        }
        /// <summary>
        /// Stores the code string, not the brush, in nodeColor. An unparsable code such as "abc" is
        /// therefore kept as is while the button shows LightBlue.
        /// </summary>
        private void setBackground(string color_code)
        {
            nodeColor = color_code;
            SolidColorBrush brc = getColorCode(color_code);
            this.stepBtn.Background = brc;
        }
        private void setBackground(int color_code)
        {
            setBackground(color_code + "");
        }

        /// <summary>
        /// Codes 1 to 10 pick the brushes offered in the colour menu. Anything else falls back to
        /// LightBlue, including text that fails int.Parse (color_id stays 0) or "11".
        /// </summary>
        public SolidColorBrush getColorCode(string color_id_str)
        {
            int color_id = 0;
            try { color_id = int.Parse(color_id_str); } catch { }
            SolidColorBrush output = Brushes.LightBlue;
            switch (color_id)
            {
                case 1: output = Brushes.LightBlue; break;
                case 2: output = Brushes.Blue; break;
                case 3: output = Brushes.Gray; break;
                case 4: output = Brushes.Brown; break;
                case 5: output = Brushes.LightGreen; break;
                case 6: output = Brushes.Green; break;
                case 7: output = Brushes.Pink; break;
                case 8: output = Brushes.HotPink; break;
                case 9: output = Brushes.Red; break;
                case 10: output = Brushes.LightGoldenrodYellow; break;
            }
            return output;
        }

        /// <summary>
        /// For an unassigned node, returns false and replaces the button's background and content.
        /// Assigned nodes are left untouched, so an earlier "Error" mark is not cleared here.
        /// </summary>
        public bool check()
        {
            if (GlobalVariables.match(controlTestId, "-1"))
            {
                stepBtn.Background = Brushes.Red;
                stepBtn.Content = "Error";
                return false;
            }
            return true;
        }

        public bool isType(string type)
        {
            return GlobalVariables.match(type, controlTestType);
        }

        /// <summary>
        /// Types C, U, L, B and M count as leaves; S, P and any other letter do not.
        /// </summary>
        public bool isLeaf()
        {
            if (GlobalVariables.match(controlTestType, "C")) return true;
            else if (GlobalVariables.match(controlTestType, "U")) return true;
            else if (GlobalVariables.match(controlTestType, "L")) return true;
            else if (GlobalVariables.match(controlTestType, "B")) return true;
            else if (GlobalVariables.match(controlTestType, "M")) return true;
            return false;
        }
        /// <summary>
        /// True when any node on the canvas, this one included, already holds test_id as a "P"
        /// placeholder. So a test already placed as a "P" cannot be chosen again for any node.
        /// </summary>
        private bool placeHolderExists(string test_id)
        {
            foreach(UIElement ele in canvas.Children)
            {
                if(ele is HNode)
                {
                    HNode nd = (HNode)ele;
                    if (nd.isTest(test_id) && GlobalVariables.match(nd.controlTestType, "P")) return true;
                }
            }
            return false;
        }
    }
}
