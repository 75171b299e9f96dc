/*
 * Holds the settings of a step that loads a set of tables: a source connection, catalog and
 * schema, a target catalog and schema, one OnstageRecord per table, and an AgentArg holding parts
 * and growth. initStepDetail builds these from the step's XML, including one record per
 * onstageRecord element, and updateStepDetail writes them back under the same names. showInterface
 * opens YBGroupLoaderWindow. On OK it replaces the fields, records and args with the dialog's
 * values and renames the step after the target schema and table count.
 */
using BRALEVAN.MetaData;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using BRALEVAN.MaestroService;
using BRALEVAN.GeneralWindow;
using System.Xml;
using BRALEVAN.Steps.Common;
namespace BRALEVAN.Steps.Yellowbrick
{
    public class YBGroupLoader : StepItem
    {

        public string default_integrator_format = "\"$SYSTEM_DEFAULT_DATABASE\".\"$SYSTEM_DEFAULT_SCHEMA\".\"INTEGRATOR_ONSTAGE_FORMAT\"";
        public string default_integrator_stage = "\"$SYSTEM_DEFAULT_DATABASE\".\"$SYSTEM_DEFAULT_SCHEMA\".\"INTEGRATOR_STAGE\"";
        /// <summary>
        /// sourceConnection holds the selected combo value, and the catalog and schema names are
        /// copied as typed in the dialog.
        /// </summary>
        public string sourceConnection = "";
        public string sourceCatalog = "";
        public string sourceSchema = "";
        public string targetCatalog = "";
        public string targetSchema = "";
        public string queryTemplate = "select $COLUMNS from $SOURCE";
        /// <summary>
        /// One OnstageRecord per table. Their editable values live in each record's text boxes and
        /// are read from there on save.
        /// </summary>
        public List<OnstageRecord> onstageRecordList = new List<OnstageRecord>();
        /// <summary>
        /// Carries the parts and growth options, saved as a single argData string.
        /// </summary>
        public AgentArg agentArg = new AgentArg();


        public YBGroupLoader(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {


        }
        public YBGroupLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {

        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {

            // These five elements and argData are required, because a missing one makes the
            // indexer return null and InnerText throw.
            sourceConnection = stepDetailNode["sourceConnection"].InnerText;
            sourceCatalog = stepDetailNode["sourceCatalog"].InnerText;
            sourceSchema = stepDetailNode["sourceSchema"].InnerText;
            targetCatalog = stepDetailNode["targetCatalog"].InnerText;
            targetSchema = stepDetailNode["targetSchema"].InnerText;

            agentArg = new AgentArg(stepDetailNode["argData"].InnerText);


            // Each onstageRecord child becomes one record, appended to onstageRecordList in
            // document order.
            XmlNodeList onstageRecordNodeList = stepDetailNode.SelectNodes("./onstageRecord");
            for (int i = 0; i < onstageRecordNodeList.Count; i++)
            {
                XmlNode onstageRecordNode = onstageRecordNodeList.Item(i);
                string s_sourceObject = onstageRecordNode["sourceObject"].InnerText;
                string s_targetObject = onstageRecordNode["targetObject"].InnerText;
                string s_staticFilter = "";
                // staticFilter is optional: a missing element throws on InnerText, which is caught
                // and treated as an empty filter.
                try
                {
                    s_staticFilter = onstageRecordNode["staticFilter"].InnerText;
                }
                catch { s_staticFilter = ""; }
                OnstageRecord onstageRecord = new OnstageRecord(s_sourceObject, s_targetObject, s_staticFilter);


                // watermarks and keys are required and are set after construction, directly on the
                // record's text boxes.
                onstageRecord.tbWatermark.Text = onstageRecordNode["watermarks"].InnerText;
                onstageRecord.tbKeys.Text = onstageRecordNode["keys"].InnerText;


                onstageRecordList.Add(onstageRecord);
            }
            return true;
        }
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("sourceConnection")).InnerText = sourceConnection;
            stepDetailNode.AppendChild(doc.CreateElement("sourceCatalog")).InnerText = sourceCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("sourceSchema")).InnerText = sourceSchema;
            stepDetailNode.AppendChild(doc.CreateElement("targetCatalog")).InnerText = targetCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("targetSchema")).InnerText = targetSchema;

