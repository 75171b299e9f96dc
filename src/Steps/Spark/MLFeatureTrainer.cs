/*
 * Configures a Spark training step that takes id, feature and label columns from its single input,
 * along with a list of model names under a model topic name. Settings are kept as strings, with
 * lists comma-joined, and they round-trip through initStepDetail and updateStepDetail under
 * matching element names. showInterface needs input metadata on the first arrow and opens the
 * trainer window. On OK it stores the choices and renames the step.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.Spark
{
 public class MLFeatureTrainer : StepItem
 {



  public String idColumns = "";
  public String featureColumns = "";
  public String labelColumns = "";
  public String modelNames = "";

  public String modelTopicName = "";

  public MLFeatureTrainer(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
  {

  }

  public MLFeatureTrainer(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
  {

  }

  public override bool initStepDetail(XmlNode stepDetailNode)
  {

   try
   {
    // Fields are read in order, and a missing element throws. That field and the later fields then
    // keep their current values.
    idColumns = stepDetailNode["idColumns"].InnerText;
    featureColumns = stepDetailNode["featureColumns"].InnerText;
    labelColumns = stepDetailNode["labelColumns"].InnerText;

    modelNames = stepDetailNode["modelNames"].InnerText;
    modelTopicName = stepDetailNode["modelTopicName"].InnerText;


   }
   catch { }

   return true;

  }


  public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
  {


   try
   {


    stepDetailNode.AppendChild(doc.CreateElement("idColumns")).InnerText = idColumns;
    stepDetailNode.AppendChild(doc.CreateElement("featureColumns")).InnerText = featureColumns;
    stepDetailNode.AppendChild(doc.CreateElement("labelColumns")).InnerText = labelColumns;

    stepDetailNode.AppendChild(doc.CreateElement("modelNames")).InnerText = modelNames;
    stepDetailNode.AppendChild(doc.CreateElement("modelTopicName")).InnerText = modelTopicName;

   }
   catch
   {
   }

  }



  public override void showInterface(Object sender, EventArgs e)
  {

   if (getArrowInput1().Count < 1)
   {
    MessageBox.Show("Step requires input meta-data..", "Error");
    return;
   }

   copyArrowToInput();

   MLFeatureTrainerWindow window = new MLFeatureTrainerWindow(this);
   window.Owner = getOwner();
   window.ShowDialog();

   if (window.okPressed)
   {
    featureColumns = GlobalVariables.flatten(window.listFeatureColumns, ",");
    idColumns = GlobalVariables.flatten(window.listIdColumns, ",");
    labelColumns = GlobalVariables.flatten(window.listLabelColumns, ",");

    modelNames = "";

    // Joins the model list by hand, e.g. items "lr" and "rf" give "lr,rf"; an empty list gives an
    // empty string.
    foreach (String item in window.listModels.Items)
    {
     if (modelNames.Length == 0)
     {
      modelNames = item;
     }
     else
     {
      modelNames = modelNames + "," + item;
     }
    }


    modelTopicName = window.tbModelTopicName.Text;

    // Uses "model" only for exactly one model, e.g. "Train churn with 2 models".
    if (window.listModels.Items.Count == 1)
    {
     setStepName("Train " + modelTopicName + " with " + window.listModels.Items.Count.ToString() + " model");
    }
    else
    {
     setStepName("Train " + modelTopicName + " with " + window.listModels.Items.Count.ToString() + " models");
    }


   }

   // The window is closed here after it has been read, whether or not OK was pressed.
   window.Close();
  }


  public override void setImage()
  {
   applyStepIcon("mlfeaturetrainer");
  }

  public override bool checkMiddle()
  {

   // All three column lists must be non-empty; the model names and topic name are not checked
   // here.
   if (featureColumns.Length == 0 || idColumns.Length == 0 || labelColumns.Length == 0) 
   {
    error("Missing either feature, id or label columns");
    return false;
   }

   return true;
  }

  public override bool isOutputStep()
  {
   return false;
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
