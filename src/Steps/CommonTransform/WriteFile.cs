using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Writes the rows of its single input to a flat file, which a PushFile or file loader step
    /// then takes as its source. It has no settings of its own; the columns come from the input.
    /// </summary>
    public class WriteFile : StepItem
    {
        public WriteFile(Canvas in_canvas, string step_type, int xLocation, int yLocation) :
            base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public WriteFile(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) :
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

        /// <summary>
        /// The file columns are a straight copy of the incoming arrow's columns. They are read
        /// here because the editor also opens straight after linking, without showInterfacePre.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            copyArrowToInput();
            if (inputColumns.Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }
            copyInputToTransit();
        }

        public override void setImage()
        {
            applyStepIcon(this.stepType);
        }

        public override bool checkMiddle()
        {
            if (transitColumns.Count == 0) { error("Missing metadata columns"); }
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
