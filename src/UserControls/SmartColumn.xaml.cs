/*
 * A WPF row control for one column: it shows the column's name and data type, plus option check
 * boxes whose labels, visibility and enabled state depend on the step or window that hosts it. A
 * host calls showOptions, directly or through getDataTypeComboBox, to load a dialect's type list
 * and choose which flags apply, and check() re-validates the row on each name or type change.
 * Column metadata enters as a pipe-separated line through loadOnstageLine; setOnstageDataType then
 * renders the numeric sqlType, length and scale as a dialect type string. getColumnMeta snapshots
 * everything into a MetaData.ColumnMeta, and the mask helpers keep tag check boxes in grpOptions
 * and store the checked ones in cTags.
 */
using BRALEVAN.Steps.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for SmartColumn.xaml
    /// </summary>
    public partial class SmartColumn : UserControl
    {
        /// <summary>
        /// Source expression of the column. check() seeds it from the column name while it is
        /// blank. After that the name can be changed independently, and a name that no longer
        /// matches it turns the column into an expression displayed as "expression AS name".
        /// </summary>
        string columnExpression = "";
        /// <summary>
        /// Maintained by check(): set false when the expression is first seeded from the name, and
        /// set true when the name matches neither its getProperName form nor the stored expression.
        /// It is copied into ColumnMeta and also written directly by callers since it is public.
        /// </summary>
        public bool isExpression;
        /// <summary>
        /// Numeric type code compared against MetaData.SQLTypes constants. loadOnstageLine parses
        /// it from text, setSparkToSQLTypeID and getSparktCastedDataType overwrite it from the
        /// combo text, and getCastedDataType reads it (and may rewrite it) to pick a dialect type.
        /// </summary>
        public int sqlType;
        /// <summary>
        /// length is used raw as NUMERIC/DECIMAL precision and, through getEncodedLength, as the
        /// basis for string type sizes; scale is only used for NUMERIC/DECIMAL. Both keep their
        /// previous value (0 on a new row) when the matching token of an onstage line fails to
        /// parse.
        /// </summary>
        public int length, scale;
        /// <summary>
        /// Copied into ColumnMeta as it stands; the dialect decisions in this class come from the
        /// job_type arguments and from StepItem.getJobType instead of this field.
        /// </summary>
        public string jobType = "";
        /// <summary>
        /// Comma-separated names of checked data-mask tags, rebuilt from the check boxes by
        /// saveDataMaskTags and applied back to them by loadDataMaskTags; copied into ColumnMeta.
        /// </summary>
        public string cTags = "";
        /// <summary>
        /// Sixth field of an onstage line, kept separate from cTags and handed out only through
        /// getTags.
        /// </summary>
        private string tags = "";        
        /// <summary>
        /// Builds the row read-only, with every flag box hidden and disabled and the options group
        /// hidden. Nothing becomes visible or editable until a later showOptions call (or
        /// editable/populateMaskTags) changes it.
        /// </summary>
        public SmartColumn(string column_name, string data_type)
        {
            InitializeComponent();
            tbColumnName.Text = column_name;
            cbDataType.Text = data_type;
            // Hides the six flag boxes; the IsEnabled=false lines that follow are separate, so
            // later calls that only set Visibility leave those boxes greyed out unless some branch
            // enables them.
            hideOptions();

            // Disabling here persists across showOptions calls: a branch that shows a box without
            // enabling it (for example distribute in the greenplum layout) leaves it disabled
            // unless an earlier call enabled it.
            checkDist.IsEnabled = false;
            checkSort.IsEnabled = false;
            checkPseudo.IsEnabled = false;
            checkIdent.IsEnabled = false;
            checkSecure.IsEnabled = false;
            checkKey.IsEnabled = false;

            // Handlers are attached after the initial Text values were set, so constructing the
            // row does not run check(). Validation starts with the first edit, or with later Text
            // assignments such as those in loadOnstageLine, forceStandardize or
            // setOnstageDataType.
            tbColumnName.TextChanged += tbColumnName_TextChanged;
            cbDataType.SelectionChanged += cbDataType_SelectionChanged;
            // Locks both the name box and the type combo; showOptions unlocks them for hosts that
            // allow editing.
            editable(false);

            grpOptions.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Replaces the stored expression. check() only seeds columnExpression while it is blank or
        /// whitespace, so a non-blank value set here survives later checks and is compared against
        /// the name to decide isExpression.
        /// </summary>
        public void setExpression(string expression)
        {
            columnExpression = expression;
        }

        public string getExpression()
        {
            return columnExpression;
        }

        /// <summary>
        /// Any change of the selected type re-runs validation, refreshing the background colour,
        /// tooltips, columnExpression and isExpression.
        /// </summary>
        private void cbDataType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            check();
        }

        /// <summary>
        /// Each keystroke in the name box re-runs check(), so columnExpression gets seeded the
        /// first time the row passes validation with a blank expression, usually from the first
        /// valid name present.
        /// </summary>
        private void tbColumnName_TextChanged(object sender, TextChangedEventArgs e)
        {
            check();
        }

        /// <summary>
        /// true makes the name editable and enables the type combo; false does the reverse. Some
        /// showOptions cases enable only the combo box directly without calling this, leaving the
        /// name read-only.
        /// </summary>
        public void editable(bool isTrue)
        {
            if(isTrue)
            { 
                tbColumnName.IsReadOnly = false; 
                cbDataType.IsEnabled = true;
            }
            else
            {
                tbColumnName.IsReadOnly = true;
                cbDataType.IsEnabled = false;
            }
        }

        /// <summary>
        /// Copies by round-tripping through getColumnMeta, so the new row can only receive what is
        /// written into the ColumnMeta there; the tags field from an onstage line is not among
        /// those values.
        /// </summary>
        public SmartColumn clone()
        {
            return getColumnMeta().getSmartColumn();
        }

        /// <summary>
        /// Snapshots the row into a ColumnMeta. The type string comes from the selected combo item
        /// when there is one, otherwise from the free text. Each flag is read with
        /// GetValueOrDefault, so an unchecked or indeterminate (null) box counts as false.
        /// </summary>
        public MetaData.ColumnMeta getColumnMeta()
        {
            string dataType = "";
            try
            {
                // SelectedIndex is -1 when the combo text was typed or assigned without matching
                // an item, so the raw Text is used in that case.
                if(cbDataType.SelectedIndex >= 0)
                {
                    dataType = GlobalVariables.getSelectedComboValue(cbDataType); 
                }
                else
                {
                    dataType = cbDataType.Text;
                }
            }
            catch
            {
                // Unlike check(), which swallows the same failure, this path raises an exception
                // with a fixed message, so callers building metadata must be ready to catch it.
                throw new Exception("Cannot establish data type..");
            }


            // Hidden boxes are still read, so a flag checked under an earlier layout stays true in
            // the metadata even after showOptions hides that box; hiding never unchecks.
            var m = new MetaData.ColumnMeta(tbColumnName.Text.ToString(), dataType)
            {
                columnExpression = columnExpression,
                isExpression = isExpression,
                isDistribute = checkDist.IsChecked.GetValueOrDefault(),
                isOrganize = checkSort.IsChecked.GetValueOrDefault(),
                isKey = checkKey.IsChecked.GetValueOrDefault(),
                isIdentity = checkIdent.IsChecked.GetValueOrDefault(),
                isSecure = checkSecure.IsChecked.GetValueOrDefault(),
                isPseudo = checkPseudo.IsChecked.GetValueOrDefault(),
                sqlType = this.sqlType,
                length = this.length,
                scale = this.scale,
                jobType = this.jobType,
                cTags = this.cTags
            };
            return m;
        }

        /// <summary>
        /// Hides only the six flag boxes; grpOptions' own visibility, the boxes' enabled state and
        /// any mask tag boxes added by populateMaskTags are left as they are.
        /// </summary>
        public void hideOptions()
        {
            checkDist.Visibility = Visibility.Hidden;
            checkSort.Visibility = Visibility.Hidden;
            checkKey.Visibility = Visibility.Hidden;
            checkIdent.Visibility = Visibility.Hidden;
            checkSecure.Visibility = Visibility.Hidden;
            checkPseudo.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Configures the row for the given step before handing out the combo box, so the caller
        /// gets it already filled with that step's type list and with the matching option layout.
        /// </summary>
        public ComboBox getDataTypeComboBox(StepItem step)
        {
            showOptions(step);
            return cbDataType;
        }

        /// <summary>
        /// Public entry that loads a dialect's type list into the combo box without touching option
        /// visibility or editability.
        /// </summary>
        public void loadSupportedDataTypesView(string dialect)
        {
            loadSupportedDataTypes(dialect);
        }

        private void loadSupportedDataTypes(string dialect)
        {
            // The dialect string is passed through unchanged; showOptions passes both lower-case
            // and upper-case names here, so any case handling is up to
            // GlobalVariables.loadSupportedDataTypes.
            GlobalVariables.loadSupportedDataTypes(dialect, cbDataType);            
        }

        /// <summary>
        /// Picks the option layout from the runtime type of sender. OnstageDeltaWindow and
        /// RedshiftStage return right after their own setup. Any StepItem gets a type list, a
        /// job-type layout and step-class overrides; other senders, and StepItems that did not
        /// return, then meet the trailing window and step checks. Nothing is reset first, so labels
        /// such as "Cluster" or "Partition", tooltips and enabled flags from an earlier call remain
        /// unless the new branch overwrites them.
        /// </summary>
        public void showOptions(object sender)
        {
            // Delta window: sort, key and distribute are shown and enabled with the sparksql type
            // list, and editing is unlocked. checkIdent is enabled but stays hidden.
            if(sender is OnstageDeltaWindow)
            {
                checkSort.Visibility = Visibility.Visible;
                checkKey.Visibility = Visibility.Visible;
                checkDist.Visibility = Visibility.Visible;
                checkIdent.Visibility = Visibility.Hidden;
                checkSecure.Visibility = Visibility.Hidden;
                checkPseudo.Visibility = Visibility.Hidden;
                checkKey.IsEnabled = true;
                checkDist.IsEnabled = true;
                checkSort.IsEnabled = true;
                checkIdent.IsEnabled = true;
                loadSupportedDataTypes("sparksql");
                editable(true);
                grpOptions.Visibility = Visibility.Visible;
                return;
            }
            else if(sender is Steps.Redshift.RedshiftStage)
            {
                // Redshift stage: every flag box is hidden while the group is shown, the redshift
                // type list is loaded and editing is unlocked, then the method returns before any
                // later check.
                grpOptions.Visibility = Visibility.Visible;
                checkDist.Visibility = Visibility.Hidden;
                checkSort.Visibility = Visibility.Hidden;
                checkIdent.Visibility = Visibility.Hidden;
                checkSecure.Visibility = Visibility.Hidden;
                checkKey.Visibility = Visibility.Hidden;
                checkPseudo.Visibility = Visibility.Hidden;
                loadSupportedDataTypes("redshift");
                grpOptions.Visibility = Visibility.Visible;
                editable(true);
                return;
            }
            else if (sender is StepItem)
            {                
                // Target step classes choose the type list before any job-type logic. HDFS and
                // Parquet targets both use the SPARKSQL list, and any other step passes its own
                // job type as the dialect name.
                StepItem stepItem = (StepItem)sender;
                if(stepItem is JdbcTargetNetezza)
                {
                    loadSupportedDataTypes("NETEZZA");
                }                
                else if (stepItem is JdbcTargetSnowFlake)
                {
                    loadSupportedDataTypes("SNOWFLAKE");
                }
                else if (stepItem is JdbcTargetRedShift)
                {
                    loadSupportedDataTypes("REDSHIFT");
                }
                else if (stepItem is JdbcTargetGreenplum)
                {
                    loadSupportedDataTypes("GREENPLUM");
                }
                else if (stepItem is JdbcTargetHdfs)
                {
                    loadSupportedDataTypes("SPARKSQL");
                }
                else if (stepItem is JdbcTargetParquet)
                {
                    loadSupportedDataTypes("SPARKSQL");
                }
                else
                {
                    loadSupportedDataTypes(stepItem.getJobType());
                }
                // The group starts hidden for every StepItem and is shown again only by the
                // step-class checks further down.
                grpOptions.Visibility = Visibility.Hidden;
                // Steps whose feature type contains "ptarget" in any case get editing unlocked and
                // leave at once. The job-type layout below never runs for them, so the flag boxes
                // keep whatever visibility they already had.
                if (stepItem.getFeatureType().ToLower().Contains("ptarget"))
                {
                    editable(true);
                    return;
                }   
                // Each job type shows its own subset of flags, tested in this order with the first
                // GlobalVariables.match winning. Only some branches enable boxes; the others rely
                // on enabling done by an earlier call. A job type matching none leaves visibility
                // unchanged.
                if(GlobalVariables.match(stepItem.getJobType(), "greenplum"))
                {
                    // Greenplum: distribute, key and identity are shown; sort, secure and pseudo
                    // are hidden.
                    checkDist.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Hidden;
                    checkKey.Visibility = Visibility.Visible;
                    checkIdent.Visibility = Visibility.Visible;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                }
                else if(GlobalVariables.match(stepItem.getJobType(), "netezza"))
                {
                    // Netezza: distribute, sort and key are shown; identity, secure and pseudo are
                    // hidden.
                    checkDist.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Visible;
                    checkKey.Visibility = Visibility.Visible;
                    checkIdent.Visibility = Visibility.Hidden;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                }
                else if (GlobalVariables.match(stepItem.getJobType(), "dashdb"))
                {
                    // dashdb: distribute, sort, key and identity are shown.
                    checkDist.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Visible;
                    checkKey.Visibility = Visibility.Visible;
                    checkIdent.Visibility = Visibility.Visible;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                }
                else if (GlobalVariables.match(stepItem.getJobType(), "snowflake"))
                {
                    // Snowflake hides distribute and reuses the sort box under the label
                    // "Cluster", next to key and identity.
                    checkDist.Visibility = Visibility.Hidden;
                    checkSort.Visibility = Visibility.Visible;
                    checkSort.Content = "Cluster";
                    checkKey.Visibility = Visibility.Visible;
                    checkIdent.Visibility = Visibility.Visible;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                }
                else if (GlobalVariables.match(stepItem.getJobType(), "redshift"))
                {
                    checkDist.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Visible;
                    checkKey.Visibility = Visibility.Visible;
                    checkIdent.Visibility = Visibility.Visible;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                }
                else if (GlobalVariables.match(stepItem.getJobType(), "yellowbrick"))
                {
                    // Yellowbrick shows distribute, sort and key, and shows and enables the secure
                    // box relabelled "Cluster"; identity and pseudo are hidden.
                    checkDist.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Visible;
                    checkKey.Visibility = Visibility.Visible;
                    checkSecure.Visibility = Visibility.Visible;
                    checkSecure.IsEnabled = true;
                    checkIdent.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                    checkSecure.Content = "Cluster";
                }
                else if (GlobalVariables.match(stepItem.getJobType(), "clickhouse"))
                {
                    // Clickhouse shows distribute, sort and key, and enables only the key box.
                    checkDist.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Visible;
                    checkKey.Visibility = Visibility.Visible;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkIdent.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                    checkKey.IsEnabled = true;
                }
                else if (GlobalVariables.match(stepItem.getJobType(), "exasol"))
                {
                    // Exasol shows identity but disables it, enables key, and relabels distribute
                    // as "Distribute" and sort as "Partition" with a matching tooltip.
                    checkDist.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Visible;
                    checkKey.Visibility = Visibility.Visible;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkIdent.Visibility = Visibility.Visible;
                    checkIdent.IsEnabled = false;
                    checkPseudo.Visibility = Visibility.Hidden;
                    checkKey.IsEnabled = true;
                    checkDist.Content = "Distribute";
                    checkSort.Content = "Partition";
                    checkSort.ToolTip = "Partition Column";
                }
                else if (GlobalVariables.match(stepItem.getJobType(), "synapse"))
                {
                    // Synapse shows distribute, sort, key and identity, and enables identity and
                    // key.
                    checkDist.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Visible;
                    checkKey.Visibility = Visibility.Visible;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkIdent.Visibility = Visibility.Visible;
                    checkIdent.IsEnabled = true;
                    checkPseudo.Visibility = Visibility.Hidden;
                    checkKey.IsEnabled = true;
                }
                else if (GlobalVariables.match(stepItem.getJobType(), "firebolt"))
                {
                    // Firebolt relabels distribute as "Partition" and sort as "Index"; only the
                    // key box is enabled here.
                    checkDist.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Visible;
                    checkKey.Visibility = Visibility.Visible;                    
                    checkDist.Content = "Partition";
                    checkSort.Content = "Index";
                    checkSecure.Visibility = Visibility.Hidden;
                    checkIdent.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                    checkKey.IsEnabled = true;
                }
                else if (GlobalVariables.match(stepItem.getJobType(), "sparksql"))
                {
                    // Spark SQL hides every flag except key and pseudo. checkPseudo is first
                    // hidden with the others and then shown again as an enabled "Watermark" flag
                    // with a tooltip about delta columns.
                    checkKey.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Hidden;
                    checkDist.Visibility = Visibility.Hidden;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkIdent.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                    checkKey.IsEnabled = true;
                    checkPseudo.Visibility = Visibility.Visible;
                    checkPseudo.IsEnabled = true;
                    checkPseudo.Content = "Watermark";
                    checkPseudo.ToolTip = "Check to use this column as delta column";
                }
                else if (GlobalVariables.match(stepItem.getJobType(), "databricks"))
                {
                    // Databricks shows distribute relabelled "Partition" and key, both enabled;
                    // the other flags are hidden.
                    checkDist.Visibility = Visibility.Visible;
                    checkKey.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Hidden;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkIdent.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                    checkKey.IsEnabled = true;
                    checkDist.IsEnabled = true;
                    checkDist.Content = "Partition";
                    checkDist.ToolTip = "Partition column";
                }
                // These step classes get the group shown on top of the job-type layout; for other
                // classes it stays hidden unless one of the following checks shows it.
                if (stepItem is Steps.CommonTransform.MppTable || stepItem is Steps.CommonTransform.Onstage || stepItem is Steps.Spark.SparkDataFrame)
                {
                    grpOptions.Visibility = Visibility.Visible;
                }
                
                // Synapse file loaders hide all six flags, show the group and enable the type
                // combo. The method continues, so the FILELOADER check below can show the key box
                // again when the step type contains that word.
                if(stepItem is Steps.Synapse.SynapseFileLoader)
                {
                    grpOptions.Visibility = Visibility.Visible;
                    checkDist.Visibility = Visibility.Hidden;
                    checkSort.Visibility = Visibility.Hidden;
                    checkKey.Visibility = Visibility.Hidden;
                    checkIdent.Visibility = Visibility.Hidden;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                    cbDataType.IsEnabled = true;
                }

                // OnstageDelta steps show only the key box and enable the type combo, then return,
                // skipping the file-loader and Onstage checks and the trailing sender checks.
                if (stepItem is Steps.Pipeline.OnstageDelta)
                {
                    grpOptions.Visibility = Visibility.Visible;
                    checkDist.Visibility = Visibility.Hidden;
                    checkSort.Visibility = Visibility.Hidden;
                    checkKey.Visibility = Visibility.Visible;
                    checkIdent.Visibility = Visibility.Hidden;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                    cbDataType.IsEnabled = true;
                    return;
                }

                // A step type containing "FILELOADER" in any case shows only the key box, enabled.
                // Otherwise an Onstage step shows only an enabled "Watermark" pseudo box with key
                // disabled. Both enable the type combo without making the name editable.
                if (stepItem.getStepType().ToUpper().Contains("FILELOADER"))
                {
                    grpOptions.Visibility = Visibility.Visible;
                    checkDist.Visibility = Visibility.Hidden;
                    checkSort.Visibility = Visibility.Hidden;
                    checkKey.Visibility = Visibility.Visible;
                    checkKey.IsEnabled = true;
                    checkIdent.Visibility = Visibility.Hidden;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                    cbDataType.IsEnabled = true;
                }
                else if (stepItem is Steps.CommonTransform.Onstage)
                {
                    grpOptions.Visibility = Visibility.Visible;
                    checkDist.Visibility = Visibility.Hidden;
                    checkSort.Visibility = Visibility.Hidden;
                    checkIdent.Visibility = Visibility.Hidden;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkKey.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Visible;
                    checkKey.IsEnabled = false;
                    checkPseudo.IsEnabled = true;
                    checkPseudo.Content = "Watermark";
                    cbDataType.IsEnabled = true;
                }
            }

            // Data frame window: the group is shown with the sparksql types, and key (relabelled
            // "PK/FK"), sort and distribute are shown and enabled with explanatory tooltips. An
            // exception inside the block is swallowed, leaving whatever part was already applied.
            if(sender is Steps.Spark.SparkDataFrameWindow)
            {
                Steps.Spark.SparkDataFrameWindow w = (Steps.Spark.SparkDataFrameWindow)sender;
                grpOptions.Visibility = Visibility.Visible;
                try
                {
                    loadSupportedDataTypes("sparksql");
                    checkKey.Visibility = Visibility.Visible;
                    checkSort.Visibility = Visibility.Visible;
                    checkDist.Visibility = Visibility.Visible;
                    checkSecure.Visibility = Visibility.Hidden;
                    checkIdent.Visibility = Visibility.Hidden;
                    checkPseudo.Visibility = Visibility.Hidden;
                    checkKey.IsEnabled = true;
                    checkKey.Content = "PK/FK";
                    checkKey.ToolTip = "Check to flag this column as part of unique index\n\nCombination of all PK/FK columns MUST contribute to a unique record\n\nYou may select more than one columns for PK";
                    checkDist.IsEnabled = true;
                    checkSort.IsEnabled = true;
                    checkDist.ToolTip = "BraleVan may automatically run data distribute/partition on selected column(s) when preparing data frame";
                    checkSort.ToolTip = "BraleVan may automatically run data sort on selected column(s) when preparing data frame";
                }
                catch
                { }
            }

            if (sender is Steps.Spark.ExportData)
            {
                // Export: the group is shown but every flag box is hidden. The key and distribute
                // boxes still receive labels, tooltip and enabled state, which matter if a later
                // call shows them.
                grpOptions.Visibility = Visibility.Visible;
                checkKey.Visibility = Visibility.Hidden;
                checkSort.Visibility = Visibility.Hidden;
                checkDist.Visibility = Visibility.Hidden;
                checkDist.Content = "Partition";
                checkKey.IsEnabled = true;
                checkKey.Content = "PK/FK";
                checkKey.ToolTip = "Check to flag this column as part of unique index\n\nCombination of all PK/FK columns MUST contribute to a unique record\n\nYou may select more than one columns for PK";
                checkDist.IsEnabled = true;
                checkSecure.Visibility = Visibility.Hidden;
                checkIdent.Visibility = Visibility.Hidden;
                checkPseudo.Visibility = Visibility.Hidden;
            }

            if (sender is Steps.CommonTransform.DeDupe)
            {                
                // De-duplication shows key as an enabled "PK/FK" box and an enabled sort box;
                // distribute, secure, identity and pseudo are hidden.
                grpOptions.Visibility = Visibility.Visible;
                checkKey.Visibility = Visibility.Visible;
                checkSort.Visibility = Visibility.Visible;
                checkDist.Visibility = Visibility.Hidden;
                checkKey.IsEnabled = true;
                checkKey.Content = "PK/FK";
                checkKey.ToolTip = "Check to flag this column as part of unique index\n\nCombination of all PK/FK columns MUST contribute to a unique record\n\nYou may select more than one columns for PK";
                checkSort.IsEnabled = true;
                checkSecure.Visibility = Visibility.Hidden;
                checkIdent.Visibility = Visibility.Hidden;
                checkPseudo.Visibility = Visibility.Hidden;
            }

            if(sender is Steps.Redshift.RedshiftStage)
            {
                grpOptions.Visibility = Visibility.Visible;                
                checkDist.Visibility = Visibility.Hidden;
                checkSort.Visibility = Visibility.Hidden;
                checkIdent.Visibility = Visibility.Hidden;
                checkSecure.Visibility = Visibility.Hidden;
                checkKey.Visibility = Visibility.Hidden;
                checkPseudo.Visibility = Visibility.Hidden;
                loadSupportedDataTypes("redshift");
                grpOptions.Visibility = Visibility.Visible;
                return;
            }

        }

        /// <summary>
        /// Validates name and type in a fixed order and stops at the first failure, painting the
        /// whole control IndianRed with a reason in its tooltip. On success it clears the
        /// background and updates columnExpression and isExpression. Returns true only on that
        /// success path; an exception inside the validation also ends as red and false.
        /// </summary>
        public bool check()
        {
            string dataType = "";
            try
            {
                // Same type read as getColumnMeta, but a failure is swallowed and leaves dataType
                // empty. With a valid name that empty type then fails the length test with
                // "Invalid column name or data type".
                if (cbDataType.SelectedIndex >= 0)
                {
                    dataType = GlobalVariables.getSelectedComboValue(cbDataType);
                }
                else
                {
                    dataType = cbDataType.Text;
                }
            }
            catch
            {
            }

            try
            {
                // The "<COLUMN_NAME>" placeholder anywhere in the name is rejected, as is a name
                // that is empty or only whitespace.
                if (tbColumnName.Text.Contains("<COLUMN_NAME>"))
                {
                    Background = Brushes.IndianRed;
                    ToolTip = "Invalid column name";
                    return false;
                }
                else if (tbColumnName.Text.Trim().Length == 0)
                {
                    Background = Brushes.IndianRed;
                    ToolTip = "Invalid column name";
                    return false;
                }
                else if (dataType.ToLower().Contains("unknown") || dataType.ToLower().Contains("<data_type>"))
                {
                    Background = Brushes.IndianRed;
                    ToolTip = "Invalid data type";
                    return false;
                }
                else if (dataType.Length <= 1)
                {
                    Background = Brushes.IndianRed;
                    ToolTip = "Invalid column name or data type";
                    return false;
                }
                else
                {
                    // Types containing $STRLEN, $CHARLEN, $PRECISION or $SCALE pass, with the
                    // control's tooltip noting that default values will be used for them. A later
                    // successful check without these variables does not clear that tooltip.
                    if (dataType.Contains("$STRLEN") || dataType.Contains("$CHARLEN") || dataType.Contains("$PRECISION") || dataType.Contains("$SCALE"))
                    {
                        tbColumnName.ToolTip = "";
                        ToolTip = "Uses default variable value will be used for following variables:\n\n$STRLEN\n$CHARLEN\n$PRECISION\n$SCALE";
                    }
                    // The first successful check with a blank expression copies the name into
                    // columnExpression and marks the column as plain. Once the expression is
                    // non-blank this method never refreshes it, so later renames are compared
                    // against the original value.
                    if (columnExpression.Trim().Length == 0)
                    {
                        columnExpression = tbColumnName.Text;
                        isExpression = false;
                    }
                    // The column becomes an expression only when the name matches neither its
                    // getProperName form nor the stored expression. Example: the expression was
                    // seeded as "amount" and the name is then changed to some X that getProperName
                    // would alter; the name tooltip then reads "amount AS X". This test never sets
                    // isExpression back to false.
                    if (!GlobalVariables.match(tbColumnName.Text, GlobalVariables.getProperName(tbColumnName.Text, false)) && !GlobalVariables.match(tbColumnName.Text, columnExpression))
                    {
                        tbColumnName.ToolTip = columnExpression + " AS " + tbColumnName.Text;
                        isExpression = true;
                    }

                    Background = Brushes.Transparent;
                    return true;
                }
            }
            catch { }
           
            // Reached only when an exception was thrown inside the validation block.
            Background = Brushes.IndianRed;
            return false;
        }

        /// <summary>
        /// Rewrites the name in its getProperName form. Assigning Text fires TextChanged, so
        /// check() already runs once before the explicit call. An exception from getProperName is
        /// swallowed and leaves the old name.
        /// </summary>
        public void forceStandardize()
        {
            try
            {
                tbColumnName.Text = GlobalVariables.getProperName(tbColumnName.Text, false);
                check();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the sixth field of the last onstage line that had exactly six fields, not the
        /// mask tags held in cTags.
        /// </summary>
        public string getTags()
        {
            return tags;
        }

        /// <summary>
        /// Loads one pipe-separated metadata line: name, type code, length, an unread fourth field,
        /// scale and optional tags. Setting the name fires TextChanged, so check() runs against
        /// whatever type is still in the combo. setOnstageDataType is what afterwards turns the
        /// parsed codes into the visible type.
        /// </summary>
        public bool loadOnstageLine(string line)
        {
            string[] tokens = line.Split('|');
            tbColumnName.Text = tokens[0];
            // This parse has no catch: a non-numeric second field throws FormatException, and a
            // line without '|' throws IndexOutOfRangeException, both out to the caller.
            sqlType = int.Parse(tokens[1]);
            try
            {
                // A missing or non-numeric length is ignored, keeping the previous value (0 on a
                // new row).
                length = int.Parse(tokens[2]);
            }
            catch
            {
            }
            try
            {
                // Scale comes from the fifth field; the fourth field is skipped entirely.
                scale = int.Parse(tokens[4]);
            }
            catch
            {
            }
            // Tags are taken only when there are exactly six fields. Example: "ID|4|10|x|0|pii"
            // gives name ID, sqlType 4, length 10, scale 0 and tags "pii". With five or seven
            // fields tags keeps its old value.
            if (tokens.Length == 6)
            {
                tags = tokens[5];
            }
            // Returns true whenever it does not throw; a failed length or scale parse does not
            // change the result.
            return true;
        }

        /// <summary>
        /// Writes the job_type dialect type into the combo text, re-validates, and reports false
        /// when no mapping was found, i.e. when the text matches "UNKNOWN". A false result
        /// therefore also means check() has painted the row red.
        /// </summary>
        public bool setOnstageDataType(string job_type)
        {
            cbDataType.Text = getCastedDataType(job_type);
            check();
            if (GlobalVariables.match(cbDataType.Text, "UNKNOWN")) return false;
            else return true;
        }

        private string dQuote(string str) { return "\"" + str + "\""; }

        /// <summary>
        /// Maps a Spark type name in the combo text to a SQLTypes code, tested top to bottom with
        /// the first match winning. Float and Double both become DOUBLE, and the small and big
        /// integer spellings become INTEGER and BIGINT. Time becomes VARCHAR and is the only branch
        /// that sets length (15); text that matches no branch becomes VARCHAR with length
        /// untouched.
        /// </summary>
        public void setSparkToSQLTypeID()
        {
            if(GlobalVariables.match(cbDataType.Text, "Boolean"))
            {
                sqlType = MetaData.SQLTypes.BOOLEAN;
            }
            else if (GlobalVariables.match(cbDataType.Text, "Integer"))
            {
                sqlType = MetaData.SQLTypes.INTEGER;
            }
            else if (GlobalVariables.match(cbDataType.Text, "Long"))
            {
                sqlType = MetaData.SQLTypes.BIGINT;
            }
            else if (GlobalVariables.match(cbDataType.Text, "Float"))
            {
                sqlType = MetaData.SQLTypes.DOUBLE;
            }
            else if (GlobalVariables.match(cbDataType.Text, "Double"))
            {
                sqlType = MetaData.SQLTypes.DOUBLE;
            }
            else if (GlobalVariables.match(cbDataType.Text, "Date"))
            {
                sqlType = MetaData.SQLTypes.DATE;
            }
            else if (GlobalVariables.match(cbDataType.Text, "Time"))
            {
                sqlType = MetaData.SQLTypes.VARCHAR;
                length = 15;
            }
            else if (GlobalVariables.match(cbDataType.Text, "SmallInteger"))
            {
                sqlType = MetaData.SQLTypes.INTEGER;
            }
            else if (GlobalVariables.match(cbDataType.Text, "SmallInt"))
            {
                sqlType = MetaData.SQLTypes.INTEGER;
            }
            else if (GlobalVariables.match(cbDataType.Text, "Small"))
            {
                sqlType = MetaData.SQLTypes.INTEGER;
            }
            else if (GlobalVariables.match(cbDataType.Text, "BigInteger"))
            {
                sqlType = MetaData.SQLTypes.BIGINT;
            }
            else if (GlobalVariables.match(cbDataType.Text, "BigInt"))
            {
                sqlType = MetaData.SQLTypes.BIGINT;
            }
            else if (GlobalVariables.match(cbDataType.Text, "Big"))
            {
                sqlType = MetaData.SQLTypes.BIGINT;
            }
            else if (GlobalVariables.match(cbDataType.Text, "Timestamp"))
            {
                sqlType = MetaData.SQLTypes.TIMESTAMP;
            }
            else
            {
                sqlType = MetaData.SQLTypes.VARCHAR;
            }
        }

        /// <summary>
        /// Renders sqlType, length and scale as a type string in the syntax of the dialect named by
        /// job_type. Dialects are tried in order and the first match wins; within a dialect the
        /// first equal type code wins. Unlisted codes fall to a per-dialect default, and a job type
        /// matching no dialect, or an exception, yields "UNKNOWN".
        /// </summary>
        private string getCastedDataType(string job_type)
        {
            // Codes 2014 and -155 are rewritten to TIMESTAMP before lookup. The rewrite changes
            // the sqlType field itself, so isTimestamp and later calls also see TIMESTAMP.
            if (sqlType == 2014 || sqlType == -155) sqlType = MetaData.SQLTypes.TIMESTAMP;
            try
            {                
                if (GlobalVariables.match(job_type, "netezza"))
                {
                    // Netezza: NUMERIC and DECIMAL drop precision and become DOUBLE PRECISION.
                    // Character types are sized by getEncodedLength, e.g. length 10 gives
                    // VARCHAR(28), ROWID keeps a sized ROWID(n), and unlisted codes become
                    // VARCHAR(13).
                    if (sqlType == MetaData.SQLTypes.BIT) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "REAL";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "CHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "ROWID(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "NCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "TIME";
                    else return "VARCHAR(" + 13 + ")";
                }
                else if (GlobalVariables.match(job_type, "dashdb"))
                {
                    // dashdb differs from Netezza in using DOUBLE for FLOAT/DOUBLE and in keeping
                    // the raw length and scale for NUMERIC/DECIMAL: length 18, scale 2 gives
                    // DECIMAL(18,2). Precision is not passed through getEncodedLength.
                    if (sqlType == MetaData.SQLTypes.BIT) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "REAL";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "DECIMAL(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "DECIMAL(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "CHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "ROWID(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "NCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "TIME";
                    else return "VARCHAR(" + 13 + ")";
                }
                else if (GlobalVariables.match(job_type, "redshift"))
                {
                    // Redshift uses lower-case names. National types fold into char/varchar, ROWID
                    // into varchar, and TIME into varchar(16), all sized by getEncodedLength
                    // except TIME; unlisted codes become varchar(13).
                    if (sqlType == MetaData.SQLTypes.BIT) return "boolean";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "boolean";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "integer";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "bigint";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "real";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "double precision";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "double precision";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "char(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";                    
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "char(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "date";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "timestamp";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "varchar(16)";
                    else return "varchar(" + 13 + ")";
                }
                else if (GlobalVariables.match(job_type, "sqlwarehouse"))
                {
                    // SQL warehouse maps BIT and BOOLEAN to bit, TIMESTAMP to datetime and TIME to
                    // varchar(16); national types keep nchar/nvarchar with an encoded length.
                    if (sqlType == MetaData.SQLTypes.BIT) return "bit";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "bit";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "int";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "bigint";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "real";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "float";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "float";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "char(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "nchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "nvarchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "nvarchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "date";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "datetime";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "varchar(16)";
                    else return "varchar(" + 13 + ")";
                }
                else if (GlobalVariables.match(job_type, "greenplum"))
                {
                    // Greenplum writes CHAR as CHARACTER(n) and every other character type,
                    // national ones included, as CHARACTER VARYING(n); TIME becomes CHARACTER
                    // VARYING(16) and the default CHARACTER VARYING(13).
                    if (sqlType == MetaData.SQLTypes.BIT) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "REAL";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "NUMERIC(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "NUMERIC(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "CHARACTER(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "CHARACTER VARYING(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "CHARACTER VARYING(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "CHARACTER VARYING(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "CHARACTER VARYING(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "CHARACTER VARYING(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "CHARACTER VARYING(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "CHARACTER VARYING(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "CHARACTER VARYING(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "CHARACTER VARYING(16)";
                    else return "CHARACTER VARYING(" + 13 + ")";
                }
                else if (GlobalVariables.match(job_type, "snowflake"))
                {
                    // Snowflake uses NUMBER(length,scale) for exact numerics; every character type
                    // except CHAR, national ones included, becomes VARCHAR(n), and TIME stays
                    // TIME.
                    if (sqlType == MetaData.SQLTypes.BIT) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "REAL";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "NUMBER(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "NUMBER(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "CHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "TIME";
                    else return "VARCHAR(" + 13 + ")";
                }
                else if (GlobalVariables.match(job_type, "yellowbrick"))
                {
                    // Yellowbrick doubles the encoded length for national types: length 10 gives
                    // 28 and so varchar(56). The 32000 cap applies before doubling, so these can
                    // reach varchar(64000).
                    if (sqlType == MetaData.SQLTypes.BIT) return "boolean";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "boolean";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "integer";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "bigint";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "real";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "double precision";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "double precision";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "char(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "varchar(" + (getEncodedLength()*2).ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "varchar(" + (getEncodedLength() * 2).ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "varchar(" + (getEncodedLength() * 2).ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "date";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "timestamp";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "time";
                    else return "varchar(" + 13 + ")";
                }
                else if (GlobalVariables.match(job_type, "clickhouse"))
                {
                    // Clickhouse writes every character type, TIME and unlisted codes as VARCHAR
                    // with no size, so length has no effect here; REAL becomes FLOAT and FLOAT
                    // becomes DOUBLE.
                    if (sqlType == MetaData.SQLTypes.BIT) return "Bool";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "Bool";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INT";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "FLOAT";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "Decimal(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "Decimal(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "VARCHAR";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "VARCHAR";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "VARCHAR";
                    else if (sqlType == MetaData.SQLTypes.REF) return "VARCHAR";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "VARCHAR";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "VARCHAR";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "VARCHAR";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "VARCHAR";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "VARCHAR";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "VARCHAR";
                    else return "VARCHAR";
                }
                else if (GlobalVariables.match(job_type, "exasol"))
                {
                    // Exasol sizes character types by getEncodedLength, maps TIME to VARCHAR(64),
                    // and uses VARCHAR(256) for unlisted codes.
                    if (sqlType == MetaData.SQLTypes.BIT) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "REAL";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "DECIMAL(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "DECIMAL(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "CHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "VARCHAR(64)";
                    else return "VARCHAR(256)";
                }
                else if (GlobalVariables.match(job_type, "synapse"))
                {
                    // Synapse stores BIT and BOOLEAN as varchar(5), TIMESTAMP as datetime, and
                    // unlisted codes as varchar(256).
                    if (sqlType == MetaData.SQLTypes.BIT) return "varchar(5)";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "varchar(5)";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "int";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "bigint";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "real";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "float";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "float";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "char(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "nchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "nvarchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "nvarchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "date";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "datetime";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "time";
                    else return "varchar(" + 256 + ")";
                }
                else if (GlobalVariables.match(job_type, "sparksql") || GlobalVariables.match(job_type, "databricks"))
                {
                    // Spark SQL and Databricks get Spark type names: TINYINT and SMALLINT become
                    // Integer, NUMERIC and DECIMAL become Double, and text, TIME and unlisted
                    // codes become String. These are the names that setSparkToSQLTypeID and
                    // getSparktCastedDataType read back.
                    if (sqlType == MetaData.SQLTypes.BIT) return "Boolean";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "Boolean";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "Integer";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "Integer";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "Integer";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "Long";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "Float";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "Double";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "Double";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "Double";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "Double";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.REF) return "String";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "String";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "String";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "Date";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "Timestamp";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "String";
                    else return "String";
                }
                else if (GlobalVariables.match(job_type, "PIPELINE"))
                {
                    // PIPELINE stores BIT and BOOLEAN as VARCHAR(8) and REAL plus all exact
                    // numerics as DOUBLE; unlisted codes become "String".
                    if (sqlType == MetaData.SQLTypes.BIT) return "VARCHAR(8)";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "VARCHAR(8)";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "CHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "NCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "TIME";
                    else return "String";
                }
            }
            catch
            {}
            // Reached when job_type matched none of the dialects or a lookup threw; check() then
            // rejects the type because it contains "unknown".
            return "UNKNOWN";
        }

        /// <summary>
        /// Reverse of the Spark branch above: reads a Spark name from the combo text, sets sqlType
        /// from it, then renders that code for job_type. Unlike setSparkToSQLTypeID, Time maps to
        /// TIME. Text matching no listed name sets the combo text to "UNKNOWN" and leaves sqlType
        /// at its earlier value, so the dialect lookup then uses that older code.
        /// </summary>
        public string getSparktCastedDataType(string job_type)
        {            
            try
            {                
                string myCBValue = cbDataType.Text;
                if (GlobalVariables.match(myCBValue, "Boolean")) sqlType = MetaData.SQLTypes.BOOLEAN;
                else if (GlobalVariables.match(myCBValue, "Integer")) sqlType = MetaData.SQLTypes.INTEGER;
                else if (GlobalVariables.match(myCBValue, "Long")) sqlType = MetaData.SQLTypes.BIGINT;
                else if (GlobalVariables.match(myCBValue, "Float")) sqlType = MetaData.SQLTypes.DOUBLE;
                else if (GlobalVariables.match(myCBValue, "Double")) sqlType = MetaData.SQLTypes.DOUBLE;
                else if (GlobalVariables.match(myCBValue, "Date")) sqlType = MetaData.SQLTypes.DATE;
                else if (GlobalVariables.match(myCBValue, "Time")) sqlType = MetaData.SQLTypes.TIME;
                else if (GlobalVariables.match(myCBValue, "Timestamp")) sqlType = MetaData.SQLTypes.TIMESTAMP;
                else if (GlobalVariables.match(myCBValue, "String")) sqlType = MetaData.SQLTypes.VARCHAR;
                else cbDataType.Text = "UNKNOWN";


                // A Spark String carries no length, so VARCHAR gets length 1024 before lookup;
                // Netezza then yields VARCHAR(1380) through getEncodedLength. The field itself is
                // overwritten, so later calls also see 1024.
                if (sqlType == MetaData.SQLTypes.VARCHAR) length = 1024;

                // These tables match getCastedDataType except where noted, but there is no
                // 2014/-155 rewrite, and unlisted codes give "UNKNOWN" in every dialect except
                // Netezza and dashdb, which keep VARCHAR(13).
                if (GlobalVariables.match(job_type, "netezza"))
                {
                    if (sqlType == MetaData.SQLTypes.BIT) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "REAL";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "CHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "ROWID(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "NCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "TIME";
                    else return "VARCHAR(" + 13 + ")";
                }
                else if (GlobalVariables.match(job_type, "dashdb"))
                {
                    // dashdb here also renders ROWID as a sized ROWID(n), as Netezza does.
                    if (sqlType == MetaData.SQLTypes.BIT) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "REAL";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "DECIMAL(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "DECIMAL(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "CHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "ROWID(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "NCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "TIME";
                    else return "VARCHAR(" + 13 + ")";
                }
                else if (GlobalVariables.match(job_type, "redshift"))
                {
                    // Redshift here maps BIT to varchar(16) while BOOLEAN stays boolean, and every
                    // character type becomes unsized text. Date and time codes are tested before
                    // the character ones, which does not change the result because each code is
                    // distinct.
                    if (sqlType == MetaData.SQLTypes.BIT) return "varchar(16)";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "boolean";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "integer";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "bigint";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "real";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "double precision";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "double precision";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "date";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "timestamp";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "varchar(16)";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.REF) return "text";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "text";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "text";
                    else return "UNKNOWN";
                }
                else if (GlobalVariables.match(job_type, "sqlwarehouse"))
                {
                    // SQL warehouse keeps sized char/varchar and nchar/nvarchar as in
                    // getCastedDataType; only the default differs.
                    if (sqlType == MetaData.SQLTypes.BIT) return "bit";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "bit";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "int";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "bigint";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "real";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "float";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "float";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "date";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "datetime";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "varchar(16)";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "char(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "nchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "nvarchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "nvarchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "varchar(" + getEncodedLength().ToString() + ")";
                    else return "UNKNOWN";
                }
                else if (GlobalVariables.match(job_type, "greenplum"))
                {
                    // Greenplum here turns every character type into unsized TEXT, so the 1024
                    // length set above has no effect.
                    if (sqlType == MetaData.SQLTypes.BIT) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "REAL";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE PRECISION";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "NUMERIC(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "NUMERIC(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.REF) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "CHARACTER VARYING(16)";
                    else return "UNKNOWN";
                }
                else if (GlobalVariables.match(job_type, "snowflake"))
                {
                    // Snowflake here uses unsized TEXT for every character type while keeping
                    // NUMBER(length,scale) for exact numerics.
                    if (sqlType == MetaData.SQLTypes.BIT) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "REAL";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "NUMBER(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "NUMBER(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.REF) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "TEXT";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "TIME";
                    else return "UNKNOWN";
                }
                else if (GlobalVariables.match(job_type, "yellowbrick"))
                {
                    // Yellowbrick here uses text for all character types, so the national-type
                    // doubling of getCastedDataType does not occur.
                    if (sqlType == MetaData.SQLTypes.BIT) return "boolean";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "boolean";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "integer";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "bigint";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "real";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "double precision";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "double precision";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.REF) return "text";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "text";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "text";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "date";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "timestamp";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "time";
                    else return "UNKNOWN";
                }
                else if (GlobalVariables.match(job_type, "clickhouse"))
                {
                    // Clickhouse here uses lower-case text for character types but still VARCHAR
                    // for TIME.
                    if (sqlType == MetaData.SQLTypes.BIT) return "Bool";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "Bool";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INT";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "FLOAT";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "Decimal(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "Decimal(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.REF) return "text";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "text";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "text";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "text";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "VARCHAR";
                    else return "UNKNOWN";
                }
                else if (GlobalVariables.match(job_type, "exasol"))
                {
                    // Exasol keeps sized types: a Spark String becomes VARCHAR(1380) from the 1024
                    // length.
                    if (sqlType == MetaData.SQLTypes.BIT) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "BOOLEAN";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "REAL";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "DECIMAL(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "DECIMAL(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "CHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "VARCHAR(64)";
                    else return "UNKNOWN";
                }
                else if (GlobalVariables.match(job_type, "synapse"))
                {
                    // Synapse matches getCastedDataType apart from returning "UNKNOWN" for
                    // unlisted codes.
                    if (sqlType == MetaData.SQLTypes.BIT) return "varchar(5)";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "varchar(5)";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "smallint";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "int";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "bigint";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "real";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "float";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "float";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "numeric(" + length.ToString() + "," + scale.ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "char(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "nchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "nvarchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "nvarchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "varchar(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "date";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "datetime";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "time";
                    else return "UNKNOWN";
                }
                else if (GlobalVariables.match(job_type, "sparksql") || GlobalVariables.match(job_type, "databricks"))
                {
                    // Round trip for Spark targets: combo "Long" gives BIGINT and then "Long"
                    // again, while "Float" gives DOUBLE and returns as "Double".
                    if (sqlType == MetaData.SQLTypes.BIT) return "Boolean";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "Boolean";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "Integer";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "Integer";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "Integer";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "Long";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "Float";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "Double";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "Double";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "Double";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "Double";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.REF) return "String";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "String";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "String";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "String";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "Date";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "Timestamp";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "String";
                    else return "UNKNOWN";
                }
                else if (GlobalVariables.match(job_type, "PIPELINE"))
                {
                    // PIPELINE matches getCastedDataType apart from returning "UNKNOWN" for
                    // unlisted codes.
                    if (sqlType == MetaData.SQLTypes.BIT) return "VARCHAR(8)";
                    else if (sqlType == MetaData.SQLTypes.BOOLEAN) return "VARCHAR(8)";
                    else if (sqlType == MetaData.SQLTypes.TINYINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.SMALLINT) return "SMALLINT";
                    else if (sqlType == MetaData.SQLTypes.INTEGER) return "INTEGER";
                    else if (sqlType == MetaData.SQLTypes.BIGINT) return "BIGINT";
                    else if (sqlType == MetaData.SQLTypes.REAL) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.FLOAT) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DOUBLE) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.NUMERIC) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.DECIMAL) return "DOUBLE";
                    else if (sqlType == MetaData.SQLTypes.CHAR) return "CHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.VARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGVARCHAR) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.REF) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.ROWID) return "VARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NCHAR) return "NCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.NVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.LONGNVARCHAR) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.SQLXML) return "NVARCHAR(" + getEncodedLength().ToString() + ")";
                    else if (sqlType == MetaData.SQLTypes.DATE) return "DATE";
                    else if (sqlType == MetaData.SQLTypes.TIMESTAMP) return "TIMESTAMP";
                    else if (sqlType == MetaData.SQLTypes.TIME) return "TIME";
                    else return "UNKNOWN";
                }
            }
            catch
            { }
            // Reached when job_type matched no dialect or an exception was swallowed.
            return "UNKNOWN";
        }

        /// <summary>
        /// Storage size for string types: length rounded up to groups of 3, times 4, plus 12,
        /// capped at 32000. The /4*4 step leaves the value unchanged because it is already a
        /// multiple of 4. Examples: length 0 gives 12, 10 gives 28, 1024 gives 1380; lengths above
        /// 23991 hit the cap.
        /// </summary>
        private int getEncodedLength()
        {
            int encodedLength = (((length + 2) / 3) * 4 + 8) / 4 * 4 + 4;
            if (encodedLength > 32000) return 32000;
            return encodedLength;
        }

        /// <summary>
        /// Equality of column names as decided by GlobalVariables.match; types and expressions are
        /// not compared.
        /// </summary>
        public bool isColumn(SmartColumn sc)
        {
            if (GlobalVariables.match(sc.tbColumnName.Text, tbColumnName.Text)) return true;
            return false;
        }

        /// <summary>
        /// Same name comparison against a plain string.
        /// </summary>
        public bool isColumn(string colname)
        {
            if (GlobalVariables.match(colname, tbColumnName.Text)) return true;
            return false;
        }

        /// <summary>
        /// Case-insensitive substring test in both directions: "id" and "Customer_ID" are similar.
        /// An empty colname is always similar, since every string contains the empty string.
        /// </summary>
        public bool isSimilarColumn(string colname)
        {
            if (tbColumnName.Text.ToLower().Contains(colname.ToLower())) return true;
            if (colname.ToLower().Contains(tbColumnName.Text.ToLower())) return true;
            return false;
        }

        /// <summary>
        /// Decided only from sqlType, not from the combo text, so it reflects the last code loaded
        /// or derived. BIT and BOOLEAN do not count as numbers.
        /// </summary>
        public bool isNumber()
        {
            if(sqlType == MetaData.SQLTypes.TINYINT || sqlType == MetaData.SQLTypes.SMALLINT ||
                sqlType == MetaData.SQLTypes.INTEGER || sqlType == MetaData.SQLTypes.BIGINT ||
                sqlType == MetaData.SQLTypes.REAL || sqlType == MetaData.SQLTypes.FLOAT ||
                sqlType == MetaData.SQLTypes.DOUBLE ||
                sqlType == MetaData.SQLTypes.NUMERIC || sqlType == MetaData.SQLTypes.DECIMAL)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Exact match on the DATE code; TIME and TIMESTAMP are not dates.
        /// </summary>
        public bool isDate()
        {
            if(sqlType == BRALEVAN.MetaData.SQLTypes.DATE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Exact match on the TIMESTAMP code; after getCastedDataType has run, codes 2014 and -155
        /// also count, since that method rewrites them.
        /// </summary>
        public bool isTimestamp()
        {
            if (sqlType == BRALEVAN.MetaData.SQLTypes.TIMESTAMP)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first CheckBox child of grpOptions whose label contains "mask" in any case,
        /// or null when none does, e.g. before populateMaskTags has run.
        /// </summary>
        public CheckBox getMaskCheckBox()
        {
            foreach (var item in grpOptions.Children)
            {
                if(item is CheckBox)
                {
                    CheckBox c = (CheckBox)item;
                    if(c.Content.ToString().ToLower().Contains("mask"))
                    {
                        return c;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Appends one left-aligned check box per DATAMASK_TAGS entry and shows the group. Boxes
        /// are only added, so calling this twice gives two of each tag.
        /// </summary>
        public void populateMaskTags()
        {
            foreach (string m in BRALEVAN.GlobalVariables.DATAMASK_TAGS)
            {
                CheckBox t = new CheckBox();
                t.Content = m;
                t.HorizontalAlignment = HorizontalAlignment.Left;
                t.VerticalAlignment = VerticalAlignment.Center;
                t.Margin = new Thickness(5);
                grpOptions.Children.Add(t);
            }
            grpOptions.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// True when any checked CheckBox in grpOptions has a label found in DATAMASK_TAGS by
        /// GlobalVariables.listContains.
        /// </summary>
        public bool hasDataTag()
        {
            foreach (var item in grpOptions.Children)
            {
                if (item is CheckBox)
                {
                    CheckBox cb = (CheckBox)item;
                    if (cb.IsChecked.GetValueOrDefault() && GlobalVariables.listContains(GlobalVariables.DATAMASK_TAGS, cb.Content.ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Like hasDataTag but ignores boxes whose label contains lower-case "mask". That test is
        /// case-sensitive, while getMaskCheckBox ignores case, so a label "Mask" is still counted
        /// here.
        /// </summary>
        public bool hasTagLabel()
        {
            foreach (var item in grpOptions.Children)
            {
                if (item is CheckBox)
                {
                    CheckBox cb = (CheckBox)item;
                    if (cb.IsChecked.GetValueOrDefault() && !cb.Content.ToString().Contains("mask") && GlobalVariables.listContains(GlobalVariables.DATAMASK_TAGS, cb.Content.ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds cTags from scratch in child order, joining checked tag labels with commas, e.g.
        /// "mask,pii"; no boxes checked gives an empty string.
        /// </summary>
        public void saveDataMaskTags()
        {
            cTags = "";
            foreach (var item in grpOptions.Children)
            {
                if (item is CheckBox)
                {
                    CheckBox cb = (CheckBox)item;
                    if (cb.IsChecked.GetValueOrDefault() && BRALEVAN.GlobalVariables.listContains(BRALEVAN.GlobalVariables.DATAMASK_TAGS, cb.Content.ToString()))
                    {
                        if (cTags.Length == 0)
                        {
                            cTags = cb.Content.ToString();
                        }
                        else
                        {
                            cTags += "," + cb.Content.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks every box whose label occurs as a substring of cTags; boxes are never unchecked,
        /// so earlier ticks remain. Because matching is by substring, a label contained in a longer
        /// stored tag is checked too. It needs the boxes from populateMaskTags to exist first.
        /// </summary>
        public void loadDataMaskTags()
        {
            foreach (var item in grpOptions.Children)
            {
                if (item is CheckBox)
                {
                    CheckBox cb = (CheckBox)item;
                    if (cTags.Contains(cb.Content.ToString()))
                    {
                        cb.IsChecked = true;
                    }
                }
            }
        }
    }
}
