/*
 * A minimal StepItem subclass that passes all three checks, reports itself as neither an input nor
 * an output step, and shows only a fixed message when edited.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common
{
    public class StepTemplate : StepItem
    {
        public StepTemplate(Canvas in_canvas, string step_type, int xLocation, int yLocation) :
            base(in_canvas, step_type, xLocation, yLocation)
        {
        }
        public StepTemplate(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) :
            base(in_canvas, ref doc, stepNode)
        {

        }
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            return true;
        }
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Writes one fixed dummyData element, and initStepDetail reads nothing back, so a
            // saved and reloaded step carries no settings.
            stepDetailNode.AppendChild(doc.CreateElement("dummyData")).InnerText = "Dummy Data";
        }
        public override void showInterface(object sender, System.EventArgs e)
        {
            MessageBox.Show("You selected to Edit BASE STEP: ", "BASE STEP");
        }

        public override void setImage()
        {
            applyStepIcon(stepType);
        }
        /// <summary>
        /// All three checks return true, so this step never stops validation.
        /// </summary>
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
