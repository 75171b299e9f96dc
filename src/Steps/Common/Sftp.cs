/*
 * Holds the settings of one SFTP transfer step and moves them between the job's XML, the editing
 * window and the step checks. initStepDetail loads fields from a step-detail node, and
 * updateStepDetail appends one element per field. showInterface opens SftpWindow and copies its
 * trimmed values back only when OK was pressed. checkMiddle enforces the required fields.
 */
using System;
using BRALEVAN.UserControls;
namespace BRALEVAN.Steps.Common;
using System.Windows;
using System.Windows.Controls;
public class Sftp : StepItem
{
    public String sshConnectionName = "";
    public String sourceDir = "";
    public String sourceDir2 = "";
    public String sourceFile = "";
    public String targetDir = "";
    public Boolean isWatermark=false;
    public Boolean isAutoClean = false;
    public Boolean isAutoArchive = false;
    public Boolean updateFileTimestamp=true;
    /// <summary>
    /// Defaults of true also apply when initStepDetail finds these elements absent.
    /// </summary>
    public Boolean checkSkipZero = true;
    public Boolean checkCreateDir = true;
    public Sftp(Canvas in_canvas, String step_type,int xLocation,int yLocation):base(in_canvas, step_type,xLocation,yLocation)
    {

    }
    public Sftp(Canvas in_canvas, ref System.Xml.XmlDocument doc,System.Xml.XmlNode stepNode):base(in_canvas,ref doc,stepNode)
    {

    }

    public override bool initStepDetail(System.Xml.XmlNode stepDetailNode)
    {
        // These elements are required. A missing one makes the indexer return null, and reading
        // InnerText then throws out of this method.
        sshConnectionName = stepDetailNode["sshConnectionName"].InnerText;
        sourceDir = stepDetailNode["sourceDir"].InnerText;
        // sourceDir2 is optional. A missing element throws, is caught, and falls back to an empty
        // string.
        try
        {
            sourceDir2 = stepDetailNode["sourceDir2"].InnerText;
        }
        catch { sourceDir2 = ""; }
        sourceFile = stepDetailNode["sourceFile"].InnerText;
        targetDir = stepDetailNode["targetDir"].InnerText;
        isWatermark = GlobalVariables.isTrue( stepDetailNode["isWatermark"].InnerText);
        isAutoClean = GlobalVariables.isTrue(stepDetailNode["isAutoClean"].InnerText);
        isAutoArchive = GlobalVariables.isTrue(stepDetailNode["isAutoArchive"].InnerText);

        // The same catch-and-default pattern makes these three flags optional. When the element is
        // absent, each one defaults to true.
        try
        {
            updateFileTimestamp = GlobalVariables.isTrue(stepDetailNode["updateFileTimestamp"].InnerText);
        }
        catch
        {
            updateFileTimestamp = true;
        }
        try
        {
            checkSkipZero = GlobalVariables.isTrue(stepDetailNode["checkSkipZero"].InnerText);
        }
        catch
        {
            checkSkipZero = true;
        }
        try
        {
            checkCreateDir = GlobalVariables.isTrue(stepDetailNode["checkCreateDir"].InnerText);
        }
        catch
        {
            checkCreateDir = true;
        }
        return true;

    }
    /// <summary>
    /// Every field is written, including the optional ones, so a saved step always has all eleven
    /// elements. Booleans are written with bool.ToString, giving "True" or "False".
    /// </summary>
    public override void updateStepDetail(ref System.Xml.XmlDocument doc, ref System.Xml.XmlNode stepDetailNode)
    {
        stepDetailNode.AppendChild(doc.CreateElement("sshConnectionName")).InnerText = this.sshConnectionName;
        stepDetailNode.AppendChild(doc.CreateElement("sourceDir")).InnerText =this.sourceDir;
        stepDetailNode.AppendChild(doc.CreateElement("sourceDir2")).InnerText = this.sourceDir2;
        stepDetailNode.AppendChild(doc.CreateElement("sourceFile")).InnerText = this.sourceFile;
        stepDetailNode.AppendChild(doc.CreateElement("targetDir")).InnerText = this.targetDir;
        stepDetailNode.AppendChild(doc.CreateElement("isWatermark")).InnerText=this.isWatermark.ToString();
        stepDetailNode.AppendChild(doc.CreateElement("isAutoClean")).InnerText = this.isAutoClean.ToString();
        stepDetailNode.AppendChild(doc.CreateElement("isAutoArchive")).InnerText = this.isAutoArchive.ToString();
        stepDetailNode.AppendChild(doc.CreateElement("updateFileTimestamp")).InnerText = this.updateFileTimestamp.ToString();
        stepDetailNode.AppendChild(doc.CreateElement("checkSkipZero")).InnerText = this.checkSkipZero.ToString();
        stepDetailNode.AppendChild(doc.CreateElement("checkCreateDir")).InnerText = this.checkCreateDir.ToString();
    }

    public override void showInterface(object sender, EventArgs e)
    {
        SftpWindow window = new SftpWindow(this);
        window.Owner = getOwner();
        window.ShowDialog();
        // Values are trimmed on copy. checkSkipZero and checkCreateDir are not on the window and
        // keep their current values.
        if (window.okPressed)
        {
            this.sshConnectionName = window.tbConnectionName.Text.Trim();
            this.sourceDir = window.tbSourceDir.Text.Trim();
            this.sourceDir2 = window.tbSourceDir2.Text.Trim();
            this.sourceFile= window.tbFileName.Text.Trim();
            this.targetDir = window.tbTargetDir.Text.Trim();
            this.isWatermark=window.checkWatermark.IsChecked == true;
            this.isAutoClean = window.checkAutoClean.IsChecked == true;
            this.isAutoArchive = window.checkAutoArchive.IsChecked == true;
            this.updateFileTimestamp = window.checkUpdateFileTime.IsChecked == true;

        }
        // The window was only hidden by its OK and Cancel buttons, so it is closed here after its
        // controls are read.
        window.Close();
    }
    public override void setImage()
    {
        applyStepIcon(stepType);
    }

    public override bool checkLeft()
    {
        return true;
    }
    /// <summary>
    /// The connection, source directory, file pattern and target directory must all be non-empty,
    /// while sourceDir2 may stay empty. On failure, error reports the message and the step is not
    /// valid.
    /// </summary>
    public override bool checkMiddle()
    {
        if (sshConnectionName.Length <1 
            || sourceDir.Length <1
            || sourceFile.Length <1
            || targetDir.Length <1)
        {
            error("Missing information required for sftp operation");
            return false;
        }
        else
            return true;
    }

    public override bool checkRight()
    {
        return true;
    }
    /// <summary>
    /// All four input/output queries return false for this step type.
    /// </summary>
    public override Boolean isOutputStep()
    {
        return false;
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
}
