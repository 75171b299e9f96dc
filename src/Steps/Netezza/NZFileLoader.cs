using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;

namespace BRALEVAN.Steps.Netezza
{
    /// <summary>
    /// Output step that loads files into a table. It takes no input arrows of its own kind. Source
    /// steps are found through getSourceArrows, and the settings are kept as flags plus two
    /// editable query templates.
    /// </summary>
    public class NZFileLoader : UserControls.StepItem
    {
        public bool isOnstage;
        public bool isSFTP;
        public bool isLocal;
        public bool enableDeltaLoad;
        public string localDir;
        public string localFilePattern;
        /// <summary>
        /// Placeholder names offered for the templates. mergeQuery also uses $COLUMNS, which is not
        /// in this list.
        /// </summary>
        public string[] variables = new string[] { "$TARGET", "$FILENAME", "$LOGDIR", "$SOURCE", "$KEY_COLUMNS" };
        /// <summary>
        /// The working template starts equal to loadQueryDefault. The default fields keep the
        /// original text so it stays available after the user edits the template.
        /// </summary>
        public string loadQuery = "INSERT INTO $TARGET SELECT * FROM EXTERNAL '$FILENAME' USING (REMOTESOURCE 'JDBC' DELIMITER '|' LOGDIR '$LOGDIR' SkipRows 1)";

        /// <summary>
        /// Merge is delete-then-insert by key. Target rows whose keys appear in $SOURCE are
        /// removed, and all source rows are then inserted, so the statements must keep this order.
        /// </summary>
        public string mergeQuery = @"DELETE FROM $TARGET WHERE ($KEY_COLUMNS) IN (SELECT $KEY_COLUMNS FROM $SOURCE);
INSERT INTO $TARGET($COLUMNS) SELECT $COLUMNS FROM $SOURCE;";

        public string loadQueryDefault = "INSERT INTO $TARGET SELECT * FROM EXTERNAL '$FILENAME' USING (REMOTESOURCE 'JDBC' DELIMITER '|' LOGDIR '$LOGDIR' SkipRows 1)";
        public string mergeQueryDefault = @"DELETE FROM $TARGET WHERE ($KEY_COLUMNS) IN (SELECT $KEY_COLUMNS FROM $SOURCE);
INSERT INTO $TARGET($COLUMNS) SELECT $COLUMNS FROM $SOURCE;";

        /// <summary>
        /// Initializes a new instance of the <see cref="NZFileLoader"/> class using default parameters.
        /// </summary>
        /// <param name="in_canvas">The canvas.</param>
        /// <param name="step_type">Type of the step.</param>
        public NZFileLoader(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NZFileLoader"/> class using an XML file.
        /// </summary>
        /// <param name="in_canvas">The canvas.</param>
        /// <param name="doc">The document.</param>
        /// <param name="stepNode">The step node.</param>
        public NZFileLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
           
        }

        /// <summary>
        /// Initializes the details of the step.
        /// </summary>
        /// <param name="stepDetailNode">The step detail node.</param>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // Every element is required. A step XML missing any of them throws here instead of
            // falling back to the field defaults.
            isOnstage = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isOnstage/text()").Value.ToString());
            isSFTP = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isSFTP/text()").Value.ToString());
            isLocal = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isLocal/text()").Value.ToString());
            enableDeltaLoad = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./enableDeltaLoad/text()").Value.ToString());
            localDir = stepDetailNode["localDir"].InnerText;
            localFilePattern = stepDetailNode["localFilePattern"].InnerText;
            loadQuery = stepDetailNode["loadQuery"].InnerText;
            mergeQuery = stepDetailNode["mergeQuery"].InnerText;
            return true;
        }

