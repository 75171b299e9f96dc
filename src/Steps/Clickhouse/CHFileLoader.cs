/*
 * Defines a workflow step that loads a delimited file into a ClickHouse table through a
 * clickhouse-client command template, with an optional delete-then-insert merge template. Its
 * settings travel between step XML and fields: initStepDetail reads them and updateStepDetail
 * writes them back under the same element names. showInterface edits the fields through
 * CHFileLoaderWindow and rebuilds the output column list from it. getOnstageStep and getSftpStep
 * find an upstream Onstage or Sftp step by walking the incoming arrows. The step reports itself
 * only as an output step.
 */
using MahApps.Metro.IconPacks;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.Steps;
using BRALEVAN.Steps.CommonTransform;

namespace BRALEVAN.Steps.Clickhouse
{
    public class CHFileLoader : UserControls.StepItem
    {
        /// <summary>
        /// Source-mode flags, each taken from its own radio button in the dialog; stored as bool
        /// ToString text and read back through GlobalVariables.isTrue.
        /// </summary>
        public bool isOnstage = false;
        public bool isSFTP = false;
        public bool isLocal = false;
        public bool enableDeltaLoad = false;
        public string localDir;
        public string localFilePattern;

        /// <summary>
        /// Placeholder tokens for the query templates; the templates also use $MPP_HOST and
        /// $COLUMNS, which this array does not list.
        /// </summary>
        public string[] variables = { "$TARGET", "$FILENAME", "$LOGDIR" , "$SOURCE", "$KEY_COLUMNS" };

        /// <summary>
        /// Pipes $FILENAME into clickhouse-client with "|" as the CSV delimiter; CSVWithNames makes
        /// the file's first row the column header.
        /// </summary>
        public String loadQuery = "clickhouse-client -h $MPP_HOST --format_csv_delimiter=\"|\" --query=\"INSERT INTO $TARGET FORMAT CSVWithNames\" < $FILENAME";        

        /// <summary>
        /// Rows in $TARGET whose key tuple appears in $SOURCE are deleted first, then every $SOURCE
        /// row is inserted, so matching keys are replaced; e.g. source key 5 removes target row 5
        /// and inserts the new row 5.
        /// </summary>
        public String mergeQuery = 
"ALTER TABLE $TARGET DELETE WHERE ($KEY_COLUMNS) IN (SELECT $KEY_COLUMNS FROM $SOURCE);\n" +
"INSERT INTO $TARGET($COLUMNS) SELECT $COLUMNS FROM $SOURCE;";

        /// <summary>
        /// Copies of the two templates; loadQuery and mergeQuery start equal to these but are
        /// overwritten by initStepDetail or the dialog.
        /// </summary>
        public String loadQueryDefault = "clickhouse-client -h $MPP_HOST --format_csv_delimiter=\"|\" --query=\"INSERT INTO $TARGET FORMAT CSVWithNames\" < $FILENAME";

        public String mergeQueryDefault =
"ALTER TABLE $TARGET DELETE WHERE ($KEY_COLUMNS) IN (SELECT $KEY_COLUMNS FROM $SOURCE);\n" +
"INSERT INTO $TARGET($COLUMNS) SELECT $COLUMNS FROM $SOURCE;";

        public CHFileLoader(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {           

        }

        public CHFileLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {

        }

        /// <summary>
        /// Expects every child element that updateStepDetail writes; a missing element leaves the
        /// indexer with null, and for the four flags the element also needs text, since text()
        /// selects nothing on an empty element.
        /// </summary>
        public override Boolean initStepDetail(XmlNode stepDetailNode)
        {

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
        /// Appends one child per field, named exactly as initStepDetail reads them, so a saved step
        /// reloads into the same state.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {

            stepDetailNode.AppendChild(doc.CreateElement("isOnstage")).InnerText = isOnstage.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isSFTP")).InnerText = isSFTP.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isLocal")).InnerText = isLocal.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("enableDeltaLoad")).InnerText = enableDeltaLoad.ToString();

            //local file loader
            stepDetailNode.AppendChild(doc.CreateElement("localDir")).InnerText = localDir;
            stepDetailNode.AppendChild(doc.CreateElement("localFilePattern")).InnerText = localFilePattern;

            //common LOAD and MERGE Queries
            stepDetailNode.AppendChild(doc.CreateElement("loadQuery")).InnerText = loadQuery;
            stepDetailNode.AppendChild(doc.CreateElement("mergeQuery")).InnerText = mergeQuery;

        }

        /// <summary>
        /// The dialog is modal, and fields change only when it reports OK; on cancel the step keeps
        /// its previous settings and columns.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            CHFileLoaderWindow dialog = new CHFileLoaderWindow(this);
            dialog.Owner = getOwner();
            dialog.ShowDialog();

            if (dialog.okPressed)
            {
                isOnstage = dialog.rbOnstage.IsChecked == true;
                isSFTP = dialog.rbSFTP.IsChecked == true;
                isLocal = dialog.rbLocal.IsChecked == true;
                // The delta-load flag comes from the dialog's supportsMerge result, not from a
                // control read here.
                enableDeltaLoad = dialog.supportsMerge();

                localDir = dialog.tbLocalDirectory.Text.Trim();
                localFilePattern = dialog.tbLocalFile.Text.Trim();
                
                loadQuery = dialog.tbLoadQueryTemplate.Text.Trim();
                mergeQuery = dialog.tbMergeQueryTemplate.Text.Trim();

                // Clearing before the rebuild keeps columns removed in the dialog from lingering;
                // the new list follows the dialog's column order.
                this.outputColumns.Clear();
                foreach (UserControls.SmartColumn sc in dialog.container.lbColumns)
                {
                    ColumnMeta cm = sc.getColumnMeta();

                    this.outputColumns.Add(cm);
                }
            }

            // The dialog's controls are all read above, so it is closed only after that.
            dialog.Close();
        }

        public override void setImage()
        {
            applyStepIcon("flatfile");
        }

        /// <summary>
        /// Reports "Missing columns" through error when no columns are set; the return value is
        /// true either way.
        /// </summary>
        public override Boolean checkMiddle()
        {
            if(outputColumns.Count == 0)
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
        /// Returns the outputColumns list itself, so callers see later changes made by
        /// showInterface.
        /// </summary>
        public override List<ColumnMeta> getMetaData()
        {
            return outputColumns;
        }

        /// <summary>
        /// Returns the first incoming arrow's source that is an Onstage step, in getSourceArrows
        /// order, or null when none is connected.
        /// </summary>
        public Onstage getOnstageStep()
        {
            foreach (UserControls.StepArrow stepArrow in getSourceArrows())
            {
                if (stepArrow.sourceItem is Onstage)
                {
                    return (Onstage)stepArrow.sourceItem;
                }

            }

            return null;
        }

        /// <summary>
        /// Same search as getOnstageStep, but for an upstream Sftp step.
        /// </summary>
        public Steps.Common.Sftp getSftpStep()
        {
            foreach (UserControls.StepArrow stepArrow in getSourceArrows())
            {
                if (stepArrow.sourceItem is Common.Sftp)
                {
                    return (Common.Sftp)stepArrow.sourceItem;
                }

            }

            return null;
        }
    }
}
