/*
 * A step box placed on a job canvas by margins. The box adds itself to the canvas and can be
 * selected, dragged, snapped to a grid, linked through its node button, and deleted together with
 * its arrows. A drag goes through mouseLeftDown, then mouseMove, then mouseLeftUp. These share
 * isDragging, _dragStarted and diff, and movement begins only after the pointer passes the system
 * drag threshold. When the instance is also a StepItem, moving it marks the job window as unsaved.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.UserControls;

public partial class CanvasItem
{
    public Canvas canvas;
    public bool isDragging;
    private bool _dragStarted;
    private Point _dragStartPoint;
    public double startX;
    public double startY;
    /// <summary>
    /// The pointer's offset inside the button at press time. It is subtracted during the drag so
    /// the box does not jump under the cursor.
    /// </summary>
    public Point diff;
    public int stepID;
    /// <summary>
    /// Grid size in pixels that setMargin snaps positions to.
    /// </summary>
    int snapWidth = 10;

    public bool isSelected;
    public long batchRunNumber;
    public long job_id;

    /// <summary>
    /// Set only when this object is actually a StepItem, and used to flag the job as changed after
    /// a move.
    /// </summary>
    private StepItem? stepItem = null;

    public CanvasItem(Canvas current_canvas)
    {
        InitializeComponent();
        canvas = current_canvas;
        stepBtn.PreviewMouseLeftButtonDown += mouseLeftDown;
        stepBtn.PreviewMouseLeftButtonUp += mouseLeftUp;
        stepBtn.PreviewMouseMove += mouseMove;
        this.canvas.Children.Add(this);
        stepBtn.Click += stepBtn_Click;
        stepBtn.MouseDoubleClick += stepBtn_MouseDoubleClick;
        try
        {
            if (this is StepItem item)
            {
                stepItem = item;
            }
        }
        catch
        {

        }
    }

    private void stepBtn_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        this.selected(false);
    }

    public void selected(bool is_selected)
    {
        if (is_selected)
        {
            stepBtn.SetResourceReference(BackgroundProperty, "ThemeSelectedBackground");
        }
        else
        {
            stepBtn.SetResourceReference(BackgroundProperty, "ThemeSurfaceBackground");
        }
        this.isSelected = is_selected;
    }

    /// <summary>
    /// Ctrl+click adds this box to the selection. A plain click selects it and deselects every
    /// other CanvasItem with a different stepID, so items that share this ID stay selected.
    /// </summary>
    private void stepBtn_Click(object sender, RoutedEventArgs e)
    {
        if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
        {
            selected(true);
            return;
        }
        else
        {
            selected(true);
            foreach (UIElement each in canvas.Children)
            {
                if (each is CanvasItem item)
                {
                    if (item.stepID != stepID)
                    {
                        item.selected(false);
                    }
                }
            }
        }
    }

    public Canvas getCanvas()
    {
        return canvas;
    }

    /// <summary>
    /// Setting Text moves the caret and raises this event again. On the second pass the text is
    /// already clean and stays the same, so the repeat ends. The caret is then put back at the end.
    /// </summary>
    private void itemName_TextChanged(object sender, TextChangedEventArgs e)
    {
        itemName.Text = getProperName(itemName.Text);
        itemName.SelectionStart = itemName.Text.Length;
    }

    public void mouseLeftDown(object sender, System.Windows.Input.MouseEventArgs e)
    {
        Control item = (Control)sender;
        Point pos = e.GetPosition(item);
        isDragging = true;
        _dragStarted = false;
        startX = item.Margin.Left + pos.X;
        startY = item.Margin.Top + pos.Y;
        diff = pos;
        _dragStartPoint = e.GetPosition(canvas);
    }

    /// <summary>
    /// Example: a press at (5,7) inside the button followed by a move to canvas point (200,150)
    /// calls setMargin(195,143), which snaps the box to the grid.
    /// </summary>
    public void mouseMove(object sender, System.Windows.Input.MouseEventArgs e)
    {
        Control item = (Control)sender;

        if (isDragging)
        {
            Point pos = e.GetPosition(canvas);
            if (!_dragStarted)
            {
                // Require minimum drag distance to start moving — prevents accidental micro-movements on click.
                if (System.Math.Abs((double)(pos.X - _dragStartPoint.X)) < System.Windows.SystemParameters.MinimumHorizontalDragDistance &&
                    System.Math.Abs((double)(pos.Y - _dragStartPoint.Y)) < System.Windows.SystemParameters.MinimumVerticalDragDistance)
                {
                    return;
                }
                _dragStarted = true;
            }
            // A coordinate below 10 is replaced by half the box's size instead of 10. The upper
            // bounds keep the box inside the canvas width and height.
            if (pos.X < 10) pos.X = Width / 2;
            if (pos.Y < 10) pos.Y = Height / 2;
            if (pos.X > canvas.Width - this.Width) pos.X = canvas.Width - this.Width;
            if (pos.Y > canvas.Height - this.Height) pos.Y = canvas.Height - this.Height;
            setMargin((pos.X - diff.X), (pos.Y - diff.Y));
            if (stepItem != null)
            {
                stepItem.getJobWindow().isSaved = false;
            }
        }
    }

    /// <summary>
    /// The button's position on the canvas: the control's outer margin plus the button's own margin
    /// inside it.
    /// </summary>
    public double getX()
    {
        return Margin.Left + stepBtn.Margin.Left;
    }

    public double getY()
    {
        return Margin.Top + stepBtn.Margin.Top;
    }

    /// <summary>
    /// Converts a button position into the control's margin, rounded down to the 10-pixel grid. For
    /// example, x1=237 with a button margin of 5 gives 232, then 230. A value that is too small or
    /// above 10000 resets so the button edge sits at 10. This method does not mark the job unsaved,
    /// and it always returns true.
    /// </summary>
    public bool setMargin(double x1, double y1)
    {
        int left = (int)x1 - (int)stepBtn.Margin.Left;
        int top = (int)y1 - (int)stepBtn.Margin.Top;
        try
        {
            left = (left / snapWidth) * snapWidth;
            top = (top / snapWidth) * snapWidth;
            if (left < 10 - stepBtn.Margin.Left || left > 10000)
            {
                left = 10 - (int)stepBtn.Margin.Left;
            }

            if (top < 10 - stepBtn.Margin.Top || top > 10000)
            {
                top = 10 - (int)stepBtn.Margin.Top;
            }
            Margin = new Thickness(left, top, 0, 0);
        }
        catch
        {
        }
        return true;
    }

    /// <summary>
    /// Same bounds as setMargin but with no integer rounding or snapping. It also marks the job as
    /// unsaved.
    /// </summary>
    public bool setMarginExact(double x1, double y1)
    {
        double left = x1 - stepBtn.Margin.Left;
        double top = y1 - stepBtn.Margin.Top;
        try
        {
            if (left < 10 - stepBtn.Margin.Left || left > 10000)
            {
                left = 10 - stepBtn.Margin.Left;
            }

            if (top < 10 - stepBtn.Margin.Top || top > 10000)
            {
                top = 10 - stepBtn.Margin.Top;
            }
            Margin = new Thickness(left, top, 0, 0);
            if (stepItem != null)
            {
                stepItem.getJobWindow().isSaved = false;
            }
        }
        catch
        {

        }
        return true;
    }

    /// <summary>
    /// Repositions only when a real drag started, so a plain click does not snap the box. Here the
    /// lower-bound replacement is applied after the upper bounds, so it takes priority.
    /// </summary>
    public void mouseLeftUp(object sender, MouseEventArgs e)
    {
        if (isDragging && _dragStarted)
        {
            Point pos = e.GetPosition(canvas);
            if (pos.X > canvas.Width - this.Width) pos.X = canvas.Width - this.Width;
            if (pos.Y > canvas.Height - this.Height) pos.Y = canvas.Height - this.Height;
            if (pos.X < 10) pos.X = Width / 2;
            if (pos.Y < 10) pos.Y = Height / 2;

            setMargin((pos.X - diff.X), (pos.Y - diff.Y));
        }
        isDragging = false;
        _dragStarted = false;
    }

    /// <summary>
    /// Every character other than ASCII letters and digits becomes an underscore. For example,
    /// "load step-2" becomes "load_step_2", and "é" also becomes "_".
    /// </summary>
    public string getProperName(string name)
    {
        string strname = "";
        char[] chars = name.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            if (isAlphaNumeric(chars[i]))
            {
                strname = strname + chars[i];
            }
            else
            {
                strname += "_";
            }
        }
        return strname.Trim();
    }

    public bool isAlphaNumeric(char ch)
    {
        var c = (int)ch;
        if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
        {
            return true;
        }
        return false;
    }

    public void dispose()
    {
        try
        {
            canvas.Children.Remove(this);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Arrows that start or end at this step are gathered into a separate list and disposed only
    /// after the scan of canvas.Children ends. This keeps removals out of the enumeration. Arrows
    /// whose endpoints throw are skipped.
    /// </summary>
    public void deleteItem_Click(object sender, EventArgs e)
    {
        List<StepArrow> toRemove = [];
        foreach (UIElement each in canvas.Children)
        {
            try
            {
                if (each is StepArrow arrow)
                {
                    if (arrow.sourceItem.getStepID() == this.stepID ||
                        arrow.targetItem.getStepID() == this.stepID)
                    {
                        toRemove.Add(arrow);
                    }
                }
            }
            catch
            {
            }
        }
        foreach (StepArrow element in toRemove)
        {
            element.dispose();
        }
        this.dispose();
    }

    public void setStepID(int step_id)
    {
        this.stepID = step_id;
    }

    //Check node button point
    public bool isNodeButtonPoint(Point p)
    {
        // p is in canvas coordinates, and every edge of the node button counts as inside.
        if (p.X >= (Margin.Left + nodeBtn.Margin.Left))
        {
            if (p.X <= (Margin.Left + nodeBtn.Width + nodeBtn.Margin.Left))
            {
                if (p.Y >= (Margin.Top + nodeBtn.Margin.Top))
                {
                    if (p.Y <= (Margin.Top + nodeBtn.Height + nodeBtn.Margin.Top))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
        
    /// <summary>
    /// True when p lies on the node button or on the step button. Both use inclusive bounds.
    /// </summary>
    public bool isNodeOrButtonPoint(System.Windows.Point p)
    {
        if (isNodeButtonPoint(p))
        {
            return true;
        }
        if (p.X >= getX())
        {
            if (p.X <= (getX() + stepBtn.Width))
            {
                if (p.Y >= getY())
                {
                    if (p.Y <= (getY() + stepBtn.Height))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public void setWarning(bool warning)
    {
        if (warning)
        {
            imgWarning.Visibility = Visibility.Visible;
        }
        else
        {
            imgWarning.Visibility = Visibility.Hidden;
        }
    }

    /// <summary>
    /// The first message becomes the tooltip, and each later one is appended on a new line until
    /// clearWarningMessage empties it. Exceptions are swallowed.
    /// </summary>
    public void setWarningMessage(string message)
    {
        try
        {
            if (imgWarning.ToolTip.ToString().Length == 0)
            {
                imgWarning.ToolTip = message;
            }
            else
            {
                imgWarning.ToolTip = imgWarning.ToolTip?.ToString() + "\n" + message;
            }
        }
        catch { }
    }

    public void clearWarningMessage()
    {
        imgWarning.ToolTip = "";
    }

    /// <summary>
    /// The drag and click handlers are attached to stepBtn, so disabling it also stops moving and
    /// selecting the step.
    /// </summary>
    public void lockStep()
    {
        stepBtn.IsEnabled = false;
        nodeBtn.IsEnabled = false;
    }

    public void unlockStep()
    {
        stepBtn.IsEnabled = true;
        nodeBtn.IsEnabled = true;
    }
}
