/*
 * A canvas step that keeps the settings for loading a group of source tables into one target
 * catalog and schema. It holds the source connection, the object-storage choice, export options,
 * the per-table onstage records and the agent arguments. initStepDetail reads these settings from
 * the step's XML detail node, and updateStepDetail writes them back under the same element names.
 * showInterface first picks storage defaults from the job type and checks that the object-storage
 * connection exists, then opens SparkGroupLoaderWindow and copies the values back only when OK is
 * pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.Spark
{
    /// <summary>
    /// A step with no input or output role, whose settings travel through the XML detail node and
    /// the configuration dialog.
    /// </summary>
    public class SparkGroupLoader : StepItem
    {
        /// <summary>
        /// Storage-choice flags, mirrored from the dialog's S3, Blob and Others radio buttons;
        /// showInterface sets defaults for them by job type.
        /// </summary>
        public bool isS3 = false;
        public bool isBlob = false;
        public bool isOthers = false;
        public bool isExport = false;
        public string default_integrator_format = "\"$SYSTEM_DEFAULT_DATABASE\".\"$SYSTEM_DEFAULT_SCHEMA\".\"INTEGRATOR_ONSTAGE_FORMAT\"";
        public string default_integrator_stage = "\"$SYSTEM_DEFAULT_DATABASE\".\"$SYSTEM_DEFAULT_SCHEMA\".\"INTEGRATOR_STAGE\"";
        public string queryTemplate = "SELECT * FROM $TARGET $LIMIT_EXPRESSION";


        public string sourceConnection = "";
        public string sourceCatalog = "";
        public string sourceSchema = "";
        public string targetCatalog = "none";
        public string targetSchema = "/tmp";
        /// <summary>
        /// Per-table settings; the list is replaced with clones after the dialog closes and is
        /// appended to when loading from XML.
        /// </summary>
        public List<OnstageRecord> onstageRecordList = new List<OnstageRecord>();
        public AgentArg agentArg = new AgentArg();
        public bool isDeleteLocal = true;
        public string exportCommand = "";
        /// <summary>
        /// showInterface applies the job-type storage defaults only when
        /// GlobalVariables.isNullOrEmpty reports this value empty; a configured object-storage
        /// connection overwrites it.
        /// </summary>
        public string cliConnection = "none";

        public SparkGroupLoader(Canvas in_canvas, string step_type,
                            int xLocation, int yLocation) : 
                                base(in_canvas, step_type, xLocation, yLocation) { 
        }

        public SparkGroupLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) :
            base(in_canvas, ref doc, stepNode) { }

        /// <summary>
        /// Each element read outside a try block is required: the XmlNode indexer returns null for
        /// a missing child, so reading InnerText on it throws.
        /// </summary>
        public override Boolean initStepDetail(XmlNode stepDetailNode)
        {
            sourceConnection = stepDetailNode["sourceConnection"].InnerText;
            sourceCatalog = stepDetailNode["sourceCatalog"].InnerText;
            sourceSchema = stepDetailNode["sourceSchema"].InnerText;
            targetCatalog = stepDetailNode["targetCatalog"].InnerText;
            targetSchema = stepDetailNode["targetSchema"].InnerText;
            // These elements are optional and are read in order; the first missing one ends the
            // block, so it and every later field keep their current values. For example, if
            // isExport is absent, isS3, isBlob and isOthers are loaded, while isDeleteLocal,
            // exportCommand and cliConnection keep their defaults.
            try{
                isS3 = GlobalVariables.isTrue(stepDetailNode["isS3"].InnerText);
                isBlob = GlobalVariables.isTrue(stepDetailNode["isBlob"].InnerText);
                isOthers = GlobalVariables.isTrue(stepDetailNode["isOthers"].InnerText);
                isExport = GlobalVariables.isTrue(stepDetailNode["isExport"].InnerText);
                isDeleteLocal = GlobalVariables.isTrue(stepDetailNode["isDeleteLocal"].InnerText);
                exportCommand = stepDetailNode["exportCommand"].InnerText;
                cliConnection = stepDetailNode["cliConnection"].InnerText;
            }catch{
                ;
            }

            // argData is required and rebuilds the agent arguments from their stored string form.
            agentArg = new AgentArg(stepDetailNode["argData"].InnerText);

            // Records are appended in document order without clearing the list first.
            XmlNodeList onstageRecordNodeList = stepDetailNode.SelectNodes("./onstageRecord");
            for (int i = 0; i < onstageRecordNodeList.Count; i++)
            {
                XmlNode onstageRecordNode = onstageRecordNodeList.Item(i);
                String sourceObject = onstageRecordNode["sourceObject"].InnerText;
                String targetObject = onstageRecordNode["targetObject"].InnerText;
                string staticFilter = "";
                // A record without staticFilter gets an empty filter.
                try{staticFilter = onstageRecordNode["staticFilter"].InnerText;}catch{ staticFilter ="";}
                // The profileName value written by updateStepDetail is restored into the record
                // when present.
                string profileName = null;
                try { profileName = onstageRecordNode["profileName"].InnerText; } catch { ; }
                OnstageRecord onstageRecord = new OnstageRecord(sourceObject, targetObject, staticFilter);
                if (profileName != null) { onstageRecord.profileName = profileName; }
                // watermarks and keys are required in every record and go straight into the
                // record's text boxes.
                onstageRecord.tbWatermark.Text = onstageRecordNode["watermarks"].InnerText;
                onstageRecord.tbKeys.Text = onstageRecordNode["keys"].InnerText;
                onstageRecordList.Add(onstageRecord);
            }
            return true;
        }

        /// <summary>
        /// Writes the same element names that initStepDetail reads, so a saved step can be
        /// reloaded; booleans are written with bool.ToString() and read back through
        /// GlobalVariables.isTrue.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("sourceConnection")).InnerText = sourceConnection;
            stepDetailNode.AppendChild(doc.CreateElement("sourceCatalog")).InnerText = sourceCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("sourceSchema")).InnerText = sourceSchema;
            stepDetailNode.AppendChild(doc.CreateElement("targetCatalog")).InnerText = targetCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("targetSchema")).InnerText = targetSchema;

            stepDetailNode.AppendChild(doc.CreateElement("isS3")).InnerText = isS3.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isBlob")).InnerText = isBlob.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isOthers")).InnerText = isOthers.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isExport")).InnerText = isExport.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isDeleteLocal")).InnerText = isDeleteLocal.ToString();

            stepDetailNode.AppendChild(doc.CreateElement("exportCommand")).InnerText = exportCommand;
            stepDetailNode.AppendChild(doc.CreateElement("cliConnection")).InnerText = cliConnection;

            stepDetailNode.AppendChild(doc.CreateElement("argData")).InnerText = agentArg.getArgData();

            // The target object is taken from the record's text box, so edits made there are
            // saved. The source object comes from the record's field.
            foreach (OnstageRecord lr in onstageRecordList)
            {
                XmlNode onstageRecordNode = doc.CreateElement("onstageRecord");
                onstageRecordNode.AppendChild(doc.CreateElement("sourceObject")).InnerText = lr.sourceObject;
                onstageRecordNode.AppendChild(doc.CreateElement("targetObject")).InnerText = lr.tbTargetObject.Text;
                onstageRecordNode.AppendChild(doc.CreateElement("watermarks")).InnerText = lr.tbWatermark.Text;
                onstageRecordNode.AppendChild(doc.CreateElement("keys")).InnerText = lr.tbKeys.Text;
                onstageRecordNode.AppendChild(doc.CreateElement("staticFilter")).InnerText = lr.tbStaticFilter.Text;
                onstageRecordNode.AppendChild(doc.CreateElement("profileName")).InnerText = lr.profileName;
                stepDetailNode.AppendChild(onstageRecordNode);
            }
        }

        /// <summary>
        /// Storage defaults are applied before the storage check, and that check happens before the
        /// dialog opens. If the named storage connection is missing or the lookup fails, the method
        /// returns without showing the dialog.
        /// </summary>
        public override void showInterface(Object sender, EventArgs e)
        {
            if (GlobalVariables.isNullOrEmpty(cliConnection))
            {//default settings
                // Job type picks the defaults: synapse gives Blob with export, firebolt and
                // redshift give S3 with export, and any other type gives S3 without export.
                if (GlobalVariables.match(getJobType(), "synapse"))
                {
                    isS3 = false;
                    isBlob = true;
                    isOthers = false;
                    isExport = true;
                }
                else if (GlobalVariables.match(getJobType(), "firebolt"))
                {
                    isS3 = true; isBlob = false; isOthers = false; isExport = true;
                }
                else if (GlobalVariables.match(getJobType(), "redshift"))
                {
                    isS3 = true; isBlob = false; isOthers = false; isExport = true;
                }else { isS3 = true; isBlob = false; isOthers = false; isExport = false; }//snowflake, databricks
            }
            // $OBJECT_STORAGE is used first, with $CORELLI_CONNECTION as the fallback; when both
            // are empty, the check is skipped and cliConnection keeps its value.
            string csa_objectStorage = getJobWindow().configArg.getArgValue("$OBJECT_STORAGE");//validate provisioned csa exists or not
            if (GlobalVariables.isNullOrEmpty(csa_objectStorage)){ 
                csa_objectStorage = getJobWindow().configArg.getArgValue("$CORELLI_CONNECTION");
            }
            if (!GlobalVariables.isNullOrEmpty(csa_objectStorage))
            {
                cliConnection = csa_objectStorage;
                try
                {
                    // Single quotes in the name are doubled before it is embedded in the SQL
                    // literal; an empty result means no AWS S3 or AZURE BLOB connection has that
                    // name.
                    if (GlobalVariables.isNullOrEmpty(GlobalVariables.getQueryValueTupleAbc("select connection_name from public.t_connection_general where connection_type_name in ('AWS S3','AZURE BLOB') and connection_name='" + cliConnection.Replace("'", "''") + "'")))
                    {
                        MessageBox.Show("Please create AWS S3 or AzureBlob connection with name " + cliConnection, "Error");
                        return;
                    }
                }catch(SystemException ex){
                    GeneralWindow.MaestroMessageBox.Show("Error", "Failed to verify CLI connection", ex.Message, ex.StackTrace, getOwner());
                    return;
                }
            }
            var _dialog = new SparkGroupLoaderWindow(this);
            _dialog.Owner = getOwner();

            _dialog.ShowDialog();
            // All fields stay unchanged when the dialog is cancelled.
            if (_dialog.okPressed)
            {
                sourceConnection = GlobalVariables.getSelectedComboValue(_dialog.cbSourceConnection);
                sourceCatalog = _dialog.tbSourceCatalog.Text;
                sourceSchema = _dialog.tbSourceSchema.Text;
                targetCatalog = _dialog.tbTargetCatalog.Text;
                targetSchema = _dialog.tbTargetSchema.Text;


                // Records are cloned from the dialog's list, so later changes in the dialog do not
                // alter the step's records.
                onstageRecordList.Clear();

                foreach (OnstageRecord lr in _dialog.listTargetTables.Items)
                {
                    onstageRecordList.Add(lr.clone());
                }

                isS3 = _dialog.radioS3.IsChecked.GetValueOrDefault();
                isBlob = _dialog.radioBlob.IsChecked.GetValueOrDefault();
                isOthers = _dialog.radioOthers.IsChecked.GetValueOrDefault();
                isExport = _dialog.checkExportProfile.IsChecked.GetValueOrDefault();
                isDeleteLocal = _dialog.checkDeleteLocalData.IsChecked.GetValueOrDefault();
                exportCommand = _dialog.tbExportCommand.Text.Trim();
                // cliConnection is overwritten only when an item is selected, so an unselected
                // combo keeps the configured connection.
                if (_dialog.cbCliConnection.SelectedIndex >= 0) { cliConnection = GlobalVariables.getSelectedComboValue(_dialog.cbCliConnection); }

                // The argument set is rebuilt from scratch with exactly five keys: parts, growth,
                // quote, threads and runMetrics.
                agentArg.clear();
                agentArg.addArg("parts", GlobalVariables.getSelectedComboValue(_dialog.cbParts));
                agentArg.addArg("growth", GlobalVariables.getSelectedComboValue(_dialog.cbGrowth));
                agentArg.addArg("quote", GlobalVariables.getSelectedComboValue(_dialog.cbQuote));
                agentArg.addArg("threads", GlobalVariables.getSelectedComboValue(_dialog.cbThreads));
                agentArg.addArg("runMetrics", GlobalVariables.getSelectedComboValue(_dialog.cbRunCount));

                // The step name records the target schema and the table count; for example, schema
                // /tmp with 3 records gives "LoadSchema(/tmp)-Table(3)".
                setStepName("LoadSchema(" + targetSchema + ")-Table(" + onstageRecordList.Count.ToString() + ")");
            }
            _dialog.Close();
        }

        public override void setImage()
        {
            applyStepIcon("onstagegroup");
        }

        public override Boolean checkMiddle()
        {
            // An empty output column list is reported through error(), but the method returns true
            // in either case.
            if (outputColumns.Count == 0) { error("Missing columns"); }
            return true;
        }


        #region  no use
        /// <summary>
        /// All four role checks return false, so this step is neither an output step nor any kind
        /// of input step.
        /// </summary>
        public override Boolean isOutputStep()
        { return false; }

        public override Boolean isInputStep1()
        {
            return false;
        }

        public override Boolean isInputStep2()
        {
            return false;
        }

        public override Boolean isInputStepX()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Returns the step's own outputColumns list itself, not a copy.
        /// </summary>
        public override List<ColumnMeta> getMetaData(){return outputColumns;}

        /// <summary>
        /// Scans the incoming arrows and returns the first one whose source is an Onstage step, or
        /// null when none is.
        /// </summary>
        public Steps.CommonTransform.Onstage getOnstageStep()
        {
            foreach(UserControls.StepArrow _arrow in getSourceArrows())
            {
                if((_arrow.sourceItem) is Steps.CommonTransform.Onstage)
                { return ((Steps.CommonTransform.Onstage)_arrow.sourceItem); }
            }
            return null;
        }

        /// <summary>
        /// Same scan as getOnstageStep, but for an incoming Sftp step.
        /// </summary>
        public Steps.Common.Sftp getSftpStep()
        {
            foreach (UserControls.StepArrow _arrow in getSourceArrows())
            {
                if ((_arrow.sourceItem) is Steps.Common.Sftp)
                { return ((Steps.Common.Sftp)_arrow.sourceItem); }
            }
            return null;
        }

        public override string getFeatureType()
        {
            // isExport alone decides the feature type: "schema2s3" when true, otherwise "regular".
            if (isExport) { return "schema2s3"; } else return "regular";    
        }

    }
}
