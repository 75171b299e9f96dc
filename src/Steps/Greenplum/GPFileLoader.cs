/*
 * Holds the settings of a step that loads a pipe-delimited flat file into a target table through
 * an external table, and stores those settings in XML. initStepDetail reads flags, local path,
 * file pattern and query templates from a step-detail node, and updateStepDetail writes the same
 * element names back, so the two must stay matched. showInterface opens GPFileLoaderWindow and
 * copies its values into the fields only when the user confirmed it. The window finds the upstream
 * Onstage or Sftp step through getOnstageStep and getSftpStep, which scan the incoming arrows.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Greenplum
{
    public class GPFileLoader : StepItem
    {
        /// <summary>
        /// These three flags hold which source radio button was checked when the dialog was last
        /// confirmed.
        /// </summary>
        public bool isOnstage = false;
        public bool isSFTP = false;
        public bool isLocal = false;

        /// <summary>
        /// This flag is derived rather than chosen: showInterface sets it to true when at least one
        /// column in the dialog is marked as a key.
        /// </summary>
        public bool enableDeltaLoad = false;
        public string localDir;
        public string localFilePattern;

        public string[] variables =
        {
            "$TARGET",
            "$FILENAME",
            "$SOURCE",
            "$KEY_COLUMNS",
            "$EXTERNAL_TABLE",
        };
        /// <summary>
        /// The template creates an external table shaped like the target that reads the file over
        /// gpfdist as text with a header row, '|' as delimiter and empty strings as null.
        /// GPFileLoaderWindow.check refuses a template that lacks any of $TARGET, $FILENAME,
        /// $EXTERNAL_TABLE, $GPFDISTPORT or $INTEGRATOR_HOST.
        /// </summary>
        public string loadQuery = "CREATE EXTERNAL TABLE $EXTERNAL_TABLE (like $TARGET) LOCATION ('gpfdist://$INTEGRATOR_HOST:$GPFDISTPORT/$FILENAME') FORMAT 'TEXT' (DELIMITER '|' null '' HEADER)";
        public string external2TargetQuery = "INSERT INTO $TARGET SELECT * FROM $EXTERNAL_TABLE";
        /// <summary>
        /// Rows whose key tuple appears in the source are deleted first, then every source row is
        /// inserted, so matching rows are replaced. For example, with key id, a target holding 1
        /// and 2 and a source holding 2 and 3 ends with 1, the new 2 and 3.
        /// </summary>
        public string mergeQuery = "DELETE FROM $TARGET WHERE ($KEY_COLUMNS) IN (SELECT $KEY_COLUMNS FROM $SOURCE);\nINSERT INTO $TARGET($COLUMNS) SELECT $COLUMNS FROM $SOURCE;";

        // STORE INITIAL VALUES
        public string loadQueryDefault = "CREATE EXTERNAL TABLE $EXTERNAL_TABLE (like $TARGET) LOCATION ('gpfdist://$INTEGRATOR_HOST:$GPFDISTPORT/$FILENAME') FORMAT 'TEXT' (DELIMITER '|' null '' HEADER)";
        public string external2TargetQueryDefault = "INSERT INTO $TARGET SELECT * FROM $EXTERNAL_TABLE";
        public string mergeQueryDefault = "DELETE FROM $TARGET WHERE ($KEY_COLUMNS) IN (SELECT $KEY_COLUMNS FROM $SOURCE);\nINSERT INTO $TARGET($COLUMNS) SELECT $COLUMNS FROM $SOURCE;";

        // constructor #1
        public GPFileLoader(Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        // constructor #2
        public GPFileLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>
        /// Every element read here must exist, and each of the four flags must have text, because a
        /// missing element or an empty text node leads to a NullReferenceException instead of a
        /// default value.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            isOnstage = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./" + "isOnstage" + "/text()").Value.ToString());
            isSFTP = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./" + "isSFTP" + "/text()").Value.ToString());
            isLocal = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./" + "isLocal" + "/text()").Value.ToString());
            enableDeltaLoad = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./" + "enableDeltaLoad" + "/text()").Value.ToString());
            localDir = stepDetailNode["localDir"].InnerText;
            localFilePattern = stepDetailNode["localFilePattern"].InnerText;
            loadQuery = stepDetailNode["loadQuery"].InnerText;
            mergeQuery = stepDetailNode["mergeQuery"].InnerText;
            return true;
        }

        /// <summary>
        /// Children are appended, not replaced, so the node is expected to be fresh. Booleans are
        /// written with bool.ToString as "True" or "False".
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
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
        /// ShowDialog blocks until OK or Cancel, and both of these only hide the window. Its
        /// controls can therefore still be read below, and the window is closed only at the end.
        /// </summary>
        public override void showInterface(object sender, System.EventArgs e)
        {
            GPFileLoaderWindow win = new GPFileLoaderWindow(this);
            win.Owner = getOwner();
            win.ShowDialog();
            if (win.okPressed)
            {
                isOnstage = win.rbOnstage.IsChecked == true;
                isSFTP = win.rbSFTP.IsChecked == true;
                isLocal = win.rbLocal.IsChecked == true;
                enableDeltaLoad = win.supportsMerge();
                localDir = win.tbLocalDirectory.Text.Trim();
                localFilePattern = win.tbLocalFile.Text.Trim();
                loadQuery = win.tbLoadQueryTemplate.Text.Trim();

                // The list is cleared before it is refilled so that the output columns match the
                // dialog exactly and columns from an earlier edit are not duplicated.
                outputColumns.Clear();

                foreach (SmartColumn c in win.container.lbColumns)
                {
                    outputColumns.Add(c.getColumnMeta());
                }
            }
            win.Close();
        }

        public override void setImage()
        {
            applyStepIcon("flatfile");
        }

        /// <summary>
        /// An empty column list is reported through error(), while the method itself returns true.
        /// </summary>
        public override bool checkMiddle()
        {
            if (outputColumns.Count == 0)
            {
                error("Missing columns");
            }
            return true;
        }

        /// <summary>
        /// The step reports itself only as an output step, and the three input checks below return
        /// false.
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
        /// The first source arrow whose source item is an Onstage decides the result, so the order
        /// of getSourceArrows matters when several are wired in. It returns null when none is.
        /// </summary>
        public BRALEVAN.Steps.CommonTransform.Onstage getOnstageStep()
        {
            foreach (StepArrow arrow in getSourceArrows())
            {
                StepItem step = arrow.sourceItem;
                if (step is Onstage)
                {
                    return (Onstage)step;
                }
            }
            return null;
        }

        /// <summary>
        /// This works the same way as getOnstageStep, but looks for an Sftp source. It returns null
        /// when no such step is wired in.
        /// </summary>
        public BRALEVAN.Steps.Common.Sftp getSftpStep()
        {
            foreach (StepArrow arrow in getSourceArrows())
            {
                StepItem step = arrow.sourceItem;
                if (step is Sftp)
                {
                    return (Sftp)step;
                }
            }
            return null;
        }
    }
}
