/*
 * Defines a step that runs a command over a named SSH connection and judges the result in one of
 * three modes kept as flags: by exit status, by finding a normal string, or by finding a failure
 * string. The fields are loaded from and saved to the step's XML detail node, edited through
 * SSHWindow, and checked by checkMiddle. The step reports itself as neither an input nor an output
 * step.
 */
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common;

/// <summary>
/// SSH
/// </summary>
public class SSH : StepItem
{
    public string sshConnectionName = "";
    /// <summary>
    /// showInterface sets exactly one of these three flags to true whenever a mode button is
    /// checked; a step loaded from XML keeps whatever values were saved.
    /// </summary>
    public bool scanNormal;
    public bool scanAbNormal;
    public bool scanExitStatus;

    /// <summary>
    /// Default command for a new step; a step loaded from XML takes its saved value instead.
    /// </summary>
    public string sshCommand = "ps -aef";
    public string scanString = "";

    public SSH(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
    {
    }

    public SSH(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
    {
    }

    public override bool initStepDetail(XmlNode stepDetailNode)
    {
        sshCommand = stepDetailNode["sshCommand"].InnerText;
        scanString = stepDetailNode["scanString"].InnerText;
        // The flags are read back through GlobalVariables.isTrue from the text that bool.ToString
        // wrote, which is "True" or "False".
        scanNormal = GlobalVariables.isTrue(stepDetailNode["scanNormal"].InnerText);
        scanAbNormal = GlobalVariables.isTrue(stepDetailNode["scanAbNormal"].InnerText);
        scanExitStatus = GlobalVariables.isTrue(stepDetailNode["scanExitStatus"].InnerText);
        sshConnectionName = stepDetailNode["sshConnectionName"].InnerText;
        return true;
    }

    public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
    {
        // Writes the same six elements that initStepDetail reads, so each one must be present when
        // the step is loaded.
        var key = doc.CreateElement("sshCommand");
        key.InnerText = sshCommand;
        stepDetailNode.AppendChild(key);
        key = doc.CreateElement("scanString");
        key.InnerText = scanString;
        stepDetailNode.AppendChild(key);
        key = doc.CreateElement("scanNormal");
        key.InnerText = scanNormal.ToString();
        stepDetailNode.AppendChild(key);
        key = doc.CreateElement("scanAbNormal");
        key.InnerText = scanAbNormal.ToString();
        stepDetailNode.AppendChild(key);
        key = doc.CreateElement("scanExitStatus");
        key.InnerText = scanExitStatus.ToString();
        stepDetailNode.AppendChild(key);
        key = doc.CreateElement("sshConnectionName");
        key.InnerText = sshConnectionName;
        stepDetailNode.AppendChild(key);
    }

    public override void showInterface(object sender, System.EventArgs e)
    {
        var w = new SSHWindow(this);
        w.Owner = getOwner();
        w.ShowDialog();
        if (w.okPressed)
        {
            sshCommand = w.tbCommand.Text;
            scanString = w.tbScanString.Text;
            sshConnectionName = w.tbConnectionName.Text;
            // One flag is set according to the checked radio button; if none is checked, all three
            // flags keep their previous values.
            if (w.rbExitStatus.IsChecked == true)
            {
                scanExitStatus = true;
                scanNormal = false;
                scanAbNormal = false;
            }
            else if (w.rbNormalString.IsChecked == true)
            {
                scanExitStatus = false;
                scanNormal = true;
                scanAbNormal = false;
            }
            else if (w.rbFailureString.IsChecked == true)
            {
                scanExitStatus = false;
                scanNormal = false;
                scanAbNormal = true;
            }
        }

        w.Close();
    }

    public override void setImage()
    {
        applyStepIcon(stepType);
    }

    public override bool checkLeft()
    {
        return true;
    }

    public override bool checkMiddle()
    {
        // The scan string and the mode are not checked here; SSHWindow enforces them before OK.
        if (sshCommand.Length == 0 || sshConnectionName.Length == 0)
        {
            error("Missing SSH information");
            return false;
        }

        return true;
    }

    public override bool checkRight()
    {
        return true;
    }

    public override bool isOutputStep()
    {
        return false;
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
}
