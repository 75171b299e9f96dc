/*
 * Holds the settings of a canvas step that loads a group of source tables into a target catalog
 * and schema: a connection, catalog and schema names, a list of per-table records and a set of
 * command arguments. The settings take three paths. initStepDetail reads them from a step-detail
 * XML node, updateStepDetail writes them back as child elements with the same names, and
 * showInterface replaces them from a modal window when OK is pressed. Two helpers scan the
 * incoming arrows for the first Onstage or Sftp step.
 */
using System.Windows.Controls;
using System.Xml;
using System.Collections.Generic;
using System;
using System.Windows;
using System.Linq;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.Steps.Spark;
using BRALEVAN.Steps.Snowflake;

namespace BRALEVAN.Steps.Firebolt
{
    public class FBGroupLoader : StepItem
    {
        /// <summary>
        /// Public template for an external-table statement; the $-prefixed tokens are placeholders,
        /// and nothing in this class replaces them.
        /// </summary>
        public string copyCommandTemplate = "create external table if not exists $TARGET\r\n"
            + "($COLUMNS_LIST)\r\n"
            + "CREDENTIALS = (AWS_KEY_ID = '$access.key' AWS_SECRET_KEY = '$secret.key')\r\n"
            + "URL = 's3://$bucket.name/integrator/$GUID'\r\n"
            + "OBJECT_PATTERN= '*.psv'\r\n"
            + "TYPE = (CSV SKIP_HEADER_ROWS = 1)\r\n";
        /// <summary>
        /// Empty-string defaults let a newly created step save empty elements before any settings
        /// are entered.
        /// </summary>
        public string sourceConnection = "";
        public string sourceCatalog = "";
        public string sourceSchema = "";
        public string targetCatalog = "";
        public string targetSchema = "";
        /// <summary>
        /// Each record keeps its values partly in its own text boxes (target, watermark, keys,
        /// filter), and those boxes are what gets saved.
        /// </summary>
        public List<OnstageRecord> onstageRecordList = new List<OnstageRecord>();
        public AgentArg agentArg = new AgentArg();

        /// <summary>Constructor when StepItem is first created</summary>
        public FBGroupLoader(Canvas in_canvas, string step_type, int xLocation, int yLocation)
          : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        /// <summary>Constructor when StepItem is created from metadata</summary>
        public FBGroupLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
          : base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>Initialize StepItem details from StepItemDetail object passed as parameter</summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // The XmlNode indexer returns null for a missing child, so reading InnerText makes
            // each of these elements required.
            sourceConnection = stepDetailNode["sourceConnection"].InnerText;
            sourceCatalog = stepDetailNode["sourceCatalog"].InnerText;
            sourceSchema = stepDetailNode["sourceSchema"].InnerText;
            targetCatalog = stepDetailNode["targetCatalog"].InnerText;
            targetSchema = stepDetailNode["targetSchema"].InnerText;
            // argData is parsed into AgentArg here and written back through getArgData on save.
            agentArg = new AgentArg(stepDetailNode["argData"].InnerText);
            // Create Onstage Record List
            XmlNodeList onstageNodeList = stepDetailNode.SelectNodes("./onstageRecord");
            // Each onstageRecord child becomes one OnstageRecord, added in document order.
            for (int i = 0; i < onstageNodeList.Count; i++)
            {
                XmlNode node = onstageNodeList.Item(i);
                string sourceObject = node["sourceObject"].InnerText;
                string targetObject = node["targetObject"].InnerText;
                string tempstaticFilter = "";
                // staticFilter is optional: a missing element gives null, reading InnerText
                // throws, and the catch falls back to an empty filter.
                try
                {
                    tempstaticFilter = node["staticFilter"].InnerText;
                }
                catch
                {
                    tempstaticFilter = "";
                }

                OnstageRecord record = new OnstageRecord(sourceObject, targetObject, tempstaticFilter);
                // The watermarks and keys elements have no such fallback, so they must be present
                // in every record.
                record.tbWatermark.Text = node["watermarks"].InnerText;
                record.tbKeys.Text = node["keys"].InnerText;
                // Add to OnsateRecordList
                onstageRecordList.Add(record);
            }

            return true;
        }

