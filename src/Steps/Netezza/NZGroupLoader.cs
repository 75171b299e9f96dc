/*
 * Stores a source connection, source and target catalog and schema, a list of OnstageRecord rows,
 * agent arguments and ignored column names for a step on the canvas. initStepDetail reads these
 * settings from the step's XML detail node, and updateStepDetail writes the same element names
 * back, so the two must change together. showInterface opens NZGroupLoaderWindow; on OK it
 * replaces every setting from the window's controls and renames the step. getOnstageStep and
 * getSftpStep search the incoming arrows for the first upstream step of each kind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;

using BRALEVAN.UserControls;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.Netezza
{
    public class NZGroupLoader: StepItem
    {
        /// <summary>
        /// Three-part quoted names whose $SYSTEM_DEFAULT_DATABASE and $SYSTEM_DEFAULT_SCHEMA tokens
        /// are kept as literal text here.
        /// </summary>
        public string default_integrator_format = "\"$SYSTEM_DEFAULT_DATABASE\".\"$SYSTEM_DEFAULT_SCHEMA\".\"INTEGRATOR_ONSTAGE_FORMAT\"";
        public string default_integrator_stage = "\"$SYSTEM_DEFAULT_DATABASE\".\"$SYSTEM_DEFAULT_SCHEMA\".\"INTEGRATOR_STAGE\"";

        public string queryTemplate = "SELECT * FROM $TARGET $LIMIT_EXPRESSION";

        public string sourceConnection = "", sourceCatalog = "", sourceSchema = "", targetCatalog = "", targetSchema = "";
        /// <summary>
        /// One record per source object; updateStepDetail reads each record's text boxes, so the
        /// contents of those boxes are what gets saved.
        /// </summary>
        public List<OnstageRecord> onstageRecordList = new List<OnstageRecord>();

        /// <summary>
        /// Key/value arguments saved in the XML as the single argData string.
        /// </summary>
        public AgentArg agentArg = new AgentArg();

        /// <summary>
        /// Column names to ignore; showInterface keeps only names of two or more characters.
        /// </summary>
        public List<string> ignoreColumns = new List<string>();

        public NZGroupLoader(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {      
        }
        public NZGroupLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>
        /// sourceConnection, both catalogs and schemas, argData, and in each record sourceObject,
        /// targetObject, watermarks and keys are required. SelectSingleNode returns null for a
        /// missing node, and reading InnerText then throws. The other elements are optional and get
        /// defaults.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            this.sourceConnection = (stepDetailNode.SelectSingleNode("sourceConnection").InnerText);
            this.sourceCatalog = (stepDetailNode.SelectSingleNode("sourceCatalog").InnerText);
            this.sourceSchema = (stepDetailNode.SelectSingleNode("sourceSchema").InnerText);
            this.targetCatalog = (stepDetailNode.SelectSingleNode("targetCatalog").InnerText);
            this.targetSchema = (stepDetailNode.SelectSingleNode("targetSchema").InnerText);
            this.agentArg = new AgentArg(stepDetailNode.SelectSingleNode("argData").InnerText);

            XmlNodeList onstageRecords = stepDetailNode.SelectNodes("./onstageRecord");

            for (int i = 0; i < onstageRecords.Count; i++)
            {
                XmlNode node = onstageRecords.Item(i);

                string sourceObject = node.SelectSingleNode("sourceObject").InnerText;
                string targetObject = node.SelectSingleNode("targetObject").InnerText;
                // A missing staticFilter becomes an empty string.
                string staticFilter = "";
                try
                {
                    staticFilter = (node.SelectSingleNode("staticFilter").InnerText);
                }
                catch
                {
                    staticFilter = "";
                }

                // 1.4 enhancements - calculated column
                string calc_col_alias = "NULL";
                // When their element is missing, both calculated fields keep the four-letter text
                // NULL, not a null reference.
                string calc_col_expression = "NULL";
                try
                {
                    calc_col_alias = (node.SelectSingleNode("calculatedAlias").InnerText);
                }
                catch
                {
                }

                try
                {
                    calc_col_expression = (node.SelectSingleNode("calculatedExpression").InnerText);
                }
                catch
                {
                }

                OnstageRecord rec = new OnstageRecord(sourceObject, targetObject, staticFilter, calc_col_alias, calc_col_expression);

                // Watermarks and keys go straight into the record's text boxes, which
                // updateStepDetail later reads back.
                rec.tbWatermark.Text = (node.SelectSingleNode("watermarks").InnerText);
                rec.tbKeys.Text = (node.SelectSingleNode("keys").InnerText);               

                this.onstageRecordList.Add(rec);
            }

            // 23.07 Enhancements - Ignore Columns
            try
            {
                // An exception while reading ignoreColumn entries is discarded, and names read
                // before it stay in the list.
                XmlNodeList cols = stepDetailNode.SelectNodes("./ignoreColumn");
                for (int i = 0; i < cols.Count; i++)
                {
                    string colName = cols.Item(i).SelectSingleNode("columnName").InnerText;
                    this.ignoreColumns.Add(colName);
                }
            }
            catch
            {
            }
            // END - Ignore Columns   

            return true;
        }
        /// <summary>
        /// Appends children to stepDetailNode without clearing it, using the element names
        /// initStepDetail reads. targetObject is taken from the record's text box, so an edited
        /// target is what gets saved.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("sourceConnection")).InnerText = (this.sourceConnection);
            stepDetailNode.AppendChild(doc.CreateElement("sourceCatalog")).InnerText = (this.sourceCatalog);
            stepDetailNode.AppendChild(doc.CreateElement("sourceSchema")).InnerText = (this.sourceSchema);
            stepDetailNode.AppendChild(doc.CreateElement("targetCatalog")).InnerText = (this.targetCatalog);
            stepDetailNode.AppendChild(doc.CreateElement("targetSchema")).InnerText = (this.targetSchema);
            stepDetailNode.AppendChild(doc.CreateElement("argData")).InnerText = (agentArg.getArgData());

            foreach (OnstageRecord rec in this.onstageRecordList)
            {
                XmlNode node = doc.CreateElement("onstageRecord");
                node.AppendChild(doc.CreateElement("sourceObject")).InnerText = (rec.sourceObject);
                node.AppendChild(doc.CreateElement("targetObject")).InnerText = (rec.tbTargetObject.Text);
                node.AppendChild(doc.CreateElement("watermarks")).InnerText = (rec.tbWatermark.Text);
                node.AppendChild(doc.CreateElement("keys")).InnerText = (rec.tbKeys.Text);
                node.AppendChild(doc.CreateElement("staticFilter")).InnerText = (rec.tbStaticFilter.Text);

                node.AppendChild(doc.CreateElement("calculatedAlias")).InnerText = (rec.tbCalculatedAlias.Text);
                node.AppendChild(doc.CreateElement("calculatedExpression")).InnerText = (rec.tbCalculatedExpression.Text);
                stepDetailNode.AppendChild(node);
            }

            // 23.07 Enhancements - Ignore Columns           
            foreach (string ignore in ignoreColumns)
            {
                XmlNode node = doc.CreateElement("ignoreColumn");
                node.AppendChild(doc.CreateElement("columnName")).InnerText = (ignore);
                stepDetailNode.AppendChild(node);
            }
            // END - Ignore Columns
        }

        /// <summary>
        /// On Cancel nothing changes. On OK every field is overwritten: records are replaced by
        /// clones of the window's list items, and agentArg is cleared before its five arguments are
        /// added.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            NZGroupLoaderWindow window = new NZGroupLoaderWindow(this);
            window.Owner = this.getOwner();
            window.ShowDialog();

            if (window.okPressed)
            {
                // DATA
                this.sourceConnection = GlobalVariables.getSelectedComboValue(window.cbSourceConnection);
                this.sourceCatalog = window.tbSourceCatalog.Text;
                this.sourceSchema = window.tbSourceSchema.Text;
                this.targetCatalog = window.tbTargetCatalog.Text;
                this.targetSchema = window.tbTargetSchema.Text;

                this.onstageRecordList.Clear();
                foreach (OnstageRecord item in window.listTargetTables.Items)
                {
                    this.onstageRecordList.Add(item.clone());
                }

                // 23.07 Enhancements - Multi/Fixed Threads
                this.agentArg.clear();
                this.agentArg.addArg("parts", window.cbParts.Text);
                this.agentArg.addArg("growth", GlobalVariables.getSelectedComboValue(window.cbGrowth));
                this.agentArg.addArg("quote", GlobalVariables.getSelectedComboValue(window.cbQuote));
                this.agentArg.addArg("threads", window.cbThreads.Text);

                this.agentArg.addArg("runMetrics", GlobalVariables.getSelectedComboValue(window.cbRunCount));

                // Example: target schema SALES with 3 records gives the name
                // load_sales_tablecount_3.
                this.setStepName(("Load_" + targetSchema + "_tablecount_" + onstageRecordList.Count.ToString()).ToLower());

                // 23.07 Enhancements - Ignore Columns 
                this.ignoreColumns.Clear();
                foreach (string s in window.listIgnoreColumns.Items)
                {
                    // Names shorter than two characters, including empty ones, are dropped; ID is
                    // kept, X is not.
                    if (s.Length >= 2)
                    {
                        this.ignoreColumns.Add(s);
                    }
                }
                // END - Ignore Columns              

            }
            window.Close();
        }
            
        public override void setImage()
        {
            applyStepIcon("onstagegroup");
        }
        /// <summary>
        /// Reports a missing-columns error through error() when outputColumns is empty; the method
        /// returns true either way.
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
        /// This step reports itself as none of the output or input kinds.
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
        /// Returns the outputColumns list itself, so a caller that changes the list changes the
        /// step.
        /// </summary>
        public override List<ColumnMeta> getMetaData()
        {
            return this.outputColumns;
        }

        /// <summary>
        /// Returns the source of the first incoming arrow that is an Onstage step, or null when
        /// there is none; getSftpStep does the same for Sftp.
        /// </summary>
        public Onstage getOnstageStep()
        {
            foreach (StepArrow stepArrow in this.getSourceArrows())
            {
                if (stepArrow.sourceItem is Onstage)
                {
                    return (Onstage)stepArrow.sourceItem;
                }
            }
            return null;
        }

        public Sftp getSftpStep()
        {
            foreach (StepArrow stepArrow in this.getSourceArrows())
            {
                if (stepArrow.sourceItem is Sftp)
                {
                    return (Sftp)stepArrow.sourceItem;
                }
            }
            return null;
        }
    }
}
