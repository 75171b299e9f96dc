using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;
using System;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Step that runs one control test defined in the control test designer. It stores the test id
    /// with its name and type code in a controlTestStepMeta node.
    /// </summary>
    public class ControlTest : StepItem
    {
        public string control_test_id = "-1";
        public string control_test_nm = "";
        public string control_test_type_cd = "";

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
            XmlNode meta = stepDetailNode["controlTestStepMeta"];
            control_test_id = meta["controlTestId"].InnerText;
            control_test_nm = meta["controlTestName"].InnerText;
            control_test_type_cd = meta["controlTestType"].InnerText;
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // MigrationExport finds the step's test by //controlTestStepMeta/controlTestName.
            XmlNode meta = stepDetailNode.AppendChild(doc.CreateElement("controlTestStepMeta"));
            meta.AppendChild(doc.CreateElement("controlTestId")).InnerText = control_test_id;
            meta.AppendChild(doc.CreateElement("controlTestName")).InnerText = control_test_nm;
            meta.AppendChild(doc.CreateElement("controlTestType")).InnerText = control_test_type_cd;
        }

        /// <summary>
        /// Opens the designer in selection mode on the current test; Ok there requires a selected
        /// test, which becomes this step's test. Cancel leaves the step unchanged.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            ControlTestDesigner win = new ControlTestDesigner(control_test_id);
            win.Owner = this.getOwner();
            win.ShowDialog();
            if (win.okPressed && win.lbControlTests.SelectedItem is ControlTestRow row)
            {
                this.control_test_id = row.test_id;
                this.control_test_nm = row.tbTestName.Text;
                this.control_test_type_cd = row.tbTestType.Text;
                setStepName(control_test_nm);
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
            if (GlobalVariables.isNullOrEmpty(control_test_id) || GlobalVariables.match(control_test_id, "-1"))
            {
                error("No control test selected");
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
