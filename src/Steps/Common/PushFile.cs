/*
 * Workflow step that sends files to a named connection and destination path, optionally with flag
 * files. Its six settings round-trip through child elements of the step-detail XML node and are
 * edited in PushFileWindow. checkMiddle demands exactly one source step of an accepted type, a
 * connection and a path.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.Steps.Pipeline;
using BRALEVAN.Steps.Spark;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Common
{
    public class PushFile : StepItem
    {
        public string connection_name = "";
        public string destination_path = "";
        /// <summary>
        /// Hides the base class field of the same name with new, as in PullFile.
        /// </summary>
        public new bool is_autoclean = false;

        /// <summary>
        /// Whether flag files are sent at all; off by default.
        /// </summary>
        public bool sendFlag = false;
        /// <summary>
        /// When flags are sent, true means one flag file with a static name, and false means one
        /// flag per file, named through $file. PushFileWindow enforces that pairing.
        /// </summary>
        public bool send1Flag = true;

        /// <summary>
        /// The default name contains $file, which fits the N-flag mode; one-flag mode needs a name
        /// without it.
        /// </summary>
        public string flagFileName = "$file.flag";

        public PushFile(Canvas in_canvas, string step_type, int xLocation, int yLocation)
        : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        // constructor used by open layout
        public PushFile(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
        : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // These three elements are required; a missing one makes the indexer return null and
            // InnerText throw.
            connection_name = stepDetailNode["connection_name"].InnerText;
            destination_path = stepDetailNode["destination_path"].InnerText;
            is_autoclean = GlobalVariables.isTrue(stepDetailNode["is_autoclean"].InnerText);
            // The flag settings are read inside one try, so the first missing element stops the
            // rest. For example, if flagFileName is absent, sendFlag and send1Flag also keep their
            // defaults of false and true.
            try
            {
                flagFileName = stepDetailNode["flagFileName"].InnerText;
                sendFlag = GlobalVariables.isTrue(stepDetailNode["sendFlag"].InnerText);
                send1Flag = GlobalVariables.isTrue(stepDetailNode["send1Flag"].InnerText);
            }
            catch { }
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            XmlNode connectionNameNode = stepDetailNode.AppendChild(doc.CreateElement("connection_name")); connectionNameNode.InnerText = connection_name;
            XmlNode destination_path_node = stepDetailNode.AppendChild(doc.CreateElement("destination_path")); destination_path_node.InnerText = destination_path;
            XmlNode is_autoclean_Node = stepDetailNode.AppendChild(doc.CreateElement("is_autoclean")); is_autoclean_Node.InnerText = is_autoclean.ToString();

            // All six elements are always written, so a layout saved here has every element the
            // reader looks for.
            XmlNode flagFileNameNode = stepDetailNode.AppendChild(doc.CreateElement("flagFileName")); flagFileNameNode.InnerText = flagFileName.ToString();
            XmlNode sendFlagNode = stepDetailNode.AppendChild(doc.CreateElement("sendFlag")); sendFlagNode.InnerText = sendFlag.ToString();
            XmlNode send1FlagNode = stepDetailNode.AppendChild(doc.CreateElement("send1Flag")); send1FlagNode.InnerText = send1Flag.ToString();
        }

        public override void showInterface(object sender, EventArgs e)
        {
            PushFileWindow win = new PushFileWindow(this);
            win.Owner = this.getOwner();
            win.ShowDialog();
            if (win.okPressed)
            {
                // Save sets okPressed only when a connection is selected, so SelectedValue holds
                // one of the loaded names.
                this.connection_name = win.cbConnection.SelectedValue.ToString();
                this.destination_path = win.tbFolderPath.Text.Trim();
                this.is_autoclean = win.checkAutoClean.IsChecked.GetValueOrDefault();

                this.sendFlag = win.cbFlag.IsChecked.GetValueOrDefault();
                this.send1Flag = win.cb1Flag.IsChecked.GetValueOrDefault();
                // The flag name is stored untrimmed, unlike the path.
                this.flagFileName = win.tbFlagFileName.Text;
            }
            // Closed here because the dialog only hides itself.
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
            // required input source step(s)
            try
            {
                List<StepArrow> src_arrows = getSourceArrows();
                if (src_arrows.Count != 1) throw new Exception("Invalid data");
                // Accepted sources are Sftp, FileScanner, WriteFile, ExportDataFrame and
                // JdbcTargetParquet; the exception text names a rejected source.
                if (!(src_arrows[0].sourceItem is Sftp) && !(src_arrows[0].sourceItem is FileScanner) && !(src_arrows[0].sourceItem is WriteFile) && !(src_arrows[0].sourceItem is ExportDataFrame) && !(src_arrows[0].sourceItem is JdbcTargetParquet)) throw new Exception("Invalid data: " + src_arrows[0].sourceItem.ToString());
            }
            catch (Exception ex)
            {
                // The exception, including that source name, is shown in a message box before the
                // step's own error is set.
                MaestroMessageBox.Show("Error", ex, owner: null);
                error("Invalid source step(s). Required sftp or scanner step");
                return false;
            }

            // These are length checks only, so a value made of spaces would pass; the dialog does
            // store the path trimmed.
            if (this.connection_name.Length == 0)
            {
                error("Connection name is empty");
                return false;
            }

            if (destination_path.Length == 0)
            {
                error("Destination is empty");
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
