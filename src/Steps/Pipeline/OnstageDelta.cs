/*
 * Holds the settings of a delta-load step between a source and a target connection. Each side has
 * a connection, database, schema, table, query and watermark expression, and the step also keeps a
 * delay in seconds and an initial watermark value. initStepDetail reads these from the step XML,
 * and updateStepDetail writes them back under the same element names. showInterface opens
 * OnstageDeltaWindow and, only when OK was pressed, copies its controls into the fields, rebuilds
 * the transit columns, output columns and column links, and renames the step. The step reports
 * itself as neither an input nor an output step, and its metadata is its output column list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Pipeline
{
    public class OnstageDelta : StepItem
    {
        public string sourceConnection = "";
        public string sourceDatabase = "";
        public string sourceSchema = "";
        public string sourceTable = "";
        public string sourceWatermarkExpression = "";
        public string sourceQuery = "";

        public string targetConnection = "";
        public string targetDatabase = "";
        public string targetSchema = "";
        public string targetTable = "";
        public string targetQuery = "";
        public string targetWatermarkExpression = "";

        /// <summary>
        /// Defaults for a new step; both values are kept as text and go to and from the XML
        /// unchanged.
        /// </summary>
        public string delaySeconds = "60";
        public string initialWatermarkValue = "0";

        public OnstageDelta(Canvas in_canvas, string step_type, int xLocation, int yLocation) :
                base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public OnstageDelta(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>
        /// Reads each element by name. If one is absent, the indexer returns null and reading
        /// InnerText throws; the error is then reported and false returned, with any fields read
        /// before it already overwritten.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                sourceConnection = stepDetailNode["sourceConnection"].InnerText;
                sourceDatabase = stepDetailNode["sourceDatabase"].InnerText;
                sourceSchema = stepDetailNode["sourceSchema"].InnerText;
                sourceTable = stepDetailNode["sourceTable"].InnerText;
                sourceWatermarkExpression = stepDetailNode["sourceWatermarkExpression"].InnerText;
                targetWatermarkExpression = stepDetailNode["targetWatermarkExpression"].InnerText;
                sourceQuery = stepDetailNode["sourceQuery"].InnerText;

                targetConnection = stepDetailNode["targetConnection"].InnerText;
                targetDatabase = stepDetailNode["targetDatabase"].InnerText;
                targetSchema = stepDetailNode["targetSchema"].InnerText;
                targetTable = stepDetailNode["targetTable"].InnerText;
                targetQuery = stepDetailNode["targetQuery"].InnerText;

                delaySeconds = stepDetailNode["delaySeconds"].InnerText;
                initialWatermarkValue = stepDetailNode["initialWatermarkValue"].InnerText;

                return true;
            }
            catch (Exception ex)
            {
                error(ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Appends one child per field rather than replacing existing ones, so the node should not
        /// already hold these elements.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("sourceConnection")).InnerText = sourceConnection;
            stepDetailNode.AppendChild(doc.CreateElement("sourceDatabase")).InnerText = sourceDatabase;
            stepDetailNode.AppendChild(doc.CreateElement("sourceSchema")).InnerText = sourceSchema;
            stepDetailNode.AppendChild(doc.CreateElement("sourceTable")).InnerText = sourceTable;
            stepDetailNode.AppendChild(doc.CreateElement("sourceWatermarkExpression")).InnerText = sourceWatermarkExpression;
            stepDetailNode.AppendChild(doc.CreateElement("targetWatermarkExpression")).InnerText = targetWatermarkExpression;
            stepDetailNode.AppendChild(doc.CreateElement("sourceQuery")).InnerText = sourceQuery;

            stepDetailNode.AppendChild(doc.CreateElement("targetConnection")).InnerText = targetConnection;
            stepDetailNode.AppendChild(doc.CreateElement("targetDatabase")).InnerText = targetDatabase;
            stepDetailNode.AppendChild(doc.CreateElement("targetSchema")).InnerText = targetSchema;
            stepDetailNode.AppendChild(doc.CreateElement("targetTable")).InnerText = targetTable;
            stepDetailNode.AppendChild(doc.CreateElement("targetQuery")).InnerText = targetQuery;

            stepDetailNode.AppendChild(doc.CreateElement("delaySeconds")).InnerText = delaySeconds;
            stepDetailNode.AppendChild(doc.CreateElement("initialWatermarkValue")).InnerText = initialWatermarkValue;
        }

        public override void showInterface(object sender, EventArgs e)
        {
            OnstageDeltaWindow window = new OnstageDeltaWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            // The fields change only when OK was pressed; the window is closed in both cases.
            if (window.okPressed)
            {
                // Stores the connection as the id that getSelectedComboConnectionId takes from the
                // combo.
                sourceConnection = GlobalVariables.getSelectedComboConnectionId(window.cbSourceConnection);
                sourceDatabase = window.tbSourceDatabase.Text.Trim();
                sourceSchema = window.tbSourceSchema.Text.Trim();
                // The table name is taken from the combo's Text.
                sourceTable = window.cbSourceTable.Text.Trim();
                sourceWatermarkExpression=window.tbSourceWatermarkExpression.Text.Trim();
                sourceQuery = window.tbSourceQuery.Text.Trim();

                targetConnection = GlobalVariables.getSelectedComboConnectionId(window.cbTargetConnection);
                targetDatabase = window.tbTargetDatabase.Text.Trim();
                targetSchema = window.tbTargetSchema.Text.Trim();
                targetTable = window.cbTargetTable.Text.Trim();
                targetQuery = window.tbTargetQuery.Text.Trim();

                // Delay and initial watermark are copied as typed, without trimming.
                delaySeconds = window.tbDelaySeconds.Text;
                initialWatermarkValue = window.tbInitialWatermarkValue.Text;
                targetWatermarkExpression = window.tbTargetWatermarkExpression.Text.Trim();

                // Both lists are cleared first, then refilled with the source container's columns
                // as transit and the target container's columns as output.
                transitColumns.Clear();
                outputColumns.Clear();

                foreach (SmartColumn c in window.sourceColumnContainer.lbColumns)
                {
                    transitColumns.Add(c.getColumnMeta());
                }

                foreach (SmartColumn c in window.targetColumnContainer.lbColumns)
                {
                    outputColumns.Add(c.getColumnMeta());
                }

                // For example, schema sales and table orders give the step name
                // Load[sales.orders].
                setStepName("Load[" + targetSchema + "." + targetTable + "]");

                // Links are rebuilt from each map row's source text and selected target text.
                columnMapper.clear();
                foreach (ColumnMap cm in window.listColumnMap.Items)
                {
                    columnMapper.addLink(cm.tbSourceColumn.Text, cm.cbTargetColumn.Text);
                }
            }
            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon("OnstageDelta");
        }

        public override bool checkMiddle()
        {
            if (outputColumns.Count == 0)
            {
                error("Missing information");
            }

            return true;
        }

        /// <summary>
        /// None of the input or output flags is set for this step type.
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
        /// Returns the outputColumns list itself, not a copy, so changes made by a caller reach
        /// this step.
        /// </summary>
        public override List<MetaData.ColumnMeta> getMetaData()
        {
            return outputColumns;
        }
    }
}
