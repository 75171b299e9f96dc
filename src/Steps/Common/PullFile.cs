/*
 * Workflow step that holds a destination path and an auto-clean flag. It reads and writes them as
 * child elements of its step-detail XML node and edits them through PullFileWindow. It accepts
 * exactly one source step, which must be an Sftp, RemoteFileScanner or ExportDataFrame step, and
 * reports itself as neither an input nor an output step.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;
using BRALEVAN.Steps.Spark;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Common
{
    public class PullFile : StepItem
    {
        /// <summary>
        /// Hides the base class field of the same name with new, so code typed as StepItem reads
        /// the base field, not this one.
        /// </summary>
        public new bool is_autoclean = false;
        public string destination_path = "";

        public PullFile(Canvas in_canvas, string step_type, int xLocation, int yLocation)
        : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        // constructor used by open layout
        public PullFile(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
        : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // destination_path is required: if the element is absent, the indexer returns null and
            // InnerText throws. is_autoclean is optional and stays false when missing.
            destination_path = stepDetailNode["destination_path"].InnerText;
            try { is_autoclean = GlobalVariables.isTrue(stepDetailNode["is_autoclean"].InnerText); } catch { }
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Writes the same element names that initStepDetail reads, so a saved layout reloads
            // with the same values.
            XmlNode connectionNameNode = stepDetailNode.AppendChild(doc.CreateElement("destination_path")); connectionNameNode.InnerText = destination_path;
            XmlNode is_autoclean_Node = stepDetailNode.AppendChild(doc.CreateElement("is_autoclean")); is_autoclean_Node.InnerText = is_autoclean.ToString();
        }

        public override void showInterface(object sender, EventArgs e)
        {
            PullFileWindow win = new PullFileWindow(this);
            win.Owner = this.getOwner();
            win.ShowDialog();
            // Values are copied back only on OK. The dialog has already rejected a blank path, and
            // the path is stored trimmed.
            if (win.okPressed)
            {
                this.destination_path = win.tbFolderPath.Text.Trim();
                this.is_autoclean = win.checkAutoClean.IsChecked.GetValueOrDefault();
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
                System.Collections.Generic.List<StepArrow> source_arrows = getSourceArrows();
                // Any count other than one, or a source of another type, lands in the catch and is
                // reported with one fixed message.
                if (source_arrows.Count != 1) throw new Exception("Invalid data");
                if (!(source_arrows[0].sourceItem is Sftp) && !(source_arrows[0].sourceItem is RemoteFileScanner) && !(source_arrows[0].sourceItem is ExportDataFrame)) throw new Exception("Invalid configuration, this step requires remote file scanner as source step");
            }
            catch
            {
                error("Invalid source step(s). Required sftp or scanner step");
                return false;
            }

            // Checked after the source, so a step that fails both checks reports only the source
            // error.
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
