using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml;

namespace BRALEVAN.Steps.Redshift
{
    /// <summary>
    /// Step that copies an exported object from cloud storage into Redshift; it takes no input
    /// arrows and its output columns describe the copied file. The ingestion generator fills its
    /// settings, and CopyIntoRSWindow edits them.
    /// </summary>
    public class CopyIntoRS : StepItem
    {
        /// <summary>
        /// Holds the connection name picked in CopyIntoRSWindow, which lists only the storage
        /// connections of type "AWS S3".
        /// </summary>
        public String connection = "";
        /// <summary>
        /// A literal object path or a $WM{job::stepId} reference to the exporting push step.
        /// </summary>
        public String objectPath = "";
        /// <summary>
        /// Parquet is the default until a saved step or the window overwrites it; the window saves
        /// the text as typed, so other formats pass through unchanged.
        /// </summary>
        public String format = "parquet";
        public String formatOptions = "";
        public String profileName = "";
        public Boolean isIAM = false;

        public CopyIntoRS(System.Windows.Controls.Canvas in_canvas,
                           String step_type,
                           int xLocation,
                           int yLocation) :
                           base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public CopyIntoRS(System.Windows.Controls.Canvas in_canvas,
                               ref XmlDocument doc,
                               XmlNode stepNode) :
                    base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // Each of the six child elements must be present: a missing one makes the indexer
            // return null, and reading InnerText then throws.
            connection = stepDetailNode["connection"].InnerText;
            objectPath = stepDetailNode["objectPath"].InnerText;
            format = stepDetailNode["format"].InnerText;
            formatOptions = stepDetailNode["formatOptions"].InnerText;
            profileName = stepDetailNode["profileName"].InnerText;
            isIAM = GlobalVariables.isTrue(stepDetailNode["isIAM"].InnerText);
            return true;
        }

        /// <summary>
        /// Element names must match those read in initStepDetail. isIAM is written through
        /// bool.ToString, so it is stored as "True" or "False".
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("connection")).InnerText = connection;
            stepDetailNode.AppendChild(doc.CreateElement("objectPath")).InnerText = objectPath;
            stepDetailNode.AppendChild(doc.CreateElement("format")).InnerText = format;
            stepDetailNode.AppendChild(doc.CreateElement("formatOptions")).InnerText = formatOptions;
            stepDetailNode.AppendChild(doc.CreateElement("profileName")).InnerText = profileName;
            stepDetailNode.AppendChild(doc.CreateElement("isIAM")).InnerText = isIAM.ToString();
        }

        public override void showInterface(object sender, EventArgs e)
        {
            CopyIntoRSWindow window = new CopyIntoRSWindow(this);
            window.Owner = this.getOwner();
            window.ShowDialog();

            if (window.okPressed == true)
            {
                // Values are copied back only after Save. Cancel leaves every field and the
                // columns as they were.
                connection = GlobalVariables.getSelectedComboValue(window.cbConnection);
                objectPath = window.tbObjectPath.Text.Trim();
                format = window.tbFormat.Text.Trim();
                formatOptions = window.tbFormatOptions.Text.Trim();
                profileName = window.tbProfileName.Text.Trim();
                isIAM = window.rbIAM.IsChecked.GetValueOrDefault();

                // The columns are rebuilt from the window's list, so a column removed there is
                // also dropped from the step.
                outputColumns.Clear();
                foreach (SmartColumn col in window.container.lbColumns)
                {
                    outputColumns.Add(col.getColumnMeta());
                }
            }

            // Closed after both Save and Cancel, since the window only hides itself.
            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon("flatfile");
        }

        public override Boolean checkMiddle()
        {
            // Reports the missing columns but still returns true, so validation does not fail on
            // it.
            if (outputColumns.Count == 0)
            {
                error("Missing columns");
            }

            return true;
        }

        public override Boolean isOutputStep()
        {
            return true;
        }

        public override Boolean isInputStep1()
        {
            return false;
        }

        public override Boolean isInputStep2()
        {
            return false;
        }

        public override Boolean isInputStepX()
        {
            return false;
        }

        /// <summary>
        /// Returns the step's own list, not a copy, so a caller that edits it changes the step's
        /// columns.
        /// </summary>
        public override List<BRALEVAN.MetaData.ColumnMeta> getMetaData()
        {
            return outputColumns;
        }
    }
}