        /// <summary>Update StepItem detail nodes</summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("sourceConnection")).InnerText = sourceConnection;
            stepDetailNode.AppendChild(doc.CreateElement("sourceCatalog")).InnerText = sourceCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("sourceSchema")).InnerText = sourceSchema;
            stepDetailNode.AppendChild(doc.CreateElement("targetCatalog")).InnerText = targetCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("targetSchema")).InnerText = targetSchema;
            stepDetailNode.AppendChild(doc.CreateElement("argData")).InnerText = agentArg.getArgData();

            // Source ROw
            foreach (OnstageRecord sourceRow in onstageRecordList)
            {
                var varNode = doc.CreateElement("onstageRecord");
                varNode.AppendChild(doc.CreateElement("sourceObject")).InnerText = sourceRow.sourceObject;
                // The target object is taken from the record's text box rather than a field, so
                // edits made in the window are what gets persisted.
                varNode.AppendChild(doc.CreateElement("targetObject")).InnerText = sourceRow.tbTargetObject.Text;
                varNode.AppendChild(doc.CreateElement("watermarks")).InnerText = sourceRow.tbWatermark.Text;
                varNode.AppendChild(doc.CreateElement("keys")).InnerText = sourceRow.tbKeys.Text;
                varNode.AppendChild(doc.CreateElement("staticFilter")).InnerText = sourceRow.tbStaticFilter.Text;
                stepDetailNode.AppendChild(varNode);
            }
        }

        /// <summary>Show user interface for this item</summary>
        public override void showInterface(object sender, EventArgs e)
        {
            FBGroupLoaderWindow window = new FBGroupLoaderWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            // When the window is cancelled, every field keeps its previous value.
            if (window.okPressed)
            {
                sourceConnection = GlobalVariables.getSelectedComboValue(window.cbSourceConnection);
                sourceCatalog = window.tbSourceCatalog.Text;
                sourceSchema = window.tbSourceSchema.Text;
                targetCatalog = window.tbTargetCatalog.Text;
                targetSchema = window.tbTargetSchema.Text;
                //  Update onstageRecordList;
                onstageRecordList.Clear();
                // Items are cloned, so the step's records stay independent of the window's list
                // after it closes.
                foreach (OnstageRecord item in window.listTargetTables.Items)
                {
                    onstageRecordList.Add(item.clone());
                }
                // Fill argData
                agentArg.clear();
                agentArg.addArg("copyCommand", window.tbCopyCommand.Text);
                agentArg.addArg("uploadCommand", window.tbUploadCommand.Text);
                agentArg.addArg("deleteCommand", window.tbDeleteCommand.Text);
                agentArg.addArg("parts", GlobalVariables.getSelectedComboValue(window.cbParts));
                agentArg.addArg("growth", GlobalVariables.getSelectedComboValue(window.cbGrowth));

                // The step name summarizes the result; for example, target schema SALES with 3
                // records gives LoadSchema(SALES)-Table(3).
                setStepName("LoadSchema(" + targetSchema + ")-Table("
                  + onstageRecordList.Count + ")"
                );
            }
            window.Close();
        }

        /// <summary>Set Image of this StepItem</summary>
        public override void setImage()
        {
            string nameObject = "onstagegroup";
            applyStepIcon(nameObject);
        }

        /// <summary>Perform Step item check</summary>
        public override bool checkMiddle()
        {
            // An empty outputColumns list is reported through error; the method returns true in
            // either case.
            if (this.outputColumns.Count == 0)
            {
                error("Missing columns");
            }
            return true;
        }

        /// <summary>Return true if this step is an output step</summary>
        public override bool isOutputStep()
        {
            // All four role checks return false for this step.
            return false;
        }

        /// <summary>Return true if this step could be a source1 to ohter step</summary>
        public override bool isInputStep1()
        {
            return false;
        }

        /// <summary>Return true if this step could be a source2 to ohter step</summary>
        public override bool isInputStep2()
        {
            return false;
        }

        /// <summary>Return true if this step could be a source to ohter step</summary>
        public override bool isInputStepX()
        {
            return false;
        }

        /// <summary>Function to generate metadata for this StepItem</summary>
        public override List<ColumnMeta> getMetaData()
        {
            // Returns the outputColumns list itself, not a copy, so callers that modify it change
            // this step's columns.
            return outputColumns;
        }
        public Onstage getOnstageStep()
        {
            // The first incoming arrow whose source is an Onstage wins; the result is null when
            // there is none.
            foreach (var arrow in getSourceArrows())
            {
                if (arrow.sourceItem is Onstage)
                {
                    return (Onstage)arrow.sourceItem;
                }
            }
            return null;
        }
        public Sftp getSftpStep()
        {
            // Same scan as getOnstageStep: the first Sftp source found is returned, or null when
            // there is none.
            foreach (var arrow in getSourceArrows())
            {
                if (arrow.sourceItem is Sftp)
                {
                    return (Sftp)arrow.sourceItem;
                }
            }
            return null;
        }
    } // End of FBGroupLoader

}
