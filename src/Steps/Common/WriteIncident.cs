using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Control step that records an incident when the workflow reaches it. It has no settings of
    /// its own, takes no data input and gives no output, so all of its checks pass.
    /// </summary>
    public class WriteIncident : StepItem
    {
        public WriteIncident(Canvas in_canvas, string step_type, int xLocation, int yLocation) :
            base(in_canvas, step_type, xLocation, yLocation)
        {
        }
        public WriteIncident(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) :
            base(in_canvas, ref doc, stepNode)
        {
        }
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            return true;
        }
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Writes a single fixed element so the step detail node is never empty. initStepDetail
            // ignores it on load.
            stepDetailNode.AppendChild(doc.CreateElement("dummyData")).InnerText = "Dummy Data";
        }
        public override void showInterface(object sender, System.EventArgs e)
        {
            MessageBox.Show("This step has no settings to edit.", getStepName());
        }

        public override void setImage()
        {
            applyStepIcon(stepType);
        }
        public override bool checkLeft()
        {
            return true;
        }
        public override bool checkMiddle()
        {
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
