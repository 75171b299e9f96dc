/*
 * Shows an editor for mapping one step's input columns to another step's columns on a single
 * canvas. Input columns sit at left offset 10 and output columns at left offset 510, and that
 * offset alone tells the two sides apart in every lookup, count and getter. Links are
 * ColumnLinkerPath elements on the same canvas: clicking a left column and then a right column
 * adds one, and each target name takes at most one link. The constructors fill both sides and
 * replay saved links, and the refresh and push actions rebuild a side from step metadata. After OK
 * or Cancel hides the window, the caller reads okPressed, inputPushed and the three getters.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common
{
    public partial class StepArrowWindow : Window
    {
        /// <summary>
        /// Left column picked by the first click, waiting for a right-side click to complete a
        /// link; null when no link is pending.
        /// </summary>
        private DataColumn sourceSelected;

        /// <summary>
        /// Set to true only after check() passes on OK; Cancel resets it to false.
        /// </summary>
        public bool okPressed = false;

        private StepItem targetStep = null;
        private StepItem sourceStep = null;
        /// <summary>
        /// Set once inputPush_Click has replaced the output columns with copies of the source
        /// step's columns.
        /// </summary>
        public bool inputPushed = false;
        /// <summary>
        /// Clones of the incoming links, taken by the second constructor so the refresh branches
        /// can reapply them after clearMapping has removed every path.
        /// </summary>
        List<ColumnLinker> existingLinks = new List<ColumnLinker>();
        /// <summary>
        /// Builds the left side from inputColumns and the right side from outputColumns, then
        /// redraws each saved link whose source and target names are both still present on their
        /// sides. Links naming a missing column are dropped without notice. Columns must be added
        /// before the links, because the lookups scan the canvas.
        /// </summary>
        public StepArrowWindow(List<ColumnMeta> inputColumns, List<ColumnMeta> outputColumns, List<ColumnLinker> columnLinkers, StepItem source_step, StepItem target_step, int stepId)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.Title = "Mapping ($" + stepId.ToString() + ")";
            this.targetStep = target_step;
            this.sourceStep = source_step;


            foreach (var col in inputColumns)
            {
                addInputColumn(col.getDataColumn());
            }

            foreach (var col in outputColumns)
            {
                addOutputColumn(col.getDataColumn());
            }

            foreach (var col in columnLinkers)
            {
                DataColumn inCol = getInputDataColumn(col.sourceColumn);
                DataColumn outCol = getOutputDataColumn(col.targetColumn);

                if (inCol != null && outCol != null)
                {
                    // addPath skips a link whose target name is already linked, so duplicate saved
                    // links yield a single path.
                    addPath(inCol, outCol);
                }
            }
            // Handled in the tunnelling preview phase, so the canvas sees the click before the
            // column control under the pointer does.
            canvas.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(canvas_PreviewMouseLeftButtonDown);
        }

        /// <summary>
        /// Same layout as the first constructor, but columnLinkers may be null, and either side can
        /// then be rebuilt from live step metadata. A null columnLinkers means there is no saved
        /// mapping, so after a refresh columns are linked by name alone. A non-null but empty list
        /// leaves the refreshed window unlinked.
        /// </summary>
        public StepArrowWindow(List<ColumnMeta> inputColumns, List<ColumnMeta> outputColumns, List<ColumnLinker> columnLinkers, StepItem source_step, StepItem target_step, int stepId, bool refreshInput, bool refreshOutput)
        {
            InitializeComponent();
            this.Title = "Mapping ($" + stepId.ToString() + ")";
            this.targetStep = target_step;
            this.sourceStep = source_step;

            if (columnLinkers != null)
            foreach (ColumnLinker link in columnLinkers)
            {
                existingLinks.Add(link.clone());
            }
            

            foreach (var col in inputColumns)
            {
                addInputColumn(col.getDataColumn());
            }

            foreach (var col in outputColumns)
            {
                addOutputColumn(col.getDataColumn());
            }

            if (columnLinkers != null)
            foreach (var col in columnLinkers)
            {
                DataColumn inCol = getInputDataColumn(col.sourceColumn);
                DataColumn outCol = getOutputDataColumn(col.targetColumn);

                if (inCol != null && outCol != null)
                {
                    addPath(inCol, outCol);
                }
            }
            canvas.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(canvas_PreviewMouseLeftButtonDown);

            if (refreshInput)
            {

                // Replaces the left side with the source step's current metadata; clearInput
                // inside it already removes every link, because the old columns are gone.
                inputRefresh_Click(new object(), new RoutedEventArgs());
                clearMapping();

                if (columnLinkers != null)
                {
                    if (columnLinkers.Count > 0)
                    {
                        // A saved link is restored only if both of its column names still exist
                        // after the refresh; a link from a column no longer in the source metadata
                        // is lost.
                        foreach (ColumnLinker link in existingLinks)
                        {
                            DataColumn inCol = getInputDataColumn(link.sourceColumn);
                            DataColumn outCol = getOutputDataColumn(link.targetColumn);

                            if (inCol != null && outCol != null)
                            {
                                addPath(inCol, outCol);
                            }
                        }
                    }
                }
                else
                {
                    // No saved mapping at all: link each left column to the first right column
                    // with a matching name, ignoring data type.
                    mappingMatchImplicit_Click(new object(), new RoutedEventArgs());
                }
            }
            if (refreshOutput)
            {

                // Rebuilds the right side from the target's metadata or from a copy of the inputs,
                // then runs a name-and-type match whose links the next clearMapping discards.
                outputRefresh_Click(new object(), new RoutedEventArgs());
                clearMapping();

                if (columnLinkers != null)
                {
                    if (columnLinkers.Count > 0)
                    {
                        foreach (ColumnLinker link in existingLinks)
                        {
                            DataColumn inCol = getInputDataColumn(link.sourceColumn);
                            DataColumn outCol = getOutputDataColumn(link.targetColumn);

                            if (inCol != null && outCol != null)
                            {
                                addPath(inCol, outCol);
                            }
                        }
                    }
                }
                else
                {
                    // Same name-only fallback as for the input refresh.
                    mappingMatchImplicit_Click(new object(), new RoutedEventArgs());
                }

            }
        }

        /// <summary>
        /// Deactivates every column, blanks the status label and drops the pending source, which
        /// returns the two-click sequence to its start.
        /// </summary>
        private void clearActivated()
        {
            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    DataColumn column = (DataColumn)child;
                    column.activate(false);
                }
            }
            info("");
            sourceSelected = null;
        }

        /// <summary>
        /// Two-click linking: a left column becomes the pending source, replacing any earlier one.
        /// A right column completes a link only while a source is pending. A click on no column
        /// cancels, and a right-column click with no pending source does nothing.
        /// </summary>
        private void canvas_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DataColumn clickedColumn = getDataColumn(e.GetPosition(canvas));
            if (clickedColumn != null)
            {
                if (clickedColumn.isLeft)
                {
                    // Clear previous activation
                    clearActivated();

                    // Activate clicked
                    sourceSelected = clickedColumn;
                    info("Link From: " + clickedColumn.tbColumnName.Text);
                    sourceSelected.activate(true);
                }
                else
                {
                    // Add new path 
                    if (sourceSelected != null)
                    {
                        // Add Path;
                        addPath(sourceSelected, clickedColumn);
                        clearActivated();
                        info("");
                    }
                }
            }
            else
            {
                clearActivated();
            }
        }

        /// <summary>
        /// Returns false only when either column is null. It returns true both when a path is
        /// created and when one is skipped because its target name is already linked, so callers
        /// cannot tell those cases apart.
        /// </summary>
        private bool addPath(DataColumn source, DataColumn target)
        {
            if (source == null || target == null)
            {
                return false;
            }

            if (!linkTargetExists(target))
            {
                // The new path is not stored here; later lookups find paths by scanning
                // canvas.Children for ColumnLinkerPath elements.
                new ColumnLinkerPath(source, target, canvas);
                return true;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Compares by name only, through GlobalVariables.match, against the target of each path on
        /// the canvas. This keeps at most one link per output name, even when the same name appears
        /// twice on the right.
        /// </summary>
        private bool linkTargetExists(DataColumn column)
        {
            foreach (UIElement child in canvas.Children)
            {
                if (child is ColumnLinkerPath)
                {
                    ColumnLinkerPath path = (ColumnLinkerPath)child;
                    if (GlobalVariables.match(column.tbColumnName.Text, path.targetColumn.tbColumnName.Text))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Returns the first column in canvas.Children order whose contains() accepts the point, or
        /// null over empty space; the point is in canvas coordinates.
        /// </summary>
        private DataColumn getDataColumn(Point p)
        {
            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    DataColumn dataColumn = (DataColumn)child;
                    if (dataColumn.contains(p))
                    {
                        return dataColumn;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first left-side column (offset 10) whose name matches, or null; right-side
        /// columns with the same name are ignored.
        /// </summary>
        private DataColumn getInputDataColumn(string columnName)
        {
            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    DataColumn dataColumn = (DataColumn)child;
                    if (GlobalVariables.match(dataColumn.tbColumnName.Text, columnName))
                    {
                        if (dataColumn.Margin.Left == 10)
                        {
                            return dataColumn;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Like the name-only overload, but the data type must match too; used by the explicit
        /// match.
        /// </summary>
        private DataColumn getInputDataColumn(string columnName, string dataType)
        {
            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    DataColumn dataColumn = (DataColumn)child;
                    if (GlobalVariables.match(dataColumn.tbColumnName.Text, columnName) && GlobalVariables.match(dataColumn.dataType, dataType))
                    {
                        if (dataColumn.Margin.Left == 10)
                        {
                            return dataColumn;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Right-side counterpart: offset 510, first match in canvas order, null if none.
        /// </summary>
        private DataColumn getOutputDataColumn(string columnName)
        {
            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    DataColumn dataColumn = (DataColumn)child;
                    if (GlobalVariables.match(dataColumn.tbColumnName.Text, columnName))
                    {
                        if (dataColumn.Margin.Left == 510)
                        {
                            return dataColumn;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Name-and-type lookup on the right side, used by mappingMatchExplicit_Click.
        /// </summary>
        private DataColumn getOutputDataColumn(string columnName, string dataType)
        {
            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    DataColumn dataColumn = (DataColumn)child;
                    if (GlobalVariables.match(dataColumn.tbColumnName.Text, columnName) && GlobalVariables.match(dataColumn.dataType, dataType))
                    {
                        if (dataColumn.Margin.Left == 510)
                        {
                            return dataColumn;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// The top is 30 units per counted left-side column plus 40; for example, 2 counted gives
        /// 100. The two count calls afterwards run only for their side effect of growing the canvas
        /// height.
        /// </summary>
        private void addInputColumn(DataColumn column)
        {
            canvas.Children.Add(column);
            column.Margin = new Thickness(10, getPositionInput(), 0, 0);
            column.setLeft();
            getInputCount();
            getOutputCount();
        }
        private void addOutputColumn(DataColumn column)
        {
            canvas.Children.Add(column);
            // Same placement on the right at offset 510, 30 units per counted right-side column.
            column.Margin = new Thickness(510, getPositionOutput(), 0, 0);
            column.setRight();
            getInputCount();
            getOutputCount();
        }

        private int getPositionInput()
        {
            return (getInputCount()) * 30 + 40;
        }
        private int getPositionOutput()
        {
            return (getOutputCount()) * 30 + 40;
        }
        /// <summary>
        /// Counts left-side columns and, as a side effect, raises the canvas height to 31 units per
        /// column plus 40 without ever lowering it; 6 inputs need 226.
        /// </summary>
        private int getInputCount()
        {
            int inColCount = 0;
            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    if (((DataColumn)child).Margin.Left == 10)
                    {
                        inColCount = inColCount + 1;
                    }
                }
            }

            if (this.canvas.Height < (inColCount * 31 + 40))
            {
                this.canvas.Height = inColCount * 31 + 40;
            }

            return inColCount;
        }
        /// <summary>
        /// Same count for the right side, but the canvas grows by 35 units per column plus 40, so 6
        /// outputs need 250. Since neither count lowers the height, the taller need of the two
        /// sides wins.
        /// </summary>
        private int getOutputCount()
        {
            int outColCount = 0;
            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    if (((DataColumn)child).Margin.Left == 510)
                    {
                        outColCount = outColCount + 1;
                    }
                }
            }
            if (this.canvas.Height < (outColCount * 35 + 40))
            {
                this.canvas.Height = outColCount * 35 + 40;
            }
            return outColCount;
        }
        private int getMappingCount()
        {
            int pathCount = 0;
            foreach (UIElement child in canvas.Children)
            {
                if (child is ColumnLinkerPath)
                {
                    pathCount = pathCount + 1;
                }
            }
            return pathCount;
        }
        private void info(string message)
        {
            linkMessage.Content = message;
        }

        private void grid2_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            clearActivated();
        }

        /// <summary>
        /// Checks, in order, for at least one input column, one output column and one link. The
        /// first failure shows a message box and leaves the window open.
        /// </summary>
        private bool check()
        {
            if (this.getInputCount() <= 0)
            {
                MessageBox.Show("No input columns", "Error");
                return false;
            }

            if (this.getOutputCount() <= 0)
            {
                MessageBox.Show("No output columns", "Error");
                return false;
            }

            if (this.getMappingCount() <= 0)
            {
                MessageBox.Show("No mapping", "Error");
                return false;
            }

            return true;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                okPressed = true;
                // Hidden rather than closed, so the canvas children stay in place for
                // getInputList, getOutputList and getMappingList.
                Hide();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }

        /// <summary>
        /// Returns the ColumnMeta of each left-side column in canvas order, which is the order the
        /// columns were added.
        /// </summary>
        public List<ColumnMeta> getInputList()
        {
            List<ColumnMeta> all = new List<ColumnMeta>();

            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    DataColumn col = (DataColumn)child;
                    if (col.Margin.Left == 10)
                    {
                        all.Add(col.getColumnMeta());
                    }
                }
            }

            return all;
        }

        public List<ColumnMeta> getOutputList()
        {
            List<ColumnMeta> all = new List<ColumnMeta>();

            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    DataColumn col = (DataColumn)child;
                    if (col.Margin.Left == 510)
                    {
                        all.Add(col.getColumnMeta());
                    }
                }
            }

            return all;
        }
        /// <summary>
        /// Returns one ColumnLinker per path on the canvas, in canvas order.
        /// </summary>
        public List<ColumnLinker> getMappingList()
        {
            List<ColumnLinker> all = new List<ColumnLinker>();

            foreach (UIElement child in canvas.Children)
            {
                if (child is ColumnLinkerPath)
                {
                    ColumnLinkerPath path = (ColumnLinkerPath)child;
                    all.Add(path.getColumnLinker());
                }
            }
            return all;
        }
        /// <summary>
        /// Returns a separate list, so callers can remove these columns from canvas.Children while
        /// iterating over it.
        /// </summary>
        private List<DataColumn> getSourceColumns()
        {
            List<DataColumn> all = new List<DataColumn>();

            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    DataColumn col = (DataColumn)child;
                    if (col.Margin.Left == 10)
                    {
                        all.Add(col);
                    }
                }
            }

            return all;
        }

        private List<DataColumn> getTargetColumns()
        {
            List<DataColumn> all = new List<DataColumn>();

            foreach (UIElement child in canvas.Children)
            {
                if (child is DataColumn)
                {
                    DataColumn col = (DataColumn)child;
                    if (col.Margin.Left == 510)
                    {
                        all.Add(col);
                    }
                }
            }

            return all;
        }
        /// <summary>
        /// Returns a snapshot list, which lets clearMapping dispose paths while looping over it.
        /// </summary>
        public List<ColumnLinkerPath> getMappingListPath()
        {
            List<ColumnLinkerPath> all = new List<ColumnLinkerPath>();

            foreach (UIElement child in canvas.Children)
            {
                if (child is ColumnLinkerPath)
                {
                    ColumnLinkerPath path = (ColumnLinkerPath)child;
                    all.Add(path);
                }
            }
            return all;
        }

        /// <summary>
        /// Links are removed first because each path refers to columns on both sides; removing only
        /// the columns would leave paths pointing at columns no longer on the canvas.
        /// </summary>
        private void clearInput()
        {
            clearMapping();
            foreach (DataColumn col in getSourceColumns())
            {
                canvas.Children.Remove(col);
            }
        }

        private void clearOutput()
        {
            clearMapping();
            foreach (DataColumn col in getTargetColumns())
            {
                canvas.Children.Remove(col);
            }
        }

        /// <summary>
        /// Removes every link through the path's own dispose; the columns stay in place.
        /// </summary>
        private void clearMapping()
        {
            foreach (ColumnLinkerPath path in getMappingListPath())
            {
                path.dispose();
            }
        }

        /// <summary>
        /// Replaces the left side with the source step's current metadata; all links are lost and
        /// none are re-created here.
        /// </summary>
        private void inputRefresh_Click(object sender, RoutedEventArgs e)
        {
            clearInput();
            foreach (ColumnMeta col in sourceStep.getMetaData())
            {
                this.addInputColumn(col.getDataColumn());
            }

        }
        /// <summary>
        /// Replaces the right side with copies of the source step's columns, links each input to
        /// the output with the same name and data type, and records the push in inputPushed.
        /// </summary>
        private void inputPush_Click(object sender, RoutedEventArgs e)
        {
            clearOutput();
            foreach (ColumnMeta col in sourceStep.getMetaData())
            {
                this.addOutputColumn(col.getDataColumn());
            }
            mappingMatchExplicit_Click(sender, e);
            inputPushed = true;
        }

        private void mappingClear_Click(object sender, RoutedEventArgs e)
        {
            clearMapping();
        }
        /// <summary>
        /// Links each left column to the first right column with a matching name and data type.
        /// Targets that are already linked are skipped by addPath, so running it again adds
        /// nothing.
        /// </summary>
        private void mappingMatchExplicit_Click(object sender, RoutedEventArgs e)
        {

            foreach (DataColumn inCol in getSourceColumns())
            {
                DataColumn outCol = getOutputDataColumn(inCol.tbColumnName.Text, inCol.dataType);

                if (inCol != null && outCol != null)
                {
                    addPath(inCol, outCol);
                }
            }

        }

        /// <summary>
        /// Name-only variant: columns whose data types differ still get linked.
        /// </summary>
        private void mappingMatchImplicit_Click(object sender, RoutedEventArgs e)
        {

            foreach (DataColumn inCol in getSourceColumns())
            {
                DataColumn outCol = getOutputDataColumn(inCol.tbColumnName.Text);

                if (inCol != null && outCol != null)
                {
                    addPath(inCol, outCol);
                }
            }

        }

        /// <summary>
        /// Chooses where the right side comes from. A temp or create step among the table-type
        /// targets uses its own metadata, or copies the inputs if it has none. Any other table-type
        /// target uses its metadata, and every other target copies the inputs. Each branch ends
        /// with a name-and-type match; after inputPush_Click that second match adds nothing, since
        /// every target it could link is already linked.
        /// </summary>
        private void outputRefresh_Click(object sender, RoutedEventArgs e)
        {

            if (isTargetTableStep())
            {
                if (targetStep.isTempDataStep() || targetStep.isCreateDataStep())
                {
                    List<ColumnMeta> cols = targetStep.getMetaData();
                    if (GlobalVariables.isNullOrEmpty(cols))
                    {
                        inputPush_Click(sender, e);
                        mappingMatchExplicit_Click(sender, e);
                    }
                    else
                    {
                        clearOutput();
                        foreach (ColumnMeta col in cols)
                        {
                            this.addOutputColumn(col.getDataColumn());
                        }
                        mappingMatchExplicit_Click(sender, e);
                    }
                    return;
                }
            }
            if (isTargetTableStep())
            {

                List<ColumnMeta> cols = targetStep.getMetaData();
                clearOutput();
                foreach (ColumnMeta col in cols)
                {
                    this.addOutputColumn(col.getDataColumn());
                }
                mappingMatchExplicit_Click(sender, e);
                return;


            }
            else
            {
                inputPush_Click(sender, e);
                mappingMatchExplicit_Click(sender, e);
                return;
            }
        }
        /// <summary>
        /// True only for input or output steps whose type matches table, dataframe or scd1; for any
        /// other step the type is not examined.
        /// </summary>
        private bool isTargetTableStep()
        {
            if (!targetStep.isInputOrOutputStep())
            {
                return false;
            }
            if (GlobalVariables.match(targetStep.getStepType(), "table"))
            {
                return true;
            }
            if (GlobalVariables.match(targetStep.getStepType(), "dataframe"))
            {
                return true;
            }
            if (GlobalVariables.match(targetStep.getStepType(), "scd1"))
            {
                return true;
            }
            return false;
        }
    }
}
