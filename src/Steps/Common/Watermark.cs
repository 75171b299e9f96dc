/*
 * Step item that names a high and a low watermark variable and says whether the watermark is kept
 * per batch or per job, storing all three values in the step's XML detail node. showInterface
 * opens WatermarkWindow, copies its selections back on OK and renames the step to match the chosen
 * scope. checkMiddle requires at least one of the two variable names.
 */
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Common
{
    public class Watermark : StepItem
    {
        public String highValue = "";
        public String lowValue = "";
        /// <summary>
        /// New steps default to batch scope.
        /// </summary>
        public Boolean isBatch = true;

        public Watermark(Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation) { }

        public Watermark(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode) { }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // Expects the highValue, lowValue and isBatch elements that updateStepDetail writes;
            // the element indexer yields null for a missing one.
            highValue = stepDetailNode["highValue"].InnerText;
            lowValue = stepDetailNode["lowValue"].InnerText;
            isBatch = GlobalVariables.isTrue(stepDetailNode["isBatch"].InnerText);
            
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            XmlNode node = doc.CreateElement("highValue");
            node.InnerText = highValue;
            stepDetailNode.AppendChild(node);

            node = doc.CreateElement("lowValue");
            node.InnerText = lowValue;
            stepDetailNode.AppendChild(node);

            node = doc.CreateElement("isBatch");
            // bool.ToString writes "True" or "False", which initStepDetail reads back through
            // isTrue.
            node.InnerText = isBatch.ToString();
            stepDetailNode.AppendChild(node);
        }

        public override void showInterface(object sender, EventArgs e)
        {
            WatermarkWindow win = new WatermarkWindow(this);
            win.Owner = getOwner();
            win.ShowDialog();

            if (win.okPressed)
            {
                // An unselected combo stores an empty name. The window's OK rule ensures that at
                // least one of the two is set.
                if (win.cbHigh.SelectedIndex >= 0)
                {
                    highValue = win.cbHigh.SelectedValue.ToString();
                }
                else
                {
                    highValue = "";
                }

                if (win.cbLow.SelectedIndex >= 0)
                {
                    lowValue = win.cbLow.SelectedValue.ToString();
                }
                else
                {
                    lowValue = "";
                }

                if (win.rbBatch.IsChecked == true)
                {
                    isBatch = true;
                }
                else
                {
                    isBatch = false;
                }

                // The step name follows the scope: batch gives Batch_WaterMark and job gives
                // Job_WaterMark.
                if (isBatch)
                {
                    setStepName("Batch_WaterMark");
                }
                else
                {
                    setStepName("Job_WaterMark");
                }
            }
            
            win.Close();
        }

        public override void setImage()
        {
            this.applyStepIcon(this.stepType);
        }

        public override Boolean checkLeft()
        {
            return true;
        }

        public override Boolean checkMiddle()
        {
            // Fails only when both names are empty; one watermark variable is enough.
            if (highValue.Length == 0 && lowValue.Length == 0)
            {
                return false;
            }

            return true;
        }
        
        public override bool checkRight()
        {
            return true;
        }

        public override bool isOutputStep() { return false; }

        public override bool isInputStep1() { return false; }

        public override bool isInputStep2() { return false; }

        public override bool isInputStepX() { return false; }
    }
}
