/*
 * Holds the settings of a warehouse step that loads a flat file through an external table. The
 * settings are the source kind (Onstage, Sftp or local), the local directory and file pattern, the
 * stage and format names, the load options and a flag to delete loaded files. initStepDetail reads
 * them from the step's XML detail node, and updateStepDetail writes them back as child elements
 * with the same names, so the two lists must change together. showInterface opens
 * SQLFileLoaderWindow; only when OK was pressed does it copy the dialog's controls into these
 * fields and rebuild outputColumns from the dialog's column list. The upstream Onstage or Sftp
 * step is found through the incoming arrows.
 */
using System;
using System.Xml;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using System.Windows.Media.Media3D;

namespace BRALEVAN.Steps.SQLWarehouse
{
    public class SQLFileLoader : StepItem
    {
        public string stageName = "";
        public string formatName = "";
        public bool isOnstage = false;
        public bool isSFTP = false;
        public bool isLocal = false;
        public bool enableDeltaLoad = false;
        public bool isDeleteLocalFile = false;
        public string localDir;
        public string localFilePattern;

        /// <summary>
        /// Reference template shown in the dialog's tbLoadSyntax box; neither XML method touches it
        /// and showInterface does not copy the box back, so edits to it are not kept.
        /// </summary>
        public string loadSyntax =
@"
CREATE EXTERNAL TABLE <schema>.<ext_table> (
    column_1 data_type,
    column_2 data_type,
    .
    .
    column_n data_type
)
WITH
(
    --Load options
    LOCATION='$PREFIX' --do not modify
    ,DATA_SOURCE = $DATASOURCE --do not modify
    ,FILE_FORMAT = $FORMAT --do not modify
    ,REJECT_TYPE = VALUE
    ,REJECT_VALUE = 0
)
";
        /// <summary>
        /// Default body of the WITH clause; initStepDetail replaces it with the saved text and
        /// showInterface replaces it with the dialog's trimmed text.
        /// </summary>
        public string loadOption =
@"LOCATION='$PREFIX'
,DATA_SOURCE = $DATASOURCE
,FILE_FORMAT = $FORMAT
,REJECT_TYPE = VALUE
,REJECT_VALUE = 0";

        public SQLFileLoader(Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {
        }
        public SQLFileLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {
        }
        /// <summary>
        /// The four flags go through SelectSingleNode(...).Value, so a missing element, or an empty
        /// one with no text node, makes the call throw; only isDeleteLocalFile is wrapped, so a
        /// node without it keeps the field's current value.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            isOnstage = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isOnstage/text()").Value.ToString());
            isSFTP = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isSFTP/text()").Value.ToString());
            isLocal = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isLocal/text()").Value.ToString());
            enableDeltaLoad = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./enableDeltaLoad/text()").Value.ToString());
            try
            {
                isDeleteLocalFile = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isDeleteLocalFile/text()").Value.ToString());
            }
            catch { }
            // The element indexer returns null for a missing child, so each of these five also
            // throws when its element is absent; an empty element gives "".
            localDir = stepDetailNode["localDir"].InnerText;
            localFilePattern = stepDetailNode["localFilePattern"].InnerText;
            stageName = stepDetailNode["stageName"].InnerText;
            formatName = stepDetailNode["formatName"].InnerText;
            loadOption = stepDetailNode["loadOption"].InnerText;

            return true;
        }
        /// <summary>
        /// Elements are appended, not replaced, so calling this twice on one node adds duplicates
        /// and initStepDetail would read only the first of each; booleans are written as
        /// bool.ToString(), giving "True" or "False".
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
            stepDetailNode.AppendChild(doc.CreateElement("stageName")).InnerText = stageName;
            stepDetailNode.AppendChild(doc.CreateElement("formatName")).InnerText = formatName;
            stepDetailNode.AppendChild(doc.CreateElement("loadOption")).InnerText = loadOption;

        }
        public override void showInterface(object sender, EventArgs e)
        {
            SQLFileLoaderWindow window = new SQLFileLoaderWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();

            if (window.okPressed)
            {
                // IsChecked is a nullable bool, so comparing with true turns the null
                // (indeterminate) state into false.
                isOnstage = window.rbOnstage.IsChecked == true;
                isSFTP = window.rbSFTP.IsChecked == true;
                isLocal = window.rbLocal.IsChecked == true;
                // True when at least one column in the dialog has its key box ticked.
                enableDeltaLoad = window.supportsMerge();
                isDeleteLocalFile = window.checkDeleteLoadedFiles.IsChecked == true;
                localDir = window.tbLocalDirectory.Text.Trim();
                localFilePattern = window.tbLocalFile.Text.Trim();
                stageName = window.tbStage.Text;
                formatName = window.tbFormat.Text;
                loadOption = window.tbLoadOption.Text.Trim();

                // Cleared first so that columns removed in the dialog are dropped; the new order
                // follows the dialog's list.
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
        public override bool checkMiddle()
        {
            // The missing-columns case is passed to error, and the method still returns true.
            if (outputColumns.Count == 0)
                error("Missing columns");

            return true;
        }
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
        /// Returns the first Onstage source among the incoming arrows, in arrow order, or null if
        /// none; getSftpStep below does the same for Sftp.
        /// </summary>
        public Steps.CommonTransform.Onstage getOnstageStep()
        {
            foreach (StepArrow arrow in getSourceArrows())
                if (arrow.sourceItem is Onstage)
                    return (Onstage)arrow.sourceItem;

            return null;
        }
        public Steps.Common.Sftp getSftpStep()
        {
            foreach (StepArrow arrow in getSourceArrows())
                if (arrow.sourceItem is Sftp)
                    return (Sftp)arrow.sourceItem;

            return null;
        }
    }
}
