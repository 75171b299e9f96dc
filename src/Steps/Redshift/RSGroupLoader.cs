/*
 * Stores and edits a Redshift group-load step that loads many tables from a source schema into a
 * target schema. initStepDetail and updateStepDetail read and write the same XML elements:
 * connection, catalogs and schemas, the argData string and one onstageRecord element per table.
 * showInterface opens RSGroupLoaderWindow and, on OK, replaces the stored fields, table list and
 * arguments with the window's values, then renames the step. The step has no input or output role,
 * and its upstream lookups return the first connected Onstage or Sftp step.
 */
using BRALEVAN.MetaData;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Redshift
{
    public class RSGroupLoader : StepItem
    {
        /// <summary>
        /// Default Redshift COPY text. $TARGET and $GUID are placeholders; the IAM role and bucket
        /// parts are left for the user to fill in.
        /// </summary>
        public String copyCommandTemplate = "copy $TARGET\r\n" +
                                            "from 's3://$bucket.name/integrator/$GUID'\r\n" +
                                            "iam_role '$iam.role'\r\n" +
                                            "ignoreheader 1\r\n" +
                                            "delimiter '|'\r\n" +
                                            "gzip\r\n";
        public String sourceConnection = "";
        public String sourceCatalog = "";
        public String sourceSchema = "";
        public String targetCatalog = "";
        public String targetSchema = "";

        /// <summary>
        /// One entry per table; each record's text boxes hold the target name, watermarks, keys and
        /// static filter.
        /// </summary>
        public List<OnstageRecord> onstageRecordList = new List<OnstageRecord>();
        public AgentArg agentArg = new AgentArg();

        public RSGroupLoader(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public RSGroupLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>
        /// Every element except staticFilter must exist, or the indexer returns null and reading
        /// InnerText throws. A missing staticFilter is caught and becomes an empty string.
        /// </summary>
        public override Boolean initStepDetail(XmlNode stepDetailNode)
        {
            sourceConnection = stepDetailNode["sourceConnection"].InnerText;
            sourceCatalog = stepDetailNode["sourceCatalog"].InnerText;
            sourceSchema = stepDetailNode["sourceSchema"].InnerText;
            targetCatalog = stepDetailNode["targetCatalog"].InnerText;
            targetSchema = stepDetailNode["targetSchema"].InnerText;
            agentArg = new AgentArg(stepDetailNode["argData"].InnerText);

            // extract onstage records

            XmlNodeList optionNodes = stepDetailNode.SelectNodes("./onstageRecord");

            for (int i = 0; i < optionNodes.Count; i++)
            {
                XmlNode node = optionNodes.Item(i);
                String sourceObject = node["sourceObject"].InnerText;
                String targetObject = node["targetObject"].InnerText;
                String staticFilter = "";

                try
                {
                    staticFilter = node["staticFilter"].InnerText;
                }
                catch
                {
                    staticFilter = "";
                }

                OnstageRecord onstageRecord = new OnstageRecord(sourceObject, targetObject, staticFilter);
                onstageRecord.tbWatermark.Text = node["watermarks"].InnerText;
                onstageRecord.tbKeys.Text = node["keys"].InnerText;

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
            stepDetailNode.AppendChild(doc.CreateElement("argData")).InnerText = agentArg.getArgData();

            // Saves the target object, watermarks, keys and filter from each record's text boxes,
            // but the source object from its field. These are the elements initStepDetail reads
            // back.
            foreach (OnstageRecord tableOption in onstageRecordList)
            {
                // table option
                XmlNode tableOptionNode = doc.CreateElement("onstageRecord");

                tableOptionNode.AppendChild(doc.CreateElement("sourceObject")).InnerText = tableOption.sourceObject;
                tableOptionNode.AppendChild(doc.CreateElement("targetObject")).InnerText = tableOption.tbTargetObject.Text;
                tableOptionNode.AppendChild(doc.CreateElement("watermarks")).InnerText = tableOption.tbWatermark.Text;
                tableOptionNode.AppendChild(doc.CreateElement("keys")).InnerText = tableOption.tbKeys.Text;
                tableOptionNode.AppendChild(doc.CreateElement("staticFilter")).InnerText = tableOption.tbStaticFilter.Text;
                stepDetailNode.AppendChild(tableOptionNode);
            }
        }

        public override void showInterface(Object sender, EventArgs e)
        {
            RSGroupLoaderWindow win = new RSGroupLoaderWindow(this);
            win.Owner = getOwner();
            win.ShowDialog();

            // The table list is rebuilt from clones of the window's items, so later edits in the
            // window do not change the stored records.
            if (win.okPressed)
            {
                sourceConnection = GlobalVariables.getSelectedComboValue(win.cbSourceConnection);

                sourceCatalog = win.tbSourceCatalog.Text;
                sourceSchema = win.tbSourceSchema.Text;
                targetCatalog = win.tbTargetCatalog.Text;
                targetSchema = win.tbTargetSchema.Text;

                // table selection
                onstageRecordList.Clear();

                foreach (OnstageRecord onstageRecord in win.listTargetTables.Items)
                {
                    onstageRecordList.Add(onstageRecord.clone());
                }

                agentArg.clear();
                // The argument set is rebuilt from scratch with six keys: copyCommand,
                // uploadCommand, deleteCommand, parts, growth and s3Connection.
                agentArg = new AgentArg();
                agentArg.addArg("copyCommand", win.tbCopyCommand.Text);
                agentArg.addArg("uploadCommand", win.tbUploadCommand.Text);
                agentArg.addArg("deleteCommand", win.tbDeleteCommand.Text);
                agentArg.addArg("parts", GlobalVariables.getSelectedComboValue(win.cbParts));
                agentArg.addArg("growth", GlobalVariables.getSelectedComboValue(win.cbGrowth));
                agentArg.addArg("s3Connection", GlobalVariables.getSelectedComboValue(win.cbS3Connection));

                // With target schema "sales" and three tables, the step name becomes
                // "LoadSchema(sales)-Table(3)".
                setStepName("LoadSchema(" + targetSchema + ")-Table(" + onstageRecordList.Count + ")");
            }

            win.Close();
        }

        public override void setImage()
        {
            applyStepIcon("onstagegroup");
        }

        public override Boolean checkMiddle()
        {
            if (outputColumns.Count == 0)
            {
                error("Missing columns");
            }

            return true;
        }

        public override Boolean isOutputStep()
        {
            return false;
        }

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

        /// <summary>
        /// Returns the outputColumns list itself, so callers that change it change the step's
        /// columns.
        /// </summary>
        public override List<ColumnMeta> getMetaData()
        {
            return outputColumns;
        }

        /// <summary>
        /// Returns the first source arrow whose source item is an Onstage step, or null if there is
        /// none.
        /// </summary>
        public Onstage getOnstageStep()
        {
            foreach (StepArrow sourceArrow in getSourceArrows())
            {
                if (sourceArrow.sourceItem is Onstage sourceItem)
                {
                    return sourceItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Works like getOnstageStep but for an upstream Sftp step.
        /// </summary>
        public Steps.Common.Sftp getSftpStep()
        {
            foreach (StepArrow sourceArrow in getSourceArrows())
            {
                if (sourceArrow.sourceItem is Steps.Common.Sftp sourceItem)
                {
                    return sourceItem;
                }
            }

            return null;
        }
    }
}
