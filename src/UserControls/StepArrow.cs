/*
 * Draws and manages a connector between two step items on a WPF canvas. The connector carries the
 * column metadata and the source-to-target column links that flow along it. An arrow is built
 * either from two steps, seeding its columns from the source, or from a saved XML node, finding
 * both steps on the canvas by ID. Both constructors end in initGeneral, which adds the path and
 * the arrow to the canvas, hooks up mouse and menu handlers, and draws. showDesigner edits the
 * columns in a StepArrowWindow and then runs checkMapping, whose three checks set the line colour
 * and log errors to the owning JobEditor's status box.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.Steps;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// The arrow object sits in canvas.Children next to its Path. Canvas scans find it with `is
    /// StepArrow`, while the Path does the rendering and receives all mouse input.
    /// </summary>
    public class StepArrow : UIElement
    {
        /// <summary>
        /// Its geometry is replaced on every reDraw. It is added to the canvas in initGeneral and
        /// removed in dispose.
        /// </summary>
        public Path path;
        public Canvas canvas;

        /// <summary>
        /// Opened on right-click of the path unless the arrow is locked.
        /// </summary>
        private ContextMenu arrowMenu;
        private MenuItem deleteItem;
        private MenuItem editItem;
        private MenuItem showStepIdItem;

        public StepItem sourceItem;
        public StepItem targetItem;
        /// <summary>
        /// Applied to both stroke and fill on every draw. checkMapping and setArrowColor set it,
        /// and syncDot may override it with black dashes for non-data connections.
        /// </summary>
        public Brush lineColor;

        /// <summary>
        /// Shares one numbering with step items, and is shown to users as the alias "$" followed by
        /// the ID.
        /// </summary>
        public int stepID;
        public List<ColumnMeta> inputColumns;
        public List<ColumnMeta> outputColumns;
        /// <summary>
        /// Each linker pairs a column name in inputColumns with one in outputColumns; checkMiddle
        /// and isDirectMapping test them against those lists.
        /// </summary>
        public List<ColumnLinker> columnLinkers;

        /// <summary>
        /// When true, neither the designer dialog nor the context menu opens.
        /// </summary>
        public bool isLocked;

        public StepArrow(Canvas in_canvas, StepItem src, StepItem tgt)
        {
            //check for duplicates
            foreach (UIElement element in in_canvas.Children)
            {
                // If another arrow already joins the same source and target step IDs, the
                // constructor returns before anything is added to the canvas.
                if (element is StepArrow)
                {
                    StepArrow arrow = (StepArrow)element;
                    if (arrow.sourceItem.stepID == src.stepID)
                    {
                        if (arrow.targetItem.stepID == tgt.stepID)
                        {
                            return; //do not draw an arrow this typo already exist.
                        }
                    }
                }
            }

            inputColumns = new List<ColumnMeta>();
            outputColumns = new List<ColumnMeta>();
            columnLinkers = new List<ColumnLinker>();

            canvas = in_canvas;
            sourceItem = src;
            targetItem = tgt;

            // initGeneral needs canvas, sourceItem and targetItem already assigned, because it
            // adds to the canvas, draws between the two steps and subscribes to their mouse moves.
            initGeneral();

            // The ID must be assigned before the "$ID." prefixes are built below. It is taken
            // after initGeneral added this arrow to the canvas, but this arrow's own ID is still 0
            // then, so it cannot raise the maximum.
            autoAssignStepID(); //<--- using the primary "constructor" this is okay to do.

            //<--- selecting on a canvas means that it needs input.
            //<--- source is data
            if (sourceItem.isOutputStep())
            {
                //<--- target is data
                if (targetItem.isDataInputStep() || targetItem.isInputOrOutputStep())
                {
                    // Input and output each get their own clone of every source column, so later
                    // edits to one list do not touch the other or the source.
                    List<ColumnMeta> input_metadata = src.getMetaData();
                    if (!GlobalVariables.isNullOrEmpty(input_metadata))
                    {
                        foreach (ColumnMeta item in src.getMetaData())
                        {
                            inputColumns.Add(item.clone());
                        }
                        foreach (ColumnMeta item in src.getMetaData())
                        {
                            outputColumns.Add(item.clone());
                        }
                    }

                    // Output starts as a copy of input, so each column finds itself and is linked
                    // name-to-name. For example, source columns A and B give the linkers A→A and
                    // B→B.
                    foreach (ColumnMeta multiItem in outputColumns)
                    {
                        if (isColumnContains(multiItem, inputColumns))
                        {
                            columnLinkers.Add(new ColumnLinker(multiItem.columnName, multiItem.columnName));
                        }
                    }

                    // The target's input is seeded only while it is null or empty, so a target
                    // that already has columns is left alone.
                    if ((GlobalVariables.isNullOrEmpty(targetItem.inputColumns)) && sourceItem.isOutputStep() && targetItem.isDataInputStep())
                    {
                        // A single-input target takes the columns under their plain names,
                        // skipping any already present.
                        if (targetItem.isInputStep1())
                        {
                            foreach (ColumnMeta item in outputColumns)
                            {
                                if (!isColumnContains(item, targetItem.inputColumns))
                                {
                                    targetItem.inputColumns.Add(item.clone());
                                }
                            }
                        }
                        else if (targetItem.isInputStep2() || targetItem.isInputStepX())
                        {
                            // Multi-input targets get names prefixed with this arrow's alias. For
                            // example, arrow 7 carrying "name" adds "$7.name", which keeps columns
                            // from different incoming arrows apart.
                            foreach (ColumnMeta item in outputColumns)
                            {
                                ColumnMeta clonedItem = item.clone();
                                clonedItem.columnName = "$" + this.stepID + "." + clonedItem.columnName;
                                if (!isColumnContains(clonedItem, targetItem.inputColumns))
                                {
                                    targetItem.inputColumns.Add(clonedItem);
                                }
                            }
                        }
                    }
                }
            }
            //<--- end of drawing an out of the box arrow.

            try
            {
                // A DeDupe target with no arrow input only shows an error. Otherwise its input is
                // filled from the arrow and then copied to its output. Any exception here is
                // swallowed.
                if (tgt is DeDupe)
                {
                    if (tgt.getArrowInput1().Count < 1)
                    {
                        MessageBox.Show("Step requires input meta-data..", "Error");
                    }
                    else
                    {
                        tgt.copyArrowToInput(); //<-- this lets you take advantage of the arrow = input
                        tgt.copyInputToOutput(); //<-- this lets you take advantage of the arrow = output
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Rewrites each output column name in place through GlobalVariables.getProperName. An
        /// exception ends the loop silently, leaving earlier names already changed.
        /// </summary>
        private void standardizeOutputColumnOnDraw()
        {
            try
            {
                foreach (ColumnMeta item in outputColumns)
                {
                    item.columnName = GlobalVariables.getProperName(item.columnName, false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Restores an arrow from a node written by updateStepArrow and keeps the saved ID rather
        /// than assigning a new one. A missing or non-numeric ID element throws out of the
        /// constructor.
        /// </summary>
        public StepArrow(Canvas in_canvas, ref XmlDocument doc, XmlNode stepArrowNode)
        {
            inputColumns = new List<ColumnMeta>();
            outputColumns = new List<ColumnMeta>();
            columnLinkers = new List<ColumnLinker>();
            canvas = in_canvas;

            //<-- assign prim vars
            stepID = int.Parse(stepArrowNode.SelectSingleNode("./stepID/text()").Value.ToString());
            int source_step_id = int.Parse(stepArrowNode.SelectSingleNode("./sourceStep/text()").Value.ToString());
            int target_step_id = int.Parse(stepArrowNode.SelectSingleNode("./targetStep/text()").Value.ToString());
            //<-- assign complex vars

            try
            {
                // One try block covers all three loops. A bad column or linker stops reading at
                // that point, but whatever was already added is kept.
                foreach (XmlNode item in stepArrowNode.SelectNodes("inputColumn"))
                {
                    // The saved cTags value is read back when present.
                    ColumnMeta inCol = new ColumnMeta(item.SelectSingleNode("./columnName/text()").Value.ToString(), item.SelectSingleNode("./dataType/text()").Value.ToString());
                    XmlNode inTags = item.SelectSingleNode("./cTags/text()");
                    if (inTags != null) { inCol.cTags = inTags.Value; }
                    inputColumns.Add(inCol);
                }

                foreach (XmlNode item in stepArrowNode.SelectNodes("outputColumn"))
                {
                    ColumnMeta outCol = new ColumnMeta(item.SelectSingleNode("./columnName/text()").Value.ToString(), item.SelectSingleNode("./dataType/text()").Value.ToString());
                    XmlNode outTags = item.SelectSingleNode("./cTags/text()");
                    if (outTags != null) { outCol.cTags = outTags.Value; }
                    outputColumns.Add(outCol);
                }

                foreach (XmlNode item in stepArrowNode.SelectNodes("linker"))
                {
                    // Linkers are restored by name only. Nothing here checks that the names exist
                    // in the column lists; checkMiddle does that later.
                    columnLinkers.Add(new ColumnLinker(item.SelectSingleNode("./source/text()").Value.ToString(), item.SelectSingleNode("./target/text()").Value.ToString()));
                }
            }
            catch { }

            StepItem sItem = null;
            StepItem tItem = null;
            // If several steps on the canvas share an ID, the last one found wins.
            foreach (UIElement element in canvas.Children)
            {
                if (element is StepItem)
                {
                    StepItem item = (StepItem)element;
                    if (item.getStepID() == source_step_id)
                    {
                        sItem = item;
                    }
                    if (item.getStepID() == target_step_id)
                    {
                        tItem = item;
                    }
                }
            }
            // If either step ID is not on the canvas, the constructor throws before anything is
            // added to the canvas.
            if (sItem != null && tItem != null)
            {
                sourceItem = sItem; //<--- we are assigning the object to these source items
                targetItem = tItem;
            }
            else
            {
                throw new InvalidOperationException("Arrow source or target step not found on canvas.");
            }
            // Runs only after both steps were found, so the handlers are always attached to real
            // steps.
            initGeneral();
        }

        //simple serialization: we don't need to load/save a full handle set on the arrow.
        public void updateStepArrow(ref XmlDocument doc, ref XmlNode stepArrowNode)
        {
            XmlNode childNode = stepArrowNode.AppendChild(doc.CreateElement("stepID"));
            childNode.InnerText = stepID.ToString();

            childNode = stepArrowNode.AppendChild(doc.CreateElement("sourceStep"));
            childNode.InnerText = sourceItem.getStepID().ToString();

            childNode = stepArrowNode.AppendChild(doc.CreateElement("targetStep"));
            childNode.InnerText = targetItem.getStepID().ToString();

            XmlNode grandchildNode;

            foreach (ColumnMeta item in inputColumns)
            {
                grandchildNode = doc.CreateElement("inputColumn");
                grandchildNode.AppendChild(doc.CreateElement("columnName")).InnerText = item.columnName;
                grandchildNode.AppendChild(doc.CreateElement("dataType")).InnerText = item.dataType;
                // The cTags element is always written, so reloading always finds it for columns
                // saved here.
                grandchildNode.AppendChild(doc.CreateElement("cTags")).InnerText = item.cTags;
                stepArrowNode.AppendChild(grandchildNode);
            }

            foreach (ColumnMeta item in outputColumns)
            {
                grandchildNode = doc.CreateElement("outputColumn");
                grandchildNode.AppendChild(doc.CreateElement("columnName")).InnerText = item.columnName;
                grandchildNode.AppendChild(doc.CreateElement("dataType")).InnerText = item.dataType;
                grandchildNode.AppendChild(doc.CreateElement("cTags")).InnerText = item.cTags;
                stepArrowNode.AppendChild(grandchildNode);
            }

            foreach (ColumnLinker item in columnLinkers)
            {
                grandchildNode = doc.CreateElement("linker");
                grandchildNode.AppendChild(doc.CreateElement("source")).InnerText = item.sourceColumn;
                grandchildNode.AppendChild(doc.CreateElement("target")).InnerText = item.targetColumn;
                stepArrowNode.AppendChild(grandchildNode);
            }
        }

        /// <summary>
        /// Shared by both constructors. Because it adds the arrow itself to the canvas,
        /// constructing an arrow is enough to make it visible and findable by later canvas scans.
        /// </summary>
        private void initGeneral()
        {
            path = new Path();
            lineColor = Brushes.Black;
            canvas.Children.Add(path);
            canvas.Children.Add(this);

            Panel.SetZIndex(path, 6);
            // Draws immediately, so the arrow appears before any step is moved.
            reDraw();

            // Fires for every mouse move over either step. somethingMoved narrows this to moves
            // made while a step is being dragged.
            sourceItem.PreviewMouseMove += somethingMoved;
            targetItem.PreviewMouseMove += somethingMoved;

            arrowMenu = new();

            editItem = new();
            editItem.Header = "Edit";

            showStepIdItem = new();
            showStepIdItem.Header = "Show Step ID";

            deleteItem = new();
            deleteItem.Header = "Delete";

            arrowMenu.Items.Add(editItem);
            arrowMenu.Items.Add(showStepIdItem);
            arrowMenu.Items.Add(deleteItem);

            path.PreviewMouseRightButtonDown += path_PreviewMouseRightButtonDown;
            editItem.Click += editItem_Click;
            showStepIdItem.Click += showStepIdItem_Click;
            deleteItem.Click += deleteItem_Click;

            path.StrokeThickness = 1.5;
            // Two handlers share MouseEnter on the path: this one thickens the line, and
            // path_MouseEnter below sets the tooltip.
            path.MouseEnter += path_PreviewMouseEnter;
            path.MouseLeave += path_PreviewMouseLeave;
            path.MouseLeftButtonDown += path_MouseLeftButtonDown;
            //<-- these are arrow settings with properties 
            path.MouseEnter += path_MouseEnter;
        }

        private void path_MouseEnter(object sender, MouseEventArgs e)
        {
            // The alias shown here is the "$ID" form that isStepId accepts.
            path.ToolTip = "Alias = $" + stepID.ToString();
        }

        private void showStepIdItem_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Step ID: " + stepID.ToString(), "Show Step ID");
        }

        private void editItem_Click(object sender, RoutedEventArgs e)
        {
            showDesigner(getOwner());
        }

        /// <summary>
        /// A left click on the line opens the same designer as the Edit menu item.
        /// </summary>
        private void path_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            showDesigner(getOwner());
        }

        /// <summary>
        /// Acts only on data connections, where the source produces output and the target takes
        /// data input. inputColumns is reloaded from the source's current metadata before the
        /// dialog opens, even if the user then cancels. On OK all three lists are replaced and
        /// rechecked, and if the dialog reports inputPushed the target's interface is reopened.
        /// </summary>
        public void showDesigner(Window owner)
        {
            bool reload_interface = false;
            if (isLocked) { return; }  // skip if locked

            if (sourceItem.isOutputStep() && targetItem.isDataInputStep())
            {
                inputColumns = sourceItem.getMetaData();

                StepArrowWindow arrowDesigner = new(inputColumns, outputColumns, columnLinkers, sourceItem, targetItem, stepID);
                arrowDesigner.Owner = owner; //<--- added to allow opening of the mapping screen.
                arrowDesigner.ShowDialog();
                if (arrowDesigner.okPressed)
                {
                    inputColumns = arrowDesigner.getInputList();
                    outputColumns = arrowDesigner.getOutputList();
                    columnLinkers = arrowDesigner.getMappingList();
                    checkMapping();
                    reload_interface = arrowDesigner.inputPushed;
                }
                arrowDesigner.Close();

                if (reload_interface)
                {
                    targetItem.showInterface(null, null);
                }
            }
        }

        /// <summary>
        /// Same flow as the other overload, but passes the refresh flags to the dialog and never
        /// reopens the target's interface.
        /// </summary>
        public void showDesigner(Window owner, bool refreshInput, bool refreshOutput)
        {
            if (isLocked) { return; }  // skip if locked
            if (sourceItem.isOutputStep() && targetItem.isDataInputStep())
            {
                inputColumns = sourceItem.getMetaData();
                StepArrowWindow arrowDesigner = new(inputColumns, outputColumns, columnLinkers, sourceItem, targetItem, stepID, refreshInput, refreshOutput);
                arrowDesigner.Owner = owner; //<--- added to allow opening of the mapping screen.
                arrowDesigner.ShowDialog();
                if (arrowDesigner.okPressed)
                {
                    inputColumns = arrowDesigner.getInputList();
                    outputColumns = arrowDesigner.getOutputList();
                    columnLinkers = arrowDesigner.getMappingList();
                    checkMapping();
                }
                arrowDesigner.Close();
            }
        }

        private void path_PreviewMouseEnter(object sender, MouseEventArgs e)
        {
            // The hover thickness of 3 is set back to 1.5 on leave, matching the default from
            // initGeneral.
            path.StrokeThickness = 3;
            reDraw();
        }

        private void path_PreviewMouseLeave(object sender, MouseEventArgs e)
        {
            path.StrokeThickness = 1.5;
            reDraw();
        }

        private void path_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!isLocked)
            {
                arrowMenu.IsOpen = true;
            }
        }

        private void deleteItem_Click(object sender, RoutedEventArgs e)
        {
            // Deleting only removes the arrow and its path from the canvas; the step items are not
            // changed.
            dispose();
        }

        public void dispose()
        {
            // Once removed, the arrow no longer appears in canvas scans for duplicates, IDs or
            // validation.
            canvas.Children.Remove(this);
            canvas.Children.Remove(path);
        }

        public void somethingMoved(object sender, MouseEventArgs e)
        {
            // Limits redraws to active drags, so merely hovering over a step does not rebuild the
            // geometry.
            if (sourceItem.isDragging || targetItem.isDragging) reDraw();
        }

        public void reDraw()
        {
            // The line runs from the centre of the source step to the centre of the target step.
            DrawLinkArrow(new Point(sourceItem.getMidPoint().X, sourceItem.getMidPoint().Y), new Point(targetItem.getMidPoint().X, targetItem.getMidPoint().Y), path);
        }

        /// <summary>
        /// The head's tip is placed 1/1.35 of the way along the line, about 74%; from (0,0) to
        /// (135,0) the tip lands at (100,0). The triangle is first drawn pointing up, with its base
        /// 15 units below the tip and 12 units wide. It is then rotated about the tip by the line
        /// angle plus 90 degrees; for a horizontal line that is 90 degrees clockwise, so the tip
        /// points toward p2.
        /// </summary>
        public void DrawLinkArrow(Point p1, Point p2, Path path)
        {
            GeometryGroup myGeometryGroup = new GeometryGroup();

            // Get Angle in Degrees
            var angle = Math.Atan2(p2.Y - p1.Y, p2.X - p1.X) * 180 / Math.PI;

            // Draw Arrow Head
            var pathGeometry = new PathGeometry();
            var figure = new PathFigure();
            var arrowPoint = new Point(p1.X + ((p2.X - p1.X) / 1.35), p1.Y + ((p2.Y - p1.Y) / 1.35));
            figure.StartPoint = arrowPoint;
            var arrowPoint1 = new Point(arrowPoint.X + 6, arrowPoint.Y + 15);
            var arrowPoint2 = new Point(arrowPoint.X - 6, arrowPoint.Y + 15);
            var lineSegment1 = new LineSegment();
            lineSegment1.Point = arrowPoint1;
            figure.Segments.Add(lineSegment1);
            var lineSegment2 = new LineSegment();
            lineSegment2.Point = arrowPoint2;
            figure.Segments.Add(lineSegment2);
            var lineSegment3 = new LineSegment();
            lineSegment3.Point = arrowPoint;
            figure.Segments.Add(lineSegment3);

            pathGeometry.Figures.Add(figure);
            var transform = new RotateTransform();
            transform.Angle = angle + 90;
            transform.CenterX = arrowPoint.X;
            transform.CenterY = arrowPoint.Y;
            pathGeometry.Transform = transform;

            myGeometryGroup.Children.Add(pathGeometry);

            // Draw Line
            var lineGeometry = new LineGeometry();
            lineGeometry.StartPoint = p1;
            lineGeometry.EndPoint = p2;
            myGeometryGroup.Children.Add(lineGeometry);

            // Assign to your path
            path.Data = myGeometryGroup;
            // Stroke and fill share one brush, so the head is drawn as a solid triangle.
            path.Stroke = path.Fill = lineColor;

            // Runs last, so its black dashed style overrides lineColor for non-data connections.
            syncDot();
        }

        public void syncDot()
        {
            try
            {
                // Steps whose feature types contain "psource" and "ptarget" keep whatever style
                // they already have.
                if (sourceItem.getFeatureType().Contains("psource") && (targetItem.getFeatureType().Contains("ptarget")))
                {
                    return;
                }

                if (!(sourceItem.isOutputStep() && targetItem.isDataInputStep()))
                {
                    // Any connection that is not a source-output to data-input pair is drawn black
                    // with 1.5-unit dashes and gaps. Exceptions from the step queries are ignored.
                    path.Stroke = path.Fill = Brushes.Black;
                    path.StrokeDashOffset = 1.5;
                    path.StrokeDashArray = new DoubleCollection() { 1.5, 1.5 };
                }
            }
            catch { };
        }

        /// <summary>
        /// Takes the highest ID among all step items and arrows on the canvas and adds one. For
        /// example, steps 1, 2 and 5 plus arrow 6 give 7. Without a canvas the ID is set to 0 and
        /// false is returned.
        /// </summary>
        private bool autoAssignStepID()
        {
            int objectCount = 0;

            if (canvas != null)
            {
                foreach (UIElement element in canvas.Children)
                {
                    if (element is StepItem)
                    {
                        StepItem stepItem = (StepItem)element;
                        if (objectCount < stepItem.stepID)
                        {
                            objectCount = stepItem.stepID;
                        }
                    }

                    if (element is StepArrow)
                    {
                        StepArrow stepArrow = (StepArrow)element;
                        if (objectCount < stepArrow.stepID)
                        {
                            objectCount = stepArrow.stepID;
                        }
                    }
                }
                setStepID(objectCount + 1);
                return true;
            }
            stepID = 0;
            return false;
        }

        public void setStepID(int step_id)
        {
            stepID = step_id;
        }

        /// <summary>
        /// Null on either side gives false, and so does a difference in count. Otherwise every
        /// column of A must be found in B by ColumnMeta.match, so two empty lists give true.
        /// </summary>
        public static bool isColumnMatchExact(List<ColumnMeta> columnsA, List<ColumnMeta> columnsB)
        {
            if (columnsA == null || columnsB == null) { return false; }
            if (columnsA.Count != columnsB.Count) { return false; }

            foreach (ColumnMeta item in columnsA)
            {
                if (!isColumnContains(item, columnsB))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike the exact match, counts may differ. Each column of A must be found in B by
        /// ColumnMeta.matchDollar; checkRight uses this for multi-input targets, whose names carry
        /// the "$ID." prefix added in the constructor.
        /// </summary>
        public static bool isSubsetOf(List<ColumnMeta> columnsA, List<ColumnMeta> columnsB)
        {
            if (columnsA == null || columnsB == null) { return false; }
            foreach (ColumnMeta item in columnsA)
            {
                if (!isColumnContainsDollar(item, columnsB))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool isColumnContains(ColumnMeta column, List<ColumnMeta> columns)
        {
            if (columns == null) { return false; }
            foreach (ColumnMeta item in columns)
            {
                if (item.match(column))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool isColumnContainsDollar(ColumnMeta column, List<ColumnMeta> columns)
        {
            if (columns == null) { return false; }
            foreach (ColumnMeta item in columns)
            {
                if (item.matchDollar(column))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Same search as the ColumnMeta overload, but matches on a bare column name; used to check
        /// linker endpoints.
        /// </summary>
        public static bool isColumnContains(string column, List<ColumnMeta> columns)
        {
            if (columns == null) { return false; }
            foreach (ColumnMeta item in columns)
            {
                if (item.match(column))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// First stage of check. Non-data connections pass. For data connections, the source's
        /// current metadata must match the arrow's input columns exactly, which catches a source
        /// that changed after mapping.
        /// </summary>
        private bool checkLeft()
        {
            if (!sourceItem.isOutputStep()) { return true; }
            if (!targetItem.isDataInputStep()) { return true; }

            if (sourceItem.isOutputStep() && targetItem.isDataInputStep())
            {
                if (isColumnMatchExact(sourceItem.getMetaData(), inputColumns))
                {
                    return true;
                }
                else
                {
                    error("Output from source does not match input columns/data types, refresh if necessary. (A01)");

                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Second stage of check. It needs at least one linker, and every linker's source must be
        /// an input column and its target an output column. The first failure logs its own code and
        /// stops.
        /// </summary>
        private bool checkMiddle()
        {
            if (!sourceItem.isOutputStep()) { return true; }
            if (!targetItem.isDataInputStep()) { return true; }

            if (sourceItem.isOutputStep() && targetItem.isDataInputStep())
            {
                if (columnLinkers.Count == 0)
                {
                    error("Column mappings not found. (A02)");
                    return false;
                }

                foreach (ColumnLinker item in columnLinkers)
                {
                    if (!isColumnContains(item.sourceColumn, inputColumns))
                    {
                        error("Mapped column does not exist on source. (A03)");
                        return false;
                    }
                    if (!isColumnContains(item.targetColumn, outputColumns))
                    {
                        error("Mapped column does not exist on target. (A04)");
                        return false;
                    }
                }

                return true;
            }
            error("Output from source does not match input columns/data types, refresh if necessary. (A100)");
            return false;
        }

        /// <summary>
        /// Third stage of check. The arrow's output must match the target's input exactly. For
        /// multi-input targets, which hold prefixed names, it is enough that every output column
        /// appears in the target's input.
        /// </summary>
        private bool checkRight()
        {
            if (!sourceItem.isOutputStep()) { return true; }
            if (!targetItem.isDataInputStep()) { return true; }

            if (isColumnMatchExact(outputColumns, targetItem.inputColumns))
            {
                return true;
            }

            if (sourceItem.isOutputStep())
            {
                if (targetItem.isInputStep2() || targetItem.isInputStepX())
                {
                    if (isSubsetOf(outputColumns, targetItem.inputColumns))
                    {
                        return true;
                    }
                }
            }

            error("Target step input does not match provided output columns/data types. (A100)");


            return false;
        }

        /// <summary>
        /// First disposes every other arrow joining the same two steps and logs each removal. Any
        /// exception in that scan ends it silently. It then validates, colours the line red on
        /// failure or black then black/blue on success, and redraws.
        /// </summary>
        public bool checkMapping() //<--- this is to test-sync the mapping
        {
            //<-- duplicate mapper control.
            //<--- dedupes any arrows to ensure only one arrow exists [only view back].

            try
            {
                foreach (UIElement element in canvas.Children)
                {
                    if (element is StepArrow)
                    {
                        StepArrow arrow = (StepArrow)element;
                        if (arrow.stepID != stepID)
                        {
                            if (arrow.sourceItem.stepID == sourceItem.stepID)
                            {
                                if (arrow.targetItem.stepID == targetItem.stepID)
                                {
                                    arrow.dispose();
                                    ((JobEditor)getOwner()).error("Removed duplicate transformer: " + arrow.stepID.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch {  }

            // check writes its own error lines to the status box, so callers only need the
            // returned flag.
            bool isPassed = check();

            //<-- fail condition, or is-my condition.
            if (!isPassed)
            {
                lineColor = Brushes.Red;
            }
            else
            {
                lineColor = Brushes.Black;
            }

            //<-- when matched to
            if (isPassed)
            {
                setArrowColor(); //<-- color the arrow
            }

            reDraw();

            return isPassed;
        }

        /// <summary>
        /// Stops at the first failing stage. Each stage logs a specific message, and a stage
        /// summary is added after it.
        /// </summary>
        private bool check()
        {
            if (!checkLeft())
            {
                error("Input Metadata Configuration Check Failed");
                return false;
            }
            if (!checkMiddle())
            {
                error("Internal Configuration Check Failed");
                return false;
            }
            if (!checkRight())
            {
                error("Output Metadata Configuration Check Failed");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The arrow's output columns are what it exposes as metadata to anything reading it like a
        /// step.
        /// </summary>
        public virtual List<ColumnMeta> getMetaData()
        {
            return outputColumns;
        }

        public void info(string message)
        {
            DateTime timeNow = DateTime.Now;

            // The path must be on a canvas inside a JobEditor window. A window of another type
            // makes the cast throw.
            JobEditor jEdit = (JobEditor)Window.GetWindow(VisualTreeHelper.GetParent(path));
            jEdit.statusbox.Text = jEdit.statusbox.Text + "\n" + timeNow.ToString() + "\tINFO: Mapper: " + sourceItem.getStepName() + "-->" + targetItem.getStepName() + " (" + stepID + ")\t" + message;
        }

        public void error(string message)
        {
            DateTime timeNow = DateTime.Now;

            JobEditor jEdit = (JobEditor)Window.GetWindow(VisualTreeHelper.GetParent(path));
            // Same line format as info, tagged ERROR, naming both steps and the arrow ID.
            jEdit.statusbox.Text = jEdit.statusbox.Text + "\n" + timeNow.ToString() + "\tERROR: Mapper: " + sourceItem.getStepName() + "-->" + targetItem.getStepName() + " (" + stepID + ")\t" + message;
        }

        private Window getOwner()
        {
            return Window.GetWindow(VisualTreeHelper.GetParent(path));
        }

        /// <summary>
        /// Any exception from the check, such as from a null list, counts as not pass-through.
        /// </summary>
        public bool isPassThroughArrow()
        {
            try
            {
                return isDirectMapping();
            }
            catch { return false; }
        }

        /// <summary>
        /// True only when input, output and linkers all have the same count, input and output match
        /// exactly, and every linker's endpoints exist. For example, input A,B, output A,B and
        /// linkers A→A, B→B pass; renaming output B to C fails.
        /// </summary>
        private bool isDirectMapping()
        {
            if (this.columnLinkers.Count != this.inputColumns.Count)
            {
                return false;
            }
            if (this.columnLinkers.Count != this.outputColumns.Count)
            {
                return false;
            }
            if (!isColumnMatchExact(this.inputColumns, this.outputColumns))
            {
                return false;
            }

            foreach (ColumnLinker item in columnLinkers)
            {
                if (!item.sourceExists(inputColumns) || !item.targetExists(outputColumns))
                {
                    return false;
                }
            }

            return true;
        }

        public void setArrowColor()
        {
            // Non-data connections keep their current colour; data connections become black for a
            // direct mapping and blue otherwise.
            if (sourceItem.isOutputStep() && targetItem.isDataInputStep())
            {
                if (isDirectMapping())
                {
                    this.lineColor = Brushes.Black; // Direct DDL, no ColumnMapper, good to go!
                }
                else
                {
                    this.lineColor = Brushes.Blue; //ColumnMapper passthough, mapping done.
                }
            }
        }

        /// <summary>
        /// For arrow 7 with source step "Load", this accepts "$7", "7" or "$7(Load)", using
        /// GlobalVariables.match for each comparison.
        /// </summary>
        public bool isStepId(String step_id_string)
        {
            if (GlobalVariables.match(step_id_string, "$" + stepID.ToString()))
            {
                return true;
            }
            if (GlobalVariables.match(step_id_string, stepID.ToString()))
            {
                return true;
            }
            if (GlobalVariables.match(step_id_string, "$" + stepID.ToString() + "(" + sourceItem.getStepName() + ")"))
            {
                return true;
            }
            return false;
        }

        public bool isStepId(int step_id)
        {
            return (step_id == stepID) ? true : false;
        }

        /// <summary>
        /// Serialises the given arrow into a fresh document and overwrites its three IDs. It then
        /// builds the copy through the XML constructor, which adds it to this arrow's canvas.
        /// Errors, such as steps with those IDs not being on the canvas, are shown in a message
        /// box.
        /// </summary>
        public void cloneStep(StepArrow sourceStep, int arrowStepID, int sourceStepID, int targetStepID)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-8", "no");
                doc.AppendChild(docNode);

                XmlNode stepArrowNode = doc.CreateElement("stepArrow");

                // The node is never attached to the document; it only needs the document to create
                // its child elements.
                sourceStep.updateStepArrow(ref doc, ref stepArrowNode);

                stepArrowNode.SelectSingleNode("stepID").InnerText = arrowStepID.ToString();
                stepArrowNode.SelectSingleNode("sourceStep").InnerText = sourceStepID.ToString();
                stepArrowNode.SelectSingleNode("targetStep").InnerText = targetStepID.ToString();

                StepArrow stepArrow = new StepArrow(canvas, ref doc, stepArrowNode);
                stepArrow.reDraw();
            }
            catch (Exception err)
            {
                MaestroMessageBox.Show("Clone Error", err, null);
            }
        }

        /// <summary>
        /// Returns this arrow's ID followed by the IDs its target step reports for its own chain,
        /// so the walk continues down the graph through the target.
        /// </summary>
        public List<int> getChainIDCollection()
        {
            var chainId = new List<int>();
            chainId.Add(stepID);
            foreach (int targetChildItem in targetItem.getChainIDCollection())
            {
                chainId.Add(targetChildItem);
            }
            return chainId;
        }
    }
}
