/*
 * Holds a profiling step's lists of table names and metric expressions. It loads them from and
 * saves them to the step-detail XML, and replaces both lists from the ColumnProfiler dialog when
 * it closes with OK. checkMiddle accepts the step only when both lists have entries, and all four
 * input and output flags return false.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.CommonTransform
{
    public class MetaProfile : StepItem
    {
        /// <summary>
        /// Field initializers run before the base constructor, so both lists already exist if that
        /// constructor calls initStepDetail.
        /// </summary>
        public List<string> listMetrics = new List<string>();
        public List<string> listProfileTables = new List<string>();
        public MetaProfile(Canvas in_canvas, String step_type, int xLocation, int yLocation)
           : base(in_canvas, step_type, xLocation, yLocation)
        {
        }
        public MetaProfile(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
           : base(in_canvas, ref doc, stepNode)
        {
        }
        /// <summary>
        /// Each tableNode and metricsNode adds its data child's text to the current lists without
        /// clearing them first. A node lacking a data child throws on InnerText; the catch reports
        /// it and returns false, keeping the entries added before it.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                XmlNodeList tableNoteList = stepDetailNode.SelectNodes("./tableNode");
                for (int col = 0; col < tableNoteList.Count; col++)
                {
                    XmlNode tableNode = tableNoteList.Item(col);
                    listProfileTables.Add(tableNode["data"].InnerText);
                }
                XmlNodeList metricNoteList = stepDetailNode.SelectNodes("./metricsNode");
                for (int col = 0; col < metricNoteList.Count; col++)
                {
                    XmlNode tableNode = metricNoteList.Item(col);
                    listMetrics.Add(tableNode["data"].InnerText);
                }
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", "Error initializing step", ex.Message, ex.StackTrace, null);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes one tableNode per table, then one metricsNode per metric, each wrapping a data
        /// element, which is the layout initStepDetail reads.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            foreach (String str in listProfileTables)
            {
                //create and append element for table
                XmlNode currentTableNode = (XmlNode)doc.CreateElement("tableNode");
                XmlNode tableDataNode = currentTableNode.AppendChild((XmlNode)doc.CreateElement("data"));
                tableDataNode.InnerText = str;
                stepDetailNode.AppendChild(currentTableNode);
            }
            foreach (String str in listMetrics)
            {
                //create and append element for metric
                XmlNode currentMetricNode = (XmlNode)doc.CreateElement("metricsNode");
                XmlNode metricDataNode = currentMetricNode.AppendChild((XmlNode)doc.CreateElement("data"));
                metricDataNode.InnerText = str;
                stepDetailNode.AppendChild(currentMetricNode);
            }

        }
        /// <summary>
        /// Both lists are cleared and refilled from the dialog's list boxes only on OK, with
        /// surrounding whitespace trimmed from each entry. Cancelling keeps the previous values.
        /// </summary>
        public override void showInterface(Object sender, EventArgs e)
        {
            ColumnProfiler window = new ColumnProfiler(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                //Profile tables
                listProfileTables.Clear();
                foreach (string str in window.listProfileTables.Items)
                {
                    listProfileTables.Add(str.Trim());
                }
                //Metrics
                listMetrics.Clear();
                foreach (string str in window.listMetrics.Items)
                {
                    listMetrics.Add(str.Trim());
                }
            }
            window.Close();
        }

        /// <summary>
        /// Uses the step's own type as the icon name.
        /// </summary>
        public override void setImage()
        {
            this.applyStepIcon(this.stepType);
        }

        /// <summary>
        /// Fails with a single message if either list is empty, for example when tables are given
        /// but no metrics.
        /// </summary>
        public override bool checkMiddle()
        {
            if (listProfileTables.Count == 0 || listMetrics.Count==0)
            {
                error("Missing metrics expression or table names");
                return false;
            }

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
