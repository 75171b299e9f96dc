/*
 * Step item for a synchronization step with a single setting, a permissive flag, which is read
 * from and written to the step's XML detail node and edited through SyncWindow. All input and
 * output flags are false, and all three checks pass unconditionally.
 */
using BRALEVAN.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Common
{
    public class Sync : StepItem
    {
        public Boolean permissive = false;

        public Sync(Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation) { }

        public Sync(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode) { }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            XmlNode node = stepDetailNode.SelectSingleNode("./permissive/text()");
            // A missing permissive text node leaves the flag false; otherwise the trimmed text is
            // matched against "true".
            permissive = (node != null && GlobalVariables.match(node.Value.ToString().Trim(), "true"));

            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // syncType is always written as Normal; initStepDetail does not read it back.
            XmlNode node = doc.CreateElement("syncType");
            node.InnerText = "Normal";
            stepDetailNode.AppendChild(node);

            node = doc.CreateElement("permissive");
            // Written in lowercase, matching the "true" that initStepDetail compares against.
            node.InnerText = (permissive)?"true":"false";
            stepDetailNode.AppendChild(node);
        }

        public override void showInterface(object sender, EventArgs e)
        {
            SyncWindow win = new SyncWindow(this);
            win.Owner = getOwner();
            win.ShowDialog();
                
            if (win.okPressed)
            {
                // The flag changes only when OK was pressed. IsChecked is a nullable bool, so an
                // indeterminate checkbox counts as false.
                permissive = win.chkPermissive.IsChecked == true;
            }
            
            // The dialog hides itself on both OK and Cancel, so it is closed here after its
            // checkbox has been read.
            win.Close();
        }

        public override void setImage()
        {
            applyStepIcon(stepType);
        }

        public override Boolean checkLeft()
        {
            return true;
        }

        public override Boolean checkMiddle()
        {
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
