/*
 * Holds a flat-file load step's settings as public fields, moves them between the step's XML
 * detail node and the DashFileLoaderWindow dialog, and reports itself as an output-only step.
 * initStepDetail reads the same eight elements that updateStepDetail writes, so the two must
 * change together. showInterface is the only shown code that fills outputColumns, and getMetaData
 * returns that column list. checkMiddle flags the step when the list is empty. The two lookup
 * methods walk the incoming arrows to find an upstream Onstage or Sftp step.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.DashDB;

public class DashFileLoader : StepItem
{
    public bool isOnstage;
    public bool isSFTP;
    public bool isLocal;
    public bool enableDeltaLoad;
    public string localDir;
    public string localFilePattern;
    /// <summary>
    /// Placeholder names for the $-prefixed tokens used in the query templates below.
    /// </summary>
    public string[] variables = new string[5]
    {
        "$TARGET",
        "$FILENAME",
        "$LOGDIR",
        "$SOURCE",
        "$KEY_COLUMNS"
    };
    /// <summary>
    /// loadQuery and mergeQuery start equal to the *Default copies. The copies keep the starting
    /// text after the editable ones are overwritten from XML or from the dialog.
    /// </summary>
    public string loadQuery = "INSERT INTO $TARGET SELECT * FROM EXTERNAL '$FILENAME' USING (REMOTESOURCE 'JDBC' DELIMITER '|' LOGDIR '$LOGDIR' SkipRows 1 ESCAPECHAR '')";
    /// <summary>
    /// Two statements separated by ";\n". The first deletes target rows whose key columns match a
    /// source row, and the second inserts every source row, so matching rows end up replaced.
    /// </summary>
    public string mergeQuery = "DELETE FROM $TARGET WHERE ($KEY_COLUMNS) IN (SELECT $KEY_COLUMNS FROM $SOURCE);\nINSERT INTO $TARGET($COLUMNS) SELECT $COLUMNS FROM $SOURCE;";
    public string loadQueryDefault = "INSERT INTO $TARGET SELECT * FROM EXTERNAL '$FILENAME' USING (REMOTESOURCE 'JDBC' DELIMITER '|' LOGDIR '$LOGDIR' SkipRows 1 ESCAPECHAR '')";
    public string mergeQueryDefault = "DELETE FROM $TARGET WHERE ($KEY_COLUMNS) IN (SELECT $KEY_COLUMNS FROM $SOURCE);\nINSERT INTO $TARGET($COLUMNS) SELECT $COLUMNS FROM $SOURCE;";

    public DashFileLoader(Canvas in_canvas, string step_type, int xLocation, int yLocation)
      : base(in_canvas, step_type, xLocation, yLocation)
    {
    }

    public DashFileLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
      : base(in_canvas, ref doc, stepNode)
    {
    }

    public override bool initStepDetail(XmlNode stepDetailNode)
    {
        // Each boolean element needs a text node. If the element is missing or empty,
        // SelectSingleNode returns null and .Value throws NullReferenceException. The
        // "True"/"False" text written by updateStepDetail is read back through
        // GlobalVariables.isTrue.
        this.isOnstage = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isOnstage/text()").Value.ToString());
        this.isSFTP = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isSFTP/text()").Value.ToString());
        this.isLocal = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isLocal/text()").Value.ToString());
        this.enableDeltaLoad = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./enableDeltaLoad/text()").Value.ToString());
        // The indexer returns the first child with that name, or null when there is none, in which
        // case InnerText throws.
        this.localDir = stepDetailNode["localDir"].InnerText;
        this.localFilePattern = stepDetailNode["localFilePattern"].InnerText;
        this.loadQuery = stepDetailNode["loadQuery"].InnerText;
        this.mergeQuery = stepDetailNode["mergeQuery"].InnerText;
        return true;
    }

    /// <summary>
    /// Appends children without removing existing ones, so it expects a fresh node. A second call
    /// would add duplicates, and initStepDetail would read only the first of each.
    /// </summary>
    public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
    {
        stepDetailNode.AppendChild((XmlNode)doc.CreateElement("isOnstage")).InnerText = this.isOnstage.ToString();
        stepDetailNode.AppendChild((XmlNode)doc.CreateElement("isSFTP")).InnerText = this.isSFTP.ToString();
        stepDetailNode.AppendChild((XmlNode)doc.CreateElement("isLocal")).InnerText = this.isLocal.ToString();
        stepDetailNode.AppendChild((XmlNode)doc.CreateElement("enableDeltaLoad")).InnerText = this.enableDeltaLoad.ToString();
        stepDetailNode.AppendChild((XmlNode)doc.CreateElement("localDir")).InnerText = this.localDir;
        stepDetailNode.AppendChild((XmlNode)doc.CreateElement("localFilePattern")).InnerText = this.localFilePattern;
        stepDetailNode.AppendChild((XmlNode)doc.CreateElement("loadQuery")).InnerText = this.loadQuery;
        stepDetailNode.AppendChild((XmlNode)doc.CreateElement("mergeQuery")).InnerText = this.mergeQuery;
    }

    public override void showInterface(object sender, EventArgs e)
    {
        DashFileLoaderWindow dashFileLoaderWindow = new DashFileLoaderWindow(this);
        dashFileLoaderWindow.Owner = this.getOwner();
        // ShowDialog blocks until the window is hidden or closed. Controls are read only when
        // okPressed, so on cancel the step keeps its previous settings.
        dashFileLoaderWindow.ShowDialog();
        if (dashFileLoaderWindow.okPressed)
        {
            // IsChecked is bool?, so an indeterminate radio button counts as false.
            this.isOnstage = dashFileLoaderWindow.rbOnstage.IsChecked ?? false;
            this.isSFTP = dashFileLoaderWindow.rbSFTP.IsChecked ?? false;
            this.isLocal = dashFileLoaderWindow.rbLocal.IsChecked ?? false;
            this.enableDeltaLoad = dashFileLoaderWindow.supportsMerge();
            this.localDir = dashFileLoaderWindow.tbLocalDirectory.Text.Trim();
            this.localFilePattern = dashFileLoaderWindow.tbLocalFile.Text.Trim();
            this.loadQuery = dashFileLoaderWindow.tbLoadQueryTemplate.Text.Trim();
            this.mergeQuery = dashFileLoaderWindow.tbMergeQueryTemplate.Text.Trim();
            // The column list is replaced wholesale with each SmartColumn's metadata, in list
            // order. getMetaData hands out this same list instance.
            this.outputColumns.Clear();
            foreach (SmartColumn smartColumn in dashFileLoaderWindow.container.lbColumns)
                this.outputColumns.Add(smartColumn.getColumnMeta());
        }
        dashFileLoaderWindow.Close();
    }

    public override void setImage()
    {
        this.applyStepIcon("flatfile");
    }

    public override bool checkMiddle()
    {
        // Reports "Missing columns" through error() but returns true in both cases.
        if (this.outputColumns.Count == 0)
            this.error("Missing columns");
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
        return this.outputColumns;
    }

    public Steps.CommonTransform.Onstage getOnstageStep()
    {
        // Returns the source of the first incoming arrow that is an Onstage step, or null when
        // there is none. getSftpStep does the same for Sftp.
        foreach (StepArrow sourceArrow in this.getSourceArrows())
        {
            if (sourceArrow.sourceItem is Steps.CommonTransform.Onstage)
                return (Steps.CommonTransform.Onstage)sourceArrow.sourceItem;
        }
        return (Steps.CommonTransform.Onstage)null;
    }

    public Steps.Common.Sftp getSftpStep()
    {
        foreach (StepArrow sourceArrow in this.getSourceArrows())
        {
            if (sourceArrow.sourceItem is Steps.Common.Sftp)
                return (Steps.Common.Sftp)sourceArrow.sourceItem;
        }
        return (Steps.Common.Sftp)null;
    }
}
