/*
 * Stores the settings for loading a group of source tables into a target catalog and schema, as
 * one step on a canvas. initStepDetail reads these settings from the same XML element names that
 * updateStepDetail writes. showInterface edits the settings in a modal dialog and copies the
 * dialog's values back into the fields only when OK was pressed. The step reports itself as
 * neither an input nor an output step and returns outputColumns as its metadata. Helper methods
 * find an upstream Onstage or Sftp step through the step's incoming arrows.
 */
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using MahApps.Metro.IconPacks;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;
using static BRALEVAN.GlobalVariables;

namespace BRALEVAN.Steps.Clickhouse {
    public class CHGroupLoader : StepItem {
        public string sourceConnection = "";
        public string sourceCatalog = "";
        public string sourceSchema = "";
        public string targetCatalog = "";
        public string targetSchema = "";
        /// <summary>
        /// One entry per table to load. Each record's text boxes hold its watermark, keys, target
        /// object and filter, and updateStepDetail saves their text.
        /// </summary>
        public List<OnstageRecord> onstageRecordList = new List<OnstageRecord>();
        public AgentArg agentArg = new AgentArg();
        public CHGroupLoader(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation) {
        }
        public CHGroupLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode) {
        }

        /// <summary>
        /// Each required child element is read through the XmlNode indexer. A missing element makes
        /// the indexer return null, so reading InnerText on it throws. Records are appended to
        /// onstageRecordList without clearing it first.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode) {
            sourceConnection = stepDetailNode["sourceConnection"].InnerText;
            sourceCatalog = stepDetailNode["sourceCatalog"].InnerText;
            sourceSchema = stepDetailNode["sourceSchema"].InnerText;
            targetCatalog = stepDetailNode["targetCatalog"].InnerText;
            targetSchema = stepDetailNode["targetSchema"].InnerText;
            agentArg = new AgentArg(stepDetailNode["argData"].InnerText);

            XmlNodeList usageNodeList = stepDetailNode.SelectNodes("./onstageRecord");
            for (int pindex = 0; pindex < usageNodeList.Count; pindex++) {
                XmlNode parameterNode = usageNodeList.Item(pindex);
                string sourceObject = parameterNode["sourceObject"].InnerText;
                string targetObject = parameterNode["targetObject"].InnerText;
                string staticFilter = "";
                // staticFilter is optional: when the element is absent, the exception is caught
                // and the filter loads as empty.
                try {
                    staticFilter = parameterNode["staticFilter"].InnerText;
                } catch {
                    staticFilter = "";
                }
                OnstageRecord onstageRecord = new OnstageRecord(sourceObject, targetObject, staticFilter);
                // The target object goes into the constructor, while watermarks and keys are set
                // directly on the record's text boxes.
                onstageRecord.tbWatermark.Text = parameterNode["watermarks"].InnerText;
                onstageRecord.tbKeys.Text = parameterNode["keys"].InnerText;

                onstageRecordList.Add(onstageRecord);
            }
            return true;
        }


        /// <summary>
        /// All child elements are appended to stepDetailNode, and staticFilter is always written.
        /// The target object comes from tbTargetObject's text, so whatever the box shows is what
        /// gets saved.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode) {
            stepDetailNode.AppendChild(doc.CreateElement("sourceConnection")).InnerText = sourceConnection;
            stepDetailNode.AppendChild(doc.CreateElement("sourceCatalog")).InnerText = sourceCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("sourceSchema")).InnerText = sourceSchema;
            stepDetailNode.AppendChild(doc.CreateElement("targetCatalog")).InnerText = targetCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("targetSchema")).InnerText = targetSchema;
            stepDetailNode.AppendChild(doc.CreateElement("argData")).InnerText = agentArg.getArgData();

            foreach (OnstageRecord onstageRecord in onstageRecordList) {
                XmlNode Node = doc.CreateElement("onstageRecord");
                Node.AppendChild(doc.CreateElement("sourceObject")).InnerText = onstageRecord.sourceObject;
                Node.AppendChild(doc.CreateElement("targetObject")).InnerText = onstageRecord.tbTargetObject.Text;
                Node.AppendChild(doc.CreateElement("watermarks")).InnerText = onstageRecord.tbWatermark.Text;
                Node.AppendChild(doc.CreateElement("keys")).InnerText = onstageRecord.tbKeys.Text;
                Node.AppendChild(doc.CreateElement("staticFilter")).InnerText = onstageRecord.tbStaticFilter.Text;
                stepDetailNode.AppendChild(Node);
            }
        }

        public override void showInterface(object sender, System.EventArgs e) {
            CHGroupLoaderWindow dialog = new CHGroupLoaderWindow(this);
            dialog.Owner = getOwner();
            dialog.ShowDialog();
            // When the dialog is cancelled, every field and the step name stay unchanged.
            if (dialog.okPressed) {
                sourceConnection = getSelectedComboValue(dialog.cbSourceConnection);
                sourceCatalog = dialog.tbSourceCatalog.Text;
                sourceSchema = dialog.tbSourceSchema.Text;
                targetCatalog = dialog.tbTargetCatalog.Text;
                targetSchema = dialog.tbTargetSchema.Text;
                // The list is rebuilt from the clone() result of each dialog item rather than from
                // the dialog's items themselves.
                onstageRecordList.Clear();
                foreach (OnstageRecord onstageRecord in dialog.listTargetTables.Items) {
                    onstageRecordList.Add(onstageRecord.clone());
                }
                // The previous arguments are dropped, so only parts, growth and the trimmed load
                // command remain.
                agentArg.clear(); // clear all data
                agentArg.addArg("parts", getSelectedComboValue(dialog.cbParts));
                agentArg.addArg("growth", getSelectedComboValue(dialog.cbGrowth));
                agentArg.addArg("load.command", dialog.tbLoadCommand.Text.Trim());

                // For example, targetSchema "sales" with three records gives the name
                // "LoadSchema(sales)-Table(3)".
                setStepName("LoadSchema(" + targetSchema + ")-Table(" + onstageRecordList.Count.ToString() + ")");
            }
            dialog.Close();
        }

        public override void setImage() {
            applyStepIcon("onstagegroup");
        }

        /// <summary>
        /// An error is reported when outputColumns is empty, yet the return value is true in either
        /// case.
        /// </summary>
        public override bool checkMiddle() {
            if (outputColumns.Count == 0) {
                error("Missing columns");
            }
            return true;
        }
        public override bool isOutputStep() {
            return false;
        }

        public override bool isInputStep1() {
            return false;
        }
        public override bool isInputStep2() {
            return false;
        }
        public override bool isInputStepX() {
            return false;
        }

        public override List<ColumnMeta> getMetaData() {
            return outputColumns;
        }

        /// <summary>
        /// Returns the first incoming arrow's source that is an Onstage, in the order
        /// getSourceArrows yields them, or null when there is none.
        /// </summary>
        public Onstage? getOnstageStep() {
            foreach (StepArrow arrow in getSourceArrows()) {
                if (arrow.sourceItem is Onstage) {
                    return (Onstage)arrow.sourceItem;
                }
            }
            return null;
        }
        /// <summary>
        /// Uses the same first-match search as getOnstageStep, but for an upstream Sftp step.
        /// </summary>
        public Sftp? getSftpStep() {
            foreach (StepArrow arrow in getSourceArrows()) {
                if (arrow.sourceItem is Sftp) {
                    return (Sftp)arrow.sourceItem;
                }
            }
            return null;
        }

    }
}
