/*
 * A workflow step that stores a connection, sender, receivers, subject, body and an AgentArg
 * configuration. initStepDetail and updateStepDetail read and write these values as child elements
 * of the step detail XML node. showInterface edits them through a BellWindow dialog and renames
 * the step after the checked outcome option. Of the three sanity checks, only checkMiddle can
 * fail: it requires the agent arguments to hold at least three lines.
 */
namespace BRALEVAN.Steps.Common;

using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Windows.Controls;
using System.Xml;

public class Bell : StepItem
{
    /// <summary>
    /// Replaced, not mutated, on load and on dialog OK; its lines are what checkMiddle counts.
    /// </summary>
    public AgentArg agentArg = new AgentArg();
    public string connection = "";
    public string sender = "";
    public string receivers = "";
    public string body = "";
    public string subject = "";

    public Bell(Canvas in_canvas, string step_type, int xLocation, int yLocation)
        : base(in_canvas, step_type, xLocation, yLocation)
    {

    }

    public Bell(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
        : base(in_canvas, ref doc, stepNode)
    {

    }

    // Loading step's detail from expanded workflow xml file
    public override bool initStepDetail(XmlNode stepDetailNode)
    {
        // Element names match those written by updateStepDetail, so a save followed by a load
        // restores the same values.
        connection = stepDetailNode["connection"].InnerText;
        sender = stepDetailNode["sender"].InnerText;
        receivers = stepDetailNode["receivers"].InnerText;
        body = stepDetailNode["body"].InnerText;
        subject = stepDetailNode["subject"].InnerText;

        // The text stored under bellConfig is whatever getArgData produced on save; the AgentArg
        // constructor rebuilds the argument list from it.
        agentArg = new AgentArg(stepDetailNode["bellConfig"].InnerText);
        return true;
    }

    // Write to an expanded workflow xml file
    public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
    {
        stepDetailNode.AppendChild(doc.CreateElement("connection")).InnerText = connection;
        stepDetailNode.AppendChild(doc.CreateElement("sender")).InnerText = sender;
        stepDetailNode.AppendChild(doc.CreateElement("receivers")).InnerText = receivers;
        stepDetailNode.AppendChild(doc.CreateElement("body")).InnerText = body;
        stepDetailNode.AppendChild(doc.CreateElement("subject")).InnerText = subject;
        // initStepDetail reads children by name, so the order of these appends does not affect
        // loading.
        stepDetailNode.AppendChild(doc.CreateElement("bellConfig")).InnerText = agentArg.getArgData();
    }

    // Interface for configuration when double clicking on a step
    public override void showInterface(object sender, EventArgs e)
    {
        BellWindow bWin = new BellWindow(this);
        bWin.Owner = getOwner();
        bWin.ShowDialog();

        // Fields change only when OK was pressed; on cancel the previous values stay.
        if (bWin.okPressed)
        {
            connection = GlobalVariables.getSelectedComboValue(bWin.cbConnection);
            // The handler parameter named sender hides the field, so the field has to be reached
            // through this.
            this.sender = bWin.tbSender.Text;
            this.receivers = bWin.tbReceivers.Text;
            this.body = bWin.tbBody.Text;
            this.subject = bWin.tbSubject.Text;

            agentArg = bWin.getAgentArg();

            // The first checked option in this chain sets the step name; if none is checked, the
            // name is left as it was.
            if (bWin.rbWorkflowSuccess.IsChecked == true)
            {
                setStepName("WF_Success");
            }
            else if (bWin.rbWofkflowNotSuccess.IsChecked == true)
            {
                setStepName("WF_NonSuccess");
            }
            else if (bWin.rbWorkflowAll.IsChecked == true)
            {
                setStepName("WF_AllState");
            }
            else if (bWin.rbSkippedSteps.IsChecked == true)
            {
                setStepName("WF_SkipStep");
            }
            else if (bWin.rbNoFiles.IsChecked == true)
            {
                setStepName("WF_FileNotFound");
            }
            else if (bWin.rbYesFiles.IsChecked == true)
            {
                setStepName("WF_FileFound");
            }
            else if (bWin.rbZeroMetrics.IsChecked == true)
            {
                setStepName("WF_NoMetrics");
            }
            else if (bWin.rbNonZeroMetrics.IsChecked == true)
            {
                setStepName("WF_Metrics");
            }
        }

        bWin.Close();
    }

    // icon for the step in the step bar
    public override void setImage()
    {
        applyStepIcon(this.stepType);
    }

    // sanity check at runtime and also before enterprise exporting
    public override bool checkLeft()
    {
        return true;
    }

    // sanity check at runtime and also before enterprise exporting
    public override bool checkMiddle()
    {
        // A count of 0, 1 or 2 lines fails the check and reports an error.
        if (agentArg.argListLine.Count < 3)
        {
            error("Bell configuration is empty or missing");
            return false;
        }
        return true;
    }

    // sanity check at runtime and also before enterprise exporting
    public override bool checkRight()
    {
        return true;
    }

    /// <summary>
    /// This step takes neither input nor output role, so all four role queries answer false.
    /// </summary>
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
