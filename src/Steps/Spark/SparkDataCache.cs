/*
 * Pipeline step holding a Spark storage level for its input, kept as one string that defaults to
 * DISK_ONLY. The level is saved to and restored from a storageLevel element in the step's XML
 * detail. showInterface requires input columns, opens SparkDataCacheWindow, takes the selected
 * level on OK and then passes the input columns through to the output.
 */
using BRALEVAN.UserControls;
using System;
using System.Xml;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Spark
{
    public class SparkDataCache : StepItem
    {
        public string storageLevel = "DISK_ONLY";

        public SparkDataCache(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public SparkDataCache(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                // If the element is missing, the exception is caught and the current level stays;
                // true is returned either way.
                storageLevel = stepDetailNode["storageLevel"].InnerText;
            }
            catch { }

            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            try
            {
                stepDetailNode.AppendChild((XmlNode)doc.CreateElement("storageLevel")).InnerText = storageLevel;
            }
            catch { }
        }

        public override void showInterface(object sender, EventArgs e)
        {
            // Without columns on the first input arrow the dialog does not open and nothing
            // changes.
            if (getArrowInput1().Count < 1)
            {
                System.Windows.MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }

            copyArrowToInput();
            SparkDataCacheWindow window = new SparkDataCacheWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                storageLevel = GlobalVariables.getSelectedComboValue(window.cbStorageLevel);
            }

            window.Close();

            // Runs after the dialog whether or not OK was pressed, so the output columns match the
            // input.
            copyInputToOutput();
        }

        public override void setImage()
        {
            applyStepIcon("SparkDataCache");
        }

        public override bool checkMiddle()
        {
            return true;
        }

        public override bool isOutputStep()
        {
            return true;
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
