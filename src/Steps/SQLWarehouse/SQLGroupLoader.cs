/*
 * A workflow step that pairs source objects with target objects under a source connection, catalog
 * and schema, plus agent arguments. initStepDetail reads these settings from XML, and
 * updateStepDetail writes them back under the same element names, so the two methods must change
 * together. showInterface opens a modal editing window and copies its values into the fields only
 * when OK is pressed, then renames the step. The step answers false to every input and output
 * predicate, and it finds upstream Onstage or Sftp steps by walking its source arrows.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.Steps.Common;

namespace BRALEVAN.Steps.SQLWarehouse
{
    public class SQLGroupLoader : StepItem
    {
        /// <summary>
        /// Quoted three-part names built from $-prefixed placeholders; this class never reads these
        /// two defaults.
        /// </summary>
        public string default_integrator_format = "\"$SYSTEM_DEFAULT_DATABASE\".\"$SYSTEM_DEFAULT_SCHEMA\".\"INTEGRATOR_ONSTAGE_FORMAT\"";
        public string default_integrator_stage = "\"$SYSTEM_DEFAULT_DATABASE\".\"$SYSTEM_DEFAULT_SCHEMA\".\"INTEGRATOR_STAGE\"";
        /// <summary>
        /// Template with $COLUMNS and $SOURCE tokens; it is not used inside this class.
        /// </summary>
        public string queryTemplate = "select $COLUMNS from $SOURCE";

        public string sourceConnection = "";  //this is used for connection combo box
        public string sourceCatalog = "";
        public string sourceSchema = "";
        public string targetCatalog = "";
        public string targetSchema = "";
        /// <summary>
        /// initStepDetail appends to this list, and showInterface clears it and refills it from the
        /// window after OK.
        /// </summary>
        public List<OnstageRecord> onstageRecordList = new List<OnstageRecord>();
        /// <summary>
        /// Replaced when loading from XML; showInterface clears it and adds four keys.
        /// </summary>
        public AgentArg agentArg = new AgentArg();

        /// <summary>
        /// create a new default group loader
        /// </summary>
        /// <param name="in_canvas"></param>
        /// <param name="xLocation"></param>
        /// <param name="yLocation"></param>
        public SQLGroupLoader(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        /// <summary>
        /// load group loader from a xml node
        /// </summary>
        /// <param name="in_canvas"></param>
        public SQLGroupLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // The element indexer yields null for a missing child, so these five elements and
            // argData are required; a missing one throws a NullReferenceException.
            sourceConnection = stepDetailNode["sourceConnection"].InnerText;
            sourceCatalog = stepDetailNode["sourceCatalog"].InnerText;
            sourceSchema = stepDetailNode["sourceSchema"].InnerText;
            targetCatalog = stepDetailNode["targetCatalog"].InnerText;
            targetSchema = stepDetailNode["targetSchema"].InnerText;

            agentArg = new AgentArg(stepDetailNode["argData"].InnerText);
           
            var doc1 = stepDetailNode.SelectNodes("./onstageRecord");
            // Records are appended in document order without clearing the list first, so a second
            // call on the same object duplicates them.
            for (int i = 0; i < doc1.Count; i++)
            {
                XmlNode x = doc1.Item(i);
                string sourceObject = x["sourceObject"].InnerText;
                string targetObject = x["targetObject"].InnerText;
                string StaticFilter = "";
                // staticFilter is optional: a missing element makes InnerText throw, and the catch
                // falls back to an empty filter.
                try
                {
                    StaticFilter = x["staticFilter"].InnerText;
                }catch
                {
                    StaticFilter = "";
                }
                OnstageRecord x1 = new OnstageRecord(sourceObject, targetObject, StaticFilter);
                // watermarks and keys are required and go straight into the record's text boxes
                // after it is constructed.
                x1.tbWatermark.Text = x["watermarks"].InnerText;
                x1.tbKeys.Text = x["keys"].InnerText;
                onstageRecordList.Add(x1);
            }

            return true;
        }

        /// <summary>
        /// Only appends children and never removes any, so it expects an empty stepDetailNode; an
        /// existing node would get every element twice.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            XmlElement sourceConnectionNode = doc.CreateElement("sourceConnection");
            sourceConnectionNode.InnerText = sourceConnection;
            stepDetailNode.AppendChild(sourceConnectionNode);

            XmlElement sourceCatalogNode = doc.CreateElement("sourceCatalog");
            sourceCatalogNode.InnerText = sourceCatalog;
            stepDetailNode.AppendChild(sourceCatalogNode);

            XmlElement sourceSchemaNode = doc.CreateElement("sourceSchema");
            sourceSchemaNode.InnerText = sourceSchema;
            stepDetailNode.AppendChild(sourceSchemaNode);

            XmlElement targetCatalogNode = doc.CreateElement("targetCatalog");
            targetCatalogNode.InnerText = targetCatalog;
            stepDetailNode.AppendChild(targetCatalogNode);

            XmlElement targetSchemaNode = doc.CreateElement("targetSchema");
            targetSchemaNode.InnerText = targetSchema;
            stepDetailNode.AppendChild(targetSchemaNode);
            
            XmlElement argDataNode = doc.CreateElement("argData");
            argDataNode.InnerText = agentArg.getArgData();
            stepDetailNode.AppendChild(argDataNode);

            foreach (OnstageRecord x in onstageRecordList)
            {
                XmlNode x1 = doc.CreateElement("onstageRecord");
                XmlElement sourceObject = doc.CreateElement("sourceObject");
                sourceObject.InnerText = x.sourceObject;
                x1.AppendChild(sourceObject);
                XmlElement targetObject = doc.CreateElement("targetObject");
                // Target object, watermarks, keys and filter are read from the record's text
                // boxes, so pending edits are saved. The source object comes from the plain field.
                targetObject.InnerText = x.tbTargetObject.Text;
                x1.AppendChild(targetObject);
                XmlElement waterMark = doc.CreateElement("watermarks");
                waterMark.InnerText = x.tbWatermark.Text;
                x1.AppendChild(waterMark);
                XmlElement keys = doc.CreateElement("keys");
                keys.InnerText = x.tbKeys.Text;
                x1.AppendChild(keys);
                // Always written, so a node saved here takes the try branch when it is reloaded.
                XmlElement staticFilter = doc.CreateElement("staticFilter");
                staticFilter.InnerText = x.tbStaticFilter.Text;
                x1.AppendChild(staticFilter);
         
                stepDetailNode.AppendChild(x1);
            }
        }

        public override void showInterface(object sender, System.EventArgs e)
        {
            SQLGroupLoaderWindow window = new SQLGroupLoaderWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            
            // Cancelling leaves every field, the record list and the arguments exactly as they
            // were.
            if (window.okPressed == true)
            {
                sourceConnection = GlobalVariables.getSelectedComboValue(window.cbSourceConnection);
                sourceCatalog = window.tbSourceCatalog.Text;
                sourceSchema = window.tbSourceSchema.Text;
                targetCatalog = window.tbTargetCatalog.Text;
                targetSchema = window.tbTargetSchema.Text;

                onstageRecordList.Clear();
                // Each window item is stored through clone() rather than as the window's own
                // instance.
                foreach (OnstageRecord o in window.listTargetTables.Items)
                {
                    onstageRecordList.Add(o.clone());
                }

                agentArg.clear();
                // parts and growth come from combo selections; stage and format are text trimmed
                // of surrounding whitespace.
                agentArg.addArg("parts", GlobalVariables.getSelectedComboValue(window.cbParts));
                agentArg.addArg("growth", GlobalVariables.getSelectedComboValue(window.cbGrowth));
                agentArg.addArg("stage", window.tbStage.Text.Trim());
                agentArg.addArg("format", window.tbFormat.Text.Trim());
                
                // For example, targetSchema "SALES" with 3 records gives the name
                // "LoadSchema(SALES)-Table(3)".
                setStepName("LoadSchema(" + targetSchema + ")-Table(" + onstageRecordList.Count.ToString() + ")");
            }
            // ShowDialog has already returned by this point, so the window is closed on both the
            // OK and the cancel path.
            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon("onstagegroup");
        }
        /// <summary>
        /// Reports "Missing columns" when outputColumns is empty, but returns true in both cases.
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
        /// None of the four input or output predicates returns true for this step.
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
        /// <summary>
        /// Returns the base outputColumns list itself, so callers that change it change the step's
        /// columns.
        /// </summary>
        public override List<ColumnMeta> getMetaData()
        {
            return outputColumns;
        }
        
        /// <summary>
        /// Returns the first upstream step that is an Onstage, in the order getSourceArrows gives,
        /// or null if none is linked.
        /// </summary>
        public Onstage getOnstageStep()
        {
            foreach (StepArrow a in getSourceArrows())
            {
                if (a.sourceItem is Onstage)
                {
                    return (Onstage)a.sourceItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Works the same way as getOnstageStep, but matches Sftp sources.
        /// </summary>
        public Sftp getSftpStep()
        {
            foreach (StepArrow a in getSourceArrows())
            {
                if (a.sourceItem is Sftp)
                {
                    return (Sftp)a.sourceItem;
                }
            }
            return null;
        }
    }
}
