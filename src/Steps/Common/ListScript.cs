using System.Windows.Controls;
using System.Windows;
using System.Xml;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common;

/// <summary>
/// Interaction logic for the step
/// </summary>
public class ListScript : StepItem
{
    /// <summary>
    /// A step with no stored detail and no settings window; it always fails its middle check.
    /// </summary>
    public ListScript(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
    {
    }

    public ListScript(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
    {
    }

    public override  bool initStepDetail(System.Xml.XmlNode  stepDetailNode)
    {
        return true;
    }

    public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
    {
    }

    public override void showInterface(object sender, System.EventArgs e)
    {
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
        // This step always fails validation with this message, whatever it contains.
        error("data is empty");
        return false;
    }

    public override bool checkRight()
    {
        return true;
    }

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
