/*
 * Holds a parallel-jobs step: a queue count, a list of workflow names and a continue flag.
 * initStepDetail reads them from the step's XML, and updateStepDetail writes them back under the
 * same element names: queueCount, isContinue and one workflow element per entry. showInterface
 * edits them through ParallelJobsWindow and copies the values back only on OK. checkMiddle rejects
 * a step with no workflows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Xml;
using BRALEVAN.UserControls;


namespace BRALEVAN.Steps.Common;

/// <summary>
/// Interaction logic for the step
/// </summary>
public class ParallelJobs : StepItem
{
    /// <summary>
    /// Kept as text and written unchanged. It is replaced by the window's selected queue value.
    /// </summary>
    public string queueCount = "2";
    public List<string> workflowList = new List<string>();
    /// <summary>
    /// Set false when the execute mode is NORMAL and true for any other mode.
    /// </summary>
    public bool isContinue = true;

    public ParallelJobs(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
    {
    }

    public ParallelJobs(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
    {
    }

    /// <summary>
    /// A missing element throws, and the catch keeps whatever was read before the failure: without
    /// isContinue, queueCount loads but no workflows do. Workflows are appended, not replaced. The
    /// method always returns true.
    /// </summary>
    public override bool initStepDetail(System.Xml.XmlNode stepDetailNode)
    {
        try
        {
            this.queueCount = stepDetailNode["queueCount"].InnerText;
            this.isContinue = GlobalVariables.isTrue(stepDetailNode["isContinue"].InnerText);
            foreach (XmlNode node in stepDetailNode.SelectNodes("workflow")) { this.workflowList.Add(node.InnerText.ToString()); }
        }
        catch
        {
            //this step is not initialized;  so nothing to do here
        }
        return true;
    }

    /// <summary>
    /// Writes the same element names initStepDetail reads. isContinue is written with
    /// bool.ToString, as "True" or "False".
    /// </summary>
    public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
    {
        stepDetailNode.AppendChild(doc.CreateElement("queueCount")).InnerText = this.queueCount;
        stepDetailNode.AppendChild(doc.CreateElement("isContinue")).InnerText = this.isContinue.ToString();
        foreach (string s in this.workflowList)
        {
            stepDetailNode.AppendChild(doc.CreateElement("workflow")).InnerText = s;
        }
    }

    public override void showInterface(object sender, System.EventArgs e)
    {
        ParallelJobsWindow interfaceWindow = new ParallelJobsWindow(this);
        interfaceWindow.Owner = this.getOwner();
        interfaceWindow.ShowDialog();
        if (interfaceWindow.okPressed == true)
        {
            // The list is cleared and then refilled from each TextBox in the window, in display
            // order.
            this.queueCount = ((interfaceWindow.cbParallelQueue.SelectedValue).ToString());
            this.workflowList.Clear();
            foreach (TextBox tx in interfaceWindow.listWorkflow.Items)
            {
                this.workflowList.Add(tx.Text);
            }

            if(GlobalVariables.match((interfaceWindow.cbExecuteMode.SelectedValue).ToString(),"NORMAL"))
            {
                this.isContinue = false;
            }
            else
            {
                this.isContinue = true;
            }

            // Three workflows, for example, give the name "Total Parallel Jobs: 3".
            setStepName("Total Parallel Jobs: " + this.workflowList.Count.ToString());
        }
        interfaceWindow.Close();
    }

    public override void setImage()
    {
        applyStepIcon(this.stepType);
     }

    public override bool checkLeft()
    {
        return true;
    }

    public override bool checkMiddle()
    {
         // Validation fails only when no workflow is listed.
         if (this.workflowList.Count == 0)
        {
            error("Missing workflow items");
            return false;
        }
        return true;
    }

    public override bool checkRight()
    {
        return true;
    }

    /// <summary>
    /// All four of the input and output queries return false for this step.
    /// </summary>
    public override bool isOutputStep()
    //this is a step to generate or extract data like from Hive SQL to an output file 
    {
        return false;
    }

    public override bool isInputStep1()
    //data transformation such as Map,Sort,Combite steps use only 1 input file
    {
        return false;
    }

    public override bool isInputStep2()
    //data transformation such as Join steps use 2 input files
    {
        return false;
    }

    public override bool isInputStepX()
    //data transformation such as Union steps use X input files
    {
        return false;
    }
}
