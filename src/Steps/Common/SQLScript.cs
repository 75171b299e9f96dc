/*
 * Defines a step that runs an SQL script on one connection and holds the connection id and the
 * script text. Both values are read from and written to the step's XML detail node, edited through
 * SQLScriptWindow, and checked by checkMiddle before use. alterTargetPlatformID moves the step to
 * a new connection id when an old one is replaced. The step reports itself as neither an input nor
 * an output step.
 */
using System;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common;

/// <summary>
/// SQLScript
/// </summary>
public class SQLScript : StepItem
{
    public string connectionId = "";
    public string sqlScript = "";

    public SQLScript(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
    {
    }

    public SQLScript(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
    {
    }

    public override bool initStepDetail(XmlNode stepDetailNode)
    {
        // Both child elements must exist; if one is missing, the indexer returns null and reading
        // InnerText throws.
        connectionId = stepDetailNode["connectionId"].InnerText;
        sqlScript = stepDetailNode["sqlScript"].InnerText;
        return true;
    }

    public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
    {
        // These element names must match the ones initStepDetail reads, so that a saved step loads
        // back.
        var key = doc.CreateElement("connectionId");
        key.InnerText = connectionId;
        stepDetailNode.AppendChild(key);
        key = doc.CreateElement("sqlScript");
        key.InnerText = sqlScript;
        stepDetailNode.AppendChild(key);
    }

    public override void showInterface(object sender, EventArgs e)
    {
        var w = new SQLScriptWindow(this);
        w.Owner = getOwner();
        // The dialog hides itself on OK or Cancel, so its controls can still be read here before
        // Close. On Cancel the fields keep their old values, and on OK the script is stored
        // trimmed.
        w.ShowDialog();
        if (w.okPressed)
        {
            connectionId = GlobalVariables.getSelectedComboConnectionId(w.cbConnection);
            sqlScript = w.tbQuery.Text.Trim();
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
        // The connection is checked first, so only the first problem found is reported.
        if (connectionId.Length == 0)
        {
            error("Connection is empty");
            return false;
        }

        if (sqlScript.Length == 0)
        {
            error("SQL is empty");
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

    public override bool alterTargetPlatformID(string old_id, string platform_id)
    {
        // Replaces the connection id only when it matches old_id, and returns true so the caller
        // knows this step changed.
        if (GlobalVariables.match(old_id, connectionId))
        {
            connectionId = platform_id;
            return true;
        }

        return false;
    }
}
