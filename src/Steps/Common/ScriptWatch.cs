/*
 * Workflow step that holds the settings for watching a shell script: the script, a comma-separated
 * list of values to match, a timeout and a check interval in minutes, and the state to report on
 * timeout. All five are kept as strings. initStepDetail and updateStepDetail move these values to
 * and from same-named XML elements, and showInterface edits them through ScriptWatchWindow.
 * checkMiddle rejects the step when any of them is empty.
 */
using System;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Common
{
    public class ScriptWatch : BRALEVAN.UserControls.StepItem
    {
        /// <summary>
        /// Defaults for a newly placed step. The echoed text contains AWESOME, one of the default
        /// match values. The values 30, 5 and FAILED are all entries offered by ScriptWatchWindow's
        /// lists.
        /// </summary>
        public string shellScript = "echo SUCCESS AWESOME";
        public string matchValues = "SUCCESS, TRUE, 1, GOOD TO GO, AWESOME";
        public string timeoutMinutes = "30";
        public string intervalMinutes = "5";
        public string timeoutState = "FAILED";
        public ScriptWatch(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {

        }
        public ScriptWatch(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {

        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // Each element must exist. The XmlNode indexer returns null for a missing child, so
            // InnerText would throw.
            shellScript = stepDetailNode["shellScript"].InnerText;
            matchValues = stepDetailNode["matchValues"].InnerText;
            timeoutMinutes = stepDetailNode["timeoutMinutes"].InnerText;
            intervalMinutes = stepDetailNode["intervalMinutes"].InnerText;
            timeoutState = stepDetailNode["timeoutState"].InnerText;
            return true;
        }
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {

            // Element names must stay identical to those read in initStepDetail, or a saved step
            // cannot be loaded again. Elements are appended in a fixed order, one new node per
            // field.
            XmlNode tmpNode = doc.CreateElement("shellScript");
            tmpNode.InnerText = shellScript;
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("matchValues");
            tmpNode.InnerText = matchValues;
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("timeoutMinutes");
            tmpNode.InnerText = timeoutMinutes;
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("intervalMinutes");
            tmpNode.InnerText = intervalMinutes;
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("timeoutState");
            tmpNode.InnerText = timeoutState;
            _ = stepDetailNode.AppendChild(tmpNode);
        }

        public override void showInterface(object sender, System.EventArgs e)
        {
            ScriptWatchWindow w = new ScriptWatchWindow(this);
            w.Owner = getOwner();
            _ = w.ShowDialog();
            // On cancel the fields keep their old values. On OK the combo values can be read
            // without a null, because the window's OK handler demands a selection in each combo.
            if (w.okPressed)
            {
                shellScript = w.tbShellScript.Text.Trim();
                matchValues = w.tbWatchValue.Text.Trim();
                timeoutMinutes = w.cbTimeout.SelectedValue.ToString();
                intervalMinutes = w.cbInterval.SelectedValue.ToString();
                timeoutState = w.cbTimeoutState.SelectedValue.ToString();
            }
            w.Close();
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
            // Only emptiness is checked here; the timeout and interval strings are not tested for
            // numeric content.
            if (shellScript.Length == 0 || matchValues.Length == 0 || timeoutMinutes.Length == 0 || intervalMinutes.Length == 0 || timeoutState.Length == 0)
            {
                error("Missing information");
                return false;
            }

            return true;


        }
        public override bool checkRight()
        {
            return true;
        }
        /// <summary>
        /// The step reports itself to the base class as neither an output step nor any kind of
        /// input step.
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
