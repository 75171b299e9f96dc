/*
 * Presents a movable frame over a canvas of StepItem and StepArrow elements that stands for the
 * current group selection, and acts on that group. Callers fill the selection with add; dragging
 * the frame's selectionMenu moves every selected StepItem by the same step and redraws its arrows.
 * copy and cut take a snapshot of the selected steps, and paste later clones them at a new point,
 * offset from the frame's top-left corner, together with the arrows that run between them. A drag
 * needs mouseLeftDown before mouseMove and mouseLeftUp, and paste does nothing useful until copy
 * or cut has filled a list. The align and delete actions work on the same selection, and clear
 * resets all three lists.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for SelectionControl.xaml
    /// </summary>
    public partial class SelectionControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Canvas that holds this frame and the steps and arrows; deleteSelected, paste and
        /// getNewStepID all scan its Children.
        /// </summary>
        public Canvas canvas;
        /// <summary>
        /// isDragging is set on press and cleared on release or on a move with the button up;
        /// _dragStarted turns true only once a move happens, so a click with no movement leaves the
        /// frame where it is on release.
        /// </summary>
        public bool isDragging = false;
        private bool _dragStarted = false;

        public double startX = 0;
        public double startY = 0;

        /// <summary>
        /// Pointer offset inside the menu at the moment of press; it is subtracted from each canvas
        /// position so the frame keeps the point where it was grabbed.
        /// </summary>
        public System.Windows.Point diff;

        /// <summary>
        /// selectedItems is the live selection; the copy and cut lists hold StepItem snapshots
        /// taken from it and are read by paste.
        /// </summary>
        private System.Collections.Generic.List<UIElement> selectedItems;
        private System.Collections.Generic.List<UIElement> selectedCopyItems;
        private System.Collections.Generic.List<UIElement> selectedCutItems;

        /// <summary>
        /// moveStarted holds the frame's margin at the last processed move, and moveEnded holds it
        /// after the current one; their difference is the step applied to every selected item.
        /// </summary>
        private double moveStartedX;
        private double moveStartedY;
        private double moveEndedX;
        private double moveEndedY;
        private double moveXLength;
        private double moveYLength;

        private int snapWidth = 10;

        /// <summary>
        /// Sentinel start value for getLeftMostPoint and getTopMostPoint; a point still at this
        /// value means no StepItem was found.
        /// </summary>
        private int POINT_MAX = 99999;

        /// <summary>
        /// The handlers are hooked to the Preview mouse events of selectionMenu only, so a drag
        /// starts from the menu strip and not from the rest of the frame.
        /// </summary>
        public SelectionControl(System.Windows.Controls.Canvas in_canvas)
        {
            InitializeComponent();

            this.canvas = in_canvas;

            this.selectionMenu.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(mouseLeftDown);
            this.selectionMenu.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(mouseLeftUp);
            this.selectionMenu.PreviewMouseMove += new MouseEventHandler(mouseMove);

            selectedItems = new System.Collections.Generic.List<UIElement>();
            selectedCopyItems = new System.Collections.Generic.List<UIElement>();
            selectedCutItems = new System.Collections.Generic.List<UIElement>();
        }

        public void add(UIElement ui)
        {
            selectedItems.Add(ui);
        }

        public void clear()
        {
            selectedItems.Clear();
            selectedCopyItems.Clear();
            selectedCutItems.Clear();
        }

        /// <summary>
        /// Arms a drag and records the frame's current margin as the baseline that the first
        /// mouseMove measures its step from.
        /// </summary>
        public void mouseLeftDown(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;

            System.Windows.Point p = e.GetPosition(control);

            this.isDragging = true;
            this._dragStarted = false;
            startX = control.Margin.Left + p.X;
            startY = control.Margin.Top + p.Y;

            this.diff = p;

            this.moveStartedX = this.getX();
            this.moveStartedY = this.getY();
        }

        public double getX()
        {
            return this.Margin.Left;
        }

        public double getY()
        {
            return this.Margin.Top;
        }

        /// <summary>
        /// Places the frame through its left and top margin, with right and bottom set to zero;
        /// always returns true.
        /// </summary>
        public bool setMargin(double x, double y)
        {
            this.Margin = new Thickness(x, y, 0, 0);

            return true;
        }

        /// <summary>
        /// Final placement on release, applied only if a move happened during the drag. The
        /// position is first clamped to the canvas's right and bottom edges and then to its left
        /// and top. For example, with an 800-wide canvas, a 200-wide frame and the pointer at X
        /// 700, X becomes 600 and the left margin becomes 600 - diff.X.
        /// </summary>
        public void mouseLeftUp(object sender, MouseEventArgs e)
        {
            if (this.isDragging && this._dragStarted)
            {
                System.Windows.Point p = e.GetPosition(this.canvas);

                if (p.X > this.canvas.Width - this.Width)
                {
                    p.X = this.canvas.Width - this.Width;
                }

                if (p.Y > this.canvas.Height - this.Height)
                {
                    p.Y = this.canvas.Height - this.Height;
                }

                // Near the left or top edge (under 10) the coordinate jumps to half the frame's
                // size rather than to 0.
                if (p.X < 10)
                {
                    p.X = this.Width / 2;
                }

                if (p.Y < 10)
                {
                    p.Y = this.Height / 2;
                }

                setMargin(p.X - this.diff.X, p.Y - this.diff.Y);
            }

            // Both flags are reset even when no move happened, which ends the drag.
            this.isDragging = false;
            this._dragStarted = false;
        }

        public void mouseMove(object sender, MouseEventArgs e)
        {
            // If the button was released outside the menu, the drag stops here, so later moves do
            // nothing.
            if (e.LeftButton != MouseButtonState.Pressed)
                this.isDragging = false;

            Control control = (Control)sender;
            if (this.isDragging)
            {
                this._dragStarted = true;

                System.Windows.Point p = e.GetPosition(this.canvas);

                // The same clamping as on release, but the lower bound is applied first and the
                // canvas bound second, so the canvas bound wins if both apply.
                if (p.X < 10)
                {
                    p.X = this.Width / 2;
                }

                if (p.Y < 10)
                {
                    p.Y = this.Height / 2;
                }

                if (p.X > this.canvas.Width - this.Width)
                {
                    p.X = this.canvas.Width - this.Width;
                }

                if (p.Y > this.canvas.Height - this.Height)
                {
                    p.Y = this.canvas.Height - this.Height;
                }

                setMargin(p.X - this.diff.X, p.Y - this.diff.Y);

                this.moveEndedX = this.getX();
                this.moveEndedY = this.getY();

                // Step since the last move. For example, if the frame was at 100 and is now at
                // 115, every selected step moves right by 15.
                this.moveXLength = this.moveEndedX - this.moveStartedX;
                this.moveYLength = this.moveEndedY - this.moveStartedY;

                foreach (UIElement obj in this.selectedItems)
                {
                    if (obj is StepItem)
                    {
                        StepItem item = (StepItem)obj;

                        // Each item moves by the step from its own position, so the group keeps
                        // its layout; non-StepItem elements in the selection are not moved.
                        item.setMarginExact(item.getX() + this.moveXLength, item.getY() + this.moveYLength);

                        foreach (StepArrow sa in item.getSourceArrows())
                        {
                            sa.reDraw();
                        }

                        foreach (StepArrow ta in item.getTargetArrows())
                        {
                            ta.reDraw();
                        }
                    }
                }

                // The baseline moves to the new position, so the next move applies only its own
                // increment instead of adding up everything moved since the press.
                this.moveStartedX = this.getX();
                this.moveStartedY = this.getY();
            }
        }

        private void selectionMenu_MouseEnter(object sender, MouseEventArgs e)
        {
            this.selectionMenu.Background = System.Windows.Media.Brushes.CadetBlue;
            this.rect.Stroke = System.Windows.Media.Brushes.CadetBlue;
        }

        private void selectionMenu_MouseLeave(object sender, MouseEventArgs e)
        {
            this.selectionMenu.Background = System.Windows.Media.Brushes.LightGray;
            this.rect.Stroke = System.Windows.Media.Brushes.LightGray;
        }

        private void copyClick(object sender, RoutedEventArgs e)
        {
            this.copy();
        }

        /// <summary>
        /// Only StepItem elements are copied, and the cut list is not cleared, so if both lists
        /// hold items paste uses the copy list. When something is copied, the frame is hidden and
        /// the paste menu item of the first step's job window is enabled.
        /// </summary>
        public void copy()
        {
            this.selectedCopyItems.Clear();

            foreach (UIElement obj in this.selectedItems)
            {
                if (obj is StepItem)
                {
                    this.selectedCopyItems.Add(obj);
                }
            }

            if (this.selectedCopyItems.Count > 0)
            {
                this.Visibility = Visibility.Hidden;
                ((StepItem)this.selectedCopyItems[0]).getJobWindow().PASTE_item.IsEnabled = true;
            }
        }

        private void cutClick(object sender, RoutedEventArgs e)
        {
            this.cut();
        }

        /// <summary>
        /// The cut steps stay on the canvas; pasteCut deletes them only after their clones exist.
        /// </summary>
        public void cut()
        {
            this.selectedCutItems.Clear();

            foreach (UIElement obj in this.selectedItems)
            {
                if (obj is StepItem)
                {
                    this.selectedCutItems.Add(obj);
                }
            }

            if (this.selectedCutItems.Count > 0)
            {
                this.Visibility = Visibility.Hidden;
                ((StepItem)this.selectedCutItems[0]).getJobWindow().PASTE_item.IsEnabled = true;
            }
        }

        private void deleteClick(object sender, RoutedEventArgs e)
        {
            this.deleteSelected();
        }

        /// <summary>
        /// Picks the steps to delete by their isSelected flag on the canvas, not from
        /// selectedItems. They are gathered into a list first so that the deletions do not change
        /// canvas.Children while it is being enumerated. On No, the steps are only deselected. In
        /// every case the frame is hidden and all lists are cleared.
        /// </summary>
        public void deleteSelected()
        {
            List<StepItem> deleteSteps = new List<StepItem>();

            foreach (UIElement obj in this.canvas.Children)
            {
                if (obj is StepItem)
                {
                    StepItem step = (StepItem)obj;

                    if (step.isSelected)
                    {
                        deleteSteps.Add(step);
                    }
                }
            }

            if (deleteSteps.Count > 0)
            {
                if (System.Windows.MessageBox.Show("Are you sure you want to delete selected " + deleteSteps.Count + " step(s)?", "Confirm Delete", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    foreach (StepItem obj in deleteSteps)
                    {
                        // call step's delete method
                        obj.deleteItem_Click(new object(), new System.EventArgs());
                    }
                }
                else
                {
                    foreach (StepItem obj in deleteSteps)
                    {
                        obj.selected(false);
                    }
                }
            }

            this.Visibility = Visibility.Hidden;
            this.clear();
        }

        /// <summary>
        /// Moves each selected step to the Y of the leftmost step and keeps its X. An empty
        /// selection leaves the point at POINT_MAX, so nothing happens. A step is skipped if its
        /// new top-left corner would fall inside another selected step's box, and any exception for
        /// one item is swallowed so the rest are still processed.
        /// </summary>
        private void alignHorizontalClick(object sender, RoutedEventArgs e)
        {
            //Get left most point
            System.Windows.Point p = this.getLeftMostPoint();

            if (p.X < POINT_MAX && p.Y < POINT_MAX)
            {
                foreach (UIElement obj in this.selectedItems)
                {
                    try
                    {
                        if (obj is StepItem)
                        {
                            StepItem item = (StepItem)obj;

                            if (!isOverLap(item.getX(), p.Y, item.stepID)) item.setMargin(item.getX(), p.Y);

                            foreach (StepArrow sa in item.getSourceArrows())
                            {
                                sa.reDraw();
                            }

                            foreach (StepArrow sa in item.getTargetArrows())
                            {
                                sa.reDraw();
                            }
                        }
                    }
                    catch
                    {
                    };
                }
            }
        }

        /// <summary>
        /// Moves each selected step to the X of the topmost step and keeps its Y, with the same
        /// sentinel check, overlap check and per-item exception handling as the horizontal case.
        /// </summary>
        private void alignVerticalClick(object sender, RoutedEventArgs e)
        {
            //Get top most point
            System.Windows.Point p = this.getTopMostPoint();

            if (p.X < POINT_MAX && p.Y < POINT_MAX)
            {
                foreach (UIElement obj in this.selectedItems)
                {
                    try
                    {
                        if (obj is StepItem)
                        {
                            StepItem item = (StepItem)obj;

                            if (!isOverLap(p.X, item.getY(), item.stepID)) item.setMargin(p.X, item.getY());

                            foreach (StepArrow sa in item.getSourceArrows())
                            {
                                sa.reDraw();
                            }

                            foreach (StepArrow sa in item.getTargetArrows())
                            {
                                sa.reDraw();
                            }
                        }
                    }
                    catch
                    {
                    };
                }
            }
        }

        /// <summary>
        /// Tests only the point (x, y), not a whole box, against a fixed 60 by 60 area at each
        /// other selected step, with inclusive edges. For example, with another step at (100, 200),
        /// the point (150, 260) overlaps and (161, 260) does not. The step that owns step_id is
        /// left out of the test.
        /// </summary>
        private bool isOverLap(double x, double y, int step_id)
        {
            foreach (UIElement obj in this.selectedItems)
            {
                if (obj is StepItem)
                {
                    StepItem item = (StepItem)obj;

                    if (step_id != item.stepID)
                    {
                        double x0 = item.getX();
                        double y0 = item.getY();
                        double w0 = 60; // width
                        double h0 = 60; // height

                        if (x >= x0 && x <= x0 + w0 && y >= y0 && y <= y0 + h0)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the position of the StepItem with the smallest X; on a tie the first one found
        /// stays. With no StepItem it returns (POINT_MAX, POINT_MAX).
        /// </summary>
        public System.Windows.Point getLeftMostPoint()
        {
            System.Windows.Point p = new System.Windows.Point(POINT_MAX, POINT_MAX);

            foreach (UIElement obj in this.selectedItems)
            {
                try
                {
                    if (obj is StepItem)
                    {
                        StepItem item = (StepItem)obj;

                        if (item.getX() < p.X)
                        {
                            p.X = item.getX();
                            p.Y = item.getY();
                        }
                    }
                }
                catch
                {
                };
            }

            return p;
        }

        /// <summary>
        /// Returns the position of the StepItem with the smallest Y; on a tie the first one found
        /// stays. With no StepItem it returns (POINT_MAX, POINT_MAX).
        /// </summary>
        public System.Windows.Point getTopMostPoint()
        {
            System.Windows.Point p = new System.Windows.Point(POINT_MAX, POINT_MAX);

            foreach (UIElement obj in this.selectedItems)
            {
                try
                {
                    if (obj is StepItem)
                    {
                        StepItem item = (StepItem)obj;

                        if (item.getY() < p.Y)
                        {
                            p.Y = item.getY();
                            p.X = item.getX();
                        }
                    }
                }
                catch
                {
                };
            }

            return p;
        }

        /// <summary>
        /// Clones each copied step at the paste point plus its offset from the frame's top-left
        /// corner. For example, with the frame at (100, 100), a step at (130, 160) and a paste at
        /// (400, 300), the clone goes to (430, 360). Any failure is shown in a message box instead
        /// of being thrown.
        /// </summary>
        private void pasteCopy(System.Windows.Point p)
        {
            try
            {
                List<StepItem> stepItems = new List<StepItem>();

                foreach (StepItem item in this.selectedCopyItems)
                {
                    int stepID = item.getNewStepID();

                    System.Windows.Point newPoint = new System.Windows.Point(p.X + item.getX() - this.getX(), p.Y + item.getY() - this.getY());

                    StepItem newItem = item.cloneStep(item, item.getStepName() + "_COPY" + stepID.ToString(), stepID, newPoint);

                    // Stores the clone's ID on the original step so that the arrow pass can link
                    // each original to its copy.
                    item.newStepID = newItem.stepID;

                    stepItems.Add(newItem);
                }

                //create transition
                List<StepArrow> srcArrows = new List<StepArrow>();
                // Arrows are collected first and cloned in a second loop, so the cloning happens
                // outside the enumeration of canvas.Children. Only arrows with a copied step at
                // both ends qualify.
                foreach (UIElement obj in this.canvas.Children)
                {
                    if (obj is StepArrow)
                    {
                        StepArrow arrow = (StepArrow)obj;

                        if (arrow.sourceItem.newStepID != 0 && arrow.targetItem.newStepID != 0)
                        {
                            srcArrows.Add(arrow);
                        }
                    }
                }

                foreach (StepArrow sa in srcArrows)
                {
                    if (sa.sourceItem.newStepID > 0 && sa.targetItem.newStepID > 0)
                    {
                        // Each arrow clone gets a fresh ID from this control's getNewStepID and
                        // links the IDs of the two copied steps.
                        sa.cloneStep(sa, this.getNewStepID(), sa.sourceItem.newStepID, sa.targetItem.newStepID);
                    }
                }
            }
            catch (Exception er)
            {
                BRALEVAN.GeneralWindow.MaestroMessageBox.Show("Paste Error", er);
            }
        }

        /// <summary>
        /// Does the same cloning as pasteCopy, then deletes the original cut steps and clears every
        /// list, so one cut can be pasted only once.
        /// </summary>
        private void pasteCut(System.Windows.Point p)
        {
            try
            {
                //Clone pasted objects
                List<StepItem> stepItems = new List<StepItem>();

                foreach (StepItem item in this.selectedCutItems)
                {
                    int stepID = item.getNewStepID();

                    System.Windows.Point newPoint = new System.Windows.Point(p.X + item.getX() - this.getX(), p.Y + item.getY() - this.getY());

                    StepItem newItem = item.cloneStep(item, item.getStepName() + "_COPY" + stepID.ToString(), stepID, newPoint);

                    item.newStepID = newItem.stepID;

                    stepItems.Add(newItem);
                }

                //create transitions
                List<StepArrow> srcArrows = new List<StepArrow>();
                foreach (UIElement obj in this.canvas.Children)
                {
                    if (obj is StepArrow)
                    {
                        StepArrow arrow = (StepArrow)obj;

                        if (arrow.sourceItem.newStepID != 0 && arrow.targetItem.newStepID != 0)
                        {
                            srcArrows.Add(arrow);
                        }
                    }
                }

                foreach (StepArrow sa in srcArrows)
                {
                    if (sa.sourceItem.newStepID > 0 && sa.targetItem.newStepID > 0)
                    {
                        sa.cloneStep(sa, this.getNewStepID(), sa.sourceItem.newStepID, sa.targetItem.newStepID);
                    }
                }

                //delete objects with CUT
                List<StepItem> deleteSteps = new List<StepItem>();
                foreach (UIElement obj in this.selectedCutItems)
                {
                    deleteSteps.Add((StepItem)obj);
                }

                foreach (StepItem obj in deleteSteps)
                {
                    obj.deleteItem_Click(new object(), new System.EventArgs());
                }
                this.clear();
                deleteSteps.Clear();
            }
            catch (Exception er)
            {
                BRALEVAN.GeneralWindow.MaestroMessageBox.Show("Paste Error", er);
            }
        }

        /// <summary>
        /// newStepID is reset on every step first, so the arrow pass sees only the steps cloned by
        /// this paste. The copy list takes precedence over the cut list.
        /// </summary>
        public void paste(System.Windows.Point p)
        {
            try
            {
                foreach (UIElement obj in this.canvas.Children)
                {
                    if (obj is StepItem) ((StepItem)obj).newStepID = 0;
                }

                if (this.selectedCopyItems.Count > 0)
                {
                    this.pasteCopy(p);
                }
                else if (this.selectedCutItems.Count > 0)
                {
                    this.pasteCut(p);
                }
                else
                {
                    System.Windows.MessageBox.Show("Clipboard is empty");
                }
            }
            catch (Exception er)
            {
                BRALEVAN.GeneralWindow.MaestroMessageBox.Show("Paste Error", er);
            }
        }

        /// <summary>
        /// Returns one more than the highest stepID among the canvas's steps and arrows, which
        /// share one ID space. For example, with steps 3 and 7 and an arrow 9, it returns 10. With
        /// an empty or null canvas it returns 1.
        /// </summary>
        public int getNewStepID()
        {
            int stepID = 0;

            if (this.canvas != null)
            {
                foreach (var obj in this.canvas.Children)
                {
                    if (obj is StepItem)
                    {
                        StepItem item = (StepItem)obj;

                        if (stepID < item.stepID)
                        {
                            stepID = item.stepID;
                        }
                    }
                    else if (obj is StepArrow)
                    {
                        StepArrow item = (StepArrow)obj;

                        if (stepID < item.stepID)
                        {
                            stepID = item.stepID;
                        }
                    }
                }

                return stepID + 1;
            }

            return stepID + 1;
        }
    }
}