        /// <summary>
        /// Updates the step detail.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <param name="stepDetailNode">The step detail node.</param>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Writes the same element names that initStepDetail reads. Renaming one on either side
            // breaks saved steps, and the flags are stored as True/False through bool.ToString.
            stepDetailNode.AppendChild(doc.CreateElement("isOnstage")).InnerText = isOnstage.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isSFTP")).InnerText = isSFTP.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isLocal")).InnerText = isLocal.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("enableDeltaLoad")).InnerText = enableDeltaLoad.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("localDir")).InnerText = localDir;
            stepDetailNode.AppendChild(doc.CreateElement("localFilePattern")).InnerText = localFilePattern;
            stepDetailNode.AppendChild(doc.CreateElement("loadQuery")).InnerText = loadQuery;
            stepDetailNode.AppendChild(doc.CreateElement("mergeQuery")).InnerText = mergeQuery;
        }




        /// <summary>
        /// Shows the interface.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public override void showInterface(object sender, EventArgs e)
        {
            NZFileLoaderWindow nZFileLoaderWindow = new NZFileLoaderWindow(this);
            nZFileLoaderWindow.Owner = this.getOwner();
            nZFileLoaderWindow.ShowDialog();

            // Fields change only on OK. Cancel leaves the step as it was, and the window is closed
            // in either case.
            if (nZFileLoaderWindow.okPressed)
            {
                isOnstage = nZFileLoaderWindow.rbOnstage.IsChecked.GetValueOrDefault();
                isSFTP = nZFileLoaderWindow.rbSFTP.IsChecked.GetValueOrDefault();
                isLocal = nZFileLoaderWindow.rbLocal.IsChecked.GetValueOrDefault();
                enableDeltaLoad = nZFileLoaderWindow.supportsMerge();
                localDir = nZFileLoaderWindow.tbLocalDirectory.Text.Trim();
                localFilePattern = nZFileLoaderWindow.tbLocalFile.Text.Trim();
                // Templates are stored trimmed. An empty template is saved as empty and does not
                // revert to the default.
                loadQuery = nZFileLoaderWindow.tbLoadQueryTemplate.Text.Trim();
                mergeQuery = nZFileLoaderWindow.tbMergeQueryTemplate.Text.Trim();
                // Output columns are rebuilt from the window's list in display order, replacing
                // the previous set entirely.
                outputColumns.Clear();
               
                foreach (UserControls.SmartColumn item in nZFileLoaderWindow.container.lbColumns)
                {
                    outputColumns.Add(item.getColumnMeta());
                }

            }
            nZFileLoaderWindow.Close();
        }



        /// <summary>
        /// Sets the image.
        /// </summary>
        public override void setImage()
        {
            applyStepIcon("flatfile");
        }



        /// <summary>
        /// Checks the middle.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is passed] [the specified step]; otherwise, <c>false</c>.
        /// </returns>
        public override bool checkMiddle()
        {
            // Missing columns are reported through error(), but the method still returns true.
            if (outputColumns.Count == 0)
            {
                error("Missing columns");
            }

            return true;
        }




        /// <summary>
        /// Determines whether this instance is output step.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is output step; otherwise, <c>false</c>.
        /// </returns>
        public override bool isOutputStep()
        {
            return true;
        }





        /// <summary>
        /// Determines whether this instance is input1 step.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is input1 step; otherwise, <c>false</c>.
        /// </returns>
        public override bool isInputStep1()
        {
            return false;
        }

        /// <summary>
        /// Determines whether this instance is input2 step.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is input2 step; otherwise, <c>false</c>.
        /// </returns>
        public override bool isInputStep2()
        {
            return false;
        }

        /// <summary>
        /// Determines whether the step allows more than 2 steps as input.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is input step X]; otherwise, <c>false</c>.
        /// </returns>
        public override bool isInputStepX()
        {
            return false;
        }

        /// <summary>
        /// Gets the meta data.
        /// </summary>
        public override List<MetaData.ColumnMeta> getMetaData()
        {
            return outputColumns;
        }

        /// <summary>
        /// Returns the first Onstage source found among the incoming arrows, or null if there is
        /// none. Callers must handle null.
        /// </summary>
        public Onstage getOnstageStep()
        {
            foreach(StepArrow arrow in getSourceArrows())
            {
                if(arrow.sourceItem is Onstage)
                {
                    return (Onstage)arrow.sourceItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Same rule as getOnstageStep, for an Sftp source.
        /// </summary>
        public Common.Sftp getSftpStep()
        {
            foreach (StepArrow arrow in getSourceArrows())
            {
                if (arrow.sourceItem is Common.Sftp)
                {
                    return (Common.Sftp)arrow.sourceItem;
                }
            }

            return null;
        }
    }
}
