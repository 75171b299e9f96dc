/*
 * Provides the base step control for a job canvas: it holds input, transit and output column
 * lists, a column mapper, flags and a context menu. It writes itself to a step XML node and
 * rebuilds itself from one. One constructor places a new step with an auto-assigned ID. The other
 * reads back every element that updateStep writes, so the two must keep the same element names.
 * Derived steps override the virtual is*Step predicates, the check hooks, showInterface and the
 * stepDetail pair, which showInterfacePre joins by refreshing inputs, opening the editor, then
 * validating. Arrows are found by scanning the shared canvas children for matching step IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Windows.Ink;
using System.Diagnostics;
using System.Windows.Threading;
using System.Xml;
using BRALEVAN.Steps;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;

namespace BRALEVAN.UserControls
{
    public partial class StepItem : CanvasItem
    {
        /// <summary>
        /// Set once by a constructor and then used for the icon, tooltips, log lines and the
        /// scd2/scd4 exemptions in checkRight.
        /// </summary>
        protected string stepType = "";
        /// <summary>
        /// The spy settings are kept as strings and are written to and read from the step XML
        /// verbatim, with no parsing.
        /// </summary>
        public String spyRecordLimit = "500";
        public String spyCollectCountStatistics = "False";
        public String spyCollectAllColumnStatistics = "False";
        public String spyCollectQueryPlan = "True";
        /// <summary>
        /// The three column lists are created in both constructors. The copy helpers below fill one
        /// list with clones from another, and the transit list sits between input and output.
        /// </summary>
        public List<MetaData.ColumnMeta> outputColumns;
        public List<MetaData.ColumnMeta> inputColumns;
        public List<MetaData.ColumnMeta> transitColumns;
        /// <summary>
        /// Holds the source/target link pairs that are saved under the mapper element and reloaded
        /// by the XML constructor.
        /// </summary>
        public MetaData.ColumnMapper columnMapper = new MetaData.ColumnMapper();
        /// <summary>
        /// These items are public, so other code can reach them; enablePreview and disablePreview
        /// toggle previewItem.
        /// </summary>
        public MenuItem editItem, renameItem, deleteItem, previewItem, stepIdItem, stepHelpItem, copyItem, chainReactionItem;
        private MenuItem spyItem, spyOnItem, spyOffItem, restartabilityConfiguration, wmItem, wmOnItem, wmOffItem;
        private ContextMenu stepItemMenu;
        /// <summary>
        /// The rerun defaults of 60 stay in place unless the XML rerun group or the restartability
        /// dialog replaces them.
        /// </summary>
        public int newStepID, rMaxRunCount = 60, rInterval = 60;
        public bool isSpyEnabled = false;
        public bool isWatermarkEnabled = false;
        public bool isAutoRerun = false;
        /// <summary>
        /// Holds the possibly shortened display name, rebuilt on each mouse enter for the tooltip.
        /// </summary>
        private string newName = "";
        /// <summary>
        /// When this is set, showInterfacePre runs it and returns without opening the editor or
        /// validating.
        /// </summary>
        public Action compareOnActivate;
        public string getStepType()
        {
            return this.stepType;
        }
        public string getStepName()
        {
            // The step name lives only in the itemName text block, so renaming a step just changes
            // that text.
            return this.itemName.Text;
        }
        public void setStepName(string step_name)
        {
            this.itemName.Text = step_name;
        }
        public int getStepID()
        {
            return this.stepID;
        }
        public double getXLoc()
        {
            return this.getX();
        }
        public double getYLoc()
        {
            return this.getY();
        }
        /// <summary>
        /// Moves steps whose box lies partly outside the canvas into columns to the right of the
        /// rightmost in-bounds step, then redraws the arrows attached to them. It returns the names
        /// of the moved steps. The list is empty when nothing moved, and it holds whatever had been
        /// gathered when any exception is caught.
        /// </summary>
        public static List<string> recoverOffCanvasSteps(Canvas canvas)
        {
            List<string> recoveredNames = new List<string>();
            try
            {
                double canvasWidth = canvas.Width;
                double canvasHeight = canvas.Height;
                // A canvas with no set size is treated as 5000 by 3000, so the bounds test below
                // still has limits.
                if (double.IsNaN(canvasWidth) || canvasWidth <= 0d)
                    canvasWidth = 5000d;
                if (double.IsNaN(canvasHeight) || canvasHeight <= 0d)
                    canvasHeight = 3000d;
                List<StepItem> steps = new List<StepItem>();
                foreach (UIElement item in canvas.Children)
                {
                    if (item is StepItem)
                        steps.Add((StepItem)item);
                }
                if (steps.Count == 0)
                    return recoveredNames;
                List<StepItem> offCanvasSteps = new List<StepItem>();
                double maxX = 0d;
                foreach (StepItem step in steps)
                {
                    // A step with no explicit size counts as 400 by 90 for the bounds test.
                    double stepWidth = double.IsNaN(step.Width) ? 400d : step.Width;
                    double stepHeight = double.IsNaN(step.Height) ? 90d : step.Height;
                    double x = step.getX();
                    double y = step.getY();
                    // A step is off-canvas when its top-left corner is negative or its far edge
                    // passes the canvas edge. Only in-bounds steps feed maxX, so if every step is
                    // off-canvas, maxX stays 0 and placement starts at x = 300.
                    if (x < 0d || y < 0d || x > canvasWidth - stepWidth || y > canvasHeight - stepHeight)
                        offCanvasSteps.Add(step);
                    else if (x > maxX)
                        maxX = x;
                }
                if (offCanvasSteps.Count == 0)
                    return recoveredNames;
                // Worked example: with maxX 1200 on a 5000-wide canvas, startX = min(1500, 4550) =
                // 1500. The cap keeps a column at least 450 from the right edge.
                double startX = Math.Min(maxX + 300d, canvasWidth - 450d);
                double columnSpacing = 300d;
                double rowSpacing = 120d;
                double startY = 100d;
                double posX = startX;
                double posY = startY;
                foreach (StepItem step in offCanvasSteps)
                {
                    // Rows are 120 apart from y = 100. On a 3000-high canvas the wrap fires when
                    // posY would reach 2860, which is past 2800. Each column therefore holds 23
                    // steps before moving 300 to the right, still capped at canvasWidth - 450.
                    if (posY > canvasHeight - 200d)
                    {
                        posY = startY;
                        posX = Math.Min(posX + columnSpacing, canvasWidth - 450d);
                    }
                    step.setMarginExact(posX, posY);
                    recoveredNames.Add(step.getStepName());
                    posY += rowSpacing;
                }
                // An arrow's end points follow its steps, so any arrow whose source or target was
                // moved is redrawn. Arrows with either end unset are skipped.
                foreach (UIElement item in canvas.Children)
                {
                    if (item is StepArrow)
                    {
                        StepArrow arrow = (StepArrow)item;
                        if (arrow.sourceItem != null && arrow.targetItem != null)
                        {
                            if (offCanvasSteps.Contains(arrow.sourceItem) || offCanvasSteps.Contains(arrow.targetItem))
                                arrow.reDraw();
                        }
                    }
                }
            }
            catch
            {
            }
            return recoveredNames;
        }
        /// <summary>
        /// Creates a new step of the given type at the given canvas point. Its name defaults to the
        /// type text and its ID is one more than the highest step or arrow ID on the canvas.
        /// </summary>
        public StepItem(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas)
        {
            InitializeComponent();
            this.outputColumns = new List<MetaData.ColumnMeta>();
            this.inputColumns = new List<MetaData.ColumnMeta>();
            this.transitColumns = new List<MetaData.ColumnMeta>();
            // Builds the menu and wires handlers on stepBtn and imgSpy, so it must follow
            // InitializeComponent.
            this.initGeneralProperty();
            this.stepType = step_type;
            this.itemName.Text = stepType;
            this.autoAssignStepID();
            this.setMargin(xLocation, yLocation);
            // setImage reads stepType, so it has to run after stepType is assigned.
            this.setImage();
            this.stepBtn.MouseEnter += new MouseEventHandler(stepBtn_MouseEnter);
            // Both flags still hold their field initializers of false here, so this pass runs the
            // OFF handlers and hides both the spy and watermark icons.
            if (this.isSpyEnabled)
                this.spyOnItem_Click(null, null);
            else
                this.spyOffItem_Click(null, null);
            if (this.isWatermarkEnabled)
                this.wmOnItem_Click(null, null);
            else
                this.wmOffItem_Click(null, null);
        }
        /// <summary>
        /// Rebuilds the tooltip on every hover. A name longer than 20 characters keeps its first 19
        /// plus "..": a 25-character name shows 19 characters and "..". Steps that are output or
        /// data-input steps also show their input and output column counts.
        /// </summary>
        void stepBtn_MouseEnter(object sender, MouseEventArgs e)
        {
            if (this.itemName.Text.Length > 20)
                newName = this.itemName.Text.Substring(0, 19) + "..";
            else
                newName = this.itemName.Text;
            if (this.isOutputStep() || this.isInputStep1() || this.isInputStep2() || this.isInputStepX())
                stepBtn.ToolTip = stepType + " (" + newName + "), ID: " + this.stepID.ToString() + ", Input Columns: " + this.inputColumns.Count.ToString() + ", Output Columns: " + this.outputColumns.Count.ToString();
            else
                stepBtn.ToolTip = stepType + " (" + newName + "), ID: " + this.stepID.ToString();
        }
        /// <summary>
        /// Rebuilds a step from a node written by updateStep. stepType, stepID, stepName, xLoc,
        /// yLoc and the three column containers are required: a missing or empty one leaves
        /// SelectSingleNode returning null, and reading .Value then throws. The spy, watermark,
        /// rerun, cTags and mapper parts are optional and sit in their own try blocks.
        /// </summary>
        public StepItem(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas)
        {
            InitializeComponent();
            this.outputColumns = new List<MetaData.ColumnMeta>();
            this.inputColumns = new List<MetaData.ColumnMeta>();
            this.transitColumns = new List<MetaData.ColumnMeta>();
            this.initGeneralProperty();
            // The text() selection means an empty element has no text node. An empty step name,
            // for example, cannot be loaded.
            stepType = stepNode.SelectSingleNode("./stepType/text()").Value.ToString();
            stepID = int.Parse(stepNode.SelectSingleNode("./stepID/text()").Value.ToString());
            itemName.Text = stepNode.SelectSingleNode("./stepName/text()").Value.ToString();
            // double.Parse uses the current culture, the same culture that ToString uses when
            // updateStep writes these values.
            double xLoc = double.Parse(stepNode.SelectSingleNode("./xLoc/text()").Value.ToString());
            double yLoc = double.Parse(stepNode.SelectSingleNode("./yLoc/text()").Value.ToString());
            try
            {
                // Fields are assigned in order. If a later spy element is missing, the earlier
                // ones are already set, the rest keep their defaults, and the icon call in this
                // block is skipped.
                this.isSpyEnabled = GlobalVariables.isTrue(stepNode.SelectSingleNode("./isSpyEnabled/text()").Value.ToString());
                this.spyRecordLimit = stepNode.SelectSingleNode("./spyRecordLimit/text()").Value.ToString();
                this.spyCollectCountStatistics = stepNode.SelectSingleNode("./spyCollectCountStatistics/text()").Value.ToString();
                this.spyCollectAllColumnStatistics = stepNode.SelectSingleNode("./spyCollectAllColumnStatistics/text()").Value.ToString();
                this.spyCollectQueryPlan = stepNode.SelectSingleNode("./spyCollectQueryPlan/text()").Value.ToString();
                if (this.isSpyEnabled)
                    this.spyOnItem_Click(null, null);
                else
                    this.spyOffItem_Click(null, null);
            }
            catch
            {
            }
            try
            {
                this.isWatermarkEnabled = GlobalVariables.isTrue(stepNode.SelectSingleNode("./isWatermarkEnabled/text()").Value.ToString());
                if (this.isWatermarkEnabled)
                    this.wmOnItem_Click(null, null);
                else
                    this.wmOffItem_Click(null, null);
            }
            catch
            {
            }
            try
            {
                // If rInterval fails to parse, rMaxRunCount also keeps its default of 60, because
                // the block stops at the first failure.
                this.isAutoRerun = GlobalVariables.isTrue(stepNode.SelectSingleNode("./isAutoRerun/text()").Value.ToString());
                this.rInterval = int.Parse(stepNode.SelectSingleNode("./rInterval/text()").Value.ToString());
                this.rMaxRunCount = int.Parse(stepNode.SelectSingleNode("./rMaxRunCount/text()").Value.ToString());
            }
            catch
            {
            }
            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 10.5 becomes 10
            // and 11.5 becomes 12.
            int x = System.Convert.ToInt32(xLoc);
            int y = System.Convert.ToInt32(yLoc);
            // The step-specific detail goes to the virtual hook before the columns are loaded. The
            // base hook ignores the node, and its boolean result is not used here.
            XmlNode stepDetailNode = stepNode.SelectSingleNode("stepDetail");
            initStepDetail(stepDetailNode);
            XmlNode inputColumnsNode = stepNode.SelectSingleNode("./inputColumns");
            XmlNode outputColumnsNode = stepNode.SelectSingleNode("./outputColumns");
            XmlNode transitColumnsNode = stepNode.SelectSingleNode("./transitColumns");

            // All fields of a column are required except cTags. columnExpression is read only when
            // isExpression is true, so a non-expression column may have an empty columnExpression
            // element.
            foreach (XmlNode node in inputColumnsNode.SelectNodes("column"))
            {
                MetaData.ColumnMeta column = new MetaData.ColumnMeta(node.SelectSingleNode("./columnName/text()").Value.ToString(), node.SelectSingleNode("./dataType/text()").Value.ToString());
                column.isExpression = GlobalVariables.isTrue(node.SelectSingleNode("./isExpression/text()").Value.ToString());
                if (column.isExpression) column.columnExpression = node.SelectSingleNode("./columnExpression/text()").Value.ToString();
                column.isDistribute = GlobalVariables.isTrue(node.SelectSingleNode("./isDistribute/text()").Value.ToString());
                column.isOrganize = GlobalVariables.isTrue(node.SelectSingleNode("./isOrganize/text()").Value.ToString());
                column.isKey = GlobalVariables.isTrue(node.SelectSingleNode("./isKey/text()").Value.ToString());
                column.isIdentity = GlobalVariables.isTrue(node.SelectSingleNode("./isIdentity/text()").Value.ToString());
                column.isSecure = GlobalVariables.isTrue(node.SelectSingleNode("./isSecure/text()").Value.ToString());
                column.isPseudo = GlobalVariables.isTrue(node.SelectSingleNode("./isPseudo/text()").Value.ToString());
                column.sqlType = int.Parse(node.SelectSingleNode("./sqlType/text()").Value.ToString());
                column.length = int.Parse(node.SelectSingleNode("./length/text()").Value.ToString());
                column.scale = int.Parse(node.SelectSingleNode("./scale/text()").Value.ToString());
                // A missing or empty cTags element leaves the ColumnMeta default in place.
                try
                {
                    column.cTags = node.SelectSingleNode("./cTags/text()").Value.ToString();
                }
                catch
                {
                }

                this.inputColumns.Add(column);
            }

            foreach (XmlNode node in transitColumnsNode.SelectNodes("column"))
            {
                MetaData.ColumnMeta column = new MetaData.ColumnMeta(node.SelectSingleNode("./columnName/text()").Value.ToString(), node.SelectSingleNode("./dataType/text()").Value.ToString());
                column.isExpression = GlobalVariables.isTrue(node.SelectSingleNode("./isExpression/text()").Value.ToString());
                if (column.isExpression) column.columnExpression = node.SelectSingleNode("./columnExpression/text()").Value.ToString();
                column.isDistribute = GlobalVariables.isTrue(node.SelectSingleNode("./isDistribute/text()").Value.ToString());
                column.isOrganize = GlobalVariables.isTrue(node.SelectSingleNode("./isOrganize/text()").Value.ToString());
                column.isKey = GlobalVariables.isTrue(node.SelectSingleNode("./isKey/text()").Value.ToString());
                column.isIdentity = GlobalVariables.isTrue(node.SelectSingleNode("./isIdentity/text()").Value.ToString());
                column.isSecure = GlobalVariables.isTrue(node.SelectSingleNode("./isSecure/text()").Value.ToString());
                column.isPseudo = GlobalVariables.isTrue(node.SelectSingleNode("./isPseudo/text()").Value.ToString());
                column.sqlType = int.Parse(node.SelectSingleNode("./sqlType/text()").Value.ToString());
                column.length = int.Parse(node.SelectSingleNode("./length/text()").Value.ToString());
                column.scale = int.Parse(node.SelectSingleNode("./scale/text()").Value.ToString());
                try
                {
                    column.cTags = node.SelectSingleNode("./cTags/text()").Value.ToString();
                }
                catch
                {
                }
                this.transitColumns.Add(column);
            }

            foreach (XmlNode node in outputColumnsNode.SelectNodes("column"))
            {
                MetaData.ColumnMeta column = new MetaData.ColumnMeta(node.SelectSingleNode("./columnName/text()").Value.ToString(), node.SelectSingleNode("./dataType/text()").Value.ToString());
                column.isExpression = GlobalVariables.isTrue(node.SelectSingleNode("./isExpression/text()").Value.ToString());
                if (column.isExpression) column.columnExpression = node.SelectSingleNode("./columnExpression/text()").Value.ToString();
                column.isDistribute = GlobalVariables.isTrue(node.SelectSingleNode("./isDistribute/text()").Value.ToString());
                column.isOrganize = GlobalVariables.isTrue(node.SelectSingleNode("./isOrganize/text()").Value.ToString());
                column.isKey = GlobalVariables.isTrue(node.SelectSingleNode("./isKey/text()").Value.ToString());
                column.isIdentity = GlobalVariables.isTrue(node.SelectSingleNode("./isIdentity/text()").Value.ToString());
                column.isSecure = GlobalVariables.isTrue(node.SelectSingleNode("./isSecure/text()").Value.ToString());
                column.isPseudo = GlobalVariables.isTrue(node.SelectSingleNode("./isPseudo/text()").Value.ToString());
                column.sqlType = int.Parse(node.SelectSingleNode("./sqlType/text()").Value.ToString());
                column.length = int.Parse(node.SelectSingleNode("./length/text()").Value.ToString());
                column.scale = int.Parse(node.SelectSingleNode("./scale/text()").Value.ToString());
                try
                {
                    column.cTags = node.SelectSingleNode("./cTags/text()").Value.ToString();
                }
                catch
                {
                }
                this.outputColumns.Add(column);
            }
            try
            {
                // The mapper is cleared, then refilled link by link. A missing mapper element
                // leaves it empty. A link lacking source or target text stops the loop and keeps
                // only the links read before it.
                this.columnMapper.clear();
                XmlNode linkerNode = stepNode.SelectSingleNode("./mapper");
                foreach (XmlNode node in linkerNode.SelectNodes("link"))
                {
                    string s = node.SelectSingleNode("./source/text()").Value.ToString();
                    string t = node.SelectSingleNode("./target/text()").Value.ToString();
                    this.columnMapper.addLink(s, t);
                }
            }
            catch
            {
            }
            // The icon state is applied again here, which also covers the case where an optional
            // block threw before its own ON/OFF call.
            this.setMargin(x, y);
            this.setImage();
            this.stepBtn.MouseEnter += new MouseEventHandler(stepBtn_MouseEnter);
            if (this.isSpyEnabled)
                this.spyOnItem_Click(null, null);
            else
                this.spyOffItem_Click(null, null);
            if (this.isWatermarkEnabled)
                this.wmOnItem_Click(null, null);
            else
                this.wmOffItem_Click(null, null);
        }
        /// <summary>
        /// Builds the context menu in display order: Edit, Copy, Delete, Preview, Rename, Automatic
        /// Restartability, Spy, Watermark, Show Step ID, Help, then the chain reaction item. It
        /// also wires all the handlers. Preview and Help start disabled, and Watermark is enabled
        /// only for SparkSyncLocalFS steps.
        /// </summary>
        private void initGeneralProperty()
        {
            this.stepItemMenu = new ContextMenu();
            this.editItem = new MenuItem();
            this.renameItem = new MenuItem();
            this.deleteItem = new MenuItem();
            this.stepHelpItem = new MenuItem();
            this.previewItem = new MenuItem();
            this.stepIdItem = new MenuItem(); this.stepIdItem.Header = "Show Step ID";
            this.stepHelpItem.Header = "Help";
            this.copyItem = new MenuItem(); this.copyItem.Header = "Copy";
            this.chainReactionItem = new MenuItem(); this.chainReactionItem.Header = "Start Metadata Chain Reaction";
            this.spyItem = new MenuItem(); this.spyItem.Header = "Spy";
            this.spyOnItem = new MenuItem(); this.spyOnItem.Header = "ON";
            this.spyOffItem = new MenuItem(); this.spyOffItem.Header = "OFF";
            this.spyItem.Items.Add(this.spyOnItem);
            this.spyItem.Items.Add(this.spyOffItem);
            this.wmItem = new MenuItem(); this.wmItem.Header = "Watermark";
            this.wmOnItem = new MenuItem(); this.wmOnItem.Header = "ON";
            this.wmOffItem = new MenuItem(); this.wmOffItem.Header = "OFF";
            this.wmItem.Items.Add(this.wmOnItem);
            this.wmItem.Items.Add(this.wmOffItem);
            // The type test sees the runtime type, so it works for derived steps even though it
            // runs inside the base constructor.
            if (this is Steps.Spark.SparkSyncLocalFS)
                this.wmItem.IsEnabled = true;
            else
                this.wmItem.IsEnabled = false;
            this.restartabilityConfiguration = new MenuItem(); this.restartabilityConfiguration.Header = "Automatic Restartability";
            this.restartabilityConfiguration.ToolTip = "Configure step restart attempts on failures";
            this.stepHelpItem.ToolTip = "Help related to this step";
            this.editItem.Header = "Edit";
            this.renameItem.Header = "Rename";
            this.deleteItem.Header = "Delete";
            this.previewItem.Header = "Preview";
            this.previewItem.IsEnabled = false;
            this.stepItemMenu.Items.Add(this.editItem);
            this.stepItemMenu.Items.Add(this.copyItem);
            this.stepItemMenu.Items.Add(this.deleteItem);
            this.stepItemMenu.Items.Add(this.previewItem);
            this.stepItemMenu.Items.Add(this.renameItem);
            this.stepItemMenu.Items.Add(this.restartabilityConfiguration);
            this.stepItemMenu.Items.Add(this.spyItem);
            this.stepItemMenu.Items.Add(this.wmItem);
            this.stepItemMenu.Items.Add(this.stepIdItem);
            this.stepItemMenu.Items.Add(this.stepHelpItem);
            this.stepItemMenu.Items.Add(this.chainReactionItem);
            editItem.Click += new RoutedEventHandler(this.showInterfacePre);
            renameItem.Click += new RoutedEventHandler(this.renameItem_Click);
            deleteItem.Click += new RoutedEventHandler(this.deleteItem_Click);
            previewItem.Click += new RoutedEventHandler(this.previewItem_Click);
            stepIdItem.Click += new RoutedEventHandler(stepIdItem_Click);
            stepHelpItem.Click += new RoutedEventHandler(StepHelpItem_Click);
            // Double-clicking the step button opens the editor, the same as the Edit item, and
            // pressing the right button opens the menu.
            stepBtn.MouseDoubleClick += new MouseButtonEventHandler(this.stepBtn_MouseDoubleClick);
            stepBtn.PreviewMouseRightButtonDown += new MouseButtonEventHandler(this.stepBtn_PreviewMouseRightButtonDown);
            stepHelpItem.IsEnabled = false;
            copyItem.Click += new RoutedEventHandler(copyItem_Click);
            chainReactionItem.Click += new RoutedEventHandler(chainReactionItem_Click);
            spyOnItem.Click += new RoutedEventHandler(spyOnItem_Click);
            spyOffItem.Click += new RoutedEventHandler(spyOffItem_Click);
            // Clicking the spy icon opens the spy window directly, without going through the menu.
            imgSpy.PreviewMouseDown += new MouseButtonEventHandler(this.btnSpy_Click);
            restartabilityConfiguration.Click += new RoutedEventHandler(this.restartabilityConfiguration_Click);

            this.wmOnItem.Click += new RoutedEventHandler(wmOnItem_Click);
            this.wmOffItem.Click += new RoutedEventHandler(wmOffItem_Click);
        }
        /// <summary>
        /// Besides being menu handlers, these are called with null arguments from the constructors
        /// to set the icon state.
        /// </summary>
        private void wmOffItem_Click(object sender, RoutedEventArgs e)
        {
            this.isWatermarkEnabled = false;
            // Collapsed removes the watermark icon from layout. The spy icon below uses Hidden,
            // which keeps its space.
            this.imgWatermark.Visibility = Visibility.Collapsed;
        }

        private void wmOnItem_Click(object sender, RoutedEventArgs e)
        {
            this.isWatermarkEnabled = true;
            this.imgWatermark.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Opens the rerun dialog modally and copies its values back only when OK was pressed.
        /// int.Parse expects both text boxes to hold whole numbers. The window is closed on both
        /// paths.
        /// </summary>
        private void restartabilityConfiguration_Click(object sender, RoutedEventArgs e)
        {
            GeneralWindow.StepRerunConfig myWindow = new GeneralWindow.StepRerunConfig(this);
            myWindow.Owner = getJobWindow();
            myWindow.ShowDialog();
            if (myWindow.okPressed)
            {
                this.isAutoRerun = myWindow.checkAutoRestart.IsChecked.GetValueOrDefault();
                this.rMaxRunCount = int.Parse(myWindow.tbRestartCount.Text);
                this.rInterval = int.Parse(myWindow.tbSleepSeconds.Text);
            }
            myWindow.Close();
        }
        private void renameItem_Click(object sender, RoutedEventArgs e)
        {
            GeneralWindow.RenameStepWindow myWindow = new GeneralWindow.RenameStepWindow(this);
            myWindow.Owner = getJobWindow();
            myWindow.ShowDialog();
            if (myWindow.okPressed)
            {
                // The new name is trimmed before it is stored, so leading and trailing spaces are
                // dropped.
                this.setStepName(myWindow.tbNewName.Text.Trim());
            }
            myWindow.Close();
        }
        /// <summary>
        /// Opens a modal spy window titled with the step name and sized 20 units smaller than the
        /// job window in each dimension.
        /// </summary>
        private void btnSpy_Click(object sender, RoutedEventArgs e)
        {
            GeneralWindow.SpyWindow myWindow = new GeneralWindow.SpyWindow(this);
            myWindow.Owner = this.getJobWindow();
            myWindow.Title = "Spy [" + this.getStepName() + "]";
            myWindow.Width = this.getJobWindow().Width - 20;
            myWindow.Height = this.getJobWindow().Height - 20;
            myWindow.ShowDialog();
            myWindow.Close();
        }
        private void spyOffItem_Click(object sender, RoutedEventArgs e)
        {
            this.isSpyEnabled = false;
            imgSpy.Visibility = Visibility.Hidden;
        }

        private void spyOnItem_Click(object sender, RoutedEventArgs e)
        {
            this.isSpyEnabled = true;
            imgSpy.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// A chain reaction starts at this step's ID and is refused when the step has no output
        /// columns to pass on.
        /// </summary>
        private void chainReactionItem_Click(object sender, RoutedEventArgs e)
        {
            if (outputColumns.Count <= 0)
            {
                MessageBox.Show("This step does not output any columns to dependent steps", "Error");
            }
            else
            {
                getJobWindow().startChainReaction(this.stepID);
            }
        }
        private void StepHelpItem_Click(object sender, RoutedEventArgs e)
        {
            this.showHelp();
        }
        public void showHelp()
        {
            // Show is non-modal, so the help window can stay open while the editor is in use.
            GeneralWindow.StepHelp helpWindow = new StepHelp(this);
            helpWindow.Show();
        }
        private void stepIdItem_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Step ID: " + getStepID(), "StepID");
        }
        /// <summary>
        /// Reuses the job's single selection control: it is moved to a 60 by 60 box at this step,
        /// emptied, given only this step, and then copied.
        /// </summary>
        private void copyItem_Click(object sender, RoutedEventArgs e)
        {
            JobEditor parent = getJobWindow();
            SelectionControl sc = parent.selectionControl;
            sc.setMargin(this.getX(), this.getY());
            sc.Width = 60;
            sc.Height = 60;
            sc.clear();
            sc.add(this);
            sc.copy();
        }
        private void previewItem_Click(object sender, RoutedEventArgs e)
        {
            this.previewData();
        }
        /// <summary>
        /// Looks only in inputColumns and matches names case-insensitively after trimming, so "
        /// Amount " matches "amount". The first match wins, and "unknown" is returned when there is
        /// none.
        /// </summary>
        public string getDataType(string col_name)
        {
            foreach (MetaData.ColumnMeta column in this.inputColumns)
            {
                if (column.columnName.ToLower().Trim().Equals(col_name.ToLower().Trim()))
                {
                    return column.dataType;
                }
            }
            return "unknown";
        }
        private void stepBtn_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The preview phase of the right button opens the menu before the button itself
            // handles the press.
            this.stepItemMenu.IsOpen = true;
        }
        private void stepBtn_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Clears the inherited drag flag so a double-click does not leave the step in a
            // dragging state once the editor opens.
            isDragging = false;
            this.showInterfacePre(sender, e);
        }
        /// <summary>
        /// Appends this step's elements under stepNode in the layout the XML constructor reads.
        /// Calling it twice on the same node would add duplicate elements, and the reader's
        /// SelectSingleNode would pick the first ones.
        /// </summary>
        public void updateStep(ref XmlDocument doc, ref XmlNode stepNode)
        {
            stepNode.AppendChild(doc.CreateElement("stepType")).InnerText = this.getStepType();
            stepNode.AppendChild(doc.CreateElement("stepID")).InnerText = this.getStepID().ToString();
            stepNode.AppendChild(doc.CreateElement("stepName")).InnerText = this.getStepName();
            stepNode.AppendChild(doc.CreateElement("xLoc")).InnerText = this.getXLoc().ToString();
            stepNode.AppendChild(doc.CreateElement("yLoc")).InnerText = this.getYLoc().ToString();
            // The flag values are written with bool.ToString, which gives "True" or "False".
            try
            {
                stepNode.AppendChild(doc.CreateElement("isSpyEnabled")).InnerText = this.isSpyEnabled.ToString();
                stepNode.AppendChild(doc.CreateElement("spyRecordLimit")).InnerText = this.spyRecordLimit;
                stepNode.AppendChild(doc.CreateElement("spyCollectCountStatistics")).InnerText = this.spyCollectCountStatistics;
                stepNode.AppendChild(doc.CreateElement("spyCollectAllColumnStatistics")).InnerText = this.spyCollectAllColumnStatistics;
                stepNode.AppendChild(doc.CreateElement("spyCollectQueryPlan")).InnerText = this.spyCollectQueryPlan;
                stepNode.AppendChild(doc.CreateElement("isWatermarkEnabled")).InnerText = this.isWatermarkEnabled.ToString();
            }
            catch
            {
            }
            try
            {
                stepNode.AppendChild(doc.CreateElement("isAutoRerun")).InnerText = this.isAutoRerun.ToString();
                stepNode.AppendChild(doc.CreateElement("rInterval")).InnerText = this.rInterval.ToString();
                stepNode.AppendChild(doc.CreateElement("rMaxRunCount")).InnerText = this.rMaxRunCount.ToString();
            }
            catch
            {
            }
            // The stepDetail element is appended and then selected back, so the virtual hook
            // writes into the node that belongs to this step.
            stepNode.AppendChild(doc.CreateElement("stepDetail"));
            XmlNode stepDetailNode = stepNode.SelectSingleNode("./stepDetail");
            updateStepDetail(ref doc, ref stepDetailNode);

            stepNode.AppendChild(doc.CreateElement("inputColumns"));
            stepNode.AppendChild(doc.CreateElement("transitColumns"));
            stepNode.AppendChild(doc.CreateElement("outputColumns"));
            stepNode.AppendChild(doc.CreateElement("mapper"));
            XmlNode inputColumnsNode = stepNode.SelectSingleNode("./inputColumns");
            XmlNode outputColumnsNode = stepNode.SelectSingleNode("./outputColumns");
            XmlNode transitColumnsNode = stepNode.SelectSingleNode("./transitColumns");
            XmlNode linkerNode = stepNode.SelectSingleNode("./mapper");
            // Every field is written for every column, including columnExpression for
            // non-expression columns, so that each column element is complete.
            foreach (MetaData.ColumnMeta column in this.inputColumns)
            {
                var columnNode = doc.CreateElement("column");
                columnNode.AppendChild(doc.CreateElement("columnName")).InnerText = column.columnName;
                columnNode.AppendChild(doc.CreateElement("dataType")).InnerText = column.dataType;
                columnNode.AppendChild(doc.CreateElement("columnExpression")).InnerText = column.columnExpression;
                columnNode.AppendChild(doc.CreateElement("isExpression")).InnerText = column.isExpression.ToString();
                columnNode.AppendChild(doc.CreateElement("isDistribute")).InnerText = column.isDistribute.ToString();
                columnNode.AppendChild(doc.CreateElement("isOrganize")).InnerText = column.isOrganize.ToString();
                columnNode.AppendChild(doc.CreateElement("isKey")).InnerText = column.isKey.ToString();
                columnNode.AppendChild(doc.CreateElement("isIdentity")).InnerText = column.isIdentity.ToString();
                columnNode.AppendChild(doc.CreateElement("isSecure")).InnerText = column.isSecure.ToString();
                columnNode.AppendChild(doc.CreateElement("isPseudo")).InnerText = column.isPseudo.ToString();
                columnNode.AppendChild(doc.CreateElement("sqlType")).InnerText = column.sqlType.ToString();
                columnNode.AppendChild(doc.CreateElement("length")).InnerText = column.length.ToString();
                columnNode.AppendChild(doc.CreateElement("scale")).InnerText = column.scale.ToString();
                columnNode.AppendChild(doc.CreateElement("cTags")).InnerText = column.cTags;
                inputColumnsNode.AppendChild(columnNode);
            }
            foreach (MetaData.ColumnMeta column in this.transitColumns)
            {
                var columnNode = doc.CreateElement("column");
                columnNode.AppendChild(doc.CreateElement("columnName")).InnerText = column.columnName;
                columnNode.AppendChild(doc.CreateElement("dataType")).InnerText = column.dataType;
                columnNode.AppendChild(doc.CreateElement("columnExpression")).InnerText = column.columnExpression;
                columnNode.AppendChild(doc.CreateElement("isExpression")).InnerText = column.isExpression.ToString();
                columnNode.AppendChild(doc.CreateElement("isDistribute")).InnerText = column.isDistribute.ToString();
                columnNode.AppendChild(doc.CreateElement("isOrganize")).InnerText = column.isOrganize.ToString();
                columnNode.AppendChild(doc.CreateElement("isKey")).InnerText = column.isKey.ToString();
                columnNode.AppendChild(doc.CreateElement("isIdentity")).InnerText = column.isIdentity.ToString();
                columnNode.AppendChild(doc.CreateElement("isSecure")).InnerText = column.isSecure.ToString();
                columnNode.AppendChild(doc.CreateElement("isPseudo")).InnerText = column.isPseudo.ToString();
                columnNode.AppendChild(doc.CreateElement("sqlType")).InnerText = column.sqlType.ToString();
                columnNode.AppendChild(doc.CreateElement("length")).InnerText = column.length.ToString();
                columnNode.AppendChild(doc.CreateElement("scale")).InnerText = column.scale.ToString();
                columnNode.AppendChild(doc.CreateElement("cTags")).InnerText = column.cTags;
                transitColumnsNode.AppendChild(columnNode);
            }

            foreach (MetaData.ColumnMeta column in this.outputColumns)
            {
                var columnNode = doc.CreateElement("column");
                columnNode.AppendChild(doc.CreateElement("columnName")).InnerText = column.columnName;
                columnNode.AppendChild(doc.CreateElement("dataType")).InnerText = column.dataType;
                columnNode.AppendChild(doc.CreateElement("columnExpression")).InnerText = column.columnExpression;
                columnNode.AppendChild(doc.CreateElement("isExpression")).InnerText = column.isExpression.ToString();
                columnNode.AppendChild(doc.CreateElement("isDistribute")).InnerText = column.isDistribute.ToString();
                columnNode.AppendChild(doc.CreateElement("isOrganize")).InnerText = column.isOrganize.ToString();
                columnNode.AppendChild(doc.CreateElement("isKey")).InnerText = column.isKey.ToString();
                columnNode.AppendChild(doc.CreateElement("isIdentity")).InnerText = column.isIdentity.ToString();
                columnNode.AppendChild(doc.CreateElement("isSecure")).InnerText = column.isSecure.ToString();
                columnNode.AppendChild(doc.CreateElement("isPseudo")).InnerText = column.isPseudo.ToString();
                columnNode.AppendChild(doc.CreateElement("sqlType")).InnerText = column.sqlType.ToString();
                columnNode.AppendChild(doc.CreateElement("length")).InnerText = column.length.ToString();
                columnNode.AppendChild(doc.CreateElement("scale")).InnerText = column.scale.ToString();
                columnNode.AppendChild(doc.CreateElement("cTags")).InnerText = column.cTags;
                outputColumnsNode.AppendChild(columnNode);
            }
            // Each link becomes a link element with source and target text, the pair that the XML
            // constructor passes to addLink.
            foreach (MetaData.ColumnLinker linker in this.columnMapper.links)
            {
                var linkerNode0 = doc.CreateElement("link");
                linkerNode0.AppendChild(doc.CreateElement("source")).InnerText = linker.sourceColumn;
                linkerNode0.AppendChild(doc.CreateElement("target")).InnerText = linker.targetColumn;
                linkerNode.AppendChild(linkerNode0);
            }
        }
        /// <summary>
        /// The base hook reads nothing and reports success; steps with their own settings override
        /// it together with updateStepDetail.
        /// </summary>
        public virtual bool initStepDetail(XmlNode stepDetailNode)
        {
            return true;
        }
        public virtual void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // The base writes a placeholder child so the stepDetail element is never empty.
            stepDetailNode.AppendChild(doc.CreateElement("dummyData")).InnerText = "Dummy Data";
        }
        /// <summary>
        /// The order matters. The job is marked unsaved, inputColumns is rebuilt from the incoming
        /// arrows, the editor opens, and the result is validated afterwards to set the warning
        /// state. When compareOnActivate is set, none of this runs, and the isSaved flag is left
        /// alone.
        /// </summary>
        public virtual void showInterfacePre(object sender, EventArgs e)
        {
            if (this.compareOnActivate != null)
            {
                this.compareOnActivate();
                return;
            }
            getJobWindow().isSaved = false;
            copyArrowToInput();
            this.showInterface(sender, e);
            checkMapping();
        }
        public virtual void showInterface(object sender, EventArgs e)
        {
            // The base editor only shows a message; each concrete step supplies its own editor.
            MessageBox.Show("You selected to Edit BASE STEP: ", "BASE STEP");

        }
        public virtual void setImage()
        {
            this.applyStepIcon(stepType);
        }
        /// <summary>
        /// Uses a vector icon when GlobalVariables gives a kind name that parses as a
        /// PackIconMaterialKind. Otherwise it hides the vector icon and shows the bitmap returned
        /// for the icon type.
        /// </summary>
        protected void applyStepIcon(string iconType)
        {
            string kind = GlobalVariables.getStepIconKind(iconType);
            if (kind != null && this.tryApplyVectorStepIcon(kind))
            {
                this.stepImage.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.stepVectorIcon.Visibility = Visibility.Collapsed;
                this.stepImage.Visibility = Visibility.Visible;
                this.stepImage.Source = GlobalVariables.getStepImage(iconType).ImageSource;
            }
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here and throws on an unknown name; that throw is turned
        /// into false so the caller falls back to the bitmap.
        /// </summary>
        private bool tryApplyVectorStepIcon(string kindName)
        {
            try
            {
                this.stepVectorIcon.Kind = (MahApps.Metro.IconPacks.PackIconMaterialKind)Enum.Parse(typeof(MahApps.Metro.IconPacks.PackIconMaterialKind), kindName);
                this.stepVectorIcon.Visibility = Visibility.Visible;
                return true;
            }
            catch
            {
                return false;
            }
        }
        //Checkers
        public virtual bool checkLeft()
        {
            List<StepArrow> sourceArrows = getSourceArrows();
            if (!isDataInputStep())
                return true;
            if (this.isCreateDataStep() || this.isTempDataStep())
            {
                if (sourceArrows.Count == 0)
                {
                    this.error("Data input is empty or not available.(OXA)");
                    return false;
                }
                else
                {
                    // Only the first arrow is compared, even when more than one is attached.
                    if (!StepArrow.isColumnMatchExact(sourceArrows[0].getMetaData(), this.inputColumns))
                    {
                        this.error("Single metadata columns do not match.(OXB)");
                        return false;
                    }
                }

                return true;
            }
            else if (isInputOrOutputStep())
            {
                // Create and temp steps are handled by the branch above, so this test is true here
                // and every input-or-output step passes.
                if (!this.isCreateDataStep() && !this.isTempDataStep() )
                    return true;
                if (sourceArrows.Count == 0)
                    return true;
                if (!StepArrow.isColumnMatchExact(sourceArrows[0].getMetaData(), this.inputColumns))
                {
                    this.error("Single metadata columns do not match.(OXD)");
                    return false;
                }
                return true;
            }
            else if (GlobalVariables.isNullOrEmpty(sourceArrows))
            {
                this.error("Data input is empty or not available.(OXE)");
                return false;
            }
            else if (this.isTempDataStep() || isCreateDataStep() || isInputStep1())
            {
                if (sourceArrows.Count != 1)
                {
                    this.error("Data input is empty or not from single source.(OXF)");
                    return false;
                }
                if (!StepArrow.isColumnMatchExact(sourceArrows[0].getMetaData(), this.inputColumns))
                {
                    this.error("Single metadata columns do not match.(OYA)");
                    return false;
                }
                return true;
            }
            else if (isInputStep2())
            {
                if (sourceArrows.Count != 2)
                {
                    this.error("Requires two sources.(OYB)");
                    return false;
                }
                // With two sources, input columns are named like "$7.id", so the arrow metadata is
                // rebuilt with the same prefix before comparing.
                return matchPseudo(sourceArrows, this.inputColumns);
            }
            else if (isInputStepX())
            {
                if (sourceArrows.Count < 2)
                {
                    this.error("Requires two or more sources.(OYC");
                    return false;
                }
                return matchPseudo(sourceArrows, this.inputColumns);
            }
            return false;
        }
        /// <summary>
        /// The base step has no properties to check; derived steps override this to verify their
        /// settings.
        /// </summary>
        public virtual bool checkMiddle()
        {
            return true;
        }
        /// <summary>
        /// Validates the outgoing side of output steps. They must have metadata. Unless they are
        /// also input-or-output steps or of type scd2 or scd4, they also need at least one outgoing
        /// arrow, and at least one of those arrows must end at a data-input step.
        /// </summary>
        public virtual bool checkRight()
        {
            if (this.isOutputStep() && GlobalVariables.isNullOrEmpty(this.getMetaData()))
            {
                this.error("Output is empty.(OAA)");
                return false;
            }
            if (this.isOutputStep() && !this.isInputOrOutputStep() && this.getTargetArrows().Count < 1 && !GlobalVariables.match(this.stepType, "scd2") && !GlobalVariables.match(this.stepType, "scd4"))
            {
                this.error("Output is not terminated with input.(OAB)");
                return false;
            }
            if (this.isOutputStep() && !this.isInputOrOutputStep() && !this.someTargetsAreInput() && !GlobalVariables.match(this.stepType, "scd2") && !GlobalVariables.match(this.stepType, "scd4"))
            {
                this.error("Output is is not terminated with at least one input.(OAC)");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true as soon as any outgoing arrow ends at a step that takes data input.
        /// </summary>
        private bool someTargetsAreInput()
        {
            foreach (StepArrow sa in this.getTargetArrows())
            {
                if (sa.targetItem.isDataInputStep())
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Runs the three checks and turns the warning state on or off to match the result, which
        /// is returned unchanged.
        /// </summary>
        public bool checkMapping()
        {
            bool check = this.check();
            if (check)
            {
                this.setWarning(false);
                return check;
            }
            else
                this.setWarning(true);
            return check;
        }
        /// <summary>
        /// Colors the step button and optionally replaces its tooltip. A null or empty tip keeps
        /// the current tooltip. The next hover rebuilds the tooltip in stepBtn_MouseEnter in any
        /// case.
        /// </summary>
        public void setDiffState(System.Windows.Media.Brush fill, string tip)
        {
            try
            {
                this.stepBtn.Background = fill;
                if (!string.IsNullOrEmpty(tip))
                    this.stepBtn.ToolTip = tip;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Stops at the first failing stage. Each stage logs its own specific error, and this
        /// method then logs a general one on top.
        /// </summary>
        private bool check()
        {
            if (!checkLeft())
            {
                this.error("Input missing or not available. Expecting input(s)");
                return false;
            }
            if (!checkMiddle())
            {
                this.error("Property missing or not available. Is this step initialized?");
                return false;
            }
            if (!checkRight())
            {
                this.error("Output missing or not available. Expecting output(s)");
                return false;
            }
            return true;
        }
        /// <summary>
        /// These predicates all return false in the base, so a plain step counts as neither input
        /// nor output, and checkLeft and checkRight pass it.
        /// </summary>
        public virtual bool isInputOrOutputStep()
        {
            return false;
        }
        public virtual bool isOutputStep()
        {
            return false;
        }
        public virtual bool isInputStep1()
        {
            return false;
        }
        public virtual bool isInputStep2()
        {
            return false;
        }
        public virtual bool isInputStepX()
        {
            return false;
        }
        public virtual bool isTempDataStep()
        {
            return false;
        }
        public virtual bool isCreateDataStep()
        {
            return false;
        }
        public virtual string getFeatureType()
        {
            return "regular";
        }
        /// <summary>
        /// Returns the live outputColumns list, not a copy, so callers that change it change the
        /// step.
        /// </summary>
        public virtual List<MetaData.ColumnMeta> getMetaData()
        {
            return this.outputColumns;
        }
        /// <summary>
        /// Arrows take their IDs from the same sequence as steps, so this matches an incoming
        /// arrow's stepID against the given ID. It returns an empty list when no incoming arrow
        /// matches.
        /// </summary>
        public virtual List<MetaData.ColumnMeta> getMetaDataFromArrowID(int arrowID)
        {
            List<MetaData.ColumnMeta> list = new List<MetaData.ColumnMeta>();
            foreach (StepArrow sa in this.getSourceArrows())
            {
                if (sa.stepID == arrowID)
                {
                    return sa.getMetaData();
                }
            }
            return list;
        }
        /// <summary>
        /// Takes a prefixed name such as "$12.amount": splitting on '.' gives "$12", and removing
        /// "$" gives 12. A name without "$" or with an unparsable ID returns an empty list.
        /// </summary>
        public virtual List<MetaData.ColumnMeta> getMetaDataFromArrowID(string arrow_string)
        {
            if (arrow_string.Contains("$"))
            {
                try
                {
                    int arrowID = int.Parse(arrow_string.Split('.')[0].Replace("$", ""));
                    return this.getMetaDataFromArrowID(arrowID);
                }
                catch
                {
                }
            }
            return new List<MetaData.ColumnMeta>();
        }
        public virtual void previewData()
        {
            MessageBox.Show("This step currently does not support data preview");
        }
        public void enablePreview()
        {
            this.previewItem.IsEnabled = true;
        }
        public void disablePreview()
        {
            this.previewItem.IsEnabled = false;
        }
        /// <summary>
        /// Collects the arrows whose target step has this step's ID, in canvas child order, which
        /// is the order behind "first arrow" everywhere else in this class.
        /// </summary>
        public List<StepArrow> getSourceArrows()
        {
            List<StepArrow> sourceArrows = new List<StepArrow>();
            foreach (UIElement item in canvas.Children)
            {
                if (item is StepArrow)
                {
                    StepArrow arrow = (StepArrow)item;
                    if (arrow.targetItem.stepID == this.stepID)
                        sourceArrows.Add(arrow);
                }
            }
            return sourceArrows;
        }
        /// <summary>
        /// Collects the arrows that leave this step, matched by the source step's ID.
        /// </summary>
        public List<StepArrow> getTargetArrows()
        {
            List<StepArrow> sourceArrows = new List<StepArrow>();
            foreach (UIElement item in canvas.Children)
            {
                if (item is StepArrow)
                {
                    StepArrow arrow = (StepArrow)item;
                    if (arrow.sourceItem.stepID == this.stepID)
                        sourceArrows.Add(arrow);
                }
            }
            return sourceArrows;
        }
        public Point getMidPoint()
        {
            // The centre is taken from stepBtn's size, not the control's own size.
            return new Point(this.getX() + this.stepBtn.Width / 2d, this.getY() + this.stepBtn.Height / 2d);
        }
        /// <summary>
        /// Steps and arrows share one ID sequence, so the new ID is one past the highest of either.
        /// For example, steps 1 and 3 with arrow 4 give ID 5. Without a canvas the ID is set to 0
        /// and false is returned.
        /// </summary>
        private bool autoAssignStepID()
        {
            int maxStepID = 0;
            if (this.canvas != null)
            {
                foreach (UIElement item in canvas.Children)
                {
                    if (item is StepItem)
                    {
                        StepItem stepItem = (StepItem)item;
                        if (maxStepID < stepItem.stepID)
                            maxStepID = stepItem.stepID;
                    }
                    else if (item is StepArrow)
                    {
                        StepArrow arrow = (StepArrow)item;
                        if (maxStepID < arrow.stepID)
                            maxStepID = arrow.stepID;
                    }
                }
                this.setStepID(maxStepID + 1);
                return true;
            }
            this.stepID = 0;
            return false;
        }
        /// <summary>
        /// Uses the same scan as autoAssignStepID but assigns nothing. It returns 1 when there is
        /// no canvas or the canvas has no steps or arrows.
        /// </summary>
        public int getNewStepID()
        {
            int maxStepID = 0;
            if (this.canvas != null)
            {
                foreach (UIElement item in canvas.Children)
                {
                    if (item is StepItem)
                    {
                        StepItem stepItem = (StepItem)item;
                        if (maxStepID < stepItem.stepID)
                            maxStepID = stepItem.stepID;
                    }
                    else if (item is StepArrow)
                    {
                        StepArrow arrow = (StepArrow)item;
                        if (maxStepID < arrow.stepID)
                            maxStepID = arrow.stepID;
                    }
                }
                return maxStepID + 1;
            }
            return maxStepID + 1;
        }
        /// <summary>
        /// A step is a data-input step when any of the three input predicates says so; checkLeft
        /// and the copy helpers branch on this.
        /// </summary>
        public bool isDataInputStep()
        {
            if (this.isInputStep1())
                return true;
            if (this.isInputStep2())
                return true;
            if (this.isInputStepX())
                return true;
            return false;
        }
        /// <summary>
        /// Prefixes every arrow column as "$&lt;arrowID&gt;.&lt;name&gt;", so arrow 7's column id
        /// becomes "$7.id". It then compares the combined list, in arrow order, with the given
        /// columns using StepArrow.isColumnMatchExact.
        /// </summary>
        public bool matchPseudo(List<StepArrow> sourceArrows, List<MetaData.ColumnMeta> inputColumns)
        {
            List<MetaData.ColumnMeta> org = new List<MetaData.ColumnMeta>();
            foreach (StepArrow sa in sourceArrows)
            {
                foreach (MetaData.ColumnMeta column in sa.getMetaData())
                {
                    string col_name = "$" + sa.stepID.ToString() + "." + column.columnName;
                    string col_type = column.dataType;
                    org.Add(new MetaData.ColumnMeta(col_name, col_type));
                }
            }
            return StepArrow.isColumnMatchExact(org, inputColumns);
        }
        /// <summary>
        /// Appends a line with the timestamp, INFO, step type, name and ID, and the message to the
        /// owning JobEditor's status box.
        /// </summary>
        public void info(string message)
        {
            DateTime myDateTime = DateTime.Now;
            JobEditor parent = (JobEditor)Window.GetWindow(this);
            parent.statusbox.Text = parent.statusbox.Text + "\n" + myDateTime.ToString() + "\tINFO: " + getStepType() + ": " + getStepName() + " (" + stepID + ")\t" + message;
        }
        public void error(string message)
        {
            // Unlike info, this also records the message as the step's warning text before it is
            // logged.
            this.setWarningMessage(message);
            DateTime myDateTime = DateTime.Now;
            JobEditor parent = (JobEditor)Window.GetWindow(this);
            parent.statusbox.Text = parent.statusbox.Text + "\n" + myDateTime.ToString() + "\tERROR: " + getStepType() + ": " + getStepName() + " (" + stepID + ")\t" + message;
        }
        protected Window getOwner()
        {
            return Window.GetWindow(this);
        }
        public string getPlatformID()
        {
            return ((JobEditor)Window.GetWindow(this)).getPlatformConnectionId(null);
        }
        public List<FunctionData> getFunctions()
        {
            return ((JobEditor)Window.GetWindow(this)).functionList;
        }
        public List<FunctionData> getAggregates()
        {
            return ((JobEditor)Window.GetWindow(this)).aggregateList;
        }
        public List<FunctionData> getUDF()
        {
            return ((JobEditor)Window.GetWindow(this)).udfList;
        }
        public List<string> getAnalytic()
        {
            return ((JobEditor)Window.GetWindow(this)).windowFunctionTemplates;
        }
        public List<string> getConstants()
        {
            return ((JobEditor)Window.GetWindow(this)).constantsList;
        }
        public List<string> getOperators()
        {
            return ((JobEditor)Window.GetWindow(this)).operatorList;
        }
        public List<string> getSequences()
        {
            return ((JobEditor)Window.GetWindow(this)).sequenceList;
        }
        public List<MetaData.JobVariable> getVariables()
        {
            return ((JobEditor)Window.GetWindow(this)).variablesList;
        }
        /// <summary>
        /// Lists the static batch names first, each with the value "NULL", then clones of the job's
        /// variables. If the job list is null, only the static names are returned.
        /// </summary>
        public List<MetaData.JobVariable> getAllVariables()
        {
            List<MetaData.JobVariable> jv = new List<MetaData.JobVariable>();
            foreach (string name in this.getStaticVariables())
            {
                jv.Add(new MetaData.JobVariable(name, "NULL"));
            }
            List<MetaData.JobVariable> jv2 = this.getVariables();
            if (jv2 != null)
            {
                foreach (MetaData.JobVariable value in jv2)
                {
                    jv.Add(value.clone());
                }
            }
            return jv;
        }
        public JobEditor getJobWindow()
        {
            // The window is resolved from the canvas here, while the other lookups resolve it from
            // the step itself.
            return (JobEditor)Window.GetWindow(this.canvas);
        }
        public string[] getStaticVariables()
        {
            return new string[] {
                "$BATCH_NAME",
                "$BATCH_ID",
                "$BATCH_RUN_NUMBER",
                "$BATCH_HIGHDATE",
                "$BATCH_START_DATA_VALIDITY_TIMESTAMP",
                "$BATCH_END_DATA_VALIDITY_TIMESTAMP",
                "$BATCH_DATA_VALIDITY_PERIOD",
                "$BATCH_HIGH_WATERMARK_VALUE",
                "$BATCH_LOW_WATERMARK_VALUE"
            };
        }
        public List<OnstageControl> getOnstageList()
        {
            return ((JobEditor)Window.GetWindow(this)).onstageConnectionsList;
        }
        /// <summary>
        /// Reports the type of the step feeding the first incoming arrow, or "nullstep" when there
        /// is none.
        /// </summary>
        public string getSourceStepType()
        {
            List<StepArrow> sa = this.getSourceArrows();
            if (sa.Count == 0)
                return "nullstep";
            return sa[0].sourceItem.stepType;
        }
        /// <summary>
        /// Returns the first arrow's live metadata list, not a copy. With no incoming arrow, the
        /// index throws, an error with the stack trace is logged, and an empty list is returned.
        /// </summary>
        public List<MetaData.ColumnMeta> getArrowInput1()
        {
            List<MetaData.ColumnMeta> columns = new List<MetaData.ColumnMeta>();
            try
            {
                return this.getSourceArrows()[0].getMetaData();
            }
            catch (Exception ex)
            {
                error("No data on arrow: " + ex.StackTrace);
            }
            return columns;
        }
        /// <summary>
        /// Clones and prefixes the columns of the first two incoming arrows only, so a column of
        /// arrow 7 becomes "$7.name". With fewer than two arrows, an error is logged and the list
        /// may already hold the first arrow's columns.
        /// </summary>
        public List<MetaData.ColumnMeta> getArrowInput2()
        {
            List<MetaData.ColumnMeta> columns = new List<MetaData.ColumnMeta>();
            try
            {
                List<StepArrow> sa = this.getSourceArrows();
                foreach (MetaData.ColumnMeta column in sa[0].getMetaData())
                {
                    MetaData.ColumnMeta newColumn = (MetaData.ColumnMeta)column.clone();
                    newColumn.columnName = "$" + sa[0].stepID.ToString() + "." + newColumn.columnName;
                    columns.Add(newColumn);
                }
                foreach (MetaData.ColumnMeta column in sa[1].getMetaData())
                {
                    MetaData.ColumnMeta newColumn = (MetaData.ColumnMeta)column.clone();
                    newColumn.columnName = "$" + sa[1].stepID.ToString() + "." + newColumn.columnName;
                    columns.Add(newColumn);
                }

            }
            catch (Exception ex)
            {
                this.error("No data: " + ex.Message);
            }
            return columns;
        }
        /// <summary>
        /// Same as getArrowInput2, but it covers every incoming arrow in canvas order.
        /// </summary>
        public List<MetaData.ColumnMeta> getArrowInputX()
        {
            List<MetaData.ColumnMeta> columns = new List<MetaData.ColumnMeta>();
            try
            {
                List<StepArrow> sa = this.getSourceArrows();
                foreach (StepArrow s in sa)
                {
                    foreach (MetaData.ColumnMeta column in s.getMetaData())
                    {
                        MetaData.ColumnMeta newColumn = (MetaData.ColumnMeta)column.clone();
                        newColumn.columnName = "$" + s.stepID.ToString() + "." + newColumn.columnName;
                        columns.Add(newColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                this.error("No data: " + ex.Message);
            }
            return columns;
        }
        /// <summary>
        /// Rebuilds inputColumns from the incoming arrows. Single-input steps get clones of the
        /// first arrow's columns, and two- and multi-input steps get the prefixed columns of all
        /// arrows. Any other step is left with an empty list, because it is cleared first.
        /// </summary>
        public void copyArrowToInput()
        {
            try
            {
                this.inputColumns.Clear();
                if (this.isInputStep1())
                {
                    foreach (MetaData.ColumnMeta column in this.getArrowInput1())
                    {
                        this.inputColumns.Add((MetaData.ColumnMeta)column.clone());
                    }
                }
                else if (this.isInputStep2() || this.isInputStepX())
                {
                    // This replaces the list object rather than refilling it, so any code holding
                    // the old reference keeps the cleared list.
                    this.inputColumns = this.getArrowInputX();
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Replaces the outputs with clones of the inputs, so later edits to one list do not reach
        /// the other.
        /// </summary>
        public void copyInputToOutput()
        {
            try
            {
                this.outputColumns.Clear();
                foreach (MetaData.ColumnMeta column in this.inputColumns)
                {
                    this.outputColumns.Add((MetaData.ColumnMeta)column.clone());
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills the transit list with clones of the current inputs, discarding what it held
        /// before.
        /// </summary>
        public void copyInputToTransit()
        {
            try
            {
                this.transitColumns.Clear();
                foreach (MetaData.ColumnMeta column in this.inputColumns)
                {
                    this.transitColumns.Add((MetaData.ColumnMeta)column.clone());
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills the outputs with clones of the transit columns, the second half of the path from
        /// input through transit to output.
        /// </summary>
        public void copyTransitToOutput()
        {
            try
            {
                this.outputColumns.Clear();
                foreach (MetaData.ColumnMeta column in this.transitColumns)
                {
                    this.outputColumns.Add((MetaData.ColumnMeta)column.clone());
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Does the same work as copyArrowToInput, with the same clearing and list replacement.
        /// </summary>
        public void getInputColumns()
        {
            try
            {
                this.inputColumns.Clear();
                if (this.isInputStep1())
                {
                    foreach (MetaData.ColumnMeta column in this.getArrowInput1())
                    {
                        this.inputColumns.Add((MetaData.ColumnMeta)column.clone());
                    }
                }
                else if (this.isInputStep2() || this.isInputStepX())
                {
                    this.inputColumns = this.getArrowInputX();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Merges the columns of all incoming arrows in arrow order, with the "$" prefix removed by
        /// getColumnMetaNoDollar. A column is skipped when either StepArrow containment check finds
        /// it already in the result.
        /// </summary>
        public List<MetaData.ColumnMeta> getDistinctInputColumns()
        {
            List<MetaData.ColumnMeta> columns = new List<MetaData.ColumnMeta>();
            try
            {
                List<StepArrow> sa = this.getSourceArrows();
                foreach (StepArrow arrow in sa)
                {
                    foreach (MetaData.ColumnMeta column in arrow.getMetaData())
                    {
                        if (!StepArrow.isColumnContainsDollar(column, columns))
                        {
                            MetaData.ColumnMeta newColumn = column.getColumnMetaNoDollar();
                            if (!StepArrow.isColumnContains(newColumn, columns))
                                columns.Add(newColumn);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.error("No data: " + ex.Message);
            }
            return columns;
        }
        /// <summary>
        /// Returns true when there are fewer than two incoming arrows. Otherwise every arrow's
        /// metadata must exactly match the first arrow's.
        /// </summary>
        public bool isSameInput()
        {
            List<StepArrow> list = getSourceArrows();
            if (list.Count < 2)
                return true;
            StepArrow arrow = list[0];
            for (int i = 1; i < list.Count; i++)
            {
                if (!StepArrow.isColumnMatchExact(arrow.getMetaData(), list[i].getMetaData()))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Parses a name like "$12.amount" to arrow ID 12. There is no try here, so a name without
        /// a numeric prefix throws FormatException.
        /// </summary>
        public bool targetArrowExists(string arrowName)
        {
            int arrowID = int.Parse(arrowName.Split('.')[0].Replace("$", ""));
            List<StepArrow> list = getTargetArrows();
            if (list.Count == 0)
                return false;
            foreach (StepArrow arrow in list)
            {
                if (arrow.stepID == arrowID)
                    return true;
            }
            return false;
        }
        public bool targetArrowExists(int arrowId)
        {
            List<StepArrow> list = getTargetArrows();
            if (list.Count == 0)
                return false;
            foreach (StepArrow arrow in list)
            {
                if (arrow.stepID == arrowId)
                    return true;
            }
            return false;
        }
        public string getJobType()
        {
            return getJobWindow().getJobType();
        }
        /// <summary>
        /// True as soon as one outgoing arrow ends at a data-input step or an input-or-output step.
        /// </summary>
        public bool isTargetInputAvailable()
        {
            bool test = false;
            foreach (StepArrow item in this.getTargetArrows())
            {
                if (item.targetItem.isDataInputStep() || item.targetItem.isInputOrOutputStep())
                {
                    test = true;
                    break;
                }
            }
            return test;
        }
        /// <summary>
        /// Copies a step by serializing it into a fresh document, then rewriting its ID, name and
        /// position. The copy is built through StepProvider.getStep on this step's canvas, which
        /// runs the same XML path as loading. Failures show an error box and return null.
        /// </summary>
        public StepItem cloneStep(StepItem sourceStep, string targetName, int targetID, Point p)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-8", "no");
                doc.AppendChild(docNode);
                XmlNode stepsNode = doc.CreateElement("step");
                sourceStep.updateStep(ref doc, ref stepsNode);
                stepsNode.SelectSingleNode("stepID").InnerText = targetID.ToString();
                stepsNode.SelectSingleNode("stepName").InnerText = targetName;
                // The coordinates are written as doubles, and the XML constructor later rounds
                // them to whole numbers.
                stepsNode.SelectSingleNode("xLoc").InnerText = p.X.ToString();
                stepsNode.SelectSingleNode("yLoc").InnerText = p.Y.ToString();
                return StepProvider.getStep(this.getJobWindow().jobItem, this.canvas, ref doc, stepsNode);
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Clone Error", ex);
                return null;
            }
        }
        /// <summary>
        /// Collects this step's ID, then for each outgoing arrow that carries output columns, the
        /// IDs that arrow reports. The list is not de-duplicated, so an ID reached by two paths
        /// appears twice.
        /// </summary>
        public List<int> getChainIDCollection()
        {
            List<int> idList = new List<int>();
            idList.Add(this.stepID);
            foreach (StepArrow arrow in this.getTargetArrows())
            {
                if (arrow.outputColumns.Count <= 0) continue;
                foreach (int id in arrow.getChainIDCollection())
                {
                    idList.Add(id);
                }
            }
            return idList;
        }
        /// <summary>
        /// Builds a cache table name with each part wrapped in the configured encloser. For the two
        /// job types matched below it is db.schema.name, otherwise schema.name. For example,
        /// encloser ", schema S and name T give "S"."T".
        /// </summary>
        public string getCacheTable(string cache_name)
        {
            string enc = this.getJobWindow().configArg.getArgValue("$SYSTEM_TOKEN_ENCLOSER");
            string db = this.getJobWindow().configArg.getArgValue("$SYSTEM_DEFAULT_DATABASE");
            string schema = this.getJobWindow().configArg.getArgValue("$SYSTEM_DEFAULT_SCHEMA");
            string job_type = this.getJobWindow().getJobType();
            if (GlobalVariables.match(job_type, "netezza"))
            {
                return enc + db + enc + "." + enc + schema + enc + "." + enc + cache_name + enc;
            }
            if (GlobalVariables.match(job_type, "snowflake"))
            {
                return enc + db + enc + "." + enc + schema + enc + "." + enc + cache_name + enc;
            }
            return enc + schema + enc + "." + enc + cache_name + enc;
        }
        /// <summary>
        /// The base step has no platform reference to change, so it reports false; derived steps
        /// may override this.
        /// </summary>
        public virtual bool alterTargetPlatformID(string old_id, string platform_id)
        {
            return false;
        }
    }
}
