/*
 * Holds the settings of a Greenplum group load step: the source connection, catalog and schema,
 * the target catalog and schema, a list of per-table OnstageRecord mappings, and an AgentArg bag
 * with the copy command, parts and growth values. initStepDetail fills these fields from the
 * step's XML, and updateStepDetail writes them back under the same element names, so the two must
 * be kept in step. showInterface opens GPGroupLoaderWindow modally and copies the window's values
 * into the fields only when it was closed with OK. The step finds its upstream Onstage or Sftp
 * step by walking its source arrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Xml;
using System.Windows;
using System.ServiceModel;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.Steps.CommonTransform;

namespace BRALEVAN.Steps.Greenplum
{
    public class GPGroupLoader : StepItem
    {

        /// <summary>
        /// Default shown in the window's copy command box when argData holds no copyCommand; no
        /// $-token is replaced in this file.
        /// </summary>
        public string copyCommandTemplate = "CREATE EXTERNAL TABLE $EXTERNAL_TABLE (like $TARGET) LOCATION ('gpfdist://$INTEGRATOR_HOST:$GPFDISTPORT/$FILENAME') FORMAT 'TEXT' (DELIMITER '|' null '' HEADER)";
        public string queryTemplate = "select $COLUMNS from $SOURCE";

        public string sourceConnection = "";
        public string sourceCatalog = "";
        public string sourceSchema = "";
        public string targetCatalog = "";
        public string targetSchema = "";

        /// <summary>
        /// One entry per mapped table, in the window's list order; showInterface rebuilds it from
        /// clones each time the window is confirmed.
        /// </summary>
        public List<OnstageRecord> onstageRecordList = new List<OnstageRecord>();

        public AgentArg agentArg = new AgentArg();

        //****************************************************************
        public GPGroupLoader(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {

        }
        public GPGroupLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }
        //****************************************************************
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // These elements are required: the XmlNode indexer yields null for a missing child, so
            // a missing one throws here and loading stops.
            sourceConnection = stepDetailNode["sourceConnection"].InnerText;
            sourceCatalog = stepDetailNode["sourceCatalog"].InnerText;
            sourceSchema = stepDetailNode["sourceSchema"].InnerText;

            targetCatalog = stepDetailNode["targetCatalog"].InnerText;
            targetSchema = stepDetailNode["targetSchema"].InnerText;

            // The AgentArg constructor parses the argData text back, and the window later reads
            // parts, growth and copyCommand from it.
            agentArg = new AgentArg(stepDetailNode["argData"].InnerText);

            //-------------
            XmlNodeList nodeList = stepDetailNode.SelectNodes("./onstageRecord");
            for (var i = 0; i < nodeList.Count; i++)
            {
                XmlNode node = nodeList.Item(i);

                String sourceTable = node["sourceObject"].InnerText;
                String targetTable = node["targetObject"].InnerText;

                // staticFilter is optional: without the element the indexer returns null,
                // InnerText throws, and the catch falls back to an empty filter.
                String staticFilter = "";
                try
                {
                    staticFilter = node["staticFilter"].InnerText;
                }
                catch
                {
                    staticFilter = "";
                }

                OnstageRecord onstageRecord = new OnstageRecord(sourceTable, targetTable, staticFilter);

                // Unlike staticFilter, watermarks and keys are required; they go straight into the
                // record's text boxes, which is also where updateStepDetail reads them.
                onstageRecord.tbWatermark.Text = node["watermarks"].InnerText;
                onstageRecord.tbKeys.Text = node["keys"].InnerText;


                this.onstageRecordList.Add(onstageRecord);

            }

            return true;
        }
        //****************************************************************
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Element names here must match the ones initStepDetail reads, or a saved step will
            // not load back.
            stepDetailNode.AppendChild(doc.CreateElement("sourceConnection")).InnerText = sourceConnection;
            stepDetailNode.AppendChild(doc.CreateElement("sourceCatalog")).InnerText = sourceCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("sourceSchema")).InnerText = sourceSchema;

            stepDetailNode.AppendChild(doc.CreateElement("targetCatalog")).InnerText = targetCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("targetSchema")).InnerText = targetSchema;

            stepDetailNode.AppendChild(doc.CreateElement("argData")).InnerText = agentArg.getArgData();

            foreach (OnstageRecord item in onstageRecordList)
            {
                XmlNode newNode = doc.CreateElement("onstageRecord");

                // The source path comes from the record field, while target, watermark, keys and
                // filter come from the record's text boxes, so whatever was typed there is what
                // gets saved.
                newNode.AppendChild(doc.CreateElement("sourceObject")).InnerText = item.sourceObject;
                newNode.AppendChild(doc.CreateElement("targetObject")).InnerText = item.tbTargetObject.Text;
                newNode.AppendChild(doc.CreateElement("watermarks")).InnerText = item.tbWatermark.Text;
                newNode.AppendChild(doc.CreateElement("keys")).InnerText = item.tbKeys.Text;
                newNode.AppendChild(doc.CreateElement("staticFilter")).InnerText = item.tbStaticFilter.Text;
                stepDetailNode.AppendChild(newNode);
                //----
            }
        }
        //****************************************************************
        public override void showInterface(object sender, EventArgs e)
        {
            // ShowDialog blocks until the window hides itself on Save or Cancel; because it only
            // hides, its controls can still be read below before Close.
            GPGroupLoaderWindow wind = new GPGroupLoaderWindow(this); ;
            wind.Owner = getOwner();
            wind.ShowDialog();

            // On Cancel nothing changes. On OK the step is renamed from the target schema and
            // record count, e.g. schema sales with 3 records gives LoadSchema(sales)-Table(3).
            if (wind.okPressed)
            {
                sourceConnection = GlobalVariables.getSelectedComboValue(wind.cbSourceConnection);

                sourceCatalog = wind.tbSourceCatalog.Text;
                sourceSchema = wind.tbSourceSchema.Text;

                targetCatalog = wind.tbTargetCatalog.Text;
                targetSchema = wind.tbTargetSchema.Text;

                // The list is refilled with clones of the window's records, not the window's own
                // objects. The loop reads listTargetTables.Items, which shows the full list
                // because the window's check clears the search filter before OK.
                this.onstageRecordList.Clear();
                foreach (OnstageRecord item in wind.listTargetTables.Items)
                {
                    this.onstageRecordList.Add(item.clone());
                }

                //----------------

                agentArg.clear();
                // The argument bag is cleared first, so after OK it holds just these three keys;
                // parts and growth are the selected combo texts.
                agentArg.addArg("copyCommand", wind.tbCopyCommand.Text);
                agentArg.addArg("parts", GlobalVariables.getSelectedComboValue(wind.cbParts));
                agentArg.addArg("growth", GlobalVariables.getSelectedComboValue(wind.cbGrowth));


                //----------------
                setStepName("LoadSchema(" + targetSchema + ")" + "-Table(" + onstageRecordList.Count.ToString() + ")");
            }
            // Releases the hidden window once its values have been copied.
            wind.Close();
        }
        //***************************************************************
        public override void setImage()
        {
            applyStepIcon("onstagegroup");
        }
        //****************************************************************
        public override bool checkMiddle()
        {
            // Reports Missing columns through error when outputColumns is empty; the method
            // returns true in both cases.
            if (outputColumns.Count == 0)
            {
                error("Missing columns");
            }


            return true;

        }
        //****************************************************************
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
        //****************************************************************
        public override List<ColumnMeta> getMetaData()
        {
            // Returns the inherited outputColumns list itself, not a copy.
            return outputColumns;
        }

        //****************************************************************
        public Onstage getOnstageStep()
        {
            // Returns the step behind the first incoming arrow whose source is an Onstage, or null
            // when none is; with several, arrow order decides.
            foreach (StepArrow arrow in this.getSourceArrows())
            {
                if (arrow.sourceItem is Onstage)
                {
                    return (Onstage)arrow.sourceItem;
                }
            }

            return null;

        }

        //****************************************************************
        public BRALEVAN.Steps.Common.Sftp getSftpStep()
        {
            // Same search as getOnstageStep, for the first upstream Sftp step.
            foreach (StepArrow arrow in this.getSourceArrows())
            {
                if (arrow.sourceItem is BRALEVAN.Steps.Common.Sftp)
                {
                    return (BRALEVAN.Steps.Common.Sftp)arrow.sourceItem;
                }
            }

            return null;

        }

    }
}
