/*
 * Defines a canvas step that holds only a job file name, saved to and loaded from a jobFileName
 * element. showInterface opens JobProcessWindow modally and then closes it without reading
 * anything back. checkMiddle rejects the step while the name is shorter than two characters.
 */
using BRALEVAN.Steps.Common;
using controls = BRALEVAN.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using System.Xml;
using BRALEVAN.MaestroService;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.Common
{
    public class JobProcess : controls.StepItem 
    {        
        public string jobFileName = "";

        public JobProcess(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public JobProcess(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // The jobFileName element must exist; a missing one makes the indexer return null, and
            // reading InnerText then throws.
            jobFileName = stepDetailNode["jobFileName"].InnerText;
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("jobFileName")).InnerText = jobFileName;
        }

        public override void showInterface(object sender, EventArgs e)
        {
            JobProcessWindow add_step_window = new JobProcessWindow(this);
            add_step_window.Owner = getOwner();
            // okPressed is not consulted, so the dialog has no effect on this step's settings.
            add_step_window.ShowDialog();
            add_step_window.Close();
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
            // A one-character name fails as well as an empty one: "a" is rejected, "ab" passes.
            if (jobFileName.Length < 2)
            {
                error("Job file name missing");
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
