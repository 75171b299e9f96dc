/*
 * Holds the settings of a step that loads a group of tables from an onstage source connection into
 * a target catalog and schema. It stores one OnstageRecord per table mapping and the agent
 * arguments. initStepDetail reads the saved XML and updateStepDetail writes the same element names
 * back, so the two must stay in step. showInterface opens SnowGroupLoaderWindow as a modal dialog
 * and copies its values back only when OK was pressed. getOnstageStep and getSftpStep search the
 * arrows that feed this step for the first upstream Onstage or Sftp step.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.GeneralWindow;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;

namespace BRALEVAN.Steps.Snowflake
{
    public class SnowGroupLoader : StepItem
    {
        public string default_integrator_format = "";
        public string default_integrator_stage = "";
        /// <summary>
        /// Same text as the query template the dialog passes when it fetches columns for a record.
        /// </summary>
        public string queryTemplate = "SELECT * FROM $TARGET $LIMIT_EXPRESSION";

        public string sourceConnection = "";
        public string sourceCatalog = "";
        public string sourceSchema = "";
        public string targetCatalog = "";
        public string targetSchema = "";

        /// <summary>
        /// One record per table mapping, kept in the order shown in the dialog and written to XML
        /// in that order.
        /// </summary>
        public List<OnstageRecord> onstageRecordList = new List<OnstageRecord>();

        /// <summary>
        /// After the dialog closes with OK it holds the keys parts, growth, stage and format, with
        /// stage and format always empty.
        /// </summary>
        public AgentArg agentArg = new AgentArg();

        // Constructor for new step from left panel
        public SnowGroupLoader(
          Canvas in_canvas,
          string step_type,
          int xLocation,
          int yLocation) : base(in_canvas, step_type, xLocation, yLocation) { }

        // Constructor to support loading step from file
        public SnowGroupLoader(
          Canvas in_canvas,
          ref XmlDocument doc,
          XmlNode stepNode) : base(in_canvas, ref doc, stepNode) { }

        /// <summary>
        /// Every element except staticFilter must be present; a missing one makes the indexer
        /// return null and the InnerText call throws. Records are appended to onstageRecordList
        /// without clearing it first.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            sourceConnection = stepDetailNode["sourceConnection"].InnerText;
            sourceCatalog = stepDetailNode["sourceCatalog"].InnerText;
            sourceSchema = stepDetailNode["sourceSchema"].InnerText;
            targetCatalog = stepDetailNode["targetCatalog"].InnerText;
            targetSchema = stepDetailNode["targetSchema"].InnerText;

            agentArg = new AgentArg(stepDetailNode["argData"].InnerText);

            XmlNodeList list1 = stepDetailNode.SelectNodes("./onstageRecord");
            for (int i = 0; i < list1.Count; i++)
            {
                XmlNode node = list1.Item(i);
                string sourceObject = node["sourceObject"].InnerText;
                string targetObject = node["targetObject"].InnerText;
                string static_filter = "";
                // Older saved steps may lack staticFilter; the resulting exception is caught and
                // an empty filter is used instead.
                try
                {
                    static_filter = node["staticFilter"].InnerText;
                }
                catch
                {
                    static_filter = "";
                }
                OnstageRecord newRecord = new OnstageRecord(sourceObject, targetObject, static_filter);
                // Watermarks and keys are restored as raw text into the record's text boxes, which
                // is where updateStepDetail reads them from.
                newRecord.tbWatermark.Text = node["watermarks"].InnerText;
                newRecord.tbKeys.Text = node["keys"].InnerText;
                onstageRecordList.Add(newRecord);
            }

            return true;
        }

        /// <summary>
        /// Appends child elements to stepDetailNode without removing existing ones, so it expects
        /// an empty detail node.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("sourceConnection")).InnerText = sourceConnection;
            stepDetailNode.AppendChild(doc.CreateElement("sourceCatalog")).InnerText = sourceCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("sourceSchema")).InnerText = sourceSchema;
            stepDetailNode.AppendChild(doc.CreateElement("targetCatalog")).InnerText = targetCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("targetSchema")).InnerText = targetSchema;

            stepDetailNode.AppendChild(doc.CreateElement("argData")).InnerText = agentArg.getArgData();
            foreach (OnstageRecord record in onstageRecordList)
            {
                XmlNode tableNode = doc.CreateElement("onstageRecord");
                tableNode.AppendChild(doc.CreateElement("sourceObject")).InnerText = record.sourceObject;
                // The target is read from the record's text box rather than a field, so user edits
                // to the target name are what gets saved.
                tableNode.AppendChild(doc.CreateElement("targetObject")).InnerText = record.tbTargetObject.Text;
                tableNode.AppendChild(doc.CreateElement("watermarks")).InnerText = record.tbWatermark.Text;
                tableNode.AppendChild(doc.CreateElement("keys")).InnerText = record.tbKeys.Text;
                tableNode.AppendChild(doc.CreateElement("staticFilter")).InnerText = record.tbStaticFilter.Text;
                stepDetailNode.AppendChild(tableNode);
            }
        }

        /// <summary>
        /// The dialog hides itself on Save or Cancel instead of closing, so its controls can still
        /// be read here after ShowDialog returns; it is closed at the end in both cases.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            SnowGroupLoaderWindow loader = new SnowGroupLoaderWindow(this);
            loader.Owner = getOwner();
            loader.ShowDialog();
            if (loader.okPressed)
            {
                sourceConnection = GlobalVariables.getSelectedComboValue(loader.cbSourceConnection);
                sourceCatalog = loader.tbSourceCatalog.Text;
                sourceSchema = loader.tbSourceSchema.Text;
                targetCatalog = loader.tbTargetCatalog.Text;
                targetSchema = loader.tbTargetSchema.Text;

                // The list is rebuilt from clones of the dialog's items, so the step never shares
                // record objects with the closed window.
                onstageRecordList.Clear();
                foreach(OnstageRecord record in loader.listTargetTables.Items)
                {
                    onstageRecordList.Add(record.clone());
                }

                // Update arg
                agentArg.clear();
                // Stage and format are always saved as empty strings, while parts and growth come
                // from the dialog's combo boxes.
                agentArg.addArg("parts", GlobalVariables.getSelectedComboValue(loader.cbParts));
                agentArg.addArg("growth", GlobalVariables.getSelectedComboValue(loader.cbGrowth));
                agentArg.addArg("stage", "");
                agentArg.addArg("format", "");

                // For example, target schema SALES with 3 records gives the step name
                // LoadSchema(SALES)-Table(3).
                setStepName("LoadSchema(" + targetSchema + ")-Table(" + onstageRecordList.Count.ToString() + ")");
            }
            loader.Close();
        }

        public override void setImage()
        {
            applyStepIcon("onstagegroup");
        }

        /// <summary>
        /// An empty outputColumns list is reported through error, but the method still returns
        /// true.
        /// </summary>
        public override bool checkMiddle()
        {
            if(outputColumns.Count == 0)
            {
                error("Missing columns");
            }
            return true;
        }

        /// <summary>
        /// This step and the three input flags below all return false.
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
        /// Returns the outputColumns list itself, so callers that change it change the step's
        /// columns.
        /// </summary>
        public override List<ColumnMeta> getMetaData()
        {
            return outputColumns;
        }

        /// <summary>
        /// Returns the first upstream Onstage step found among the source arrows, or null if none
        /// of them is one.
        /// </summary>
        public Onstage getOnstageStep()
        {
            List<StepArrow> arrows = getSourceArrows();
            foreach (var arrow in arrows)
            {
                if (arrow.sourceItem is Onstage)
                {
                    return (Onstage)arrow.sourceItem;
                }
            }

            return null;
        }


        /// <summary>
        /// Same search as getOnstageStep but for an upstream Sftp step; null when none is
        /// connected.
        /// </summary>
        public Sftp getSftpStep()
        {
            List<StepArrow> arrows = getSourceArrows();
            foreach (var arrow in arrows)
            {
                if (arrow.sourceItem is Sftp)
                {
                    return (Sftp)arrow.sourceItem;
                }
            }
            return null;
        }
    }
}
