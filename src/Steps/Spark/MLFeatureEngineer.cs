/*
 * Keeps an ordered list of column transformations for a Spark feature step, each with an action
 * type, an input column and an output column. initStepDetail rebuilds the list from the action
 * elements of the saved step XML, and updateStepDetail writes one action element per entry back
 * out, so the two must use the same element names. showInterface opens the editing window. On OK
 * it replaces the list with the rows read from the window and appends one output column per row to
 * the step's output metadata.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Xml;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.Spark
{
 public class MLFeatureEngineer : StepItem
 {



  /// <summary>
  /// Entries kept here are plain data holders: only their i_action_* fields are filled, unlike the
  /// interactive rows the window builds.
  /// </summary>
  public List<PipelineAction> actions = new List<PipelineAction>();

  public MLFeatureEngineer(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
  {

  }

  public MLFeatureEngineer(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
  {

  }

  public override bool initStepDetail(XmlNode stepDetailNode)
  {

   try
   {

    XmlNodeList actionNodes = stepDetailNode.SelectNodes("./action");

    for (int i = 0; i < actionNodes.Count; i++)
    {
     XmlNode actionNode = actionNodes.Item(i);


     PipelineAction pipeActionItem = new PipelineAction();
     // If any of the three child elements is missing, the null access throws and the catch ends
     // loading. The actions read so far stay in the list, and the method still returns true.
     pipeActionItem.i_action_type = actionNode["actionType"].InnerText;
     pipeActionItem.i_action_input = actionNode["inputColumn"].InnerText;
     pipeActionItem.i_action_output = actionNode["outputColumn"].InnerText;
     actions.Add(pipeActionItem);

    }

   }
   catch { }

   return true;

  }


  public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
  {


   try
   {


    foreach (PipelineAction pipeActionItem in actions)
    {


     XmlNode actionNode = doc.CreateElement("action");
     actionNode.AppendChild(doc.CreateElement("actionType")).InnerText = pipeActionItem.i_action_type;
     actionNode.AppendChild(doc.CreateElement("inputColumn")).InnerText = pipeActionItem.i_action_input;
     actionNode.AppendChild(doc.CreateElement("outputColumn")).InnerText = pipeActionItem.i_action_output;

     stepDetailNode.AppendChild(actionNode);


    }



   }
   catch
   {
   }


  }



  public override void showInterface(Object sender, EventArgs e)
  {

   copyArrowToInput();

   MLFeatureEngineerWindow window = new MLFeatureEngineerWindow(this);
   window.Owner = getOwner();
   window.ShowDialog();

   if (window.okPressed)
   {

    // The list is replaced only when OK was pressed, so a cancelled dialog leaves the saved
    // actions untouched.
    actions.Clear();

    foreach (PipelineAction pipeActionItem in window.listActions.Items)
    {

     PipelineAction actionItem = new PipelineAction();

     actionItem.i_action_type = GlobalVariables.getSelectedComboValue(pipeActionItem.cbActionName);
     actionItem.i_action_input = GlobalVariables.getSelectedComboValue(pipeActionItem.cbInputColumn);
     actionItem.i_action_output = pipeActionItem.tbOutputColumn.Text;

     actions.Add(actionItem);

    }

    // This runs after the actions are stored and before the per-row output columns are appended
    // below.
    copyInputToOutput();

    foreach (PipelineAction pipeActionItem in window.listActions.Items)
    {

     // Output text is expected as "name [type]", e.g. "score [Double]" gives column "score" of
     // type "Double"; text without a space gives an empty type.
     String [] outputJoinItems = pipeActionItem.tbOutputColumn.Text.Split(' ');

     String outputJoinColumn = outputJoinItems[0].Trim();
     String outputJoinColumnType = outputJoinItems.Length > 1 ? outputJoinItems[1].Trim().Replace("[", "").Replace("]", "").Trim() : "";

     outputColumns.Add(new ColumnMeta(outputJoinColumn, outputJoinColumnType));
    
    }

   }

   window.Close();
  }


  public override void setImage()
  {
   applyStepIcon("MLFeatureEngineer");
  }

  public override bool checkMiddle()
  {
   return true;
  }

  public override bool isOutputStep()
  {
   return true;
  }

  public override bool isInputStep1()
  {
   return true;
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
}
