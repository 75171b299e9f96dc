using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Step that runs control tests defined in the control test designer. Each test is a
    /// ControlTestStepMeta entry, saved as a controlTestStepMeta node with its id, name, type code
    /// and the Expected and Actual flags.
    /// </summary>
    public class ControlTest : StepItem
    {
        public List<ControlTestStepMeta> controlTestList = new List<ControlTestStepMeta>();

        public ControlTest(Canvas in_canvas, string step_type, int xLocation, int yLocation)
        : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        // constructor used by open layout
        public ControlTest(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
        : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // The flags are read back with isTrue from the bool text that updateStepDetail writes.
            foreach (XmlNode meta in stepDetailNode.SelectNodes("./controlTestStepMeta"))
            {
                controlTestList.Add(new ControlTestStepMeta(meta["controlTestId"].InnerText, meta["controlTestType"].InnerText,
                    meta["controlTestName"].InnerText, meta["isExpected"].InnerText, meta["isActual"].InnerText));
            }
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // MigrationExport finds the step's tests by //controlTestStepMeta/controlTestName.
            foreach (ControlTestStepMeta testMeta in controlTestList)
            {
                XmlNode meta = stepDetailNode.AppendChild(doc.CreateElement("controlTestStepMeta"));
                meta.AppendChild(doc.CreateElement("controlTestId")).InnerText = testMeta.tbTestId.Text;
                meta.AppendChild(doc.CreateElement("controlTestName")).InnerText = testMeta.testName;
                meta.AppendChild(doc.CreateElement("controlTestType")).InnerText = testMeta.testType;
                meta.AppendChild(doc.CreateElement("isExpected")).InnerText = testMeta.isExpected().ToString();
                meta.AppendChild(doc.CreateElement("isActual")).InnerText = testMeta.isActual().ToString();
            }
        }

        /// <summary>
        /// On OK the step's entries are replaced by clones of the window's list, so the step never
        /// shares controls with the window that is about to close. Cancel leaves the step unchanged.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            ControlTestWindow win = new ControlTestWindow(this);
            win.Owner = this.getOwner();
            win.ShowDialog();
            if (win.okPressed)
            {
                controlTestList.Clear();
                foreach (ControlTestStepMeta meta in win.listTests.Items)
                {
                    controlTestList.Add(meta.clone());
                }
                setStepName("Control Tests: " + controlTestList.Count.ToString());
            }
            win.Close();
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
            if (controlTestList.Count == 0)
            {
                error("No control test selected");
                return false;
            }
            // Each test needs Expected or Actual checked.
            foreach (ControlTestStepMeta meta in controlTestList)
            {
                if (!meta.check())
                {
                    error("Control test " + meta.testName + ": check Expected or Actual");
                    return false;
                }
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
