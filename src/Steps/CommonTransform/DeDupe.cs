/*
 * Configures a de-duplication step defined by key columns, a sort expression and a window-function
 * template whose $KEY_COLUMNS and $ORDER_COLUMNS placeholders stand for those two values. The
 * settings are saved to and loaded from XML step detail. A modal dialog edits them and collects
 * the checked key columns, and the settings are validated before the job runs. After the dialog,
 * showInterface sets the output columns to a copy of the input columns.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    public class DeDupe : StepItem
    {
        public List<string> keyColumns = new List<string>();
        public string sortExpression = "";
        /// <summary>
        /// The default template numbers rows within each key partition in sort order; this class
        /// stores the template text but does not substitute the placeholders.
        /// </summary>
        public string expressionTemplate = "ROW_NUMBER() OVER (PARTITION BY $KEY_COLUMNS ORDER BY $ORDER_COLUMNS)";

        public DeDupe(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {

        }

        public DeDupe(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {

        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                // Keys are stored as one comma-separated string, the inverse of the merge done in
                // updateStepDetail.
                keyColumns = GlobalVariables.split(stepDetailNode["keyColumns"].InnerText, ',');
                sortExpression = stepDetailNode["sortExpression"].InnerText;
                expressionTemplate = stepDetailNode["expressionTemplate"].InnerText;
                return true;
            }
            catch
            {
                // Any missing element makes the load report an error and return false.
                error("Cannot initialize step");
                return false;
            }
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // The mode is always written as the fixed value Normal; initStepDetail does not read
            // it back.
            stepDetailNode.AppendChild(doc.CreateElement("deDupeMode")).InnerText = "Normal";
            stepDetailNode.AppendChild(doc.CreateElement("keyColumns")).InnerText = GlobalVariables.merge(keyColumns, ',');
            stepDetailNode.AppendChild(doc.CreateElement("sortExpression")).InnerText = sortExpression;
            stepDetailNode.AppendChild(doc.CreateElement("expressionTemplate")).InnerText = expressionTemplate;
        }

        public override void showInterface(object sender, EventArgs e)
        {
            if (getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }

            DeDupeWindow window = new DeDupeWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                keyColumns.Clear();
                foreach (SmartColumn s in window.container.lbColumns)
                {
                    // IsChecked is a nullable bool, so only an explicit true counts as a key.
                    if (s.checkKey.IsChecked == true)
                    {
                        keyColumns.Add(s.tbColumnName.Text);
                    }
                }
                sortExpression = window.tbOrders.Text.Trim();
                expressionTemplate = window.tbExpressionTemplate.Text.Trim();
            }

            window.Close();

            // These run whether or not OK was pressed. Input columns are refreshed from the arrow
            // and the output mirrors the input even after Cancel, since de-duplication keeps the
            // same column set.
            copyArrowToInput();
            copyInputToOutput();
        }

        public override void setImage()
        {
            applyStepIcon("DeDupe");
        }

        public override bool checkMiddle()
        {
            // Checks run in the order target, keys, sort expression; the first failure is reported
            // and ends validation with false.
            if (getTargetArrows().Count == 0)
            {
                error("Target is required..");
                return false;
            }
            if (keyColumns.Count == 0)
            {
                error("Missing keys..");
                return false;
            }
            if (sortExpression.Length == 0)
            {
                error("Missing sort expression..");
                return false;
            }

            return true;
        }

        public override bool isOutputStep()
        {
            return true;
        }

        public override bool isInputStep1()
        {
            return true;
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
