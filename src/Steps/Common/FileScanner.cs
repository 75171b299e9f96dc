using BRALEVAN.UserControls;
using System;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Step that runs a shell scan command on the server to find new files, optionally tracking
    /// progress with a named watermark. PushFile accepts it as its source.
    /// </summary>
    public class FileScanner : StepItem
    {
        /// <summary>
        /// These defaults apply to a new step. initStepDetail overwrites them all when a layout is
        /// opened.
        /// </summary>
        public bool use_watermark = false;
        public bool useIgnoreFeature = false;

        public string scan_command = "";
        public string connection = "";
        public string sql = "";
        /// <summary>
        /// Name of the checked radio button in FileScannerWindow, e.g. "rbEndsWith".
        /// </summary>
        public string scanType = "rbEndsWith";
        public string watermark_name = "";

        public FileScanner(Canvas in_canvas, string step_type, int xLocation, int yLocation)
        : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        // constructor used by open layout
        public FileScanner(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
        : base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>
        /// All elements are required; a layout missing any of them throws on load.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            scan_command = stepDetailNode["scan_command"].InnerText;
            connection = stepDetailNode["connection"].InnerText;
            sql = stepDetailNode["sql"].InnerText;
            scanType = stepDetailNode["scanType"].InnerText;
            use_watermark = GlobalVariables.isTrue(stepDetailNode["use_watermark"].InnerText);
            useIgnoreFeature = GlobalVariables.isTrue(stepDetailNode["useIgnoreFeature"].InnerText);
            watermark_name = stepDetailNode["watermark_name"].InnerText;
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("scan_command")).InnerText = scan_command;
            stepDetailNode.AppendChild(doc.CreateElement("connection")).InnerText = connection;
            stepDetailNode.AppendChild(doc.CreateElement("sql")).InnerText = sql;
            stepDetailNode.AppendChild(doc.CreateElement("scanType")).InnerText = scanType;
            // The bools are written as "True" or "False" and read back with isTrue.
            stepDetailNode.AppendChild(doc.CreateElement("use_watermark")).InnerText = use_watermark.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("useIgnoreFeature")).InnerText = useIgnoreFeature.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("watermark_name")).InnerText = watermark_name;
        }

        /// <summary>
        /// The default name is set before the window opens, so the window shows it. It is set again
        /// afterwards, because the user may clear it. For example, job "daily" gives "DAILY.", then
        /// the proper step type name, then "." and the step ID, all in upper case.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            // Same default watermark name as RemoteFileScanner: job.steptype.stepID in upper case.
            if (watermark_name.Trim().Length == 0) { watermark_name = getJobWindow().jobItem.jobName + "." + GlobalVariables.getProperName(stepType, false) + "." + getStepID(); watermark_name = watermark_name.ToUpper().Trim(); }

            FileScannerWindow win = new FileScannerWindow(this);
            win.Owner = this.getOwner();
            win.ShowDialog();
            if (win.okPressed)
            {
                // The scan command is trimmed. The watermark name is taken as typed, but an
                // all-blank name is replaced below.
                this.scan_command = win.tbScanCommand.Text.Trim();
                this.use_watermark = win.checkUseWatermark.IsChecked.GetValueOrDefault();
                this.watermark_name = win.tbWatermarkName.Text;
                this.useIgnoreFeature = win.checkIgnoreFeature.IsChecked.GetValueOrDefault();
                this.connection = GlobalVariables.getSelectedComboConnectionName(win.cbConnection);
                this.sql = win.tbQuery.Text;
                // The buttons are tested in this order. If none is checked, the type is
                // rbEndsWith.
                if (win.rbMatches.IsChecked == true) this.scanType = "rbMatches";
                else if (win.rbContains.IsChecked == true) this.scanType = "rbContains";
                else if (win.rbStartsWith.IsChecked == true) this.scanType = "rbStartsWith";
                else this.scanType = "rbEndsWith";
            }
            // The window is closed only after its controls have been read.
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
            // Only the scan command and watermark name are required here. Connection and sql are
            // not checked.
            if (GlobalVariables.isNullOrEmpty(scan_command) || GlobalVariables.isNullOrEmpty(watermark_name))
            {
                error("Invalid value for scan command or watermark name");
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
