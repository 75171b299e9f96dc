/*
 * Holds the settings of an output step whose copy command text is written for Redshift: source
 * mode flags, a local directory and file pattern, and upload, copy and delete command texts.
 * initStepDetail and updateStepDetail move these settings between the fields and the child
 * elements of the step's XML detail node, using the same element names in both directions.
 * showInterface opens RSFileLoaderWindow modally and copies its control values back only when OK
 * was pressed, rebuilding outputColumns from the window's column list. getOnstageStep and
 * getSftpStep search the incoming arrows for a feeding Onstage or Sftp step.
 */
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Xml;

namespace BRALEVAN.Steps.Redshift
{
    public class RSFileLoader : StepItem
    {
        /// <summary>
        /// Source mode flags, set from three radio buttons in the window when OK is pressed.
        /// </summary>
        public Boolean isOnstage = false;
        public Boolean isSFTP = false;
        public Boolean isLocal = false;
        /// <summary>
        /// Taken from window.supportsMerge() rather than read directly from a control.
        /// </summary>
        public Boolean enableDeltaLoad = false;
        public Boolean isDeleteLocalFile = false;
        public String localDir;
        public String localFilePattern;
        /// <summary>
        /// Starting text for a copy command, made of $-prefixed placeholder tokens and commented
        /// notes on the options an onstage source needs.
        /// </summary>
        public String copyCommandTemplate = "copy $TARGET\r\nfrom 's3://$AWS_BUCKET/integrator/$GUID/$FILENAME'\r\n\r\n---------------------- Credential referenced variables\r\naccess_key_id '$aws_access_key_id'\r\nsecret_access_key '$aws_secret_access_key'\r\n\r\n---------------------- Add/modify options below as required\r\n---------------------- If source is onstage step you must include options ignoreheader 1 and delimiter '|'\r\nignoreheader 1\r\ndelimiter '|'\r\n\r\n/* ---------------------- Reference\r\nhttps://docs.aws.amazon.com/redshift/latest/dg/r_COPY-alphabetical-parm-list.html\r\n*/\r\n";
        /// <summary>
        /// These three stay empty until initStepDetail or an OK in showInterface fills them.
        /// </summary>
        public String copyCommand = "";
        public String uploadCommand = "";
        public String deleteCommand = "";

        public RSFileLoader(System.Windows.Controls.Canvas in_canvas,
                           String step_type,
                           int xLocation,
                           int yLocation) :
                           base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public RSFileLoader(System.Windows.Controls.Canvas in_canvas,
                               ref XmlDocument doc,
                               XmlNode stepNode) :
                    base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>
        /// Reads the values that updateStepDetail writes. A missing isOnstage, isSFTP, isLocal or
        /// enableDeltaLoad element makes SelectSingleNode return null, and the .Value call then
        /// throws out of this method.
        /// </summary>
        public override bool initStepDetail(System.Xml.XmlNode stepDetailNode)
        {
            isOnstage = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isOnstage/text()").Value.ToString());
            isSFTP = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isSFTP/text()").Value.ToString());
            isLocal = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isLocal/text()").Value.ToString());
            enableDeltaLoad = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./enableDeltaLoad/text()").Value.ToString());
            // isDeleteLocalFile is the only optional flag: if its element is absent, the exception
            // is swallowed and the field keeps its current value.
            try
            {
                isDeleteLocalFile = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isDeleteLocalFile/text()").Value.ToString());
            }
            catch
            {
            }

            // The element indexer returns null for a missing child, so each of these five elements
            // must exist or InnerText throws.
            localDir = stepDetailNode["localDir"].InnerText;
            localFilePattern = stepDetailNode["localFilePattern"].InnerText;
            uploadCommand = stepDetailNode["uploadCommand"].InnerText;
            copyCommand = stepDetailNode["copyCommand"].InnerText;
            deleteCommand = stepDetailNode["deleteCommand"].InnerText;

            return true;
        }

        /// <summary>
        /// Appends one child element per field. Booleans are written as bool.ToString() text and
        /// read back through GlobalVariables.isTrue.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("isOnstage")).InnerText = isOnstage.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isSFTP")).InnerText = isSFTP.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isLocal")).InnerText = isLocal.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("enableDeltaLoad")).InnerText = enableDeltaLoad.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isDeleteLocalFile")).InnerText = isDeleteLocalFile.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("localDir")).InnerText = localDir;
            stepDetailNode.AppendChild(doc.CreateElement("localFilePattern")).InnerText = localFilePattern;
            stepDetailNode.AppendChild(doc.CreateElement("uploadCommand")).InnerText = uploadCommand;
            stepDetailNode.AppendChild(doc.CreateElement("copyCommand")).InnerText = copyCommand;
            stepDetailNode.AppendChild(doc.CreateElement("deleteCommand")).InnerText = deleteCommand;
        }

        /// <summary>
        /// The window is modal, so the fields are read only after the user closes it. Cancel leaves
        /// every field unchanged.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            RSFileLoaderWindow window = new RSFileLoaderWindow(this);
            window.Owner = this.getOwner();
            window.ShowDialog();

            if (window.okPressed == true)
            {
                // The values are trimmed so that stray whitespace typed into the command boxes is
                // not stored.
                this.isOnstage= window.rbOnstage.IsChecked.GetValueOrDefault();
                this.isSFTP= window.rbSFTP.IsChecked.GetValueOrDefault();
                this.isLocal = window.rbLocal.IsChecked.GetValueOrDefault();
                enableDeltaLoad = window.supportsMerge();
                this.isDeleteLocalFile = window.checkDeleteLoadedFiles.IsChecked.GetValueOrDefault();
                this.localDir = window.tbLocalDirectory.Text.Trim();
                this.localFilePattern = window.tbLocalFile.Text.Trim();
                this.uploadCommand = window.tbUploadCommand.Text.Trim();
                this.deleteCommand= window.tbDeleteCommand.Text.Trim();
                this.copyCommand = window.tbCopyCommand.Text.Trim();

                // outputColumns is replaced, not merged: for example, two columns before and three
                // in the window leave exactly those three.
                outputColumns.Clear();
                foreach (SmartColumn col in window.container.lbColumns)
                {
                    outputColumns.Add(col.getColumnMeta());
                }
            }

            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon("flatfile");
        }

        /// <summary>
        /// Reports "Missing columns" through error when no output columns exist, but returns true
        /// in both cases.
        /// </summary>
        public override Boolean checkMiddle()
        {
            if (outputColumns.Count == 0)
            {
                error("Missing columns");
            }
      
            return true;
        }

        /// <summary>
        /// The step is an output end only and accepts no input through the input 1, 2 or X roles.
        /// </summary>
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

        public override List<BRALEVAN.MetaData.ColumnMeta> getMetaData()
        {
            return outputColumns;
        }

        /// <summary>
        /// Returns the source of the first incoming arrow that is an Onstage step, or null if none
        /// is.
        /// </summary>
        public Onstage getOnstageStep()
        {
            foreach (StepArrow arw in this.getSourceArrows())
            {
                if (arw.sourceItem is Onstage)
                {
                    return (Onstage)arw.sourceItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as getOnstageStep, for an Sftp source.
        /// </summary>
        public Steps.Common.Sftp getSftpStep()
        {
            foreach (StepArrow arw in this.getSourceArrows())
            {
                if (arw.sourceItem is Steps.Common.Sftp)
                {
                    return (Steps.Common.Sftp)arw.sourceItem;
                }
            }
            return null;
        }
    }
}
