/*
 * Provides the WPF window for editing one job as a canvas of step items joined by arrows, and for
 * viewing that job's latest run status and run history. The constructor builds the insert menus
 * and the drag palette from the job type, loads the saved layout onto the canvas, and then loads
 * lookup lists that step editors read through public fields. Mouse and keyboard handlers share
 * state fields to draw links, which drawArrow validates, and to rubber-band select steps into
 * selectionControl for copy, cut, paste and delete. The isSaved flag tracks unsaved edits so
 * closing can prompt, and closing releases the server-side job lock that Window_Loaded tries to
 * take. A second constructor reuses the first and then turns the canvas into a read-only diff
 * against the current job. The runtime tabs query run tables, keep only rows for steps on the
 * current canvas, and render a flowchart in an embedded WebView2 page whose clicks post messages
 * back to open step logs, edit a step or open a child job's editor.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.Steps.Pipeline;
using BRALEVAN.Steps.Spark;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using BRALEVAN.GeneralWindow;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Microsoft.Win32;
using System.Data;
using Microsoft.Web.WebView2.Core;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for JobEditor.xaml
    /// </summary>
    public partial class JobEditor : Window
    {
        /// <summary>
        /// Platform connection id copied from jobItem.PLATFORM_UID in the constructor.
        /// getPlatformConnectionId returns it whenever no agent id applies, and an empty value
        /// makes the constructor request that the window close.
        /// </summary>
        public string JOB_CONNECTION_UID = "";
        /// <summary>
        /// Opened by canvas_MouseRightButtonDown. It holds PASTE, the INSERT STEP tree that
        /// populateListItems fills, and, for one job type only, a pipeline-generation submenu.
        /// </summary>
        public ContextMenu canvasMenu = new ContextMenu();
        /// <summary>
        /// Set only by the compare constructor. The save, save-as, save-local, run, deploy,
        /// generate and modify-extract handlers check it first and refuse to act while it is true.
        /// </summary>
        public bool compareMode = false;                // read-only historical-compare view
        /// <summary>
        /// Kept by enterCompareMode so that openStepXmlDiff can look up per-step XML and labels
        /// when a step is activated. It stays null outside compare mode, and openStepXmlDiff then
        /// returns without doing anything.
        /// </summary>
        private JobDiff compareDiff = null;             // current vs historical diff
        /// <summary>
        /// Attached to statusbox in the constructor. Its only item clears the whole message log.
        /// </summary>
        private ContextMenu statusMenu = new ContextMenu();
        private MenuItem clearStatusItem;        
        /// <summary>
        /// Top-level "INSERT STEP" entry of the canvas menu. The category items declared below are
        /// its children, and getMenuItem supplies their step entries.
        /// </summary>
        public MenuItem INSERT_item;
        public MenuItem INPUT_item;
        public MenuItem TRANSFORM_item;
        public MenuItem SCRIPT_item;
        public MenuItem CONTROL_item;
        public MenuItem EXPORT_item;
        public MenuItem DATA_QUALITY_item;
        public MenuItem JOB_item;
        public MenuItem TRANSFER_item;
        public MenuItem checkMappingItem;
        /// <summary>
        /// These three are created only inside the one job-type branch at the end of
        /// populateListItems, so they stay null for every other job type.
        /// </summary>
        public MenuItem GENERATE_PIPELINE_item;
        public MenuItem MODIFY_EXTRACT_item;
        public MenuItem GENERATE_INGEST_item;
        /// <summary>
        /// The job being edited. Its jobType drives the menus and the metadata queries, and it
        /// performs both loading and saving of the canvas contents.
        /// </summary>
        public UserControls.JobItem jobItem;
        /// <summary>
        /// Pointer position of the last right-click on the canvas. item_Click places a step
        /// inserted from the menu at this point.
        /// </summary>
        private Point canvasRClickPoint;
        /// <summary>
        /// Quote character used around tokens. initializeConfigurations overwrites it with the
        /// configured $SYSTEM_TOKEN_ENCLOSER value.
        /// </summary>
        public string tokenEncloser = "\"";
        /// <summary>
        /// Cleared by paste, cut, delete, drop and the recovery of off-canvas steps. Window_Closing
        /// prompts to save while it is false, and it is set back to true by a successful save and
        /// by run, deploy and save-as.
        /// </summary>
        public bool isSaved = true;
        /// <summary>
        /// Rubber-band line shown while dragging from a step's node button to another step. It is
        /// hidden by collapsing all four coordinates to zero rather than by removing it from the
        /// canvas.
        /// </summary>
        private Line arrowLine;
        /// <summary>
        /// The lookup lists below start null, and the initialize* methods fill them during
        /// construction. A list whose loader failed before creating it stays null, so readers of
        /// these fields can find null.
        /// </summary>
        public List<FunctionData> functionList = null;
        public List<FunctionData> aggregateList = null;
        public List<FunctionData> udfList = null;
        public List<string> constantsList = null;
        public List<string> operatorList = null;
        public List<string> sequenceList = null;
        public List<string> windowFunctionTemplates = null;
        public List<JobVariable> variablesList = null;
        public List<OnstageControl> onstageConnectionsList = null;
        public AgentArg configArg = null;
        /// <summary>
        /// Master palette holding one StepControl per getMenuItem call. tbSearchStep_TextChanged
        /// filters a query over it and never changes its contents.
        /// </summary>
        public ObservableCollection<StepControl> lstSteps = new ObservableCollection<StepControl>();
        public MenuItem PASTE_item;
        /// <summary>
        /// Position of the last left press on the canvas, set by canvas_MouseDown. Ctrl+V pastes
        /// here.
        /// </summary>
        public Point lastCanvasPoint = new Point();
        /// <summary>
        /// Holds the steps picked by the rubber-band rectangle and performs copy, cut, paste and
        /// delete on them.
        /// </summary>
        public SelectionControl selectionControl;
        Thickness thicknessOne = new Thickness(1.0);
        Thickness thicknessZero = new Thickness(0.0);
        /// <summary>
        /// Run number returned when this editor starts a run, or read from the server when the job
        /// is already running. btnStop_Click uses it only when the server lookup of the run number
        /// fails.
        /// </summary>
        public long runNumber = 0;
        private Point canvasLClickPoint;
        /// <summary>
        /// True from a left press on a step's node button until release or until the pointer leaves
        /// the canvas area. The three preview mouse handlers share it with drawSourceItem and
        /// arrowLine.
        /// </summary>
        private bool isArrowDrawing = false;
        private CanvasItem drawSourceItem;
        private Point mPoint;
        /// <summary>
        /// Job id and run number set by the last successful RefreshRuntimeStatus. Node clicks need
        /// both to query step logs and refuse to do so until a refresh has set them.
        /// </summary>
        private string currentJobId = "";
        private string currentBatchRun = "";
        /// <summary>
        /// Rebuilt on every runtime refresh. BuildStepLogTitle reads its three strings in the order
        /// name, type, status.
        /// </summary>
        private readonly Dictionary<int, string[]> _stepInfoById = new Dictionary<int, string[]>();      // id -> {stepName, stepType, status}
        /// <summary>
        /// An entry is removed when its window closes, so ShowStepLogs keeps at most one log window
        /// per step id.
        /// </summary>
        private readonly Dictionary<int, Window> _openStepLogWindows = new Dictionary<int, Window>();    // id -> open per-step log window
        /// <summary>
        /// Builds the menus before the canvas is loaded, because populateListItems reads
        /// jobItem.jobType and fills lstSteps; it then loads lookup data and wires the mouse and
        /// keyboard handlers. The cursor is set busy on entry and is set back to active on each
        /// path through the constructor.
        /// </summary>
        public JobEditor(UserControls.JobItem job_item)
        {
            InitializeComponent();
            // A fresh collection is bound to the toolbar before any getMenuItem call adds entries
            // to it.
            this.lstSteps = new ObservableCollection<StepControl>();
            this.stepToolBar.ItemsSource = this.lstSteps;
            GlobalVariables.CURSOR_BUSY();
            PASTE_item = new MenuItem();
            PASTE_item.Header = "PASTE";
            canvasMenu.Items.Add(PASTE_item);
            // The menu item starts disabled; Ctrl+V in canvas_KeyDown pastes whatever the state of
            // this item.
            PASTE_item.IsEnabled = false;

            clearStatusItem = new MenuItem();
            clearStatusItem.Header = "Clear Message";
            statusMenu.Items.Add(clearStatusItem);

            INSERT_item = new MenuItem();
            INSERT_item.Header = "INSERT STEP";
            canvasMenu.Items.Add(INSERT_item);

            INPUT_item = new MenuItem();
            INPUT_item.Header = "DATA SOURCE";
            INSERT_item.Items.Add(INPUT_item);

            TRANSFORM_item = new MenuItem();
            TRANSFORM_item.Header = "TRANSFORM";
            INSERT_item.Items.Add(TRANSFORM_item);

            SCRIPT_item = new MenuItem();
            SCRIPT_item.Header = "SCRIPTING";
            INSERT_item.Items.Add(SCRIPT_item);

            CONTROL_item = new MenuItem();
            CONTROL_item.Header = "CONTROL";
            INSERT_item.Items.Add(CONTROL_item);

            TRANSFER_item = new MenuItem();
            TRANSFER_item.Header = "TRANSFER";
            INSERT_item.Items.Add(TRANSFER_item);

            EXPORT_item = new MenuItem();
            EXPORT_item.Header = "EXPORT";
            INSERT_item.Items.Add(EXPORT_item);

            DATA_QUALITY_item = new MenuItem();
            DATA_QUALITY_item.Header = "DATA QUALITY";
            INSERT_item.Items.Add(DATA_QUALITY_item);

            JOB_item = new MenuItem();
            JOB_item.Header = "JOB";
            INSERT_item.Items.Add(JOB_item);

            // The status box gets its own context menu, so right-clicking the log offers only
            // "Clear Message".
            this.clearStatusItem.Click += new System.Windows.RoutedEventHandler(this.ClearStatusItem_Click);
            this.statusbox.ContextMenu = this.statusMenu;

            // jobItem must be assigned before populateListItems and setJobIcon, because both read
            // its jobType.
            this.jobItem = job_item;
            this.populateListItems();
            this.setJobIcon();
            // Loads the saved steps and arrows onto the canvas. Steps whose saved position lies
            // outside the canvas are then moved into view, and their names are reported in the
            // log.
            this.jobItem.loadJobDetail(this.canvas);
            announceRecoveredSteps(StepItem.recoverOffCanvasSteps(this.canvas));

            // The drawing line is added after the saved items, so at equal z-index it is drawn on
            // top of them.
            arrowLine = new Line();
            arrowLine.Stroke = Brushes.Black;
            arrowLine.HorizontalAlignment = HorizontalAlignment.Left;
            arrowLine.VerticalAlignment = VerticalAlignment.Center;
            arrowLine.StrokeThickness = 2;
            canvas.Children.Add(arrowLine);

            // Runs the mapping check on the loaded layout, so warnings appear in the status box as
            // soon as the window opens.
            checkMapping();

            JOB_CONNECTION_UID = jobItem.PLATFORM_UID;
            try
            {
                // An empty platform id requests that the window close, but the rest of the
                // constructor still runs.
                if (GlobalVariables.isNullOrEmpty(JOB_CONNECTION_UID))
                {
                    GlobalVariables.CURSOR_ACTIVE();
                    this.Close();
                }

                // initializeMetaData already logs each loader's failure; anything that still
                // escapes is ignored so the editor can open.
                try
                {
                    this.initializeMetaData();
                }
                catch
                {
                }
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException err)
            {
                GlobalVariables.CURSOR_ACTIVE();
                // Shown when reading the connection id throws a SystemException; the window is
                // then asked to close.
                MaestroMessageBox.Show("Error", "Error getting platform specific connection id — terminating Job Editor.", err.Message, err.StackTrace, this);
                this.Close();
            }

            GlobalVariables.CURSOR_ACTIVE();
            // Both button-ups deselect every step through canvas_MouseButtonUp, and the left
            // button-up then also runs canvas_MouseUp, which completes a rubber-band selection.
            // Handlers for the same event run in the order they are added.
            this.canvas.MouseLeftButtonUp += new MouseButtonEventHandler(canvas_MouseButtonUp);
            this.canvas.MouseRightButtonUp += new MouseButtonEventHandler(canvas_MouseButtonUp);
            this.canvas.MouseLeftButtonDown += new MouseButtonEventHandler(canvas_MouseDown);
            this.canvas.MouseMove += new MouseEventHandler(canvas_MouseMove);
            this.canvas.MouseLeftButtonUp += new MouseButtonEventHandler(canvas_MouseUp);
            // Key presses are taken from the scroll viewer that hosts the canvas.
            this.scrollViewer.KeyDown += new KeyEventHandler(canvas_KeyDown);
            this.PASTE_item.Click += new System.Windows.RoutedEventHandler(this.PASTE_item_Click);


            lastCanvasPoint = new Point(0, 0);
            // The selection control is created once, placed at 400,400 with a 350 by 150 size, and
            // kept hidden until a rubber-band selection shows it.
            selectionControl = new SelectionControl(canvas);
            selectionControl.setMargin(400, 400);
            selectionControl.Width = 350;
            selectionControl.Height = 150;
            canvas.Children.Add(selectionControl);
            selectionControl.Visibility = Visibility.Hidden;

            this.initFonts();
        }

        /// <summary>
        /// Fills the font combo with the seven names that cbFont_SelectionChanged recognizes; a
        /// name added here also needs a matching branch there.
        /// </summary>
        private void initFonts()
        {
            cbFont.Items.Add("Arial");
            cbFont.Items.Add("Calibri");
            cbFont.Items.Add("Calibri Light");
            cbFont.Items.Add("Comic Sans MS");
            cbFont.Items.Add("Courier New");
            cbFont.Items.Add("Lucida Sans");
            cbFont.Items.Add("Tahoma");            
        }

        /// <summary>
        /// Pastes at the pointer position at the moment of the click, unlike Ctrl+V, which uses
        /// lastCanvasPoint.
        /// </summary>
        private void PASTE_item_Click(object sender, RoutedEventArgs e)
        {
            selectionControl.paste(Mouse.GetPosition(canvas));
            isSaved = false;
        }

        /// <summary>
        /// Delete, Ctrl+C, Ctrl+X and Ctrl+V act on selectionControl's contents. Copy alone leaves
        /// isSaved untouched because the canvas does not change. The modifiers must be exactly
        /// Control, so a combination such as Ctrl+Shift+C does nothing.
        /// </summary>
        private void canvas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                selectionControl.deleteSelected();
                isSaved = false;
            }
            else if ((e.Key == Key.C) && (Keyboard.Modifiers == ModifierKeys.Control))
            {
                selectionControl.copy();
            }
            else if ((e.Key == Key.X) && (Keyboard.Modifiers == ModifierKeys.Control))
            {
                selectionControl.cut();
                isSaved = false;
            }
            else if ((e.Key == Key.V) && (Keyboard.Modifiers == ModifierKeys.Control))
            {
                selectionControl.paste(lastCanvasPoint);
                isSaved = false;
            }
        }

        private void ClearStatusItem_Click(object sender, RoutedEventArgs e)
        {
            this.clearMessage();
        }

        /// <summary>
        /// Uses the job type both as the image key and in the title. For example, a job named LOAD
        /// of type PIPELINE gets the title "LOAD [PIPELINE]".
        /// </summary>
        private void setJobIcon()
        {
            this.Icon = GlobalVariables.getStepImage(jobItem.jobType).ImageSource;
            this.Title = jobItem.jobName + " [" + jobItem.jobType + "]";
        }

        /// <summary>
        /// Has an empty body, so the call in runJob has no visible effect.
        /// </summary>
        private void setTitleState(string run_state)
        {
        }

        /// <summary>
        /// Each call builds a menu entry with an icon for the step type and also appends a
        /// StepControl to lstSteps, so the drag palette lists what the insert menus offer. Calling
        /// it twice with the same header adds two palette entries.
        /// </summary>
        private MenuItem getMenuItem(string header)
        {
            MenuItem item1 = new MenuItem();
            item1.VerticalContentAlignment = VerticalAlignment.Center;
            // Every entry shares item_Click, which reads the header back as the step type to
            // create.
            item1.Click += new RoutedEventHandler(item_Click);

            Image image = new Image();
            image.Source = GlobalVariables.getStepImage(header).ImageSource;
            image.VerticalAlignment = VerticalAlignment.Center;
            item1.VerticalContentAlignment = VerticalAlignment.Center;
            item1.Header = header;
            item1.Icon = image;
            image.StretchDirection = StretchDirection.Both;
            image.Stretch = System.Windows.Media.Stretch.Fill;

            StepControl step_view = new StepControl(header, null);
            lstSteps.Add(step_view);

            return item1;
        }

        /// <summary>
        /// Creates the step whose type is the clicked header at the last right-click point;
        /// StepProvider.getStep places it on the canvas. Exceptions are swallowed, so a failed
        /// insert shows no message.
        /// </summary>
        private void item_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuItem menu_item = (MenuItem)sender;
                StepProvider.getStep(this.jobItem, this.canvas, menu_item.Header.ToString(), (int)this.canvasRClickPoint.X, (int)this.canvasRClickPoint.Y);
            }
            catch { }
        }

        /// <summary>
        /// Adds step types in three layers: a shared set for the eleven job types named in the
        /// first test, extra types for each job type, and finally control, transfer, scripting, job
        /// and profiling entries that every job type receives. The order of the calls is the order
        /// in which the entries appear in the menus.
        /// </summary>
        public void populateListItems()
        {
            if (GlobalVariables.match(this.jobItem.jobType, "NETEZZA") || GlobalVariables.match(this.jobItem.jobType, "REDSHIFT") || GlobalVariables.match(this.jobItem.jobType, "GREENPLUM") ||
                GlobalVariables.match(this.jobItem.jobType, "SNOWFLAKE") || GlobalVariables.match(this.jobItem.jobType, "SQLWAREHOUSE") || GlobalVariables.match(this.jobItem.jobType, "YELLOWBRICK") ||
                GlobalVariables.match(this.jobItem.jobType, "CLICKHOUSE") || GlobalVariables.match(this.jobItem.jobType, "FIREBOLT") || GlobalVariables.match(this.jobItem.jobType, "EXASOL") || 
                GlobalVariables.match(this.jobItem.jobType, "SYNAPSE") || GlobalVariables.match(this.jobItem.jobType, "DASHDB"))
            {
                INPUT_item.Items.Add(this.getMenuItem("TABLE"));
                INPUT_item.Items.Add(this.getMenuItem("VIEW"));
                INPUT_item.Items.Add(this.getMenuItem("JDBCSOURCE"));
                INPUT_item.Items.Add(this.getMenuItem("DATASOURCE"));
                INPUT_item.Items.Add(this.getMenuItem("SFSOURCE"));

                TRANSFORM_item.Items.Add(this.getMenuItem("DATAMASK"));
                TRANSFORM_item.Items.Add(this.getMenuItem("DEDUPE"));
                TRANSFORM_item.Items.Add(this.getMenuItem("FILTER"));
                TRANSFORM_item.Items.Add(this.getMenuItem("AGGREGATE2"));
                TRANSFORM_item.Items.Add(this.getMenuItem("FUNCTION"));
                TRANSFORM_item.Items.Add(this.getMenuItem("FUNCTION2"));
                TRANSFORM_item.Items.Add(this.getMenuItem("JOIN"));
                TRANSFORM_item.Items.Add(this.getMenuItem("MINUS"));
                TRANSFORM_item.Items.Add(this.getMenuItem("UNION"));
                TRANSFORM_item.Items.Add(this.getMenuItem("PIVOT"));

                // Only two of the eleven types in the shared group get the file-stage transfer
                // step.
                if (GlobalVariables.match(this.jobItem.jobType, "GREENPLUM") || GlobalVariables.match(this.jobItem.jobType, "DASHDB"))
                {
                    TRANSFER_item.Items.Add(this.getMenuItem("FILESTAGE"));
                }

                // SCD steps go to every type in the group except two. One of those two adds SCD2
                // and SCD4, but not SCD1, in its own block below.
                if (!GlobalVariables.match(this.jobItem.jobType, "CLICKHOUSE") && !GlobalVariables.match(this.jobItem.jobType, "FIREBOLT"))
                {
                    TRANSFORM_item.Items.Add(this.getMenuItem("SCD1"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("SCD2"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("SCD4"));
                }
                

                // The per-type blocks below add the sources, JDBC targets and loaders specific to
                // one job type. Each block is independent, so the same step type, such as
                // ONSTAGEGROUP, is added once for each type that lists it.
                if (GlobalVariables.match(this.jobItem.jobType, "REDSHIFT"))
                {
                    INPUT_item.Items.Add(this.getMenuItem("ONSTAGEGROUP"));
                    INPUT_item.Items.Add(this.getMenuItem("COPYINTORS"));

                    TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETREDSHIFT"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETPARQUET"));

                    INPUT_item.Items.Add(this.getMenuItem("LOCAL_FILE"));
                    TRANSFER_item.Items.Add(this.getMenuItem("REDSHIFTSTAGE"));

                    INPUT_item.Items.Add(this.getMenuItem("DATAFRAME"));
                }

                if (GlobalVariables.match(this.jobItem.jobType, "GREENPLUM"))
                {
                    INPUT_item.Items.Add(this.getMenuItem("ONSTAGEGROUP"));
                    INPUT_item.Items.Add(this.getMenuItem("LOCAL_FILE"));
                    INPUT_item.Items.Add(this.getMenuItem("DATAFRAME"));

                    TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETGREENPLUM"));
                }

                if (GlobalVariables.match(this.jobItem.jobType, "SNOWFLAKE"))
                {
                    INPUT_item.Items.Add(this.getMenuItem("ONSTAGE"));
                    INPUT_item.Items.Add(this.getMenuItem("ONSTAGEGROUP"));
                    INPUT_item.Items.Add(this.getMenuItem("FILELOADER"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETSNOWFLAKE"));
                }

                if (GlobalVariables.match(this.jobItem.jobType, "NETEZZA"))
                {
                    INPUT_item.Items.Add(this.getMenuItem("NZONSTAGE"));
                    INPUT_item.Items.Add(this.getMenuItem("ONSTAGEGROUP"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETNETEZZA"));
                }

                if (GlobalVariables.match(this.jobItem.jobType, "CLICKHOUSE"))
                {
                    INPUT_item.Items.Add(this.getMenuItem("ONSTAGEGROUP"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETCLICKHOUSE"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETPARQUET"));
                    CONTROL_item.Items.Add(this.getMenuItem("WRITEINCIDENT"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("DATAFRAME"));

                    TRANSFORM_item.Items.Add(this.getMenuItem("SCD2"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("SCD4"));
                }

                if (GlobalVariables.match(this.jobItem.jobType, "EXASOL"))
                {
                    INPUT_item.Items.Add(this.getMenuItem("ONSTAGEGROUP"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETEXASOL"));
                }

                if (GlobalVariables.match(this.jobItem.jobType, "SYNAPSE"))
                {
                    INPUT_item.Items.Add(this.getMenuItem("ONSTAGEGROUP"));                    
                    TRANSFER_item.Items.Add(this.getMenuItem("SYNAPSEPROFILELOADER"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETSYNAPSE"));
                }

                if (GlobalVariables.match(this.jobItem.jobType, "FIREBOLT"))
                {                    
                    INPUT_item.Items.Add(this.getMenuItem("ONSTAGEGROUP"));
                    TRANSFER_item.Items.Add(this.getMenuItem("S32FIRESCHEMA"));
                }

                if (GlobalVariables.match(this.jobItem.jobType, "YELLOWBRICK"))
                {
                    INPUT_item.Items.Add(this.getMenuItem("ONSTAGEGROUP"));
                    INPUT_item.Items.Add(this.getMenuItem("LOCAL_FILE"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETYELLOWBRICK"));
                    INPUT_item.Items.Add(this.getMenuItem("DATAFRAME"));
                }

                if (GlobalVariables.match(this.jobItem.jobType, "SQLWAREHOUSE"))
                {
                    INPUT_item.Items.Add(this.getMenuItem("ONSTAGEGROUP"));
                    TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETSYNAPSE"));
                }
                
                // Data-quality and export entries shared by the whole group.
                DATA_QUALITY_item.Items.Add(this.getMenuItem("CONTROLTEST"));
                DATA_QUALITY_item.Items.Add(this.getMenuItem("SQLMETRICS"));

                EXPORT_item.Items.Add(this.getMenuItem("WRITEFILE"));
                EXPORT_item.Items.Add(this.getMenuItem("WRITEJDBC"));
            }



            // A job type outside the shared group with its own palette, which includes the four ML
            // feature steps and a Delta transfer.
            if (GlobalVariables.match(this.jobItem.jobType, "SPARKSQL"))
            {
                INPUT_item.Items.Add(this.getMenuItem("DATAFRAME"));
                INPUT_item.Items.Add(this.getMenuItem("LOCAL_FILE"));
                INPUT_item.Items.Add(this.getMenuItem("ONSTAGEGROUP"));
                INPUT_item.Items.Add(this.getMenuItem("JDBCSOURCE"));
                INPUT_item.Items.Add(this.getMenuItem("DATASOURCE"));
                INPUT_item.Items.Add(this.getMenuItem("SFSOURCE"));

                TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETHDFS"));
                TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETPARQUET"));
                TRANSFORM_item.Items.Add(this.getMenuItem("SPARKDATACACHE"));
                TRANSFORM_item.Items.Add(this.getMenuItem("DATAMASK"));
                TRANSFORM_item.Items.Add(this.getMenuItem("AGGREGATE"));
                TRANSFORM_item.Items.Add(this.getMenuItem("DEDUPE"));
                TRANSFORM_item.Items.Add(this.getMenuItem("FILTER"));
                TRANSFORM_item.Items.Add(this.getMenuItem("AGGREGATE2"));
                TRANSFORM_item.Items.Add(this.getMenuItem("FUNCTION2"));
                TRANSFORM_item.Items.Add(this.getMenuItem("JOIN"));
                TRANSFORM_item.Items.Add(this.getMenuItem("MINUS"));
                TRANSFORM_item.Items.Add(this.getMenuItem("UNION"));
                TRANSFORM_item.Items.Add(this.getMenuItem("PIVOT"));

                EXPORT_item.Items.Add(this.getMenuItem("EXPORT"));
                EXPORT_item.Items.Add(this.getMenuItem("WRITEJDBC"));

                TRANSFORM_item.Items.Add(this.getMenuItem("MLFEATURETRAINER"));
                TRANSFORM_item.Items.Add(this.getMenuItem("MLFEATUREPREDICTOR"));
                TRANSFORM_item.Items.Add(this.getMenuItem("MLFEATUREENGINEER"));
                TRANSFORM_item.Items.Add(this.getMenuItem("MLPOLYFEATUREENGINEER"));

                TRANSFER_item.Items.Add(this.getMenuItem("ONSTAGEDELTA"));
                DATA_QUALITY_item.Items.Add(this.getMenuItem("CONTROLTEST"));
            }

            // Another job type outside the group, with a smaller set of sources and transforms.
            if (GlobalVariables.match(this.jobItem.jobType, "DATABRICKS"))
            {
                INPUT_item.Items.Add(this.getMenuItem("TABLE"));
                INPUT_item.Items.Add(this.getMenuItem("JDBCSOURCE"));
                TRANSFORM_item.Items.Add(this.getMenuItem("JDBCTARGETDATABRICKS"));
                TRANSFORM_item.Items.Add(this.getMenuItem("AGGREGATE"));
                TRANSFORM_item.Items.Add(this.getMenuItem("DEDUPE"));
                TRANSFORM_item.Items.Add(this.getMenuItem("FILTER"));
                TRANSFORM_item.Items.Add(this.getMenuItem("FUNCTION"));
                TRANSFORM_item.Items.Add(this.getMenuItem("JOIN"));
                TRANSFORM_item.Items.Add(this.getMenuItem("MINUS"));
                TRANSFORM_item.Items.Add(this.getMenuItem("UNION"));
                DATA_QUALITY_item.Items.Add(this.getMenuItem("CONTROLTEST"));
            }

            // From here on, every job type gets the same control, transfer, scripting, job and
            // profiling steps, whatever the branches above added.
            CONTROL_item.Items.Add(this.getMenuItem("SYNC"));
            CONTROL_item.Items.Add(this.getMenuItem("SWITCH"));
            CONTROL_item.Items.Add(this.getMenuItem("FILEWATCH"));
            CONTROL_item.Items.Add(this.getMenuItem("JDBCWATCH"));
            CONTROL_item.Items.Add(this.getMenuItem("SCRIPTWATCH"));
            CONTROL_item.Items.Add(this.getMenuItem("SETVARIABLE"));

            CONTROL_item.Items.Add(this.getMenuItem("WATERMARK"));
            CONTROL_item.Items.Add(this.getMenuItem("SMARTSCRIPT"));
            CONTROL_item.Items.Add(this.getMenuItem("BELL"));
            

            TRANSFER_item.Items.Add(this.getMenuItem("SFTP"));
            TRANSFER_item.Items.Add(this.getMenuItem("FILESCANNER"));
            TRANSFER_item.Items.Add(this.getMenuItem("PUSHFILE"));
            TRANSFER_item.Items.Add(this.getMenuItem("REMOTEFILESCANNER"));
            TRANSFER_item.Items.Add(this.getMenuItem("PULLFILE"));

            SCRIPT_item.Items.Add(this.getMenuItem("SQLSCRIPT"));
            SCRIPT_item.Items.Add(this.getMenuItem("SSH"));
            
            JOB_item.Items.Add(this.getMenuItem("JOBSTEP"));

            DATA_QUALITY_item.Items.Add(this.getMenuItem("METAPROFILE"));

            // The "Generate Pipeline" submenu exists only for this job type. The three handlers it
            // wires are the only place the generation dialogs are opened from this window.
            if (GlobalVariables.match(this.jobItem.jobType, "REDSHIFT"))
            {
                var generatePipelineItem = new MenuItem();
                generatePipelineItem.Header = "Generate Pipeline";
                this.canvasMenu.Items.Add(generatePipelineItem);

                GENERATE_PIPELINE_item = new MenuItem();
                GENERATE_PIPELINE_item.Header = "Export Jdbc To S3 Parquet";
                GENERATE_PIPELINE_item.Click += new System.Windows.RoutedEventHandler(this.GENERATE_PIPELINE_item_Click);
                generatePipelineItem.Items.Add(GENERATE_PIPELINE_item);

                MODIFY_EXTRACT_item = new MenuItem();
                MODIFY_EXTRACT_item.Header = "Modify Pipeline Extract Condition";
                MODIFY_EXTRACT_item.Click += new System.Windows.RoutedEventHandler(this.MODIFY_EXTRACT_item_Click);
                generatePipelineItem.Items.Add(MODIFY_EXTRACT_item);

                GENERATE_INGEST_item = new MenuItem();
                GENERATE_INGEST_item.Header = "Import S3 Parquet To Redshift";
                GENERATE_INGEST_item.Click += new System.Windows.RoutedEventHandler(this.GENERATE_INGEST_item_Click);
                generatePipelineItem.Items.Add(GENERATE_INGEST_item);
            }
        }

        /// <summary>
        /// Generates an export pipeline on this canvas from the dialog's choices. Cancelling leaves
        /// the canvas untouched.
        /// </summary>
        private void GENERATE_PIPELINE_item_Click(object sender, RoutedEventArgs e)
        {
            if (compareMode) { MessageBox.Show("Read-only comparison view — generating is disabled.", "Compare"); return; }
            var dialog = new GeneratePipelineWindow { Owner = this };
            dialog.ShowDialog();
            if (!dialog.okPressed)
            {
                dialog.Close();
                return;
            }

            // PipelineGenerator is given this editor together with the source connection, catalog,
            // schema, tables, S3 connection, path template and dedupe choice from the dialog.
            PipelineGenerator.GenerateExport(this,
                dialog.SourceConnection, dialog.Catalog, dialog.Schema, dialog.SelectedTables,
                dialog.S3Connection, dialog.PathTemplate, dialog.DedupeByRun);
            dialog.Close();
        }

        /// <summary>
        /// Reopens every generated JDBC source on its Partitions tab, one after another, and
        /// reports how many had their extract condition edited.
        /// </summary>
        private void MODIFY_EXTRACT_item_Click(object sender, RoutedEventArgs e)
        {
            if (compareMode) { MessageBox.Show("Read-only comparison view — editing is disabled.", "Compare"); return; }

            // The generated export pipeline is the set of JDBC source nodes named "SRC.*".
            List<JdbcSource> sources = new List<JdbcSource>();
            foreach (UIElement item in canvas.Children)
            {
                JdbcSource src = item as JdbcSource;
                // The name is trimmed at the start and uppercased before the test, so "
                // src.orders" counts and "XSRC.A" does not. A null name is treated as empty and
                // never matches.
                if (src != null && (src.getStepName() ?? "").TrimStart().ToUpper().StartsWith("SRC."))
                {
                    sources.Add(src);
                }
            }

            // With no matching steps, the user is told and the mapping check is not run.
            if (sources.Count == 0)
            {
                MessageBox.Show("No generated JDBC source steps (named \"SRC.*\") were found on this canvas.", "Modify Pipeline Extract Condition");
                return;
            }

            int changed = 0;
            foreach (JdbcSource src in sources)
            {
                // Fingerprint of the extract condition: the partitions joined by newlines, a bar,
                // then the partition type. For example, partitions "a" and "b" with type RANGE
                // give "a\nb|RANGE"; any difference after the editor closes counts as one change.
                string before = string.Join("\n", src.sourcePartition) + "|" + src.partitionType;
                src.focusPartitionsTab = true;          // open straight on the Partitions tab
                // The finally clears the flag, so later opens of this step start on their normal
                // tab even if showInterface throws.
                try
                {
                    src.showInterface(null, null);
                }
                finally
                {
                    src.focusPartitionsTab = false;
                }
                string after = string.Join("\n", src.sourcePartition) + "|" + src.partitionType;
                if (before != after) changed++;
            }

            // The mapping check runs again after the edits. The message then gives both counts,
            // for example "Opened 5 generated source step(s). 2 had the extract condition
            // changed."
            this.checkMapping();
            MessageBox.Show("Opened " + sources.Count + " generated source step(s).\n" + changed + " had the extract condition changed.",
                "Modify Pipeline Extract Condition");
        }

        /// <summary>
        /// Generates an ingestion pipeline from the dialog's choices, following the same
        /// OK-or-nothing pattern as the export generator.
        /// </summary>
        private void GENERATE_INGEST_item_Click(object sender, RoutedEventArgs e)
        {
            if (compareMode) { MessageBox.Show("Read-only comparison view — generating is disabled.", "Compare"); return; }
            var dialog = new GenerateIngestionWindow { Owner = this };
            dialog.ShowDialog();
            if (!dialog.okPressed)
            {
                dialog.Close();
                return;
            }

            PipelineGenerator.GenerateIngestion(this, dialog.SourceJob, dialog.SelectedItems,
                dialog.S3Connection, dialog.Database, dialog.Schema, dialog.IsIAM, dialog.IsCreate, dialog.UseFirstColumnAsKey);
            dialog.Close();
        }

        /// <summary>
        /// Opens the canvas menu and records the pointer position, so a step chosen from INSERT
        /// STEP lands where the user clicked.
        /// </summary>
        private void canvas_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.canvasMenu.IsOpen = true;
            this.canvasRClickPoint = Mouse.GetPosition(canvas);
        }

        // ---- Compare mode: read-only view of this JOB at a past version, diffed against
        //      the CURRENT job. Green = unchanged, amber = changed, red = removed-since. ----
        public JobEditor(BRALEVAN.UserControls.JobItem historicalItem, JobDiff diff) : this(historicalItem)
        {
            // Runs after the chained constructor has loaded the historical job with its menus and
            // metadata, so compare mode only recolors and locks what is already on the canvas.
            this.compareMode = true;
            enterCompareMode(diff);
        }

        /// <summary>
        /// Colors each step and arrow by its diff state, binds step activation to the XML diff,
        /// disables Save and puts a summary at the top of the log. Any exception is shown in one
        /// error box, and the steps processed before it keep their colors.
        /// </summary>
        private void enterCompareMode(JobDiff diff)
        {
            try
            {
                compareDiff = diff;
                // Example title: "Compare (read-only): LOAD  [changed 2, removed 1, added 3]".
                this.Title = "Compare (read-only): " + jobItem.jobName + "  [changed " + diff.changedCount + ", removed " + diff.removedCount + ", added " + diff.addedCount + "]";

                foreach (UIElement child in canvas.Children)
                {
                    if (child is StepItem)
                    {
                        StepItem si = (StepItem)child;
                        // sid is declared inside the loop, so each delegate below captures its own
                        // step id rather than the last one seen.
                        int sid = si.getStepID();
                        JobDiff.State st;
                        // A step with no entry in stepStates keeps its normal look but can still
                        // open the XML diff.
                        if (diff.stepStates.TryGetValue(sid, out st))
                        {
                            si.setDiffState(diffFill(st), diffTip(st));
                        }
                        si.compareOnActivate = delegate
                        {
                            openStepXmlDiff(sid);
                        };
                    }
                    else if (child is StepArrow)
                    {
                        StepArrow ar = (StepArrow)child;
                        // Arrows are matched by a "sourceId->targetId" key, for example "12->15".
                        // arrowKey returns null when either end is missing, and such arrows are
                        // left unchanged.
                        string key = arrowKey(ar);
                        JobDiff.State st;
                        if (key != null && diff.arrowStates.TryGetValue(key, out st))
                        {
                            ar.lineColor = diffStroke(st);
                            ar.reDraw();
                        }
                    }
                }

                // Disables the Save button. The compareMode checks in the handlers also block the
                // other save paths.
                try { btnSave.IsEnabled = false; } catch { }

                // The summary is put before the existing log text, and the box scrolls to the top
                // so it is read first. Steps and arrows added after the historical version have no
                // canvas item, so they appear only in this text.
                StringBuilder note = new StringBuilder();
                note.Append("COMPARE: this historical version vs the CURRENT job.  ");
                note.Append("Legend — GREEN unchanged, AMBER changed, RED removed-since.  (Read-only.)\n");
                note.Append("Double-click any step to see its XML changes (historical vs current).\n");
                note.Append("Summary: " + diff.unchangedCount + " unchanged, " + diff.changedCount + " changed, "
                    + diff.removedCount + " removed, " + diff.addedCount + " added since.\n");
                if (diff.addedSteps.Count > 0)
                {
                    note.Append("Added since (not on this canvas): " + string.Join(", ", diff.addedSteps) + "\n");
                }
                if (diff.addedArrows.Count > 0)
                {
                    note.Append("Added connections since: " + string.Join(", ", diff.addedArrows) + "\n");
                }
                statusbox.Text = note.ToString() + statusbox.Text;
                statusbox.ScrollToHome();
            }
            catch (Exception exc)
            {
                MaestroMessageBox.Show("Compare", "Error rendering comparison", exc.Message, exc.StackTrace, this);
            }
        }

        /// <summary>
        /// Returns null instead of throwing when either end of the arrow or its id lookup fails.
        /// </summary>
        private static string arrowKey(StepArrow ar)
        {
            try { return ar.sourceItem.getStepID() + "->" + ar.targetItem.getStepID(); } catch { return null; }
        }

        /// <summary>
        /// Unchanged, and any state not listed, fall to the default green.
        /// </summary>
        private static Brush diffFill(JobDiff.State s)
        {
            switch (s)
            {
                case JobDiff.State.Changed: return brush("#FFF176");   // amber
                case JobDiff.State.Removed: return brush("#EF9A9A");   // red
                default: return brush("#C8E6C9");                      // green
            }
        }

        /// <summary>
        /// Unchanged arrows keep the normal black stroke; only changed and removed arrows are
        /// recolored.
        /// </summary>
        private static Brush diffStroke(JobDiff.State s)
        {
            switch (s)
            {
                case JobDiff.State.Changed: return brush("#F9A825");
                case JobDiff.State.Removed: return Brushes.Red;
                default: return Brushes.Black;
            }
        }

        /// <summary>
        /// Tooltip text that pairs with diffFill's color for the same state.
        /// </summary>
        private static string diffTip(JobDiff.State s)
        {
            switch (s)
            {
                case JobDiff.State.Changed: return "CHANGED since this version";
                case JobDiff.State.Removed: return "REMOVED after this version";
                default: return "Unchanged since this version";
            }
        }

        /// <summary>
        /// Parses a hex color such as "#FFF176" into a new brush on each call.
        /// </summary>
        private static Brush brush(string hex)
        {
            return (Brush)new BrushConverter().ConvertFromString(hex);
        }

        /// <summary>
        /// A side missing from the diff becomes an empty string, so a removed step shows its
        /// historical XML against an empty current side. Without a label the title reads, for
        /// example, "Step 7".
        /// </summary>
        private void openStepXmlDiff(int stepId)
        {
            if (compareDiff == null) return;
            string label;
            compareDiff.stepLabels.TryGetValue(stepId, out label);
            string hist = compareDiff.stepHistoryXml.ContainsKey(stepId) ? compareDiff.stepHistoryXml[stepId] : "";
            string cur = compareDiff.stepCurrentXml.ContainsKey(stepId) ? compareDiff.stepCurrentXml[stepId] : "";
            var w = new XmlDiffWindow("Step " + stepId + (string.IsNullOrEmpty(label) ? "" : " — " + label), hist, cur);
            w.Owner = this;
            w.Show();
        }

        
        /// <summary>
        /// Runs the mapping check for its log messages but saves even if the check fails. The
        /// button turns gray during the save and goes back to transparent only on success, and only
        /// then is isSaved set; Window_Closing reads isSaved right after calling this method.
        /// </summary>
        public void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (compareMode) { MessageBox.Show("Read-only comparison view — saving is disabled.", "Compare"); return; }
            this.checkMapping();
            btnSave.Background = System.Windows.Media.Brushes.Gray;
            if (jobItem.saveJobDetail(this.canvas, true, this))
            {
                btnSave.Background = System.Windows.Media.Brushes.Transparent;
                isSaved = true;
            }
        }

        /// <summary>
        /// Link drawing starts only when the press lands on a step's node button. Any other press
        /// clears the line and leaves the click to the other handlers.
        /// </summary>
        private void canvas_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.canvasLClickPoint = Mouse.GetPosition(canvas);

            this.drawSourceItem = this.getItemWithNodePosition(this.canvasLClickPoint);

            if (this.drawSourceItem != null)
                this.isArrowDrawing = true;
            else
                this.isArrowDrawing = false;

            if (!this.isArrowDrawing)
            {
                this.disableArrow();
                return;
            }

            // The line's start is fixed at the press point, and canvas_PreviewMouseMove moves its
            // end.
            this.arrowLine.X1 = this.canvasLClickPoint.X;
            this.arrowLine.Y1 = this.canvasLClickPoint.Y;
        }
        
        /// <summary>
        /// Completes a link when the button is released over any step's node or button area. A
        /// release elsewhere leaves isArrowDrawing set, and the next mouse move with the button up
        /// clears the line.
        /// </summary>
        private void canvas_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.isArrowDrawing && this.drawSourceItem != null)
            {
                CanvasItem targetItem = this.getItemWithAnyPosition(Mouse.GetPosition(canvas));
                if (targetItem != null)
                {
                    StepItem stepTarget = (StepItem)targetItem;
                    this.drawArrow((StepItem)this.drawSourceItem, stepTarget);

                    // Open input steps when dropping a line into them
                    try
                    {
                        // When the link goes into a single-input step, that step's editor opens at
                        // once; errors from opening it are ignored.
                        if (stepTarget.isInputStep1())
                        {
                            stepTarget.showInterface(sender, new EventArgs());
                        }
                    }
                    catch { }
                }
            }
            else
            {
                this.isArrowDrawing = false;
            }

            if (!this.isArrowDrawing)
            {
                this.disableArrow();
                return;
            }
        }
        

        /// <summary>
        /// Checks the pair against type rules and shows a message and returns false for a forbidden
        /// pair. It also returns false for a self-link or for an existing link in either direction,
        /// which also rules out two-step loops. In every other case it returns true and runs the
        /// mapping check; the branches near the end decide whether a StepArrow is actually created.
        /// </summary>
        private bool drawArrow(StepItem source, StepItem target)
        {
            // A step of feature type "psource" may only feed a "ptarget". One JDBC target class
            // further below accepts data only from a JdbcSource.
            if (source.getFeatureType() == "psource" && target.getFeatureType() != "ptarget")
            {
                MessageBox.Show("Incompatible source -> sink dependency", "Error");
                return false;
            }
            
             else if (target is JdbcTargetNetezza && !(source is JdbcSource))
            {
                MessageBox.Show("JdbcTargetNetezza can only consume data from JdbcSource", "Error");
                return false;
            }
            else if (source is Onstage && !GlobalVariables.match(target.getStepType(), "FILELOADER")
                && !GlobalVariables.match(target.getStepType(), "DATAFRAME"))
            {
                // Rejects any Onstage source whose target is neither a FILELOADER nor a DATAFRAME
                // step.
                MessageBox.Show("Output of onstage can only be used with loader steps", "Error");
                return false;
            }
            else if (target is Steps.Common.PushFile && !(source is Steps.Common.Sftp) && !(source is Steps.Common.FileScanner)
                && !(source is Steps.CommonTransform.WriteFile) && !(source is ExportDataFrame) && !(source is JdbcTargetParquet))
            {
                // A push-file target accepts only five source classes: Sftp, FileScanner,
                // WriteFile, ExportDataFrame and JdbcTargetParquet.
                MessageBox.Show("Push file step needs valid source (sftp, ftp or scanner etc..)", "Error");
                return false;
            }
            else if (target is Steps.Common.PullFile && !(source is Steps.Common.RemoteFileScanner))
            {
                // A pull-file target accepts only a RemoteFileScanner source.
                MessageBox.Show("You can only link pullfile step from RemoteFileScanner)", "Error");
                return false;
            }
            else
            {
                if (source.stepID == target.stepID)
                {
                    return false;
                }

                // Rejects a second link between the same two steps in either direction.
                foreach (UIElement item in this.canvas.Children)
                {
                    if (item is StepArrow)
                    {
                        StepArrow arrow = (StepArrow)item;
                        if (arrow.sourceItem.stepID == source.stepID && arrow.targetItem.stepID == target.stepID)
                        {
                            return false;
                        }
                        else if (arrow.sourceItem.stepID == target.stepID && arrow.targetItem.stepID == source.stepID)
                        {
                            return false;
                        }
                    }
                }

                // For an output-capable source: a single-input target takes a link only while it
                // has none, a two-input target while it has fewer than two, an input-or-output
                // target only while it has none, a multi-input target always, and a target that is
                // not a data input always. Example: a two-input target with one link accepts the
                // next one, since 1 < 2; with two links, the later tests decide.
                if (source.isOutputStep())
                {
                    if (target.isInputStep1() && target.getSourceArrows().Count == 0)
                    {
                        new StepArrow(this.canvas, source, target);
                    }
                    else if (target.isInputStep2() && target.getSourceArrows().Count < 2)
                    {
                        new StepArrow(this.canvas, source, target);
                    }
                    else if (target.isInputOrOutputStep() && target.getSourceArrows().Count == 0)
                    {
                        new StepArrow(this.canvas, source, target);
                    }

                    else if (target.isInputStepX())
                    {
                        new StepArrow(this.canvas, source, target);
                    }

                    else if (!target.isDataInputStep())
                    {
                        new StepArrow(this.canvas, source, target);
                    }
                }
                else if (!source.isOutputStep() && !target.isInputStep1())
                {
                    // Sources that are not output steps go through these tests in order, and the
                    // first test that holds creates the arrow.
                    new StepArrow(this.canvas, source, target);
                }
                else if (!source.isOutputStep() && !target.isInputStep2())
                {
                    new StepArrow(this.canvas, source, target);
                }
                else if (!source.isOutputStep() && !target.isInputStepX())
                {
                    new StepArrow(this.canvas, source, target);
                }
                else if (!target.isDataInputStep() && !source.isDataInputStep())
                {
                    new StepArrow(this.canvas, source, target);
                }

                else if (!source.isOutputStep() && target.isInputOrOutputStep())
                {
                    new StepArrow(this.canvas, source, target);
                }
                // Re-checks mappings after an accepted pair, so any new warnings show at once.
                this.checkMapping();
            }
            return true;
        }

        /// <summary>
        /// Hit test over node and button areas, used to find the drop target of a link. The first
        /// matching child in canvas order wins.
        /// </summary>
        private CanvasItem getItemWithAnyPosition(Point p)
        {
            foreach (UIElement item in this.canvas.Children)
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

        /// <summary>
        /// Hit test on node buttons only, used to decide whether a press starts a link.
        /// </summary>
        private CanvasItem getItemWithNodePosition(Point p)
        {
            foreach (UIElement item in this.canvas.Children)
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
        /// <summary>
        /// Tracks the pointer while drawing. Moving outside 0 to scrollViewer Width and Height, or
        /// moving with the left button released, cancels drawing and clears the line; otherwise the
        /// line's end follows the pointer.
        /// </summary>
        private void canvas_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.mPoint = Mouse.GetPosition(canvas);

            if (this.mPoint.X < 0 || this.mPoint.X > this.scrollViewer.Width || this.mPoint.Y < 0 || this.mPoint.Y > this.scrollViewer.Height)
            {
                this.isArrowDrawing = false;
            }

            if (e.LeftButton == System.Windows.Input.MouseButtonState.Released)
            {
                this.isArrowDrawing = false;
            }

            if (!this.isArrowDrawing)
            {
                this.disableArrow();
                return;
            }

            this.arrowLine.X2 = this.mPoint.X;
            this.arrowLine.Y2 = this.mPoint.Y;
        }

        /// <summary>
        /// A zero-length line at the origin is invisible, so this hides the line while keeping it
        /// on the canvas for the next drag.
        /// </summary>
        private void disableArrow()
        {
            this.arrowLine.X1 = this.arrowLine.X2 = this.arrowLine.Y1 = this.arrowLine.Y2 = 0;
        }
        
        /// <summary>
        /// Clears each step's warning before checking it again, so steps that were fixed lose their
        /// old warnings. Any failing step or arrow makes the result false, and one log line reports
        /// the overall outcome. An exception stops the loop, skips the log line and returns the
        /// result gathered so far.
        /// </summary>
        public bool checkMapping()
        {
            bool isOk = true;
            try
            {
                foreach (UIElement item in canvas.Children)
                {
                    if (item is StepItem)
                    {
                        StepItem stepItem = (StepItem)item;
                        stepItem.clearWarningMessage();
                        if (!stepItem.checkMapping()) isOk = false;
                    }

                    if (item is StepArrow)
                    {
                        if (!((StepArrow)item).checkMapping()) isOk = false;
                    }
                }

                if (isOk)
                    this.info("Mapping Check OK");
                else
                    this.error("Mapping Check FAILED..");                
            }
            catch { }
            return isOk;
        }

        /// <summary>
        /// The button is gray while the check runs and transparent again afterwards.
        /// </summary>
        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            btnCheck.Background = System.Windows.Media.Brushes.Gray;

            this.checkMapping();

            btnCheck.Background = System.Windows.Media.Brushes.Transparent;
        }

        /// <summary>
        /// Logs the names of steps moved into view at load time. Clearing isSaved makes closing the
        /// window prompt for a save of the corrected layout.
        /// </summary>
        private void announceRecoveredSteps(System.Collections.Generic.List<string> moved)
        {
            if (moved == null || moved.Count == 0) return;
            try
            {
                this.error(moved.Count + " step(s) were saved at positions outside the canvas and could not be seen; moved into view to the right of the last visible step: " + string.Join(", ", moved) + ". Delete or rearrange them, then save.");
                this.isSaved = false;   // make sure the user can save the corrected layout
            }
            catch { }
        }

        /// <summary>
        /// Appends a line of the form "\n&lt;time&gt;\tINFO: &lt;job&gt; (JOB)\t&lt;message&gt;"
        /// and scrolls to the end; error uses the same layout with ERROR.
        /// </summary>
        public void info(string message)
        {
            DateTime dtm = DateTime.Now;
            statusbox.Text += "\n" + dtm.ToString() + "\tINFO: " + jobItem.jobName + " (JOB)" + "\t" + message;
            statusbox.CaretIndex = statusbox.Text.Length - 1;
            statusbox.ScrollToEnd();
        }

        public void error(string message)
        {
            DateTime dtm = DateTime.Now;
            statusbox.Text += "\n" + dtm.ToString() + "\tERROR: " + jobItem.jobName + " (JOB)" + "\t" + message;
            statusbox.CaretIndex = statusbox.Text.Length - 1;
            statusbox.ScrollToEnd();
        }

        /// <summary>
        /// Empties the whole log, including a compare-mode summary.
        /// </summary>
        public void clearMessage()
        {
            statusbox.Text = "";
        }

        public string getPlatformConnectionId(StepItem step)
        {
            // dataframe and local_file steps use the HDFS agent; a null step or any other step
            // falls back to the job-level id.
            if (step != null && (GlobalVariables.match(step.getStepType(), "dataframe") || GlobalVariables.match(step.getStepType(), "local_file")))
            {
                // If the agent id cannot be read, control falls through to the job-level lookup
                // below.
                try { return GlobalVariables.getHdfsAgentId(); } catch (SystemException) { }
            }
            return getPlatformConnectionId();
        }
        /// <summary>
        /// For two job types, the agent id from GlobalVariables.getHdfsAgentId replaces the job's
        /// connection id. For any other type, or if reading the agent id throws a SystemException,
        /// JOB_CONNECTION_UID is returned.
        /// </summary>
        private string getPlatformConnectionId()
        {
            try
            {
                if (GlobalVariables.match(jobItem.jobType, "HADOOP_PIG"))
                {
                    return GlobalVariables.getHdfsAgentId();
                }
                else if (GlobalVariables.match(jobItem.jobType, "HADOOP_SPARK"))
                {
                    return GlobalVariables.getHdfsAgentId();
                }
            }
            catch (SystemException) {}
            return JOB_CONNECTION_UID;
        }

        /// <summary>
        /// Runs each loader in its own try, so one failure does not stop the rest; configuration
        /// loads first. The loaders catch SystemException themselves and return false, and those
        /// results are ignored here; these catch blocks log any other exception.
        /// </summary>
        private void initializeMetaData()
        {
            try
            {
                this.initializeConfigurations();
            }
            catch (Exception e)
            {
                error("initializeConfigurations failed: " + e.Message);
            }

            try
            {
                this.initializeFunctions();
            }
            catch (Exception e)
            {
                error("initializeFunctions failed: " + e.Message);
            }

            try
            {
                this.initializeAggregates();
            }
            catch (Exception e)
            {
                error("initializeAggregates failed: " + e.Message);
            }

            try
            {
                this.initializeConstants();
            }
            catch (Exception e)
            {
                error("initializeConstants failed: " + e.Message);
            }

            try
            {
                this.initializeUdf();
            }
            catch (Exception e)
            {
                error("initializeUdf failed: " + e.Message);
            }

            try
            {
                this.initializeWindowFunctionTemplates();
            }
            catch (Exception e)
            {
                error("initializeWindowFunctionTemplates failed: " + e.Message);
            }

            try
            {
                this.initializeOperator();
            }
            catch (Exception e)
            {
                error("initializeOperator failed: " + e.Message);
            }

            try
            {
                this.initializeSequence();
            }
            catch (Exception e)
            {
                error("initializeSequence failed: " + e.Message);
            }

            try
            {
                this.initializeVariables();
            }
            catch (Exception e)
            {
                error("initializeVariables failed: " + e.Message);
            }

            try
            {
                this.initializeOnstageConnections();
            }
            catch (Exception e)
            {
                error("initializeOnstageConnections failed: " + e.Message);
            }
        }
        /// <summary>
        /// Reads this job type's system.cfg through a server-side shell command and keeps only
        /// lines that split into exactly two parts on '='. For example, "$ENGINE_CONNECTION=edw" is
        /// stored as key "$ENGINE_CONNECTION" with value "edw"; "a=b=c" and lines without '=' are
        /// skipped, and neither part is trimmed. The count logged is the number of lines kept.
        /// </summary>
        private bool initializeConfigurations()
        {
            if (configArg == null) configArg = new AgentArg();

            // The same AgentArg object is reused and cleared, so anything holding configArg sees
            // the reloaded values.
            configArg.clear();

            try
            {
                int counter = 0;
                // The path segment is the job type lowercased and trimmed, for example
                // ".../integrators/pipeline/system.cfg".
                string[] result = MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, 
                        "cat $PGDIR/metadata/integrators/" + jobItem.jobType.ToLower().Trim() + "/system.cfg");
                foreach (string line in result)
                {
                    string[] values = line.Split(new Char[] { '=' });
                    if (values.Length == 2)
                    {
                        configArg.addArg(values[0], values[1]);
                        counter++;
                    }
                }
                info("$SYSTEM_DEFAULT_SSH_CONNECTION: " + configArg.getArgValue("$SYSTEM_DEFAULT_SSH_CONNECTION"));
                info("$ENGINE_CONNECTION: " + configArg.getArgValue("$ENGINE_CONNECTION"));
                info("Configurations Initialized: " + counter);
                info("Token Encloser: " + configArg.getArgValue("$SYSTEM_TOKEN_ENCLOSER"));
                // tokenEncloser takes whatever value the configuration gives for this key,
                // replacing the default double quote.
                tokenEncloser = configArg.getArgValue("$SYSTEM_TOKEN_ENCLOSER");
                return true;
            }
            catch (SystemException err)
            {
                GlobalVariables.CURSOR_ACTIVE();
                error("Cannot load (initializeConfigurations): " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// The cache path is LOCAL_WORKFLOW_DIR, then "_" and the connection id, with no separator
        /// between them. For example, directory "C:\w" and id "42" give
        /// "C:\w_42.initializeFunctions.txt".
        /// </summary>
        private bool initializeFunctions()
        {
            string cacheFile = MainWindow.LOCAL_WORKFLOW_DIR + "_" + getPlatformConnectionId(null) + ".initializeFunctions.txt";

            try
            {
                if (functionList == null) functionList = new List<FunctionData>();
                functionList.Clear();

                // isNewQuery starts true and both tests below leave it true, so each call fetches
                // the names from the server, rewrites the cache, and then reads it back.
                bool isNewQuery = true;

                if (!System.IO.File.Exists(cacheFile))
                {
                    isNewQuery = true;
                }
                else if (System.IO.File.ReadAllText(cacheFile).Length < 100)
                {
                    isNewQuery = true;
                }

                if (isNewQuery)
                {
                    if (System.IO.File.Exists(cacheFile)) System.IO.File.Delete(cacheFile);
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(cacheFile);
                    foreach (string fm in MaestroServerRPC.client.getMppFunctionNames64(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                        this.getJobType(), this.getPlatformConnectionId(null), "$SYSTEM_DEFAULT_DATABASE"))
                    {
                        writer.WriteLine(fm);
                    }
                    writer.Close();
                }

                // Each cached line becomes one FunctionData, in file order.
                string[] recs = System.IO.File.ReadAllLines(cacheFile);
                foreach (string rec in recs)
                {
                    FunctionData row = new FunctionData(rec);
                    functionList.Add(row);
                }
                this.info("Functions Initialized: " + functionList.Count);
                return true;
            }
            catch (SystemException err)
            {
                error("Cannot load (initializeFunctions): " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Uses a cache file named like the functions cache but with ".initializeUdf.txt". Here the
        /// server is queried only when the file is missing; an existing file, even an empty one, is
        /// read as it stands, so deleting it forces a fresh fetch.
        /// </summary>
        private bool initializeUdf()
        {
            string cacheFile = MainWindow.LOCAL_WORKFLOW_DIR + "_" + getPlatformConnectionId(null) + ".initializeUdf.txt";

            try
            {
                if (udfList == null) udfList = new List<FunctionData>();
                udfList.Clear();

                if (!System.IO.File.Exists(cacheFile))
                {
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(cacheFile);
                    foreach (string fm in MaestroServerRPC.client.getMppUDFNames64(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                        this.getJobType(), this.getPlatformConnectionId(null), "$SYSTEM_DEFAULT_DATABASE"))
                    {
                        writer.WriteLine(fm);
                    }
                    writer.Close();
                }

                string[] recs = System.IO.File.ReadAllLines(cacheFile);
                foreach (string rec in recs)
                {
                    FunctionData row = new FunctionData(rec);
                    udfList.Add(row);
                }
                this.info("User Defined Functions Initialized: " + udfList.Count);
                return true;
            }
            catch (SystemException err)
            {
                error("Cannot load (initializeUdf): " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Aggregates have no cache; they are fetched from the server on each call.
        /// </summary>
        private bool initializeAggregates()
        {
            try
            {
                if (aggregateList == null) aggregateList = new List<FunctionData>();
                aggregateList.Clear();

                foreach (string fm in MaestroServerRPC.client.getMppAggregateNames64(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                    this.getJobType(), this.getPlatformConnectionId(null), "$SYSTEM_DEFAULT_DATABASE"))
                {
                    FunctionData row = new FunctionData(fm);
                    aggregateList.Add(row);
                }
                this.info("Aggregates Initialized: " + aggregateList.Count);
                return true;
            }
            catch (SystemException err)
            {
                error("Cannot load (initializeAggregates): " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// The static constant names for the job type come first, followed by quoted
        /// connection-variable names from a query.
        /// </summary>
        private bool initializeConstants()
        {
            try
            {
                if (constantsList == null) constantsList = new List<string>();
                constantsList.Clear();

                foreach (string fm in MaestroServerRPC.client.getMppConstantNamesStatic(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, this.getJobType()))
                {
                    constantsList.Add(fm);
                }

                try
                {
                    // The query forms names like $cloud.<connection>.<arg> from each
                    // newline-separated "arg,value" line of connection_parameters, skipping
                    // DEFAULT args and values that decode to NULL. It adds
                    // $jdbc.<connection>.user_name, $ssh.<connection>.host_name and
                    // $ssh.<connection>.user_name, selects only the name column and sorts by it.
                    // Each name is wrapped in single quotes, for example '$jdbc.conn1.user_name'.
                    // A failure of this part is ignored, and the static constants still count.
                    foreach (string var_name in GlobalVariables.getQueryValueTupleList(
                        "select variable_name from\r\n" +
                        "(\r\n" +
                        "\tselect variable_name, variable_value from \r\n" +
                        "\t(\r\n" +
                        "\t\tselect \r\n" +
                        "\t\t'$cloud.'||connection_name||'.'||split_part(unnest(string_to_array(connection_parameters, chr(10))),',',1) as variable_name,\r\n" +
                        "\t\tsplit_part(unnest(string_to_array(connection_parameters, chr(10))),',',1) as arg_name,\r\n" +
                        "\t\tconvert_from(decode(split_part(unnest(string_to_array(connection_parameters, chr(10))),',',2), 'base64'), 'UTF8') as variable_value\r\n" +
                        "\t\tfrom t_connection_general\r\n" +
                        "\t)k\r\n" +
                        "\twhere upper(arg_name) != 'DEFAULT' and upper(variable_value) != 'NULL'\r\n" +
                        "\tunion all\r\n" +
                        "\tselect \r\n" +
                        "\t\t'$jdbc.'||connection_name||'.user_name',\r\n" +
                        "\t\tuser_name\r\n" +
                        "\tfrom t_jdbc\r\n" +
                        "\tunion all\r\n" +
                        "\tselect \r\n" +
                        "\t\t'$ssh.'||connection_nm||'.host_name',\r\n" +
                        "\t\thost_distinguished_nm\r\n" +
                        "\tfrom connection2\r\n" +
                        "\tunion all\r\n" +
                        "\tselect \r\n" +
                        "\t\t'$ssh.'||connection_nm||'.user_name',\r\n" +
                        "\t\tlogin_nm\r\n" +
                        "\tfrom connection2\r\n" +
                        ")foo order by 1;"))
                        constantsList.Add("'" + var_name + "'");
                }
                catch { }

                this.info("Constants Initialized: " + constantsList.Count);
                return true;
            }
            catch (SystemException err)
            {
                error("Cannot load (initializeConstants): " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Operator names are a static list per job type and take no connection id.
        /// </summary>
        private bool initializeOperator()
        {
            try
            {
                if (operatorList == null) operatorList = new List<string>();
                operatorList.Clear();

                foreach (string fm in MaestroServerRPC.client.getMppOperatorNamesStatic(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, this.getJobType()))
                {
                    operatorList.Add(fm);
                }
                this.info("Operators Initialized: " + operatorList.Count);
                return true;
            }
            catch (SystemException err)
            {
                error("Cannot load (initializeOperator): " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Window function templates are also a static list per job type.
        /// </summary>
        private bool initializeWindowFunctionTemplates()
        {
            try
            {
                if (windowFunctionTemplates == null) windowFunctionTemplates = new List<string>();
                windowFunctionTemplates.Clear();

                foreach (string fm in MaestroServerRPC.client.getMppWindowFunctionNamesStatic(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, this.getJobType()))
                {
                    windowFunctionTemplates.Add(fm);
                }
                this.info("Window Function Templates Initialized: " + windowFunctionTemplates.Count);
                return true;
            }
            catch (SystemException err)
            {
                error("Cannot load (initializeWindowFunctionTemplates): " + err.Message);
                return false;
            }
        }

        private bool initializeSequence()
        {
            // Returns true without loading when the lowercased job type contains this text;
            // sequenceList then stays null if it was never loaded before.
            if (this.getJobType().ToLower().Contains("hadoop_spark"))
            {
                return true;
            }

            try
            {
                if (sequenceList == null) sequenceList = new List<string>();
                sequenceList.Clear();

                foreach (string fm in MaestroServerRPC.client.getMppSequenceNames(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                    this.getJobType(), this.getPlatformConnectionId(null), "$SYSTEM_DEFAULT_DATABASE"))
                {
                    sequenceList.Add(fm);
                }
                this.info("Sequences Initialized: " + sequenceList.Count);
                return true;
            }
            catch (SystemException err)
            {
                error("Cannot load (initializeSequence): " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Stores the clone() of each job variable in order and logs each name. The list is cleared
        /// first, so calling it again replaces the contents.
        /// </summary>
        private bool initializeVariables()
        {
            try
            {
                if (variablesList == null) variablesList = new List<JobVariable>();
                variablesList.Clear();

                foreach (JobVariable fm in jobItem.jobVariableList)
                {
                    variablesList.Add(fm.clone());
                    this.info("Initializing Variable: " + fm.variableName);
                }
                this.info("Variables Initialized: " + variablesList.Count);
                return true;
            }
            catch (SystemException err)
            {
                error("Cannot load (initializeVariables): " + err.Message);
                return false;
            }
        }

        // Load all onstage connections defined on the agent
        public bool initializeOnstageConnections()
        {
            // Clears the existing list rather than replacing it, so other holders of
            // onstageConnectionsList see the refreshed entries. Each JDBC connection name becomes
            // an OnstageControl, with the name passed as both arguments.
            try
            {
                if (onstageConnectionsList != null)
                {
                    onstageConnectionsList.Clear();
                }
                else
                {
                    onstageConnectionsList = new List<OnstageControl>();
                }

                foreach (string con in MaestroServerRPC.client.getJdbcConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER))
                {
                    OnstageControl stepItem = new OnstageControl(con, con);
                    onstageConnectionsList.Add(stepItem);
                    this.info("Initializing Jdbc Connection: " + con);
                }
                this.info("Jdbc Connections Initialized: " + onstageConnectionsList.Count);
                return true;
            }
            catch (SystemException err)
            {
                error("Cannot load (initializeOnstageConnections): " + err.Message);
                return false;
            }
        }
        /// <summary>
        /// Clears the combo first. A null list logs an error and leaves the combo empty, and null
        /// entries are skipped. Each entry is added as its clone() rather than as the shared
        /// control.
        /// </summary>
        public void populateOnstageConnections(ComboBox combo)
        {
            if (combo == null) return;
            combo.Items.Clear();

            if (onstageConnectionsList == null)
            {
                error("populateOnstageConnections: onstageConnectionsList is null — onstage init likely failed earlier (see prior log)");
                return;
            }

            foreach (OnstageControl tmp in onstageConnectionsList)
            {
                if (tmp == null) continue;
                combo.Items.Add(tmp.clone());
            }
        }

        /// <summary>
        /// Adds only the connection name text, skipping entries that lack a name box.
        /// </summary>
        public void populateOnstageConnectionsString(ComboBox combo)
        {
            if (combo == null) return;
            combo.Items.Clear();

            if (onstageConnectionsList == null)
            {
                error("populateOnstageConnectionsString: onstageConnectionsList is null — onstage init likely failed earlier (see prior log)");
                return;
            }

            foreach (OnstageControl tmp in onstageConnectionsList)
            {
                if (tmp != null && tmp.tbConnectionName != null)
                {
                    combo.Items.Add(tmp.tbConnectionName.Text);
                }
            }
        }


        /// <summary>
        /// Saves the canvas without a mapping check or a prompt, then asks for runtime options. On
        /// OK it starts the run, stores runNumber, switches to the Runtime Status tab and starts a
        /// refresh without awaiting it. If the job is already running, it shows that run instead.
        /// Any exception, including a non-numeric thread count, ends the method with the cursor
        /// restored and no message.
        /// </summary>
        private void runJob()
        {
            info("Run requested");
            try
            {                
                if (!GlobalVariables.isBatchRunning(this.jobItem.jobName))
                {
                    isSaved = true;
                    this.jobItem.saveJobDetail(this.canvas, false, this);

                    int threadCount = 0;
                    var runtimeDialog = new RuntimeConfigDialog();
                    runtimeDialog.Owner = this;
                    runtimeDialog.ShowDialog();

                    if (runtimeDialog.okPressed)
                    {
                        GlobalVariables.CURSOR_BUSY();
                        // The thread count is read only when the cache option is chosen; otherwise
                        // 0 is passed to the run.
                        if (runtimeDialog.rbCache.IsChecked == true)
                        {
                            threadCount = int.Parse(runtimeDialog.tbCache.Text);
                        }

                        // Overrides are written to the server before the run starts. If writing
                        // fails, the user decides between running with the normal values and
                        // cancelling, and cancelling restores the cursor and closes the dialog.
                        if (runtimeDialog.hasOverrides() &&
                            !GlobalVariables.writeRunVariableOverrides(this.jobItem.jobName, runtimeDialog.getOverrides(), 30))
                        {
                            if (MessageBox.Show(
                                "The run-variable override file could not be written to the server, so this run would use the normally-calculated values.\n\nRun anyway?",
                                "Run Variable Overrides", MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes)
                            {
                                GlobalVariables.CURSOR_ACTIVE();
                                runtimeDialog.Close();
                                return;
                            }
                        }

                        this.setTitleState("Waiting for run number");
                        // The title-state call above does nothing. This call blocks until the
                        // server returns the run number used by status queries and by Stop.
                        this.runNumber = GlobalVariables.runJobAndGetRunNumber(this.jobItem.jobName, (int)threadCount, runtimeDialog.serverName);
                        GlobalVariables.CURSOR_ACTIVE();
                        // Go straight to the Runtime Status tab for this run.
                        this.tabControlMain.SelectedItem = this.tabRuntimeStatus;
                        RefreshRuntimeStatus();
                    }
                    GlobalVariables.CURSOR_ACTIVE();
                    runtimeDialog.Close();
                }
                else
                {
                    MessageBox.Show("Workflow is already running..");
                    // Already running: the run number the server reports is shown instead of
                    // starting a new run.
                    this.runNumber = Int64.Parse(GlobalVariables.getRunNumber(jobItem.jobName));
                    GlobalVariables.CURSOR_ACTIVE();
                    this.tabControlMain.SelectedItem = this.tabRuntimeStatus;
                    RefreshRuntimeStatus();
                }
            }
            catch { }
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Two job types run directly. Every other type first needs the server to confirm that the
        /// job's PLATFORM_UID connection exists. The comparison uses ==, so the type must match
        /// exactly, including case.
        /// </summary>
        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            if (compareMode) { MessageBox.Show("Read-only comparison view — running is disabled.", "Compare"); return; }
            try
            {
                if (this.getJobType() == "SPARKSQL")
                {
                    runJob();
                }
                else if (this.getJobType() == "PIPELINE")
                {
                    runJob();
                }
                else if (MaestroServerRPC.client.connectionExists(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, jobItem.PLATFORM_UID))
                {
                    runJob();
                }
                else 
                {
                    MessageBox.Show("Connection UID on server does not exist for this job configuration.", "ERROR");
                }
            }
            catch (SystemException err)
            {
                MaestroMessageBox.Show("Error", err, this);
            }
        }

        public string getJobType()
        {
            return this.jobItem.jobType;
        }

        /// <summary>
        /// Deploy saves without running the mapping check. Errors are logged with their stack trace
        /// only.
        /// </summary>
        private void btnDeploy_Click(object sender, RoutedEventArgs e)
        {
            if (compareMode) { MessageBox.Show("Read-only comparison view — deploying is disabled.", "Compare"); return; }
            try
            {
                isSaved = true;
                this.jobItem.saveJobDetail(this.canvas, false, this);
            }
            catch (Exception err)
            {
                error("Deploy: " + err.StackTrace);
            }
        }

        /// <summary>
        /// Reuses an open log viewer that already shows this job, restoring, focusing and
        /// refreshing it; otherwise it opens a new viewer.
        /// </summary>
        private void btnLatestLog_Click(object sender, RoutedEventArgs e)
        {
            foreach (Window wind in Application.Current.Windows)
            {
                if (wind is LogViewer)
                {
                    LogViewer objLog = (LogViewer)wind;
                    if (objLog.isSelectedWorkflow(jobItem.jobName))
                    {
                        objLog.WindowState = WindowState.Normal;
                        objLog.Activate();
                        objLog.Focus();
                        objLog.refreshData();
                        return;
                    }
                }
            }
            LogViewer dialog = new LogViewer(jobItem.jobName);
            dialog.Show();
            dialog.Activate();
            dialog.Focus();
        }

        /// <summary>
        /// Exports the canvas as a bitmap, passing the zoom slider along.
        /// </summary>
        private void btnSnip_Click(object sender, RoutedEventArgs e)
        {
            GlobalVariables.exportAsBitMap(this.canvas, this.slider);
        }

        /// <summary>
        /// The default new name is the current name plus "_COPY", so LOAD becomes LOAD_COPY. After
        /// saving, it refreshes the local copy, opens the new job in a fresh editor and closes this
        /// one; because isSaved is true, closing does not prompt and releases this job's lock.
        /// </summary>
        private void btnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            if (compareMode) { MessageBox.Show("Read-only comparison view — saving is disabled.", "Compare"); return; }
            SaveAsWindow dialog = new SaveAsWindow();
            dialog.tbJobName.Text = this.jobItem.jobName + "_COPY";
            dialog.Owner = this;
            dialog.ShowDialog();
            if (!dialog.okPressed) return;

            isSaved = true;
            this.jobItem.saveJobDetailAs(dialog.tbJobName.Text.Trim(), this.canvas, this);
            string saveAsJobName = dialog.tbJobName.Text.Trim();
            dialog.Close();

            // Refresh the local cache from the server before opening — otherwise
            // MainWindow.edit reads the stale local .xml (usually from a prior open of this job)
            // and loads it into the Save-As editor, appearing as if nothing copied.
            try
            {
                // Writes the fresh server copy to LOCAL_WORKFLOW_DIR\<name>. A failure is ignored,
                // and the editor then opens whatever local copy exists.
                byte[] fresh = MaestroServerRPC.client.getDeployedJobFileContentCompressed(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, saveAsJobName);
                System.IO.File.WriteAllText(MainWindow.LOCAL_WORKFLOW_DIR + "\\" + saveAsJobName,
                    GlobalVariables.zipUnCompress(fresh));
            }
            catch { }

            MainWindow.edit(MainWindow.getJobItem(saveAsJobName));
            this.btnExit_Click(null, null);
        }
        /// <summary>
        /// Writes the job XML to a file the user chooses. isSaved is not changed, so closing may
        /// still prompt for a save to the server.
        /// </summary>
        private void btnSaveLocal_Click(object sender, RoutedEventArgs e)
        {
            if (compareMode) { MessageBox.Show("Read-only comparison view — saving is disabled.", "Compare"); return; }
            this.checkMapping();

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Save Workflow Locally";
            saveFileDialog1.FileName = this.jobItem.jobName + ".xml";
            saveFileDialog1.DefaultExt = ".xml";
            saveFileDialog1.Filter = "Job XML files (*.xml)|*.xml|All files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == true)
            {
                this.jobItem.saveJobDetailLocally(this.canvas, saveFileDialog1.FileName, this);
            }
        }

        /// <summary>
        /// Always reports Copy during drag-over, so a drop is allowed; canvas_PreviewDrop then
        /// rejects anything that is not a step.
        /// </summary>
        private void canvas_DragEvent(object sender, DragEventArgs e)
        {
            e.Handled = true;
            e.Effects = DragDropEffects.Copy;
        }

        /// <summary>
        /// Accepts only a StepControl from the palette. It becomes a new step at the drop point,
        /// and the job is marked unsaved; errors while creating the step are ignored.
        /// </summary>
        private void canvas_PreviewDrop(object sender, System.Windows.DragEventArgs e)
        {
            e.Handled = true;
            e.Effects = DragDropEffects.Copy;

            if (!e.Data.GetDataPresent(typeof(StepControl)))
            {
                e.Effects = DragDropEffects.None;
                e.Handled = true;
                return;
            }

            StepControl stepControl = (StepControl)e.Data.GetData(typeof(StepControl));

            try
            {
                Point p = e.GetPosition(canvas);
                StepProvider.getStep(this.jobItem, this.canvas, stepControl.stepType, (int)p.X, (int)p.Y);
                this.isSaved = false;
            }
            catch { }            
        }

        // search step types from views
        private void tbSearchStep_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Case-insensitive substring match on the step type, so an empty box matches
            // everything. The LINQ query is deferred and is evaluated against lstSteps when the
            // toolbar enumerates it.
            string str = tbSearchStep.Text.ToLower();

            var results = from step in this.lstSteps
                          where step.stepType.ToLower().Contains(str)
                          select step;

            this.stepToolBar.ItemsSource = results;
        }
        
        // drag drop rectangle selection
        private void canvas_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Deselects everything, then selects the steps whose X and Y lie strictly inside the
            // rectangle; if any did, it moves selectionControl over the rectangle with those
            // steps. The rectangle is then removed. With no rectangle, Canvas.GetLeft throws and
            // the catch ends the handler quietly.
            try
            {
                foreach (UIElement v in this.canvas.Children)
                {
                    if (v is StepItem)
                    {
                        StepItem item = (StepItem)v;
                        item.selected(false);
                    }

                    selectionControl.Visibility = Visibility.Hidden;
                }
                        
                // test if margin of UI in the rectangle boundary
                bool flag = false;
                foreach (UIElement v in this.canvas.Children)
                {
                    if (v is StepItem)
                    {
                        StepItem item = (StepItem)v;
                        // Example: a rectangle at 100,100 sized 200 by 150 selects a step at
                        // 150,120 but not one at 100,120, because the bounds are strict.
                        if (item.getX() > Canvas.GetLeft(this.rect) &&
                            item.getX() < Canvas.GetLeft(this.rect) + this.rect.ActualWidth &&
                            item.getY() > Canvas.GetTop(this.rect) &&
                            item.getY() < Canvas.GetTop(this.rect) + this.rect.ActualHeight)
                        {
                            item.selected(true);
                            flag = true;
                        }
                    }
                }
                        
                // getting selected UI. All will be dragged together in the rectangle. 
                if (flag)
                {
                    // The selection is rebuilt from scratch, so steps from an earlier selection do
                    // not carry over.
                    selectionControl.clear();
                    foreach (UIElement v in this.canvas.Children)
                    {
                        if (v is StepItem)
                        {
                            StepItem item = (StepItem)v;
                            if (item.isSelected == true)
                            {
                                selectionControl.add(v);
                            }
                        }
                    }

                    selectionControl.setMargin(Canvas.GetLeft(this.rect), Canvas.GetTop(this.rect));
                    // Uses the Width and Height set during the drag, while the test above used
                    // ActualWidth and ActualHeight.
                    selectionControl.Width = this.rect.Width;
                    selectionControl.Height = this.rect.Height;
                    selectionControl.Visibility = Visibility.Visible;
                }

                // remove the rectangle 
                this.canvas.Children.Remove(this.rect);
                // A new press creates a fresh rectangle after this reset.
                this.rect = null;
            }
            catch { }
        }

        /// <summary>
        /// Normalizes the rectangle so any drag direction works. Example: start 100,50 and pointer
        /// 40,80 give left 40, top 50, width 60 and height 30.
        /// </summary>
        private void canvas_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Released || this.rect == null)
                return;

            var pos = e.GetPosition(canvas);

            var x = Math.Min(pos.X, this.startPoint.X);
            var y = Math.Min(pos.Y, this.startPoint.Y);

            var w = Math.Max(pos.X, this.startPoint.X) - x;
            var h = Math.Max(pos.Y, this.startPoint.Y) - y;

            this.rect.Width = w;
            this.rect.Height = h;

            Canvas.SetLeft(this.rect, x);
            Canvas.SetTop(this.rect, y);
        }
        
        /// <summary>
        /// Records the paste point and the rectangle's anchor. The rectangle is created on the
        /// first press and reused until canvas_MouseUp removes it.
        /// </summary>
        private void canvas_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.lastCanvasPoint = Mouse.GetPosition(canvas);
            this.startPoint = e.GetPosition(canvas);
            if (this.rect == null)
            {
                this.rect = new System.Windows.Shapes.Rectangle	()
                {
                    Stroke = System.Windows.Media.Brushes.LightBlue,
                    StrokeThickness = 2
                };

                this.canvas.Children.Add(this.rect);
            }

            Canvas.SetLeft(this.rect, this.startPoint.X);
            Canvas.SetTop(this.rect, this.startPoint.Y);
        }

        /// <summary>
        /// Null while no selection drag is in progress.
        /// </summary>
        private Rectangle rect;
        private Point startPoint;

        /// <summary>
        /// Deselects every step on a left or right button-up.
        /// </summary>
        private void canvas_MouseButtonUp(object sender, MouseButtonEventArgs e)
        {
            foreach (UIElement v in this.canvas.Children)
            {
                if (v is StepItem)
                {
                    StepItem stepItem = (StepItem)v;
                    stepItem.selected(false);
                }
            }
        }

        /// <summary>
        /// Calls lockStep on each step on the canvas.
        /// </summary>
        private void btnLock_Click(object sender, RoutedEventArgs e)
        {
            foreach (UIElement v in this.canvas.Children)
            {
                if (v is StepItem)
                {
                    StepItem stepItem = (StepItem)v;
                    stepItem.lockStep();
                }
            }
        }

        /// <summary>
        /// Linear search that returns the first step with this id, or null.
        /// </summary>
        public StepItem getStepItem(int step_id)
        {
            StepItem result = null;

            foreach (UIElement child in this.canvas.Children)
            {
                if (child is StepItem)
                {
                    StepItem node = (StepItem)child;
                    if (node.stepID == step_id)
                    {
                        result = node;
                        break;
                    }
                }
            }

            return result;
        }
        
        // Add all steps to the list
        public List<StepItem> getAllSteps()
        {
            List<StepItem> result = new List<StepItem>();

            foreach (UIElement child in this.canvas.Children)
            {
                if (child is StepItem)
                {
                    result.Add((StepItem)child);
                }
            }

            return result;
        }

        /// <summary>
        /// Arrows carry their own stepID. startChainReaction looks each id up both as an arrow and
        /// as a step, and acts on the arrow when both match.
        /// </summary>
        public StepArrow getArrowItem(int step_id)
        {
            StepArrow result = null;

            foreach (UIElement child in this.canvas.Children)
            {
                if (child is StepArrow)
                {
                    StepArrow node = (StepArrow)child;
                    if (node.stepID == step_id)
                    {
                        result = node;
                        break;
                    }
                }
            }

            return result;
        }
        
        /// <summary>
        /// After confirmation, opens an editor for each id from getChainIDCollection in that order:
        /// the designer for an arrow id, otherwise the step editor, with the step highlighted while
        /// it is open. It finishes with a mapping check and a success or failure message.
        /// </summary>
        public void startChainReaction(int step_id)
        {
            StepItem item = this.getStepItem(step_id);

            // An unknown id shows an error and opens nothing.
            if (item == null)
            {
                MessageBox.Show("Invalid step", "Error");
                return;
            }

            if (MessageBox.Show("Editor on all dependent steps will be opened in order of data flow." +
                "\n" +
                "Orchestrating a change in metadata requires refreshing source and target manually on each step property.\n" +
                "\n" +
                "Are you sure you want to continue?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                return;

            // Editors open in order of data flow
            foreach (int stepId in item.getChainIDCollection())
            {
                StepArrow arrow = this.getArrowItem(stepId);
                StepItem stepItem = this.getStepItem(stepId);

                if (arrow != null)
                {
                    arrow.showDesigner(this);
                }
                else if (stepItem != null)
                {
                    stepItem.selected(true);
                    stepItem.showInterfacePre(new Object(), new EventArgs());
                    stepItem.selected(false);
                }
            }

            MessageBox.Show("Dependency Execution Process Complete", "Info");
            if (!this.checkMapping())
            {
                MessageBox.Show("Mapping check FAILED", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                MessageBox.Show("Mapping check SUCCESS", "Success", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Checks that the job is running, then sends a halt for the run number the server reports,
        /// falling back to this.runNumber. A run number of zero or less sends nothing. If the
        /// server says a stop was already submitted, it offers a force terminate that sets the
        /// run's batch status to TERMINATED directly.
        /// </summary>
        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            bool isRunning;
            try
            {
                isRunning = GlobalVariables.isBatchRunning(this.jobItem.jobName);
            }
            catch (SystemException err)
            {
                MaestroMessageBox.Show("Error", "Could not check whether the workflow is running.", err.Message, err.StackTrace, this);
                return;
            }

            if (!isRunning)
            {
                MessageBox.Show("Workflow is not running..");
                return;
            }            

            try
            {
                // Stop uses the run number that Maestro issued for this run; the
                // editor's own run number is only the fallback.
                long runNumber = 0;
                try
                {
                    runNumber = Int64.Parse(GlobalVariables.getRunNumber(this.jobItem.jobName));
                }
                catch
                {
                    runNumber = this.runNumber;
                }

                if (runNumber <= 0)
                {
                    MessageBox.Show("Cannot determine run number for this workflow. Stop command not sent.", "Error");
                    return;
                }

                MaestroServerRPC.client.haltBatch(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, runNumber);
                MessageBox.Show("Stop command submitted for run number: " + runNumber, "Command Submitted");
            }
            catch (System.ServiceModel.FaultException err)
            {
                // FaultException is caught before SystemException because it derives from it. Both
                // paths handle the "Already Submitted" text in the same way.
                string message = err.Message ?? "Remote fault returned";
                if (message.Contains("Already Submitted"))
                {
                    if (MessageBox.Show("It looks like stop signal has been already submitted.\nWould you like to force terminate instead?", "Confirm", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        try
                        {
                            long runNumber = 0;
                            try
                            {
                                runNumber = Int64.Parse(GlobalVariables.getRunNumber(this.jobItem.jobName));
                            }
                            catch
                            {
                                runNumber = this.runNumber;
                            }

                            if (runNumber <= 0) return;

                            // Marks the run TERMINATED in batch_cycle_run and stamps last_upd_ts.
                            string strCmd = "update batch_cycle_run set batch_status_cd='TERMINATED', last_upd_ts=current_timestamp where batch_run_num=" + runNumber;
                            // Success means the update affected exactly one row; the log viewer
                            // then opens to show the new state.
                            if (MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, strCmd) == 1)
                            {
                                MessageBox.Show("Workflow status has been changed to [TERMINATED]", "Info");
                                this.btnLatestLog_Click(null, null);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    MaestroMessageBox.Show("Error", err, this);
                }
            }
            catch (SystemException err)
            {
                // If inspecting the error throws again, the original error is still shown.
                try
                {
                    if (err.Message != null && err.Message.Contains("Already Submitted"))
                    {
                        if (MessageBox.Show("It looks like stop signal has been already submitted.\nWould you like to force terminate instead?", "Confirm", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                        {
                            try
                            {
                                long runNumber = 0;
                                try
                                {
                                    runNumber = Int64.Parse(GlobalVariables.getRunNumber(this.jobItem.jobName));
                                }
                                catch
                                {
                                    runNumber = this.runNumber;
                                }

                                if (runNumber <= 0) return;

                                string strCmd = "update batch_cycle_run set batch_status_cd='TERMINATED', last_upd_ts=current_timestamp where batch_run_num=" + runNumber;
                                if (MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, strCmd) == 1)
                                {
                                    MessageBox.Show("Workflow status has been changed to [TERMINATED]", "Info");
                                    this.btnLatestLog_Click(null, null);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        MaestroMessageBox.Show("Error", err, this);
                    }
                }
                catch
                {
                    MaestroMessageBox.Show("Error", err, this);
                }
            }
        }
        
        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// When unsaved, Yes saves and lets the window close only if the save succeeded, No closes
        /// without saving, and Cancel keeps the window open. Each path that lets the window close
        /// releases the job lock first.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (isSaved)
            {
                this.unlock();
                e.Cancel = false;
                return;
            }
            else
            {
                MessageBoxResult result = MessageBox.Show("Save workflow [" + this.jobItem.jobName + "] ?", "Save", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                if (result == MessageBoxResult.Yes)
                {
                    this.btnSave_Click(null, null);
                    // btnSave_Click sets isSaved only on success, so a failed save keeps the
                    // window open.
                    if (!isSaved)
                    {
                        e.Cancel = true;
                        return;
                    }
                    this.unlock();
                    e.Cancel = false;
                    return;
                }
                else if (result == MessageBoxResult.No)
                {
                    this.unlock();
                    e.Cancel = false;
                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// A failure to unlock only shows a warning; the window still closes.
        /// </summary>
        private void unlock()
        {
            try
            {
                MaestroServerRPC.client.unlockJob(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, this.jobItem.jobName, MaestroServerRPC.LOCK_ID);
            }
            catch (SystemException err)
            {
                MaestroMessageBox.Show("Warning", "Error occurred while trying to clear workflow lock", err.Message, err.StackTrace, this);
            }
            catch
            {
                MaestroMessageBox.Show("Warning", "Error occurred while trying to clear workflow lock", null, this);
            }
        }

        private void buttonRun_Click(object sender, RoutedEventArgs e)
        {
            this.btnRun_Click(sender, e);
        }

        /// <summary>
        /// Shows a one-pixel border on the four toolbar buttons while the pointer is over them;
        /// MouseLeave sets it back to zero.
        /// </summary>
        private void buttonMenu_MouseEnter(object sender, MouseEventArgs e)
        {
            if (sender == this.buttonSave || sender == this.buttonCheckMapping || sender == this.buttonRun || sender == this.buttonStop)
            {
                ((Control)sender).BorderThickness = thicknessOne;
            }
        }

        private void buttonMenu_MouseLeave(object sender, MouseEventArgs e)
        {
            if (sender == this.buttonSave || sender == this.buttonCheckMapping || sender == this.buttonRun || sender == this.buttonStop)
            {
                ((Control)sender).BorderThickness = thicknessZero;
            }
        }

        /// <summary>
        /// The window is topmost from initialization until its content first renders, so it opens
        /// in front and then stacks normally with other windows.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            this.Topmost = false;
        }

        private void Window_Initialized(object sender, EventArgs e)
        {
            this.Topmost = true;
        }
        /// <summary>
        /// Shows the tail of this job's console log from the selected server. The job name sits
        /// inside single quotes, with each embedded quote written as '\''; for example, A'B gives
        /// 'A'\''B.log' after the log directory variable.
        /// </summary>
        private void BtnRefreshLatestNodeConsoleLog_Click(object sender, RoutedEventArgs e)
        {
            string logFile = "$MAESTRO_CONSOLE_LOG_DIR/'" + (jobItem.jobName ?? "").Replace("'", "'\\''") + ".log'";
            GlobalVariables.CURSOR_BUSY();
            try
            {
                // For one job type the output is filtered: lines starting with a tab and "at" are
                // rewritten to start with ERR and then dropped, along with two known noise
                // messages. Other types get the raw log.
                string grepcmd = " | sed s/\"\tat\"/\"ERR\"/g | grep -v \"^ERR\" | grep -v \"java.io.IOException: Couldn't get lock for\" | grep -v \"Unable to set up logging\"";
                if (this.getJobType() != "SNOWFLAKE")
                {
                    grepcmd = "";
                }
                int tailCount;
                // An empty, non-numeric or negative count becomes 0, and "tail -0" prints nothing.
                // For example, 200 ends the command with "| tail -200".
                if (!int.TryParse(tbLogLineTailCount.Text.Trim(), out tailCount) || tailCount < 0) tailCount = 0;
                string cmd = "cat " + logFile + grepcmd + " | tail -" + tailCount;
                tbLatestConsoleLog.Text = "";
                
                // MASTER runs the command through the server's local shell and decompresses the
                // result. Any other entry is looked up by name in column 0 of the server grid and
                // run over SSH with column 5 of that row, with each output line appended.
                if (cbMaestroServers.SelectedValue.ToString().Contains("MASTER"))
                {
                    tbLatestConsoleLog.Text = GlobalVariables.zipUnCompress(MaestroServerRPC.client.
                        runLocalShellGetCompressedResult(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, cmd));
                }
                else
                {
                    foreach (DataRowView record in MainWindow.dgMaestroServers.Items)
                    {
                        if (GlobalVariables.match(record[0].ToString(), cbMaestroServers.SelectedValue.ToString()))
                        {
                            foreach (string st in MaestroServerRPC.client.getSSHOutput(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, record[5].ToString(), cmd))
                            {
                                tbLatestConsoleLog.Text += "\n" + st;
                            }
                        }
                    }
                }

                // The command text is shown above its output.
                tbLatestConsoleLog.Text = cmd + "\n\n" + tbLatestConsoleLog.Text;

                GlobalVariables.CURSOR_ACTIVE();
            }
            catch
            {
                // Any failure, including having no server selected, appends a "not available"
                // notice.
                GlobalVariables.CURSOR_ACTIVE();
                tbLatestConsoleLog.Text = tbLatestConsoleLog.Text + "\n\nInformation not available";
            }

            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Quotes each value and joins with commas; for example {"a","b"} gives "'a','b'", and an
        /// empty array gives "".
        /// </summary>
        private string flatten(string[] data)
        {
            string result = "";
            foreach (string s in data)
            {
                if (result.Length > 0)
                {
                    result += ",'" + s + "'";
                }
                else
                {
                    result = "'" + s + "'";
                }
            }
            return result;
        }

        private void CheckLogButton_MouseEnter(object sender, MouseEventArgs e)
        {
            
        }

        private void CheckLogButton_MouseMove(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Matches the given text against each loaded connection's connectionName.
        /// </summary>
        public bool isOnstageConnection(string str)
        {
            foreach (OnstageControl con in onstageConnectionsList)
            {
                if (GlobalVariables.match(str, con.connectionName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Puts MASTER first and selects it, then adds each server name from the main window's
        /// grid, ignoring failures. It offers font sizes 8 to 40 (33 entries), restores the saved
        /// log font size, tries to take the job lock with a message if it is held elsewhere, and
        /// sizes the window by passing 0.65 to adjustDisplaySize.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            cbMaestroServers.Items.Clear();
            cbMaestroServers.Items.Add("MASTER");
            cbMaestroServers.SelectedIndex = 0;

            try
            {
                foreach (DataRowView record in MainWindow.dgMaestroServers.Items)
                {
                    cbMaestroServers.Items.Add(record[0].ToString());
                }
            }
            catch { }


            for (int s = 8; s <= 40; s++) cbFontSize.Items.Add(s.ToString());

            try
            {
                tbLatestConsoleLog.FontSize = double.Parse(BRALEVAN.Properties.Settings.Default.LOG_FONT_SIZE);
            }
            catch { }

            this.setLockState(true);
            GlobalVariables.adjustDisplaySize(0.65, this);
        }

        /// <summary>
        /// True only when the server grants the lock; errors are shown and give false.
        /// </summary>
        private bool getLock()
        {
            try
            {
                if (MaestroServerRPC.client.lockJob(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, jobItem.jobName, MaestroServerRPC.LOCK_ID))
                {
                    return true;
                }
            }
            catch (SystemException err)
            {
                MaestroMessageBox.Show("Error", err, this);
            }
            return false;
        }

        /// <summary>
        /// If the lock is taken, the label is cleared. Otherwise it reads the holder from
        /// t_job_meta, doubling quotes in the name (A'B becomes 'A''B'); only a holder id longer
        /// than one character shows LOCKED, a tooltip and, when isVerbose, a message box. Errors
        /// are ignored, and clicking the label retries.
        /// </summary>
        public void setLockState(bool isVerbose)
        {
            try
            {
                if (this.getLock())
                {
                    labelLockState.Content = "";
                    labelLockState.ToolTip = "";
                }
                else
                {
                    string user_id = GlobalVariables.getQueryValueTupleAbc("select coalesce(lock_id,'') from public.t_job_meta where job_name = '" + (this.jobItem.jobName ?? "").Replace("'", "''") + "'");
                    if (user_id.Length > 1)
                    {
                        labelLockState.Content = "LOCKED";
                        labelLockState.ToolTip =  "Locked by " + user_id + "\nClick to try again";
                        if (isVerbose)
                        {
                            MessageBox.Show(this.jobItem.jobName + " is locked for edits" + "\n" + "\nby " + user_id, "Info");
                        }
                    }
                }
            }
            catch {  }
            
        }
        
        /// <summary>
        /// Applies the chosen size to the log and saves it in user settings; a failure leaves both
        /// unchanged.
        /// </summary>
        private void cbFontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                tbLatestConsoleLog.FontSize = double.Parse(cbFontSize.SelectedValue.ToString());
                Properties.Settings.Default.LOG_FONT_SIZE = cbFontSize.SelectedValue.ToString();
                Properties.Settings.Default.Save();
            }
            catch { }
        }

        /// <summary>
        /// Only the seven names from initFonts change the log font; any other text leaves it as it
        /// is.
        /// </summary>
        private void cbFont_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbFont.SelectedIndex < 0) return;
            string str = GlobalVariables.getSelectedComboValue(cbFont);
            if(str.Equals("Arial"))
            {
                tbLatestConsoleLog.FontFamily = new FontFamily("Arial");
            }
            else if (str.Equals("Calibri"))
            {
                tbLatestConsoleLog.FontFamily = new FontFamily("Calibri");
            }
            else if (str.Equals("Calibri Light"))
            {
                tbLatestConsoleLog.FontFamily = new FontFamily("Calibri Light");
            }
            else if (str.Equals("Comic Sans MS"))
            {
                tbLatestConsoleLog.FontFamily = new FontFamily("Comic Sans MS");
            }
            else if (str.Equals("Courier New"))
            {
                tbLatestConsoleLog.FontFamily = new FontFamily("Courier New");
            }
            else if (str.Equals("Lucida Sans"))
            {
                tbLatestConsoleLog.FontFamily = new FontFamily("Lucida Sans");
            }
            else if (str.Equals("Tahoma"))
            {
                tbLatestConsoleLog.FontFamily = new FontFamily("Tahoma");
            }
        }

        private void labelLockState_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.setLockState(true);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// When no launch command is saved, the server default for the job type is copied in; an
        /// error reading it aborts with a message. The dialog opens only when a command is
        /// available, and OK stores and saves the edited command.
        /// </summary>
        private void buttonConfig_Click(object sender, RoutedEventArgs e)
        {
            JobItem jobItem = this.jobItem;
            
            // Seed the default launch command from the server when none is saved
            if (GlobalVariables.isNullOrEmpty(jobItem.launchCommand))
            {
                try
                {
                    string serverDefault = GlobalVariables.getDefaultLaunchCommand(jobItem.jobType);
                    if (!GlobalVariables.isNullOrEmpty(serverDefault))
                    {
                        jobItem.launchCommand = serverDefault;
                    }
                }
                catch (SystemException err)
                {
                    MaestroMessageBox.Show("Error", "Could not load default launch command.", err.Message, err.StackTrace, this);
                    return;
                }
            }

            // Open the dialog only when a launch command is available
            if (!GlobalVariables.isNullOrEmpty(jobItem.launchCommand))
            {
                JobConfigurationEditor dialog = new JobConfigurationEditor(jobItem);
                dialog.Owner = this;
                dialog.ShowDialog();
                if (dialog.okPressed)
                {
                    jobItem.launchCommand = dialog.tbLaunchCommand.Text;
                    jobItem.saveJobConfiguration();
                }
                dialog.Close();
            }
        }

        // =====================================================================
        //  RUNTIME STATUS (WebView2 + Mermaid.js)
        //  Refresh picks up the CURRENT canvas layout+links, pulls the LATEST run's
        //  per-step status for THIS job, and re-renders. Mermaid is extracted from an
        //  embedded resource into a temp folder — no internet required.
        // =====================================================================
        private async System.Threading.Tasks.Task EnsureStatusWebViewReady()
        {
            // Creates the WebView2 only once. A caller that arrives while another call is still
            // creating it polls every 25 ms until that call finishes. The finally clears the
            // creating flag even on failure, so a later call can retry while webStatusInitialized
            // stays false.
            if (webStatusInitialized) return;
            while (webStatusCreating) { await System.Threading.Tasks.Task.Delay(25); if (webStatusInitialized) return; }
            if (webStatusInitialized) return;
            webStatusCreating = true;
            try
            {
                webRuntimeStatus = new Microsoft.Web.WebView2.Wpf.WebView2();
                gridRuntimeStatus.Children.Add(webRuntimeStatus);
                await webRuntimeStatus.EnsureCoreWebView2Async();
                // Messages posted by the diagram page arrive in OnStepNodeClicked.
                webRuntimeStatus.CoreWebView2.WebMessageReceived += this.OnStepNodeClicked;
                webStatusInitialized = true;
                try
                {
                    // Applies the current zoom if the slider is above 0.1; ApplyMermaidZoom
                    // handles later slider changes.
                    if (this.slider != null && this.slider.Value > 0.1)
                    {
                        webRuntimeStatus.ZoomFactor = this.slider.Value;
                    }
                }
                catch { }
            }
            finally { webStatusCreating = false; }
        }

        private Microsoft.Web.WebView2.Wpf.WebView2 webRuntimeStatus;
        private bool webStatusInitialized = false;
        private bool webStatusCreating = false;
        /// <summary>
        /// The virtual host is mapped once for this WebView2 instance in RenderMermaid.
        /// </summary>
        private bool mermaidVhMapped = false;
        /// <summary>
        /// These flags make only the first visit to a runtime tab run its queries; later visits
        /// need the Refresh buttons.
        /// </summary>
        private bool runtimeStatusLoadedOnce = false;
        private bool runHistoryLoadedOnce = false;

        private void tabControlMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ReferenceEquals(e.OriginalSource, tabControlMain)) return;   // ignore bubbled ComboBox etc.
            try
            {
                // The first visit to either Runtime Status or Step Status loads both, since one
                // refresh fills the grid and the diagram. The first visit to Run History loads
                // that tab, and zoom is applied again whenever Runtime Status is shown.
                if (!runtimeStatusLoadedOnce && (ReferenceEquals(tabControlMain.SelectedItem, tabRuntimeStatus) || ReferenceEquals(tabControlMain.SelectedItem, tabStepStatus)))
                {
                    runtimeStatusLoadedOnce = true;
                    RefreshRuntimeStatus();   // loads Step Status grid + Dependency Diagram
                }
            }
            catch { }

            try
            {
                if (!runHistoryLoadedOnce && ReferenceEquals(tabControlMain.SelectedItem, tabRunHistory))
                {
                    runHistoryLoadedOnce = true;
                    RefreshRunHistory();
                }
            }
            catch { }

            try
            {
                if (ReferenceEquals(tabControlMain.SelectedItem, tabRuntimeStatus))
                {
                    ApplyMermaidZoom();
                }
            }
            catch { }
        }

        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ApplyMermaidZoom();
        }

        /// <summary>
        /// Acts only when the web view is ready and Runtime Status is the selected tab. Zoom is
        /// clamped at 0.1, so a slider value of 0.05 gives 0.1.
        /// </summary>
        private void ApplyMermaidZoom()
        {
            try
            {
                if (!webStatusInitialized) return;
                if (webRuntimeStatus == null) return;
                if (tabControlMain == null) return;

                if (!ReferenceEquals(tabControlMain.SelectedItem, tabRuntimeStatus)) return;

                double zoom = slider.Value;
                if (zoom < 0.1) zoom = 0.1;

                webRuntimeStatus.ZoomFactor = zoom;
            }
            catch { }
        }

        /// <summary>
        /// Both Refresh buttons run the same combined refresh of grid and diagram.
        /// </summary>
        private void btnRefreshRuntimeStatus_Click(object sender, RoutedEventArgs e)
        {
            RefreshRuntimeStatus();
        }

        private void btnRefreshStepStatus_Click(object sender, RoutedEventArgs e)
        {
            RefreshRuntimeStatus();
        }

        private void btnRefreshRunHistory_Click(object sender, RoutedEventArgs e)
        {
            RefreshRunHistory();
        }

        // Resolve this job's numeric id from its name (the canvas doesn't carry an id).
        private string ResolveJobId()
        {
            // Quotes in the name are doubled for the SQL literal. Row 0 of the matrix is the
            // header, so rowCount > 1 means a data row exists, and column 0 of row 1 is the job
            // id. A job with no recorded runs gives "".
            string safe = jobItem != null && jobItem.jobName != null ? jobItem.jobName.Replace("'", "''") : "";
            TableMatrix miniTable = GlobalVariables.getAbcTableMatrix("select rj.job_id, max(batch_run_num) as last_run_number from public.batch_cycle_run_job rj join public.job j on rj.job_id = j.job_id where j.job_nm = '" + safe + "' group by 1", true);
            if (miniTable != null && miniTable.rowCount > 1)
            {
                return miniTable.getTuple(0, 1).Trim();
            }
            return "";
        }

        // One row per run of this job, newest first: final job status, start/end times, duration.
        public void RefreshRunHistory()
        {
            try
            {
                // Without a resolved id, the grid is cleared and no history query runs.
                string jobId = ResolveJobId();
                if (GlobalVariables.isNullOrEmpty(jobId))
                {
                    dgRunHistory.ItemsSource = null;
                    return;
                }

                // Start time per run comes from t_step_run_detail (INITIALIZED).
                // batch_run_num is the Maestro run number and the lookup key.
                TableMatrix matrix = GlobalVariables.getAbcTableMatrix(
                    "with start_df as ( " +
                    "select r.batch_run_num, min(r.log_ts) as start_ts " +
                    "from public.t_step_run_detail r " +
                    "where r.job_id = " + jobId + " " +
                    "and r.log_ts > current_timestamp - interval '60 days' " +
                    "and r.log_message = 'INITIALIZED' " +
                    "group by 1) " +
                    "select bc.batch_cycle_nm as parent_name, " +
                    "bcr.batch_status_cd as parent_status, " +
                    "j.batch_run_num, " +
                    "case " +
                    "  when bcr.batch_status_cd = 'TERMINATED' and j.job_status_cd not in ('COMPLETE','FAILED') then 'TERMINATED' " +
                    "  when bcr.batch_status_cd = 'FAILED'     and j.job_status_cd not in ('COMPLETE','FAILED') then 'TERMINATED' " +
                    "  else j.job_status_cd end as job_status, " +
                    "r.start_ts as start_time, j.last_upd_ts as last_updated, " +
                    "to_char(j.last_upd_ts - r.start_ts,'HH24:MI:SS') as duration_hhmmss " +
                    "from public.batch_cycle_run_job j " +
                    "join public.batch_cycle_run bcr on j.batch_run_num = bcr.batch_run_num " +
                    "join public.batch_cycle bc on bcr.batch_cycle_id = bc.batch_cycle_id " +
                    "join start_df r on j.batch_run_num = r.batch_run_num " +
                    "where j.job_id = " + jobId + " " +
                    "order by j.batch_run_num desc", true);

                // The query above keeps only runs with an INITIALIZED log row in the last 60 days,
                // because of the inner join to start_df. A job status other than COMPLETE or
                // FAILED under a TERMINATED or FAILED batch shows as TERMINATED, for example
                // RUNNING under a FAILED batch. Duration is last update minus start, formatted
                // HH24:MI:SS.
                if (matrix != null)
                {
                    dgRunHistory.ItemsSource = matrix.getDataTableUpper().DefaultView;
                }
            }
            catch (Exception exc)
            {
                MaestroMessageBox.Show("Run History", exc, this);
            }
        }

        /// <summary>
        /// Fills the Step Status and Control Test grids from the latest run, then renders the
        /// diagram. The two parts have separate try blocks, so the diagram still renders, without
        /// status colors, when the status queries fail. Callers in this window do not await it.
        /// </summary>
        public async System.Threading.Tasks.Task RefreshRuntimeStatus()
        {
            Dictionary<int, string> statusById = new Dictionary<int, string>();
            _stepInfoById.Clear();   // per-step log window titles; used on node click

            // ---- Step Status grid (text-based, no Mermaid dependency) ----
            try
            {
                string safeName = jobItem != null && jobItem.jobName != null ? jobItem.jobName.Replace("'", "''") : "";
                TableMatrix lastRunMatrix = GlobalVariables.getAbcTableMatrix("select rj.job_id, max(batch_run_num) as last_run_number from public.batch_cycle_run_job rj join public.job j on rj.job_id = j.job_id where j.job_nm = '" + safeName + "' group by 1", true);
                // Same latest-run lookup as ResolveJobId. Column 1 of row 1 is the highest run
                // number.
                if (lastRunMatrix != null && lastRunMatrix.rowCount > 1)
                {
                    string jobId = lastRunMatrix.getTuple(0, 1).Trim();
                    string batchRun = lastRunMatrix.getTuple(1, 1).Trim();

                    if (!GlobalVariables.isNullOrEmpty(jobId) && !GlobalVariables.isNullOrEmpty(batchRun))
                    {
                        // These keep the previous run's values when no run is found.
                        currentJobId = jobId;
                        currentBatchRun = batchRun;

                        // Current canvas step ids (steps + arrows) — used to strip any status
                        // rows for steps that are no longer on this job's current canvas.
                        HashSet<int> canvasStepIds = new HashSet<int>();
                        // Pass-through arrows are collected separately so that their finished rows
                        // can be dropped from the grid below.
                        HashSet<int> passThroughStepIds = new HashSet<int>();
                        foreach (UIElement el in this.canvas.Children)
                        {
                            if (el is StepItem)
                            {
                                canvasStepIds.Add(((StepItem)el).getStepID());
                            }
                            else if (el is StepArrow)
                            {
                                StepArrow sa = (StepArrow)el;
                                canvasStepIds.Add(sa.stepID);
                                if (sa.isPassThroughArrow())
                                {
                                    passThroughStepIds.Add(sa.stepID);
                                }
                            }
                        }

                        // Status rows for every step and arrow id in that run of this job.
                        TableMatrix statusMatrix = GlobalVariables.getAbcTableMatrix("select step_id, step_name, step_type, step_status, start_ts, update_ts from public.t_step_status s where s.batch_run_num = " + batchRun + " and s.job_id = " + jobId, true);

                        if (statusMatrix != null)
                        {
                            DataTable statusTable = statusMatrix.getDataTableUpper();

                            // Filter: keep only steps present on the current canvas.
                            List<DataRow> toRemove = new List<DataRow>();
                            foreach (DataRow dr in statusTable.Rows)
                            {
                                // Rows without a parseable STEP_ID, or a table without that
                                // column, are kept.
                                if (!statusTable.Columns.Contains("STEP_ID")) continue;
                                int sid;
                                if (!int.TryParse((dr["STEP_ID"] == null ? "" : dr["STEP_ID"].ToString()).Trim(), out sid)) continue;

                                if (!canvasStepIds.Contains(sid))
                                {
                                    toRemove.Add(dr);
                                    continue;
                                }

                                // Pass-through arrows (Project/Alias copy) aren't separate
                                // spark steps; their COMPLETE or SKIPPED rows are dropped
                                // from the grid.
                                if (passThroughStepIds.Contains(sid))
                                {
                                    string existingStatus = statusTable.Columns.Contains("STEP_STATUS")
                                        ? (dr["STEP_STATUS"] == null ? "" : dr["STEP_STATUS"].ToString()).Trim().ToUpperInvariant()
                                        : "";
                                    if (existingStatus == "COMPLETE" || existingStatus == "SKIPPED")
                                    {
                                        toRemove.Add(dr);
                                        continue;
                                    }
                                }

                                StepItem curStep = this.findStepItemById(sid);
                                if (curStep != null && statusTable.Columns.Contains("STEP_NAME"))
                                {
                                    // The grid shows the step's current canvas name, even if it
                                    // was renamed after the run.
                                    dr["STEP_NAME"] = curStep.getStepName();
                                }
                            }
                            // Rows are removed after the loop, because the rows collection cannot
                            // change while it is being enumerated.
                            foreach (DataRow dr in toRemove)
                            {
                                statusTable.Rows.Remove(dr);
                            }
                            statusTable.AcceptChanges();

                            dgStepStatus.ItemsSource = statusTable.DefaultView;   // live-tracking view on the DataTable

                            // Row 0 is the header; data starts at row 1.
                            for (int ri = 1; ri < statusMatrix.rowCount; ri++)
                            {
                                int stepKey;
                                // statusById is built from the unfiltered matrix, so pass-through
                                // arrows dropped from the grid still label their links in the
                                // diagram, while ids that are no longer on the canvas are never
                                // drawn.
                                if (int.TryParse(statusMatrix.getTuple(0, ri).Trim(), out stepKey))
                                {
                                    statusById[stepKey] = statusMatrix.getTuple(3, ri).Trim();   // raw status for Mermaid

                                    // Remember step name/type/status for this id (used to title per-step log
                                    // windows when a node is clicked). Prefer the live canvas step name
                                    // (matches the grid) over the runtime-persisted step_name.
                                    StepItem curStep = this.findStepItemById(stepKey);
                                    string liveName = curStep != null ? curStep.getStepName() : statusMatrix.getTuple(1, ri).Trim();
                                    _stepInfoById[stepKey] = new string[] { liveName, statusMatrix.getTuple(2, ri).Trim(), statusMatrix.getTuple(3, ri).Trim() };
                                }
                            }
                        }

                        // Control Test results for this run.
                        try
                        {
                            // Rows with a null pass indicator sort first, then by indicator and
                            // test name. A failure leaves the control-test grid as it was.
                            TableMatrix ct = GlobalVariables.getAbcTableMatrix(
                                "select ct.control_test_nm as control_test, ct.control_test_desc as description, r.grouping_key, " +
                                "r.expected_value, r.actual_value, r.test_passed_ind as passed, r.last_upd_ts " +
                                "from public.control_test_run r join public.control_test ct on ct.control_test_id = r.control_test_id " +
                                "where r.batch_run_num = " + batchRun + " order by r.test_passed_ind nulls first, ct.control_test_nm", true);
                            if (ct != null) dgControlTests.ItemsSource = ct.getDataTableUpper().DefaultView;
                        }
                        catch { }
                    }
                }
            }
            catch (Exception exc)
            {
                MaestroMessageBox.Show("Runtime Status", exc, this);
            }

            // ---- Dependency Diagram (Mermaid in WebView2) ----
            try
            {
                // Renders even with an empty map, giving an uncolored graph of the current canvas.
                await this.RenderMermaid(this.BuildMermaid(statusById));
            }
            catch (Exception exc)
            {
                MaestroMessageBox.Show("Runtime Status (diagram)", exc, this);
            }
        }

        /// <summary>
        /// Finds a step by getStepID() instead of the stepID field used by getStepItem; returns
        /// null if none matches.
        /// </summary>
        private StepItem findStepItemById(int stepId)
        {
            foreach (UIElement child in this.canvas.Children)
            {
                if (child is StepItem && ((StepItem)child).getStepID() == stepId)
                {
                    return (StepItem)child;
                }
            }
            return null;
        }

        // Switch to the Runtime Status tab, then refresh once the tab has rendered.
        public void ShowRuntimeStatusTab()
        {
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                try
                {
                    // Setting the flag first stops the selection-changed handler from starting its
                    // own refresh. The refresh is queued at ContextIdle, after the tab switch that
                    // is itself queued at Background priority; errors at both levels are ignored.
                    runtimeStatusLoadedOnce = true;
                    tabControlMain.SelectedItem = tabRuntimeStatus;
                    this.Dispatcher.BeginInvoke((Action)(() => { try { RefreshRuntimeStatus(); } catch { } }),
                        System.Windows.Threading.DispatcherPriority.ContextIdle);
                }
                catch { }
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        // ---------------- Diagram interactions: right-click = Edit; left-click = step logs ----------------

        private void ShowNodeContextMenu(int stepId)
        {
            // An id that is not on the canvas does nothing. The menu opens at the pointer over the
            // web view with one Edit entry, which opens the step's editor and shows any error.
            StepItem si = this.findStepItemById(stepId);
            if (si == null) return;
            ContextMenu menu = new ContextMenu();
            MenuItem edit = new MenuItem();
            edit.Header = "Edit";
            edit.Click += delegate (object s2, RoutedEventArgs e2)
            {
                try { si.showInterfacePre(si, null); }
                catch (Exception ex) { MaestroMessageBox.Show("Edit step", ex, this); }
            };
            menu.Items.Add(edit);
            menu.PlacementTarget = this.webRuntimeStatus;
            menu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
            menu.IsOpen = true;
        }

        private static string JsonVal(string json, string key)
        {
            if (json == null) return null;
            // Takes the first value for the key, with or without quotes, ending at a quote, comma
            // or brace. Example: {"kind":"menu","id":"12"} gives "menu" for kind and "12" for id;
            // a missing key or null text gives null.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(json, "\"" + key + "\"\\s*:\\s*\"?([^\",}]+)\"?");
            return m.Success ? m.Groups[1].Value : null;
        }

        private void OnStepNodeClicked(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {
                // Handles messages posted by the diagram page. "menu" opens the WPF menu, and any
                // other kind opens either the child job of a JobStep on its runtime tab or the
                // step's run log rows. A message whose id is not a number is ignored.
                string raw = e.TryGetWebMessageAsString();
                string kind = JsonVal(raw, "kind");
                int stepId;
                if (!int.TryParse((JsonVal(raw, "id") ?? "").Trim(), out stepId)) return;

                if (kind == "menu")
                {
                    this.ShowNodeContextMenu(stepId);
                    return;
                }

                StepItem si = this.findStepItemById(stepId);

                if (si is Steps.Common.JobStep)
                {
                    string childJob = ((Steps.Common.JobStep)si).jobFileName;
                    if (!GlobalVariables.isNullOrEmpty(childJob))
                    {
                        // Reuses an editor already open for the child job, or opens one for
                        // viewing its runtime; an empty child name does nothing.
                        JobEditor ed = MainWindow.getOpenWindowJobEditor(childJob);
                        if (ed == null) ed = MainWindow.editJobRuntime(childJob);
                        if (ed != null)
                        {
                            ed.Activate();
                            ed.ShowRuntimeStatusTab();
                        }
                    }
                    return;
                }

                // Log queries need the job id and run number set by the last RefreshRuntimeStatus.
                if (GlobalVariables.isNullOrEmpty(currentJobId) || GlobalVariables.isNullOrEmpty(currentBatchRun))
                {
                    MaestroMessageBox.Show("Step logs", new Exception("No resolved run yet — Refresh the Runtime Status tab first."), this);
                    return;
                }

                // Log rows for this step in that run, oldest first.
                TableMatrix logs = GlobalVariables.getAbcTableMatrix(
                    "select rd.log_ts, rd.log_message, rd.log_message_stack, rd.affected_rows, rd.affected_size_bytes " +
                    "from public.t_step_run_detail rd where rd.batch_run_num = " + currentBatchRun + " and rd.job_id = " + currentJobId + " and rd.step_id = " + stepId + " order by 1", true);
                if (logs == null) return;

                ShowStepLogs(stepId, logs.getDataTableUpper().DefaultView);
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Step logs", ex, this);
            }
        }

        private void ShowStepLogs(int stepId, DataView logs)
        {
            // Reuse an already-open window for this step: refresh its data, bring it forward.
            Window existing;
            // An open window for the step gets the new rows and a new title and is brought
            // forward. New windows are owned by this editor and centred on it, and their entry is
            // dropped on close so the next click opens a new window.
            if (_openStepLogWindows.TryGetValue(stepId, out existing) && existing != null)
            {
                if (existing.Content is DataGrid)
                {
                    ((DataGrid)existing.Content).ItemsSource = logs;
                }
                existing.Title = BuildStepLogTitle(stepId);
                if (existing.WindowState == WindowState.Minimized) existing.WindowState = WindowState.Normal;
                existing.Activate();
                return;
            }

            DataGrid grid = new DataGrid
            {
                ItemsSource = logs,
                AutoGenerateColumns = true,
                IsReadOnly = true,
                CanUserAddRows = false,
                HeadersVisibility = DataGridHeadersVisibility.Column
            };
            Window win = new Window
            {
                Title = BuildStepLogTitle(stepId),
                Content = grid,
                Width = 1000,
                Height = 520,
                Owner = this,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            _openStepLogWindows[stepId] = win;
            win.Closed += delegate
            {
                _openStepLogWindows.Remove(stepId);
            };
            win.Show();
        }

        private string BuildStepLogTitle(int stepId)
        {
            // Prefers the info saved by the last refresh and fills an empty name or type from the
            // canvas step. Example: {"Load","FILTER","COMPLETE"} for id 7 gives "Load — FILTER —
            // COMPLETE (id 7)"; with nothing known, the title is "Step 7 (id 7)".
            string name = "", stepType = "", stepStatus = "";
            string[] info;
            if (_stepInfoById.TryGetValue(stepId, out info) && info != null && info.Length >= 3)
            {
                name = info[0];
                stepType = info[1];
                stepStatus = info[2];
            }

            if (GlobalVariables.isNullOrEmpty(name) || GlobalVariables.isNullOrEmpty(stepType))
            {
                foreach (UIElement child in this.canvas.Children)
                {
                    if (!(child is StepItem)) continue;
                    StepItem si = (StepItem)child;
                    if (si.getStepID() != stepId) continue;
                    if (GlobalVariables.isNullOrEmpty(name)) name = si.getStepName();
                    if (GlobalVariables.isNullOrEmpty(stepType))
                    {
                        stepType = si.getStepType();
                    }
                    break;
                }
            }

            string title = GlobalVariables.isNullOrEmpty(name) ? ("Step " + stepId) : name;
            if (!GlobalVariables.isNullOrEmpty(stepType)) title += " — " + stepType;
            if (!GlobalVariables.isNullOrEmpty(stepStatus)) title += " — " + stepStatus;
            title += " (id " + stepId + ")";
            return title;
        }

        // Build a Mermaid flowchart from this job's CURRENT canvas (live layout + links)
        // with each node colored by the given step-status map.
        private string BuildMermaid(Dictionary<int, string> statusById)
        {
            // Output starts with a left-to-right flowchart header. Node ids are "M" plus the step
            // id, so step 12 becomes M12, and the page's scripts strip the M again before posting.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("flowchart LR");

            // Single pass over canvas children: classify items into steps and arrows.
            List<StepItem> steps = new List<StepItem>();
            List<StepArrow> arrows = new List<StepArrow>();
            foreach (UIElement child in this.canvas.Children)
            {
                if (child is StepItem)
                {
                    steps.Add((StepItem)child);
                }
                else if (child is StepArrow)
                {
                    arrows.Add((StepArrow)child);
                }
            }

            // Nodes — label is step type and step name, plus the status when available.
            foreach (StepItem si in steps)
            {
                // Example label: type FILTER, name Load and status COMPLETE give "FILTER
                // (Load)<br/>✓ COMPLETE". The text is escaped before <br/> is added, so the line
                // break stays markup.
                string line = MermaidEscape(si.getStepType() + " (" + si.getStepName() + ")");
                string st;
                if (statusById.TryGetValue(si.getStepID(), out st) && !GlobalVariables.isNullOrEmpty(st))
                {
                    line += "<br/>" + this.StatusGlyph(st) + " " + MermaidEscape(st);
                }
                sb.AppendLine("  M" + si.getStepID() + "[\"" + line + "\"]");
            }

            // Links — a link with its own status is labelled and colored.
            // Track each arrow's index in the diagram so we can emit linkStyle below.
            List<string> linkStyleDefs = new List<string>();
            int linkIndex = 0;
            foreach (StepArrow sa in arrows)
            {
                // Arrows missing an end are skipped before linkIndex increments, so linkIndex
                // counts exactly the links written, in Mermaid's numbering order. Example: a plain
                // link followed by a FAILED one makes the second link index 1, giving "linkStyle 1
                // stroke:#c62828,stroke-width:3px".
                if (sa.sourceItem == null || sa.targetItem == null) continue;
                string st;
                if (statusById.TryGetValue(sa.stepID, out st) && !GlobalVariables.isNullOrEmpty(st))
                {
                    // Status written on the link itself.
                    sb.AppendLine("  M" + sa.sourceItem.stepID + " -->|" + this.StatusGlyph(st) + " " + MermaidEscape(st) + "| M" + sa.targetItem.stepID);
                    linkStyleDefs.Add("  linkStyle " + linkIndex + " stroke:" + this.StatusStroke(st) + ",stroke-width:3px");
                }
                else
                {
                    // Plain link — no status written, no color.
                    sb.AppendLine("  M" + sa.sourceItem.stepID + " --> M" + sa.targetItem.stepID);
                }
                linkIndex++;
            }

            // Node fills per-id (nodes don't participate in linkStyle).
            foreach (StepItem si in steps)
            {
                string st;
                // Only steps with a status get a style line; the rest keep Mermaid's default fill.
                if (statusById.TryGetValue(si.getStepID(), out st) && !GlobalVariables.isNullOrEmpty(st))
                {
                    sb.AppendLine("  style M" + si.getStepID() + " fill:" + this.StatusFill(st) + ",stroke:#555,stroke-width:1px");
                }
            }

            // Click handlers — single left-click opens either the nested job or the step log popup.
            foreach (StepItem si in steps)
            {
                // Every step gets a click binding, with or without a status.
                sb.AppendLine("  click M" + si.getStepID() + " call nodeClicked()");
            }

            // Emit per-link color rules last so Mermaid applies them to the numbered arrow indices we tracked.
            foreach (string rule in linkStyleDefs)
            {
                sb.AppendLine(rule);
            }

            return sb.ToString();
        }

        // Make text safe inside a quoted Mermaid label: '#', '&', '<', '>' and double quotes
        // become Mermaid entity codes so they show as plain text, line breaks become spaces,
        // and surrounding whitespace is trimmed.
        private static string MermaidEscape(string s)
        {
            // '#' is replaced first; replacing it later would turn the '#' of codes such as #lt;
            // into #35;lt;. Example: a<b becomes a#lt;b, and null gives "".
            if (s == null) return "";
            return s.Replace("#", "#35;")
                    .Replace("&", "#amp;")
                    .Replace("<", "#lt;")
                    .Replace(">", "#gt;")
                    .Replace("\"", "#quot;")
                    .Replace("\r", " ").Replace("\n", " ").Trim();
        }

        /// <summary>
        /// Substring tests run in a fixed order, and the first match wins: complete or success is
        /// green, fail, error or termin is red, run or progress is blue, wait, pend or hold is
        /// grey, and anything else is yellow. Examples: TERMINATED is red, PENDING grey, SKIPPED
        /// yellow, and NOT_RUN blue because it contains RUN.
        /// </summary>
        private string StatusFill(string status)
        {
            string s = (status == null ? "" : status).ToUpperInvariant();
            if (s.Contains("COMPLETE") || s.Contains("SUCCESS")) return "#c8e6c9";
            if (s.Contains("FAIL") || s.Contains("ERROR") || s.Contains("TERMIN")) return "#ffcdd2";
            if (s.Contains("RUN") || s.Contains("PROGRESS")) return "#bbdefb";
            if (s.Contains("WAIT") || s.Contains("PEND") || s.Contains("HOLD")) return "#eeeeee";
            return "#fff9c4";
        }

        /// <summary>
        /// Same order and buckets as StatusFill, with darker colors for link strokes.
        /// </summary>
        private string StatusStroke(string status)
        {
            string s = (status == null ? "" : status).ToUpperInvariant();
            if (s.Contains("COMPLETE") || s.Contains("SUCCESS")) return "#2e7d32";
            if (s.Contains("FAIL") || s.Contains("ERROR") || s.Contains("TERMIN")) return "#c62828";
            if (s.Contains("RUN") || s.Contains("PROGRESS")) return "#1565c0";
            if (s.Contains("WAIT") || s.Contains("PEND") || s.Contains("HOLD")) return "#9e9e9e";
            return "#f9a825";
        }

        // A leading glyph is prepended to the status label so colors are never the
        // only way to read the state.
        private string StatusGlyph(string status)
        {
            // Uses the same tests in the same order as StatusFill, so glyph, fill and stroke agree
            // for any status.
            string s = (status == null ? "" : status).ToUpperInvariant();
            if (s.Contains("COMPLETE") || s.Contains("SUCCESS")) return "✓";  // ✓
            if (s.Contains("FAIL") || s.Contains("ERROR") || s.Contains("TERMIN")) return "✗";   // ✗
            if (s.Contains("RUN") || s.Contains("PROGRESS")) return "▶";      // ▶
            if (s.Contains("WAIT") || s.Contains("PEND") || s.Contains("HOLD")) return "⏳"; // ⏳
            return "•";                                                           // unknown status
        }

        /// <summary>
        /// Writes the page into the temp folder "eltm-mermaid" next to mermaid.min.js and loads it
        /// through a virtual https host.
        /// </summary>
        private async System.Threading.Tasks.Task RenderMermaid(string graph)
        {
            await EnsureStatusWebViewReady();

            string assetDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "eltm-mermaid");
            System.IO.Directory.CreateDirectory(assetDir);

            string jsDest = System.IO.Path.Combine(assetDir, "mermaid.min.js");
            // The script is extracted only when the file is missing, so later renders reuse it.
            if (!System.IO.File.Exists(jsDest))
            {
                this.ExtractMermaidJs(jsDest);
            }

            // The first script's nodeClicked posts kind "open" with the id after stripping its
            // leading M. The contextmenu listener always blocks the native menu, and over a node
            // whose element id contains M followed by digits, it posts kind "menu" with those
            // digits.
            string html =
                "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><script src=\"mermaid.min.js\"></script></head>" +
                "<body style=\"margin:0;background:#ffffff;font-family:Segoe UI,Arial,sans-serif;\">" +
                "<pre class=\"mermaid\">\n" + graph + "\n</pre>" +
                // Left-click: navigate to step. Right-click: post kind='menu' so the host shows
                // a WPF ContextMenu (HTML menus do not render above a WebView2 host window).
                // Browser's native context menu is suppressed document-wide.
                "<script>" +
                "function nodeClicked(id){var s=(''+id).replace(/^M/,'');" +
                "try{window.chrome.webview.postMessage(JSON.stringify({kind:'open',id:s}));}catch(e){}}" +
                "document.addEventListener('contextmenu',function(e){var n=e.target.closest&&e.target.closest('.node');" +
                "if(!n){e.preventDefault();return;}var m=(n.id||'').match(/M(\\d+)/);if(!m){e.preventDefault();return;}" +
                "e.preventDefault();try{window.chrome.webview.postMessage(JSON.stringify({kind:'menu',id:m[1]}));}catch(_){}});" +
                "</script>" +
                // useMaxWidth=false — otherwise Mermaid scales the whole diagram down to fit
                // the WebView viewport once its natural width exceeds the host window.
                "<script>mermaid.initialize({ startOnLoad: true, securityLevel: 'loose', flowchart: { useMaxWidth: false } });</script>" +
                "</body></html>";
            // The page is rewritten on each render with the current graph.
            System.IO.File.WriteAllText(System.IO.Path.Combine(assetDir, "diagram.html"), html);

            // Map the folder as an https virtual host once — gives Mermaid a proper origin
            // (important for the inline onclick JS string passed in graph definitions).
            if (!mermaidVhMapped)
            {
                webRuntimeStatus.CoreWebView2.SetVirtualHostNameToFolderMapping("mermaid.eltm", assetDir, CoreWebView2HostResourceAccessKind.Allow);
                mermaidVhMapped = true;
            }

            // The tick-count query string gives each navigation a distinct URL, so the rewritten
            // page is fetched again.
            webRuntimeStatus.CoreWebView2.Navigate("https://mermaid.eltm/diagram.html?t=" + Environment.TickCount);
        }

        /// <summary>
        /// Uses the first embedded resource whose name ends with mermaid.min.js, ignoring case. If
        /// none exists, no file is written, the page loads without the script, and the next render
        /// tries again.
        /// </summary>
        private void ExtractMermaidJs(string dest)
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            string resName = null;
            foreach (string n in asm.GetManifestResourceNames())
            {
                if (n.EndsWith("mermaid.min.js", StringComparison.OrdinalIgnoreCase)) { resName = n; break; }
            }
            if (resName == null) return;
            using (System.IO.Stream src = asm.GetManifestResourceStream(resName))
            using (System.IO.FileStream dst = System.IO.File.Create(dest))
            {
                src.CopyTo(dst);
            }
        }
    }
}
