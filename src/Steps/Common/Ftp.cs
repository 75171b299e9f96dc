/*
 * Defines an FTP workflow step that holds no settings. It loads nothing from XML, saves a single
 * fixed element, and only shows a message box when edited. Its middle check always reports an
 * error, so the step never passes validation.
 */
using System.Xml;
using System.Windows.Controls;
using System.Windows;

namespace BRALEVAN.Steps.Common
{
    public class Ftp : UserControls.StepItem
    {
        public Ftp(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public Ftp(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // No detail values are read, so any saved content is accepted.
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Writes one constant element so the detail node is not left empty.
            stepDetailNode.AppendChild(doc.CreateElement("dummyData")).InnerText = "Dummy Data";
        }

        public override void showInterface(object sender, System.EventArgs e)
        {
            // The step type is passed as the message box caption, not as part of the message text.
            System.Windows.MessageBox.Show("You selected to edit: ", stepType);
        }

        public override void setImage()
        {
            applyStepIcon(this.stepType);
        }

        public override bool checkLeft()
        {
            return true;
        }

        public override bool checkMiddle()
        {
            // Always returns false with this error, whatever the step's state.
            error("Step is in beta only, NOT IMPLEMENTED");
            return false;
        }

        public override bool checkRight()
        {
            return true;
        }

        /// <summary>
        /// Like the three input checks below, this always returns false, so the step reports no
        /// output and no inputs.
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
    }
}