            // getArgData produces the string that initStepDetail later passes back to the AgentArg
            // constructor.
            stepDetailNode.AppendChild(doc.CreateElement("argData")).InnerText = agentArg.getArgData();


            foreach (OnstageRecord onstageRecord in onstageRecordList)
            {
                XmlNode onstageRecordNode = doc.CreateElement("onstageRecord");
                onstageRecordNode.AppendChild(doc.CreateElement("sourceObject")).InnerText = onstageRecord.sourceObject;
                // The target object is taken from the record's editable text box while the source
                // object comes from the stored field, so a target edited in the dialog is what
                // gets saved.
                onstageRecordNode.AppendChild(doc.CreateElement("targetObject")).InnerText = onstageRecord.tbTargetObject.Text;
                onstageRecordNode.AppendChild(doc.CreateElement("watermarks")).InnerText = onstageRecord.tbWatermark.Text;
                onstageRecordNode.AppendChild(doc.CreateElement("keys")).InnerText = onstageRecord.tbKeys.Text;
                // staticFilter is always written, so a saved step reads back with it present.
                onstageRecordNode.AppendChild(doc.CreateElement("staticFilter")).InnerText = onstageRecord.tbStaticFilter.Text;


                stepDetailNode.AppendChild(onstageRecordNode);
            }
        }


        public override void showInterface(Object sender, EventArgs e)
        {
            YBGroupLoaderWindow win = new YBGroupLoaderWindow(this);
            win.Owner = getOwner();
            win.ShowDialog();
            if (win.okPressed == true)
            {
                this.sourceConnection = GlobalVariables.getSelectedComboValue(win.cbSourceConnection);
                this.sourceCatalog = win.tbSourceCatalog.Text;
                this.sourceSchema = win.tbSourceSchema.Text;
                this.targetCatalog = win.tbTargetCatalog.Text;
                this.targetSchema = win.tbTargetSchema.Text;
                // The list is rebuilt from clones of the dialog's items, replacing any earlier
                // records.
                this.onstageRecordList.Clear();
                foreach (OnstageRecord r in win.listTargetTables.Items)
                {
                    this.onstageRecordList.Add(r.clone());
                }

                // Clearing first keeps only the two current options and drops any earlier args.
                this.agentArg.clear();
                this.agentArg.addArg("parts", GlobalVariables.getSelectedComboValue(win.cbParts));
                this.agentArg.addArg("growth", GlobalVariables.getSelectedComboValue(win.cbGrowth));




                // The name shows the target schema and the table count: schema SALES with 3
                // records gives LoadSchema(SALES)-Table(3).
                this.setStepName("LoadSchema(" + this.targetSchema + ")-Table(" + this.onstageRecordList.Count.ToString() + ")");
            }
            win.Close();
        }


        public override void setImage()
        {
            applyStepIcon("onstagegroup");
        }

        /// <summary>
        /// Returns true even when it reports the missing-columns error.
        /// </summary>
        public override bool checkMiddle()
        {
            if (outputColumns.Count == 0)
            {
                error("Missing columns");
            }
            return true;
        }

        /// <summary>
        /// Takes no output or input role: every role check returns false.
        /// </summary>
        public override bool isOutputStep()
        {
            return false;
        }

        public override bool isInputStep1()
        {
            return false;
        }

        public override bool isInputStep2()
        {
            return false;
        }
        public override bool isInputStepX()
        {
            return false;
        }
        public override List<ColumnMeta> getMetaData()
        {
            return outputColumns;
        }

        /// <summary>
        /// Returns the first upstream Onstage in getSourceArrows order, or null if there is none.
        /// getSftpStep does the same for Sftp.
        /// </summary>
        public Onstage getOnstageStep()
        {
            foreach (StepArrow arrow in this.getSourceArrows())
            {
                if (arrow.sourceItem is Onstage) { return (Onstage)arrow.sourceItem; }
            }
            return null;
        }

        public Sftp getSftpStep()
        {
            foreach (StepArrow arrow in this.getSourceArrows())
            {
                if (arrow.sourceItem is Sftp) { return (Sftp)arrow.sourceItem; }
            }
            return null;
        }

    }
}
