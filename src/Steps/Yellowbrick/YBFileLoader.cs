/*
 * Holds the settings of a flat-file load step: where the file comes from (an upstream Onstage or
 * Sftp step, or a local directory and pattern), the load command text, the isDeleteLocalFile flag
 * and the output columns. initStepDetail reads these from the step's XML, and updateStepDetail
 * writes them back under the same element names. showInterface opens YBFileLoaderWindow, which
 * sets itself up from these fields and the upstream steps, and on OK copies the dialog's choices
 * and columns back here. getOnstageStep and getSftpStep search the incoming arrows for the
 * upstream source.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using System.Xml;
using BRALEVAN.Steps.Common;


namespace BRALEVAN.Steps.Yellowbrick
{
    public class YBFileLoader : StepItem
    {

        /// <summary>
        /// The three source flags take the state of the dialog's radio buttons when OK was pressed.
        /// enableDeltaLoad is not chosen directly: it is true when any column was marked as a key.
        /// </summary>
        public bool isOnstage = false;
        public bool isSFTP = false;
        public bool isLocal = false;
        public bool enableDeltaLoad = false;
        public bool isDeleteLocalFile = false;
        public string ybLoadCommand = "";
        public string localDir;
        public string localFilePattern;

        public YBFileLoader(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {


        }
        public YBFileLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {

        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // isOnstage, isSFTP, isLocal and enableDeltaLoad must each be present with a text
            // node, because a missing element makes SelectSingleNode return null and the .Value
            // call throw.
            isOnstage = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isOnstage/text()").Value.ToString());
            isSFTP = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isSFTP/text()").Value.ToString());
            isLocal = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isLocal/text()").Value.ToString());
            enableDeltaLoad = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./enableDeltaLoad/text()").Value.ToString());
            // isDeleteLocalFile is optional: if its element is missing, the exception is swallowed
            // and the field keeps its current value, which is false for a fresh step.
            try
            {
                isDeleteLocalFile = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isDeleteLocalFile/text()").Value.ToString());
            }
            catch { }
            // localDir, localFilePattern and ybLoadCommand are required, because the XmlNode
            // indexer returns null for a missing child and InnerText then throws.
            localDir = stepDetailNode["localDir"].InnerText;
            localFilePattern = stepDetailNode["localFilePattern"].InnerText;
            ybLoadCommand = stepDetailNode["ybLoadCommand"].InnerText;
            return true;
        }
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Booleans are written as True or False by bool.ToString, and initStepDetail reads
            // them back through GlobalVariables.isTrue, so the element names here must match the
            // ones read there.
            stepDetailNode.AppendChild(doc.CreateElement("isOnstage")).InnerText = isOnstage.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isSFTP")).InnerText = isSFTP.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isLocal")).InnerText = isLocal.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("enableDeltaLoad")).InnerText = enableDeltaLoad.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isDeleteLocalFile")).InnerText = isDeleteLocalFile.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("localDir")).InnerText = localDir;
            stepDetailNode.AppendChild(doc.CreateElement("localFilePattern")).InnerText = localFilePattern;
            stepDetailNode.AppendChild(doc.CreateElement("ybLoadCommand")).InnerText = ybLoadCommand;
        }


        public override void showInterface(Object sender, EventArgs e)
        {
            // An empty command is seeded from the job's $LOAD_COMMAND argument before the dialog
            // opens, because the window fills its text box from this field. The seeded value stays
            // on the step even if the dialog is cancelled.
            if (GlobalVariables.isNullOrEmpty(this.ybLoadCommand))
            {
                ybLoadCommand = getJobWindow().configArg.getArgValue("$LOAD_COMMAND");
            }
            YBFileLoaderWindow win = new YBFileLoaderWindow(this);
            win.Owner = getOwner();
            win.ShowDialog();
            // The dialog hides rather than closes on OK or Cancel, so its controls can still be
            // read here; Close follows once they have been copied.
            if (win.okPressed == true)
            {
                this.isOnstage = win.rbOnstage.IsChecked.GetValueOrDefault();
                this.isSFTP = win.rbSFTP.IsChecked.GetValueOrDefault();
                this.isLocal = win.rbLocal.IsChecked.GetValueOrDefault();
                this.enableDeltaLoad = win.supportsMerge();
                this.isDeleteLocalFile = win.checkDeleteLoadedFiles.IsChecked.GetValueOrDefault();
                localDir = win.tbLocalDirectory.Text.Trim();
                localFilePattern = win.tbLocalFile.Text.Trim();
                // The command is stored untrimmed, unlike the directory and pattern.
                this.ybLoadCommand = win.tbYbLoadCommand.Text;
                // Output columns are rebuilt from the dialog's column list in its order, replacing
                // the previous set.
                this.outputColumns.Clear();
                foreach (SmartColumn column in win.container.lbColumns)
                {
                    outputColumns.Add(column.getColumnMeta());
                }
            }
            win.Close();
        }


        public override void setImage()
        {
            applyStepIcon("flatfile");

        }

        public override bool checkMiddle()
        {
            // Returns true even when it reports the missing-columns error.
            if (outputColumns.Count == 0)
            {
                error("Missing columns");
            }
            return true;
        }

        /// <summary>
        /// Acts only as an output step; all three input-role checks return false.
        /// </summary>
        public override bool isOutputStep()
        {
            return true;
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
        public override List<ColumnMeta> getMetaData()
        {
            return outputColumns;
        }


        /// <summary>
        /// Returns the first upstream step, in getSourceArrows order, that is an Onstage, or null
        /// when none feeds this step. getSftpStep does the same for Sftp. The dialog uses both to
        /// decide which source option to lock in.
        /// </summary>
        public Onstage getOnstageStep()
        {
            foreach (StepArrow arrow in this.getSourceArrows())
            {
                if (arrow.sourceItem is Onstage) { return (Onstage)arrow.sourceItem; }
            }
            return null;
        }

        public Sftp getSftpStep()
        {
            foreach (StepArrow arrow in this.getSourceArrows())
            {
                if (arrow.sourceItem is Sftp) { return (Sftp)arrow.sourceItem; }
            }
            return null;
        }

    }
}
