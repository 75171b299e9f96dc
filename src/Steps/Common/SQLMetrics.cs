/*
 * Holds the settings of a workflow step that names a set of data-quality metrics and says whether
 * to run them against the source side, the target side or both. The settings move between three
 * places: the step's XML detail node, this object's fields, and a modal SQLMetricsWindow.
 * initStepDetail reads the node and updateStepDetail writes it under the same element names.
 * showInterface edits the fields through the window. checkMiddle is the only check that can fail,
 * and the step reports itself as neither an input nor an output step.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;
using System;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Common
{
    public class SQLMetrics : StepItem
    {

        /// <summary>
        /// Holds the text of the dialog's selected-metrics box. It starts empty, so a new step
        /// fails checkMiddle until the dialog is accepted with a non-empty list.
        /// </summary>
        public string metricsList = "";
        public bool isSource = true;
        public bool isTarget = true;
        /// <summary>
        /// Query template that lists metric definitions joined to their group schema. $list sits
        /// inside an IN clause, so it must be replaced with comma-separated ids. order by 3 sorts
        /// on the third column, Name.
        /// </summary>
        public string sqlFilterID = "select\r\ndq_id \"DQ ID\", \r\ndq_type \"Type\", \r\ndq_name \"Name\", \r\nsrc_table \"Source Table\", \r\nsrc_expression \"Source Expression\", \r\ntgt_table \"Target Table\", \r\ntgt_expression \"Target Expression\", \r\ngs.dq_group_id \"Group ID\", \r\ndq_group_name \"Group Name\", \r\nsrc_connection \"Source Connection\", \r\nsrc_catalog \"Source Database\", \r\nsrc_schema \"Source Schema\", \r\ntgt_connection \"Target Connection\", \r\ntgt_catalog \"Target Database\", \r\ntgt_schema \"Target Schema\"\r\nFROM metrics.dq_group_schema gs\r\njoin metrics.dq_definition df\r\n\ton gs.dq_group_id = df.dq_group_id\r\nwhere dq_id in ($list)\r\norder by 3";
        /// <summary>
        /// Same column list as sqlFilterID, but it matches $filter as a case-insensitive substring
        /// of either the metric name or the group name.
        /// </summary>
        public string sqlFilterText = "select\r\ndq_id \"DQ ID\", \r\ndq_type \"Type\", \r\ndq_name \"Name\", \r\nsrc_table \"Source Table\", \r\nsrc_expression \"Source Expression\", \r\ntgt_table \"Target Table\", \r\ntgt_expression \"Target Expression\", \r\ngs.dq_group_id \"Group ID\", \r\ndq_group_name \"Group Name\", \r\nsrc_connection \"Source Connection\", \r\nsrc_catalog \"Source Database\", \r\nsrc_schema \"Source Schema\", \r\ntgt_connection \"Target Connection\", \r\ntgt_catalog \"Target Database\", \r\ntgt_schema \"Target Schema\"\r\nFROM metrics.dq_group_schema gs\r\njoin metrics.dq_definition df\r\n\ton gs.dq_group_id = df.dq_group_id\r\nwhere lower(dq_name) like lower('%$filter%')\r\nor lower(dq_group_name) like lower('%$filter%')\r\norder by 3";

        public SQLMetrics(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public SQLMetrics(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // All three child elements must exist. The XmlNode indexer yields null for a missing
            // child, and reading InnerText on it throws.
            this.metricsList = stepDetailNode["metricsList"].InnerText;
            this.isSource = GlobalVariables.isTrue(stepDetailNode["isSource"].InnerText);
            this.isTarget = GlobalVariables.isTrue(stepDetailNode["isTarget"].InnerText);
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("metricsList")).InnerText = this.metricsList;
            // Booleans are written with ToString, giving True or False, under the same names
            // initStepDetail reads back.
            stepDetailNode.AppendChild(doc.CreateElement("isSource")).InnerText = (this.isSource).ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isTarget")).InnerText = (this.isTarget).ToString();
        }

        public override void showInterface(object sender, EventArgs e)
        {

            SQLMetricsWindow stage2window = new SQLMetricsWindow(this);
            stage2window.Owner = this.getOwner();
            stage2window.ShowDialog();

            // The fields change only when the dialog reports OK. GetValueOrDefault maps an unset
            // check box state to false.
            if (stage2window.okPressed)
            {
                this.metricsList = stage2window.tbSelectedMetrics.Text;
                this.isSource = stage2window.checkRunSource.IsChecked.GetValueOrDefault();
                this.isTarget = stage2window.checkRunTarget.IsChecked.GetValueOrDefault();
            }
            stage2window.Close();

        }


        public override void setImage()
        {
            this.applyStepIcon(this.stepType);
        }

        public override bool checkLeft()
        {
            return true;
        }


        public override bool checkMiddle()
        {
            // Only the metrics list is validated, so a step with both source and target unchecked
            // still passes.
            if (this.metricsList.Length == 0)
            {
                this.error("Metrics list is empty");
                return false;
            }
            return true;
        }

        public override bool checkRight()
        {
            return true;
        }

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

    }
}
