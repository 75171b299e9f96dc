/*
 * Stores the settings of a file-loading step on a designer canvas and keeps them in step with the
 * saved XML and an editing dialog. initStepDetail reads the settings from a step's XML node, and
 * updateStepDetail writes the same element names back. showInterface opens a modal window and
 * copies its values and column list into the fields only when OK was pressed. The step's output
 * metadata is the column list from that window, and three lookups find the first upstream step of
 * a given type through the incoming arrows.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System.Windows.Controls;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.Steps.Common;

namespace BRALEVAN.Steps.Snowflake
{
    public class SnowFileLoader : StepItem
    {
        /// <summary>
        /// Set from the rbOnstage, rbSFTP and rbLocal buttons in the dialog, so together these
        /// three fields say where the files come from.
        /// </summary>
        public bool isOnstage = false;
        public bool isSFTP = false;
        public bool isLocal = false;
        public bool enableDeltaLoad = false;
        public bool isDeleteLocalFile = false;
        public String localDir;
        public String localFilePattern;
        public String stageName = "";
        public String formatName = "";
        /// <summary>
        /// Defaults to true, so a step whose saved XML has no isAutoWatermark element keeps true
        /// when loaded.
        /// </summary>
        public bool isAutoWatermark = true;

        public SnowFileLoader(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {

        }

        public SnowFileLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {

        }

        /// <summary>
        /// The four flag elements and the four text elements are read without a guard. Each value
        /// is the element's own text, taken as it stands.
        /// </summary>
        override public bool initStepDetail(XmlNode stepDetailNode)
        {
            isOnstage = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isOnstage/text()").Value.ToString());
            isSFTP = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isSFTP/text()").Value.ToString());
            isLocal = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isLocal/text()").Value.ToString());
            enableDeltaLoad = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./enableDeltaLoad/text()").Value.ToString());
            // A missing isDeleteLocalFile element throws here and is caught, leaving the field at
            // its current value, which is false on a new instance.
            try
            {
                isDeleteLocalFile = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isDeleteLocalFile/text()").Value.ToString());
            }
            catch { }
            // Same pattern as above: a missing isAutoWatermark element leaves the field at its
            // default of true.
            try
            {
                isAutoWatermark = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isAutoWatermark/text()").Value.ToString());
            }
            catch { }
            localDir = stepDetailNode["localDir"].InnerText;
            localFilePattern = stepDetailNode["localFilePattern"].InnerText;
            stageName = stepDetailNode["stageName"].InnerText;
            formatName = stepDetailNode["formatName"].InnerText;
            return true;
        }

        /// <summary>
        /// Element names match those read by initStepDetail. Booleans are written as "True" or
        /// "False" by bool.ToString. Order does not matter for reading because elements are looked
        /// up by name.
        /// </summary>
        override public void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("isOnstage")).InnerText = isOnstage.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isSFTP")).InnerText = isSFTP.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isLocal")).InnerText = isLocal.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("enableDeltaLoad")).InnerText = enableDeltaLoad.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isDeleteLocalFile")).InnerText = isDeleteLocalFile.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("localDir")).InnerText = localDir;
            stepDetailNode.AppendChild(doc.CreateElement("localFilePattern")).InnerText = localFilePattern;
            stepDetailNode.AppendChild(doc.CreateElement("stageName")).InnerText = stageName;
            stepDetailNode.AppendChild(doc.CreateElement("formatName")).InnerText = formatName;
            stepDetailNode.AppendChild(doc.CreateElement("isAutoWatermark")).InnerText = isAutoWatermark.ToString();
        }

        override public void showInterface(object sender, EventArgs e)
        {
            // ShowDialog blocks until the window closes. If it closes without OK, every field and
            // the column list stay unchanged.
            SnowFileLoaderWindow sflWindow = new SnowFileLoaderWindow(this);
                sflWindow.Owner = getOwner();
                sflWindow.ShowDialog();
                if (sflWindow.okPressed)
                {
                    this.isOnstage = sflWindow.rbOnstage.IsChecked.GetValueOrDefault();
                    this.isSFTP = sflWindow.rbSFTP.IsChecked.GetValueOrDefault();
                    this.isLocal = sflWindow.rbLocal.IsChecked.GetValueOrDefault();
                    this.enableDeltaLoad = sflWindow.supportsMerge();
                    this.isDeleteLocalFile = sflWindow.checkDeleteLoadedFiles.IsChecked.GetValueOrDefault();
                    // The directory and file pattern are trimmed, but the stage and format names
                    // are stored exactly as typed.
                    this.localDir = sflWindow.tbLocalDirectory.Text.Trim();
                    this.localFilePattern =  sflWindow.tbLocalFile.Text.Trim();
                    this.stageName = sflWindow.tbStage.Text;
                    this.formatName = sflWindow.tbFormat.Text;
                    this.isAutoWatermark = sflWindow.isAutoWatermark.IsChecked.GetValueOrDefault();
                    // The old columns are cleared first, so the output becomes exactly the
                    // dialog's column list in its order, with no leftovers from an earlier edit.
                    this.outputColumns.Clear();
                    foreach (SmartColumn sc in sflWindow.container.lbColumns)
                    {
                        this.outputColumns.Add(sc.getColumnMeta());
                    }
                }
                sflWindow.Close();
        }

        override public void setImage()
        {
            applyStepIcon("flatfile");
        }

        /// <summary>
        /// Reports "Missing columns" through error when no output columns are defined, and returns
        /// true in both cases.
        /// </summary>
        override public bool checkMiddle()
        {
            if (this.outputColumns.Count == 0)
            {
                error("Missing columns");
            }
            return true;
        }

        override public bool isOutputStep()
        {
            return true;
        }

        override public bool isInputStep1()
        {
            return false;
        }

        override public bool isInputStep2()
        {
            return false;
        }

        override public bool isInputStepX()
        {
            return false;
        }

        /// <summary>
        /// Returns the same list instance that showInterface clears and refills, not a copy.
        /// </summary>
        override public List<ColumnMeta> getMetaData()
        {
            return outputColumns;
        }

        /// <summary>
        /// Returns the first incoming arrow's source that is an Onstage (or derived) step, or null
        /// if no source arrow has one. getSftpStep and getWriteFileStep below do the same for their
        /// types.
        /// </summary>
        public Onstage getOnstageStep()
        {
            foreach (StepArrow stepArrow in this.getSourceArrows())
            {
                if (stepArrow.sourceItem is Onstage)
                {
                    return (Onstage)stepArrow.sourceItem;
                }
            }
            return null;
        }

        public Sftp getSftpStep()
        {
            foreach (StepArrow stepArrow in this.getSourceArrows())
            {
                if (stepArrow.sourceItem is Sftp)
                {
                    return (Sftp)stepArrow.sourceItem;
                }
            }
            return null;
        }

        public WriteFile getWriteFileStep()
        {
            foreach (StepArrow stepArrow in this.getSourceArrows())
            {
                if (stepArrow.sourceItem is WriteFile)
                {
                    return (WriteFile)stepArrow.sourceItem;
                }
            }
            return null;
        }
    }
}
