/*
 * Holds the settings of a group load step placed on a canvas: source connection, catalog and
 * schema, target catalog and schema, per-table mapping records and agent arguments. initStepDetail
 * reads these from a step detail XML node, and updateStepDetail writes the same element names
 * back, so the two must be kept in step. showInterface opens a modal editor window. Only when that
 * window is confirmed does it replace the settings with the window's values and rename the step.
 * Upstream Onstage and Sftp steps are found through the step's incoming arrows.
 */
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Exasol
{
    public class ExaGroupLoader : StepItem
    {
        public string sourceConnection = "";
        public string sourceCatalog = "";
        public string sourceSchema = "";
        public string targetCatalog = "";
        public string targetSchema = "";
        /// <summary>
        /// One record per mapped table; each record keeps its target, watermark, key and filter
        /// values in its own text boxes, and those boxes are what get saved.
        /// </summary>
        public List<OnstageRecord> onstageRecordList = new List<OnstageRecord>();
        public AgentArg agentArg = new AgentArg();

        public ExaGroupLoader(Canvas in_canvas, string step_type, int xLocation, int yLocation)
: base(in_canvas, step_type, xLocation, yLocation)
        { }

        public ExaGroupLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
: base(in_canvas, ref doc, stepNode)
        { }

        /// <summary>
        /// Every element except staticFilter is read with no null check, so a detail node missing
        /// any other element throws. This includes watermarks and keys in each onstageRecord.
        /// Records are appended to onstageRecordList without clearing it first.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            this.sourceConnection = stepDetailNode["sourceConnection"].InnerText;
            this.sourceCatalog = stepDetailNode["sourceCatalog"].InnerText;
            this.sourceSchema = stepDetailNode["sourceSchema"].InnerText;
            this.targetCatalog = stepDetailNode["targetCatalog"].InnerText;
            this.targetSchema = stepDetailNode["targetSchema"].InnerText;
            string argData = stepDetailNode["argData"].InnerText;
            this.agentArg = new AgentArg(argData);

            XmlNodeList nodeList = stepDetailNode.SelectNodes("./onstageRecord");
            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlNode OnstageRecordNode = nodeList.Item(i);
                string sourceObject = OnstageRecordNode["sourceObject"].InnerText;
                string targetObject = OnstageRecordNode["targetObject"].InnerText;
                string staticFilterObject = "";
                // A missing staticFilter element makes the indexer return null, and the exception
                // that follows is caught, so the record loads with an empty filter.
                try
                {
                    staticFilterObject = OnstageRecordNode["staticFilter"].InnerText;
                }
                catch
                {
                    staticFilterObject = "";
                }
                OnstageRecord OnstageRecord = new OnstageRecord(sourceObject, targetObject, staticFilterObject);
                // Watermark and key columns live only in the record's text boxes, so they are set
                // after the record is constructed.
                OnstageRecord.tbWatermark.Text = OnstageRecordNode["watermarks"].InnerText;
                OnstageRecord.tbKeys.Text = OnstageRecordNode["keys"].InnerText;
                this.onstageRecordList.Add(OnstageRecord);
            }
            return true;
        }

        /// <summary>
        /// Appends child elements under the names initStepDetail reads. The target comes from
        /// tbTargetObject.Text and the filter from tbStaticFilter.Text, so on-screen edits are what
        /// gets saved.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("sourceConnection")).InnerText = this.sourceConnection;
            stepDetailNode.AppendChild(doc.CreateElement("sourceCatalog")).InnerText = this.sourceCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("sourceSchema")).InnerText = this.sourceSchema;
            stepDetailNode.AppendChild(doc.CreateElement("targetCatalog")).InnerText = this.targetCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("targetSchema")).InnerText = this.targetSchema;
            stepDetailNode.AppendChild(doc.CreateElement("argData")).InnerText = this.agentArg.getArgData();
            foreach (OnstageRecord OnstageRecord in this.onstageRecordList)
            {
                XmlNode setElement = doc.CreateElement("onstageRecord");
                setElement.AppendChild(doc.CreateElement("sourceObject")).InnerText = OnstageRecord.sourceObject;
                setElement.AppendChild(doc.CreateElement("targetObject")).InnerText = OnstageRecord.tbTargetObject.Text;
                setElement.AppendChild(doc.CreateElement("watermarks")).InnerText = OnstageRecord.tbWatermark.Text;
                setElement.AppendChild(doc.CreateElement("keys")).InnerText = OnstageRecord.tbKeys.Text;
                setElement.AppendChild(doc.CreateElement("staticFilter")).InnerText = OnstageRecord.tbStaticFilter.Text;
                stepDetailNode.AppendChild(setElement);
            }
        }

        public override void showInterface(object sender, System.EventArgs e)
        {
            // The window hides rather than closes on save or cancel, so its controls can still be
            // read after ShowDialog returns; it is closed at the end.
            ExaGroupLoaderWindow win = new ExaGroupLoaderWindow(this);
            win.Owner = this.getOwner();
            win.ShowDialog();
            if (win.okPressed)
            {
                this.sourceConnection = GlobalVariables.getSelectedComboValue(win.cbSourceConnection);
                this.sourceCatalog = win.tbSourceCatalog.Text;
                this.sourceSchema = win.tbSourceSchema.Text;
                this.targetCatalog = win.tbTargetCatalog.Text;
                this.targetSchema = win.tbTargetSchema.Text;
                // Records are cloned so the step does not share record objects with the window
                // about to be closed.
                this.onstageRecordList.Clear();
                foreach (OnstageRecord OnstageRecord in win.listTargetTables.Items)
                {
                    this.onstageRecordList.Add(OnstageRecord.clone());
                }

                // Arguments are cleared first, so the three keys added below are the only ones
                // kept.
                this.agentArg.clear();

                this.agentArg.addArg("parts", GlobalVariables.getSelectedComboValue(win.cbParts));
                this.agentArg.addArg("growth", GlobalVariables.getSelectedComboValue(win.cbGrowth));
                this.agentArg.addArg("load.command", win.tbLoadCommand.Text.Trim());

                // Example: target schema stage with three records gives the name
                // LoadSchema(stage)-Table(3).
                this.setStepName("LoadSchema(" + this.targetSchema + ")-Table(" + this.onstageRecordList.Count + ")");
            }
            win.Close();
        }

        public override void setImage()
        {
            this.applyStepIcon("onstagegroup");
        }

        public override bool checkMiddle()
        {
            // error reports the missing columns; the method returns true in both cases.
            if (this.outputColumns.Count == 0)
            {
                error("Missing columns");
            }
            return true;
        }

        /// <summary>
        /// This step counts as neither an output step nor any kind of input step.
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
        /// Returns the source of the first incoming arrow that is an Onstage step, or null when
        /// none is connected; any later match is ignored.
        /// </summary>
        public CommonTransform.Onstage getOnstageStep()
        {
            foreach (StepArrow arrowItem in this.getSourceArrows())
            {
                if (arrowItem.sourceItem is CommonTransform.Onstage)
                {
                    return (CommonTransform.Onstage)arrowItem.sourceItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Same first-match search as getOnstageStep, but for an upstream Sftp step.
        /// </summary>
        public Common.Sftp getSftpStep()
        {
            foreach (StepArrow arrowItem in this.getSourceArrows())
            {
                if (arrowItem.sourceItem is Common.Sftp)
                {
                    return (Common.Sftp)arrowItem.sourceItem;
                }
            }
            return null;
        }
    }
}
