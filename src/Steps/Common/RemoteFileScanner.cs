/*
 * Workflow step that holds a connection name, a scan key and watermark settings. Its four settings
 * round-trip through the step-detail XML node and are edited in RemoteFileScannerWindow.
 * showInterface fills in a default watermark name before and after the dialog, so the name is
 * never blank once the dialog has been used. checkMiddle requires the key, the connection and that
 * name.
 */
using BRALEVAN.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Common
{
    public class RemoteFileScanner : StepItem
    {
        /// <summary>
        /// Saved and edited here but not read by checkMiddle, so a watermark name is required even
        /// when this is false.
        /// </summary>
        public bool use_watermark = false;

        public string scan_key = "";
        public string connection_name = "";
        public string watermark_name = "";

        public RemoteFileScanner(Canvas in_canvas, string step_type, int xLocation, int yLocation)
        : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        // constructor used by open layout
        public RemoteFileScanner(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
        : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // All four elements are required; a missing one makes the indexer return null and
            // InnerText throw.
            scan_key = stepDetailNode["scan_key"].InnerText;
            connection_name = stepDetailNode["connection_name"].InnerText;
            use_watermark = GlobalVariables.isTrue(stepDetailNode["use_watermark"].InnerText);
            watermark_name = stepDetailNode["watermark_name"].InnerText;
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            XmlNode connectionNameNode = stepDetailNode.AppendChild(doc.CreateElement("connection_name")); connectionNameNode.InnerText = connection_name;
            XmlNode scanKeyNode = stepDetailNode.AppendChild(doc.CreateElement("scan_key")); scanKeyNode.InnerText = scan_key;
            XmlNode useWatermarkNode = stepDetailNode.AppendChild(doc.CreateElement("use_watermark")); useWatermarkNode.InnerText = use_watermark.ToString();
            XmlNode watermarkNameNode = stepDetailNode.AppendChild(doc.CreateElement("watermark_name")); watermarkNameNode.InnerText = watermark_name;
        }

        public override void showInterface(object sender, EventArgs e)
        {
            // Builds a default from the job name, the step type's proper name and the step ID,
            // joined with dots and upper-cased. For example, job "daily", name "RemoteFileScanner"
            // and ID 4 give "DAILY.REMOTEFILESCANNER.4". This runs first so the dialog shows the
            // default.
            if (watermark_name.Trim().Length == 0) { watermark_name = getJobWindow().jobItem.jobName + "." + GlobalVariables.getProperName(stepType, false) + "." + getStepID(); watermark_name = watermark_name.ToUpper().Trim(); }

            RemoteFileScannerWindow win = new RemoteFileScannerWindow(this);
            win.Owner = this.getOwner();
            win.ShowDialog();
            if (win.okPressed)
            {
                this.connection_name = win.cbConnection.SelectedValue.ToString();
                this.scan_key = win.tbScanKey.Text.Trim();
                this.use_watermark = win.checkUseWatermark.IsChecked.GetValueOrDefault();
                // The watermark name is taken untrimmed, so a name made only of spaces is replaced
                // by the default below.
                this.watermark_name = win.tbWatermarkName.Text;
            }
            win.Close();

            // prevent empty watermark name
            if (watermark_name.Trim().Length == 0) { watermark_name = getJobWindow().jobItem.jobName + "." + GlobalVariables.getProperName(stepType, false) + "." + getStepID(); watermark_name = watermark_name.ToUpper().Trim(); }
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
            // All three strings must pass GlobalVariables.isNullOrEmpty, and one message covers a
            // failure of any of them.
            if (GlobalVariables.isNullOrEmpty(scan_key) || GlobalVariables.isNullOrEmpty(connection_name) || GlobalVariables.isNullOrEmpty(watermark_name))
            {
                error("Invalid value for scan key or connection name or watermark name");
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
